// Headless stand-in of the XNA Framework 3.1: graphics. Nothing is drawn; SpriteBatch keeps the text of
// each frame for the screen line, and the device, render targets, depth buffers and effects take the
// bloom code's calls and do nothing more.

namespace Microsoft.Xna.Framework.Graphics
{
    public enum SpriteBlendMode
    {
        None,
        AlphaBlend,
        Additive
    }

    public enum SpriteSortMode
    {
        Deferred,
        Immediate
    }

    public enum SaveStateMode
    {
        None,
        SaveState
    }

    public enum SpriteEffects
    {
        None
    }

    public enum SurfaceFormat
    {
        Color
    }

    public enum MultiSampleType
    {
        None
    }

    public enum DepthFormat
    {
        Depth24Stencil8
    }

    public struct Viewport
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class PresentationParameters
    {
        public MultiSampleType MultiSampleType { get; set; }
        public int MultiSampleQuality { get; set; }
    }

    public class GraphicsDevice
    {
        internal GraphicsDevice()
        {
            PresentationParameters = new PresentationParameters();
            DepthStencilBuffer = new DepthStencilBuffer(this, 800, 600, DepthFormat.Depth24Stencil8);
        }

        public Viewport Viewport { get; set; }
        public PresentationParameters PresentationParameters { get; private set; }
        public DepthStencilBuffer DepthStencilBuffer { get; set; }

        public void Clear(Color color)
        {
        }

        public void SetRenderTarget(int renderTargetIndex, RenderTarget2D renderTarget)
        {
        }
    }

    public class DepthStencilBuffer
    {
        /// <summary>
        /// Width and height are dropped and only the format is kept, unlike XNA's buffer, which has
        /// that size.
        /// </summary>
        public DepthStencilBuffer(GraphicsDevice graphicsDevice, int width, int height, DepthFormat format)
        {
            Format = format;
        }

        public DepthFormat Format { get; private set; }
    }

    public class RenderTarget2D
    {
        public RenderTarget2D(GraphicsDevice graphicsDevice, int width, int height, int numberLevels, SurfaceFormat format, MultiSampleType multiSampleType, int multiSampleQuality)
        {
        }

        /// <summary>
        /// Each call gives a new blank texture named RenderTarget2D, not what was drawn into the
        /// target as in XNA.
        /// </summary>
        public Texture2D GetTexture()
        {
            return new Texture2D("RenderTarget2D");
        }
    }

    public class Texture2D
    {
        internal Texture2D(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class SpriteFont
    {
        internal SpriteFont(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class Effect
    {
        internal Effect(string name)
        {
            Name = name;
            Parameters = new EffectParameterCollection();
            CurrentTechnique = new EffectTechnique();
        }

        public string Name { get; private set; }
        public EffectParameterCollection Parameters { get; private set; }
        public EffectTechnique CurrentTechnique { get; set; }

        public void Begin()
        {
        }

        public void End()
        {
        }
    }

    public class EffectParameterCollection
    {
        /// <summary>
        /// Any name gives a fresh parameter whose SetValue does nothing, whereas XNA gives null for
        /// a name the effect does not have.
        /// </summary>
        public EffectParameter this[string name] { get { return new EffectParameter(); } }
    }

    public class EffectParameter
    {
        public void SetValue(float value)
        {
        }

        public void SetValue(bool value)
        {
        }
    }

    public class EffectTechnique
    {
        public EffectPassCollection Passes { get { return new EffectPassCollection(); } }
    }

    public class EffectPassCollection
    {
        public EffectPass this[int index] { get { return new EffectPass(); } }
    }

    public class EffectPass
    {
        public void Begin()
        {
        }

        public void End()
        {
        }
    }

    public class SpriteBatch
    {
        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
        }

        public void Begin()
        {
        }

        public void Begin(SpriteBlendMode blendMode)
        {
        }

        public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode)
        {
        }

        public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode, Matrix transformMatrix)
        {
        }

        public void End()
        {
        }

        public void Draw(Texture2D texture, Rectangle destinationRectangle, Color color)
        {
        }

        public void Draw(Texture2D texture, Vector2 position, Color color)
        {
        }

        public void Draw(Texture2D texture, Rectangle destinationRectangle, Rectangle? sourceRectangle, Color color)
        {
        }

        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
        {
        }

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color)
        {
            Headless.FrameStrings.Add(text);
        }
    }
}
