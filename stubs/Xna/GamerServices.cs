// Headless stand-in of the XNA Framework 3.1: the game only names this namespace in a using.

namespace Microsoft.Xna.Framework.GamerServices
{
    internal class NamespacePlaceholder
    {
    }
}
