/*
 * Holds one explosion effect: position, rotation and draw settings, plus a frame counter that
 * starts at 2 and a type that defaults to 1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace BattleTanks
{
    public class Explosion
    {
        public Vector2 position;
        public float rotation;
        public Vector2 origin = new Vector2(250, 250);
        public float scale = 1.5f;
        public Color color = Color.White;
        public int frame = 2;
        public int type = 1;
    }
}
