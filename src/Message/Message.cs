using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace BattleTanks
{
    public class Message
    {
        public Vector2 position; //position of the background image
        public Vector2 textPosition; //position of the actual message
        /// <summary>
        /// Background rotation and scale pivot here. The text uses its own textOrigin and
        /// textScale.
        /// </summary>
        public Vector2 origin = new Vector2(25, 100); //origin of the background
        public float rotation = 0; //rotation of background
        public float scale = 1; //scale of background
        public Color player1Color = new Color(255,0,0,255); //color of top half of background
        public Color player2Color = new Color(0,0,255,255); //color of bottom half of background
        public int player = 1; //sets which players icon is on the background and the bottom half of background
        public int type; //position of text
        public int offset = 0; //vertical offset of text
        public int durationTimer = 0; //how long message stays on screen for
        public int durationThreshold = 100; //time of message
        /// <summary>
        /// Given in unscaled text pixels. At textScale 0.6, a point 200 pixels from it is drawn 120
        /// pixels away.
        /// </summary>
        public Vector2 textOrigin = new Vector2(200, 50); //Origin of text
        public float textRotation = 0; //rotation of text
        public float textScale = 0.6f;//scale of text
        public Color textColor = Color.White; //color of text
    }
}
