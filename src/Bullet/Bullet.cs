using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace BattleTanks
{
    public class Bullet
    {
        public Vector2 position;
        /// <summary>
        /// A negative X puts the pivot 20 pixels outside the texture, so the sprite is drawn ahead
        /// of position and swings around it.
        /// </summary>
        public Vector2 origin = new Vector2(-20, 3);
        public float rotation = 0;
        public float scale = 1.1f;
        public Color color = Color.White;
        public float speed = 7;
        public int life;
        public int lifeThreshold = 400;
        public string source;
        //"Player1" or "Player2" = player
        //"CannonTank" = cannon tank
        //"RocketTank" = rocket tank or fighter
    }
}
