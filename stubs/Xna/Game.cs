// Headless stand-in of the XNA Framework 3.1 (which needs Windows, DirectX and an Xbox 360 pad, and is
// served by no registry): the game loop. It runs the game's frames as fast as it can, prints what the
// screen and speakers would give, and reads the pads from a script (see Input.cs).
using System;
using System.Collections.ObjectModel;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
    public enum PlayerIndex
    {
        One,
        Two,
        Three,
        Four
    }

    public class GameTime
    {
    }

    public class GameComponent
    {
        public GameComponent(Game game)
        {
        }

        public virtual void Initialize()
        {
        }

        public virtual void Update(GameTime gameTime)
        {
        }
    }

    public class GameComponentCollection : Collection<GameComponent>
    {
    }

    public class Game : IDisposable
    {
        internal GraphicsDevice graphicsDevice;
        GameTime gameTime = new GameTime();
        bool exiting;

        public Game()
        {
            Content = new ContentManager();
            Components = new GameComponentCollection();
        }

        public ContentManager Content { get; set; }
        public GameComponentCollection Components { get; private set; }
        public GraphicsDevice GraphicsDevice { get { return graphicsDevice; } }

        protected virtual void Initialize()
        {
            foreach (GameComponent component in Components) component.Initialize();
            LoadContent();
        }

        protected virtual void LoadContent()
        {
        }

        protected virtual void UnloadContent()
        {
        }

        protected virtual void Update(GameTime gameTime)
        {
            foreach (GameComponent component in Components) component.Update(gameTime);
        }

        protected virtual void Draw(GameTime gameTime)
        {
        }

        public void Exit()
        {
            exiting = true;
        }

        // frames count from 1 and run until Exit() or until the pad script has run past its last line
        public void Run()
        {
            Headless.Reset();
            GamePad.Start();
            Initialize();
            while (!exiting && GamePad.Play(++Headless.Frame))
            {
                Update(gameTime);
                if (exiting) break;
                Draw(gameTime);
                Headless.ShowFrame();
            }
            UnloadContent();
        }

        public void Dispose()
        {
        }
    }

    public class GraphicsDeviceManager
    {
        Game game;

        public GraphicsDeviceManager(Game game)
        {
            this.game = game;
            game.graphicsDevice = new GraphicsDevice();
            PreferredBackBufferWidth = 800;
            PreferredBackBufferHeight = 600;
        }

        public int PreferredBackBufferWidth { get; set; }
        public int PreferredBackBufferHeight { get; set; }
        public bool IsFullScreen { get; set; }

        public void ApplyChanges()
        {
            game.GraphicsDevice.Viewport = new Viewport { Width = PreferredBackBufferWidth, Height = PreferredBackBufferHeight };
        }
    }
}
