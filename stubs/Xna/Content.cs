// Headless stand-in of the XNA Framework 3.1: content loading. The game's art, sounds, videos, fonts and
// effect are not in the repo, so each asset is a blank placeholder that carries its asset name.
using System;
using System.Reflection;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager
    {
        public string RootDirectory { get; set; }

        // every asset type has an internal constructor that takes the asset name
        public T Load<T>(string assetName)
        {
            return (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { assetName }, null);
        }
    }
}
