using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace BattleTanks
{
    public class PickUp
    {
        /// <summary>
        /// Starts at 100 rather than the 1 or 2 used by the other frame fields here.
        /// </summary>
        public int frame = 100; //pickup frames - easiest way to keep track of them
        public Vector2 position;
        public Vector2 origin = new Vector2(75, 75);
        public float rotation = 0;
        public float scale = 1.5f;
        /// <summary>
        /// Alpha starts at 0, unlike the other sprites here, which start as opaque white.
        /// </summary>
        public Color color = new Color(255,255,255,0);
        public int life;
        public int lifeThreshold = 1000;
        public int type; //which pickup
        //1 - super speed
        //2 - rapid fire
        //3 - mine layer
    }
}
