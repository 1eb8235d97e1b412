/*
 * Holds one track mark: placement, a translucent white tint (alpha 100 of 255), a life counter
 * whose threshold is 1000, and two timers whose threshold is 3.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace BattleTanks
{
    public class Tracks
    {
        public Vector2 position;
        public Vector2 origin = new Vector2(40, 36);
        public float rotation = 0;
        public float scale = 0.9f;
        public Color color = new Color(255, 255, 255, 100);
        public int life = 0;
        public int lifeThreshold = 1000;
        public float timer1 = 0;
        public float timer2 = 0;
        public int threshold = 3; //speed of tread wear increase
    }
}
