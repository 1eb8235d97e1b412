/*
 * Holds one fighter: a target index, speed 4 with a coming flag that starts true, a bullet timer
 * whose threshold is 40, 100 health and a radar marker placement.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace BattleTanks
{
    public class Fighter
    {
        public int target;
        public Vector2 position;
        public Vector2 origin = new Vector2(100, 100);
        public float rotation = 0;
        public float scale = 0.7f;
        public Color color = Color.White;
        public float speed = 4;
        public bool coming = true;
        public int bulletTimer = 0; //time between bullet fire
        public int bulletThreshold = 40;
        public int health = 100;
        public Vector2 radarOrigin;
        public float radarRotation;
    }
}
