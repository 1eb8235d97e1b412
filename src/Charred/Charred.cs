/*
 * Holds one scorch mark: its placement, draw settings and a life counter whose threshold defaults
 * to 1000.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace BattleTanks
{
    public class Charred
    {
        public Vector2 position;
        public Vector2 origin = new Vector2(75, 75);
        public float rotation = 0;
        public float scale = 1;
        public Color color = Color.White;
        public int life;
        public int lifeThreshold = 1000;
    }
}
