/*
 * Holds one generator: placement and draw settings, a radar marker, 100 health, an isAlive flag
 * that starts true and a unitNumber.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace BattleTanks
{
    public class Generator
    {
        public Vector2 position;
        public Vector2 origin = new Vector2(30, 30);
        public float rotation = 0;
        public float scale = 1;
        public Color color = Color.White;
        public Vector2 radarOrigin;
        public float radarRotation;
        public int health = 100;
        public bool isAlive = true;
        public int unitNumber;
    }
}
