// Headless stand-in of the XNA Framework 3.1: sound effects, printed instead of played.

namespace Microsoft.Xna.Framework.Audio
{
    public class SoundEffect
    {
        internal SoundEffect(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public void Play()
        {
            // Printed, not played, unlike XNA, where Play sounds the effect.
            Headless.Print("sound", Name);
        }
    }
}
