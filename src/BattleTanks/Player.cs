/*
 * Holds one tank's state as public fields with no methods: pose and drawing values, active
 * movement and turret rates alongside their normal and boosted variants, timers with thresholds
 * for firing, mines and power-ups, and match statistics.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BattleTanks
{
    public class Player
    {
        public Vector2 lastPosition;
        public Vector2 position = new Vector2(500, 500);
        public Vector2 origin = new Vector2(75, 75);
        public float tankRotation = 0f;
        public float cannonRotation = 0f;
        public float scale = 0.7f;
        public Color color = Color.White;

        public bool superSpeed = false;
        public float speed = 0f;
        /// <summary>
        /// Starts equal to normalTopSpeed (2); superTopSpeed doubles it to 4.
        /// </summary>
        public float topSpeed = 2f;
        public float normalTopSpeed = 2f;
        public float superTopSpeed = 4f;

        /// <summary>
        /// The active turn rates start at their normal values.
        /// </summary>
        public float tankTurnSpeed = 0.02f;
        public float turretSpeed = 0.03f;
        public float normalTankTurnSpeed = 0.02f;
        public float normalTurretSpeed = 0.03f;
        public float superTankTurnSpeed = 0.03f;
        public float superTurretSpeed = 0.05f;

        public bool rapidFire = false;
        public bool mineLay = false;

        public int rapidFireThreshold = 20;
        public int normalFireThreshold = 50;

        public int bulletTimer = 0;
        /// <summary>
        /// Starts equal to normalFireThreshold (50); the rapid-fire value is 20.
        /// </summary>
        public int bulletThreshold = 50;

        public int powerUpTimer = 0;
        public int powerUpThreshold = 4000;

        public int mineTimer = 0;
        public int mineThreshold = 60;

        public int health = 50;
        /// <summary>
        /// Starts false, so a new Player is not alive until this is set.
        /// </summary>
        public bool isAlive = false;
        public int shotsFired = 0;
        public int minesLayed = 0;
        public int score = 0;
    }
}
