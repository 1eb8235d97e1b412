/*
 * Builds a 2D view matrix on each Update from the scale, Z rotation and position fields, placing
 * world point (0,0) at the viewport centre. Initialize resets those fields to defaults (scale 1,
 * speed 2), and callers read Transform after Update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace BattleTanks
{
   public class Camera2D : GameComponent
    {
        Vector2 position;
        float rotation;
        float scale;
        float speed;
        /// <summary>
        /// Rebuilt on every Update, so a value set through Transform lasts only until the next
        /// Update.
        /// </summary>
        Matrix transform;
        GraphicsDevice graphicsDevice;
        bool manualcamera;


        public Matrix Transform
        {
            get { return transform; }
            set { transform = value; }
        }

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public float Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        public float Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        public bool ManualCamera
        {
            get { return manualcamera; }
            set { manualcamera = value; }
        }
        public Camera2D(Game game, bool manualcamera)
            : base(game)
        {
            // Kept so Update can read the current viewport size each frame; a null device would
            // make Update throw.
            graphicsDevice = game.GraphicsDevice;
            this.manualcamera = manualcamera;
        }

        public override void Initialize()
        {

            position = Vector2.Zero;
            rotation = 0;
            scale = 1;
            speed = 2;

            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {

            // Scale first, then rotate about Z, then translate by the viewport centre plus
            // position. For example, an 800x600 viewport with position (10,-20) translates by
            // (410,280). Width / 2 is integer division.
            transform = Matrix.CreateScale(new Vector3(scale, scale, 0)) *
                Matrix.CreateRotationZ(rotation) *
                Matrix.CreateTranslation(new Vector3((graphicsDevice.Viewport.Width / 2) + position.X,
                    (graphicsDevice.Viewport.Height / 2) + position.Y, 0));

            base.Update(gameTime);
        }
    }
}
