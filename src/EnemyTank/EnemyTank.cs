using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace BattleTanks
{
    public class EnemyTank
    {
        public Vector2 position;
        public Vector2 origin = new Vector2(75, 75);
        public float tankRotation = 0;
        public float cannonRotation = 0;
        public float scale = 0.7f;
        public Color color = Color.Orange;
        public int type = 1;
        public float speed = 1;
        public string AI = "Travelling";
        /// <summary>
        /// Starts at 0, outside the listed 1 to 7 range, so no player or generator is selected at
        /// spawn.
        /// </summary>
        public int target = 0; //which player (1, 2) or generator (3 to 7) is it chasing
        /// <summary>
        /// chaseDistance and stopDistance have no initializer, so both are 0 until assigned.
        /// </summary>
        public int chaseDistance; //how far its target must get before it stops attacking and travels again
        public int stopDistance; //how close it gets before it will stop moving (so it doesnt ram into player)
        public Vector2 currentTargetPos;
        public Vector2 lastPosition;
        public bool isSpaced = true;
        public bool isReversing = false;
        public int reverseDistance = 0;
        public int reverseThreshold = 100;
        public int health = 100;
        /// <summary>
        /// Holding one stored result keeps the tank from re-rolling every frame.
        /// </summary>
        public int decision; //since so many AI use randomization, it will store a decision so it doesnt change (which causes the tank to hesitate
        public int fireTimer;
        public int fireThreshold = 200; //time between firing is 200
        public Vector2 radarOrigin;
        public float radarRotation;
        public int trackTimer = 0; //controls trackmark timing
        public int trackThreshold = 4;
        //AI modes include
        //Travelling
        //Attacking
    }
}
