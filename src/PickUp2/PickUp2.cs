/*
 * Holds one PickUp2 effect: placement and draw settings, with a frame counter that starts at 2 and
 * an origin of (150,150).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace BattleTanks
{
    public class PickUp2
    {
        public int frame = 2;
        public Vector2 position;
        public Vector2 origin = new Vector2(150, 150);
        public float rotation = 0;
        public float scale = 1;
        public Color color = Color.White;
    }
}
