using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace BattleTanks
{
    public class RepairBay
    {
        public Vector2 position;
        public Vector2 origin = new Vector2(100, 100);
        public float rotation = 0;
        public float scale = 1;
        public Color color = Color.White;
        /// <summary>
        /// Opaque green, the full 255 on the green and alpha channels.
        /// </summary>
        public Color arrowColor = new Color(0,255,0,255);
        public int frame = 1; //which graphic image is used for repair bay icon
        /// <summary>
        /// Each player has their own timer and flag, so both can repair at the same time without
        /// sharing progress.
        /// </summary>
        public int repairTimer1 = 0; //repair Timer for player 1
        public int repairTimer2 = 0; //repair Timer for player 2
        public int repairSpeed = 50; //how long it takes for new armor to be repaired
        public int timer = 0; //message timer
        /// <summary>
        /// timer and threshold pace the message frames, separately from the per-player repair
        /// timers.
        /// </summary>
        public int threshold = 10; //controls message frame speed
        public bool isActive = false; //is it actually active or peaceful presence
        public bool repairOne = false; //is player 1 repairimng
        public bool repairTwo = false; //is player 2 repairing
        public bool startMessage1 = false; //has message been sent to player 1
        public bool startMessage2 = false; //has message been sent to player 2
        public bool endMessage = false; //has endMessage been sent to someone
    }
}
