// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Graphics): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Textures are blank placeholders named after their asset.

using System;

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>Base of the device resources.</summary>
    public abstract class GraphicsResource : IDisposable
    {
        /// <summary>The device that owns the resource.</summary>
        public GraphicsDevice GraphicsDevice { get; internal set; }

        /// <summary>Releases the resource.</summary>
        public void Dispose()
        {
        }
    }

    /// <summary>Base of the textures.</summary>
    public abstract class Texture : GraphicsResource
    {
        /// <summary>Asset name shown on the display.</summary>
        internal string AssetName;
    }

    /// <summary>A blank 2D texture placeholder.</summary>
    public class Texture2D : Texture
    {
        internal Texture2D(string assetName, int width, int height)
        {
            AssetName = assetName;
            Width = width;
            Height = height;
        }

        /// <summary>Width in pixels.</summary>
        public int Width { get; private set; }
        /// <summary>Height in pixels.</summary>
        public int Height { get; private set; }
    }

    /// <summary>Base of the render targets (XNA 3.1: not a texture).</summary>
    public abstract class RenderTarget : GraphicsResource
    {
        /// <summary>Width in pixels.</summary>
        public int Width { get; protected set; }
        /// <summary>Height in pixels.</summary>
        public int Height { get; protected set; }
        /// <summary>Surface format.</summary>
        public SurfaceFormat Format { get; protected set; }
        /// <summary>Multisampling.</summary>
        public MultiSampleType MultiSampleType { get; protected set; }
        /// <summary>Multisampling quality.</summary>
        public int MultiSampleQuality { get; protected set; }
    }

    /// <summary>A 2D render target; its contents come out through GetTexture().</summary>
    public class RenderTarget2D : RenderTarget
    {
        private Texture2D texture;

        /// <summary>Creates a render target (XNA 3.1 form).</summary>
        public RenderTarget2D(GraphicsDevice graphicsDevice, int width, int height, int numberLevels, SurfaceFormat format,
            MultiSampleType multiSampleType, int multiSampleQuality)
        {
            GraphicsDevice = graphicsDevice;
            Width = width;
            Height = height;
            Format = format;
            MultiSampleType = multiSampleType;
            MultiSampleQuality = multiSampleQuality;
            texture = new Texture2D("RenderTarget", width, height);
        }

        /// <summary>The texture holding what was drawn (named "RenderTarget" on the display).</summary>
        public Texture2D GetTexture()
        {
            return texture;
        }
    }
}
