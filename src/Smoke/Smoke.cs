/*
 * Holds one smoke puff: placement and draw settings, plus a shadow color that is black at alpha 75
 * of 255.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace BattleTanks
{
    public class Smoke
    {
        public Vector2 position;
        public Vector2 origin = new Vector2(25,25);
        public float rotation = 0;
        public float scale = 0.7f;
        public Color color = Color.White;
        public Color shadow = new Color(0,0,0,75);
    }
}
