// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Graphics): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). One adapter at 1280x720 that supports every format asked.

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>The display adapter.</summary>
    public class GraphicsAdapter
    {
        private static readonly GraphicsAdapter defaultAdapter = new GraphicsAdapter();
        private readonly DisplayMode currentDisplayMode = new DisplayMode(720);

        private GraphicsAdapter()
        {
        }

        /// <summary>The default adapter.</summary>
        public static GraphicsAdapter DefaultAdapter { get { return defaultAdapter; } }

        /// <summary>The current display mode (1280x720).</summary>
        public DisplayMode CurrentDisplayMode { get { return currentDisplayMode; } }

        /// <summary>Capabilities of a device type.</summary>
        public GraphicsDeviceCapabilities GetCapabilities(DeviceType deviceType)
        {
            return new GraphicsDeviceCapabilities();
        }

        /// <summary>Whether a surface format can be used as asked (always).</summary>
        public bool CheckDeviceFormat(DeviceType deviceType, SurfaceFormat adapterFormat, TextureUsage usage,
            QueryUsages queryUsages, ResourceType resourceType, SurfaceFormat checkFormat)
        {
            return true;
        }

        /// <summary>Whether a multisample type is supported (always).</summary>
        public bool CheckDeviceMultiSampleType(DeviceType deviceType, SurfaceFormat surfaceFormat, bool isFullScreen,
            MultiSampleType sampleType)
        {
            return true;
        }

        /// <summary>Whether a depth format fits a render target format (always).</summary>
        public bool CheckDepthStencilMatch(DeviceType deviceType, SurfaceFormat adapterFormat, SurfaceFormat renderTargetFormat,
            DepthFormat depthStencilFormat)
        {
            return true;
        }
    }

    /// <summary>Capabilities of a device (XNA 3.1).</summary>
    public class GraphicsDeviceCapabilities
    {
        /// <summary>Texture capabilities.</summary>
        public TextureCaps TextureCapabilities { get { return new TextureCaps(); } }
        /// <summary>Largest texture width.</summary>
        public int MaxTextureWidth { get { return 8192; } }
        /// <summary>Largest texture height.</summary>
        public int MaxTextureHeight { get { return 8192; } }

        /// <summary>Texture capability flags: no restrictions.</summary>
        public struct TextureCaps
        {
            /// <summary>Whether sizes must be powers of two.</summary>
            public bool RequiresPower2 { get { return false; } }
            /// <summary>Whether textures must be square.</summary>
            public bool RequiresSquareOnly { get { return false; } }
        }
    }
}
