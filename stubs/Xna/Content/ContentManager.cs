// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Content): XNA 3.1 is served by no registry
// and does not run on Linux (see DESIGN.md), and the game's content (art, shaders, fonts) is missing.
// Load returns a blank placeholder per asset name, cached like XNA's loaded assets.

using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Content
{
    /// <summary>Loads content: placeholders for textures, fonts, effects and models.</summary>
    public class ContentManager : IDisposable
    {
        private readonly Dictionary<string, object> loaded = new Dictionary<string, object>();

        /// <summary>Creates a content manager.</summary>
        public ContentManager(IServiceProvider serviceProvider)
        {
            RootDirectory = "";
        }

        /// <summary>Folder the assets are read from.</summary>
        public string RootDirectory { get; set; }

        /// <summary>Loads an asset: the same placeholder for the same name until Unload.</summary>
        public virtual T Load<T>(string assetName)
        {
            object asset;
            if (loaded.TryGetValue(assetName, out asset) && asset is T)
                return (T)asset;

            if (typeof(T) == typeof(Texture2D) || typeof(T) == typeof(Texture))
                asset = new Texture2D(assetName, 64, 64);
            else if (typeof(T) == typeof(SpriteFont))
                asset = new SpriteFont();
            else if (typeof(T) == typeof(Effect))
                asset = new Effect(null);
            else if (typeof(T) == typeof(Model))
                asset = new Model();
            else
                throw new ContentLoadException("No placeholder for " + typeof(T).Name + " asset " + assetName);

            loaded[assetName] = asset;
            return (T)asset;
        }

        /// <summary>Forgets all loaded assets.</summary>
        public virtual void Unload()
        {
            loaded.Clear();
        }

        /// <summary>Unloads the assets.</summary>
        public void Dispose()
        {
            Unload();
        }
    }

    /// <summary>Thrown when an asset cannot be loaded.</summary>
    public class ContentLoadException : Exception
    {
        /// <summary>Creates the exception.</summary>
        public ContentLoadException(string message) : base(message)
        {
        }
    }
}
