// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Graphics): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). The device keeps its state; nothing is rasterised.

using System;

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>The graphics device: keeps viewport, render states and render targets, draws nothing.</summary>
    public class GraphicsDevice
    {
        #region Fields
        private int backBufferWidth, backBufferHeight;
        private RenderTarget[] renderTargets = new RenderTarget[4];
        #endregion

        #region Properties
        /// <summary>Current viewport.</summary>
        public Viewport Viewport { get; set; }

        /// <summary>Presentation settings of the back buffer.</summary>
        public PresentationParameters PresentationParameters { get; private set; }

        /// <summary>Render states.</summary>
        public RenderState RenderState { get; private set; }

        /// <summary>Current vertex declaration.</summary>
        public VertexDeclaration VertexDeclaration { get; set; }

        /// <summary>Current depth/stencil buffer.</summary>
        public DepthStencilBuffer DepthStencilBuffer { get; set; }

        /// <summary>Display mode of the adapter.</summary>
        public DisplayMode DisplayMode { get { return GraphicsAdapter.DefaultAdapter.CurrentDisplayMode; } }
        #endregion

        #region Constructor
        internal GraphicsDevice(int width, int height)
        {
            PresentationParameters = new PresentationParameters();
            RenderState = new RenderState();
            Resize(width, height);
            DepthStencilBuffer = new DepthStencilBuffer(this, width, height, DepthFormat.Depth24Stencil8, MultiSampleType.None, 0);
        }

        internal void Resize(int width, int height)
        {
            backBufferWidth = width;
            backBufferHeight = height;
            Viewport = new Viewport { Width = width, Height = height };
        }
        #endregion

        #region Methods
        /// <summary>Sets (or, with null, clears) a render target; the viewport follows its size.</summary>
        public void SetRenderTarget(int renderTargetIndex, RenderTarget2D renderTarget)
        {
            renderTargets[renderTargetIndex] = renderTarget;
            if (renderTargetIndex == 0)
            {
                if (renderTarget == null)
                    Viewport = new Viewport { Width = backBufferWidth, Height = backBufferHeight };
                else
                    Viewport = new Viewport { Width = renderTarget.Width, Height = renderTarget.Height };
            }
        }

        /// <summary>The render target set at an index, or null.</summary>
        public RenderTarget GetRenderTarget(int renderTargetIndex)
        {
            return renderTargets[renderTargetIndex];
        }

        /// <summary>Clears the target (nothing to do).</summary>
        public void Clear(Color color)
        {
        }

        /// <summary>Draws primitives from user vertices (nothing to do).</summary>
        public void DrawUserPrimitives<T>(PrimitiveType primitiveType, T[] vertexData, int vertexOffset, int primitiveCount) where T : struct
        {
        }

        /// <summary>Draws indexed primitives from user vertices (nothing to do).</summary>
        public void DrawUserIndexedPrimitives<T>(PrimitiveType primitiveType, T[] vertexData, int vertexOffset, int numVertices,
            short[] indexData, int indexOffset, int primitiveCount) where T : struct
        {
        }
        #endregion
    }

    /// <summary>A rectangle of the render target that is drawn to.</summary>
    public struct Viewport
    {
        /// <summary>Left edge.</summary>
        public int X { get; set; }
        /// <summary>Top edge.</summary>
        public int Y { get; set; }
        /// <summary>Width in pixels.</summary>
        public int Width { get; set; }
        /// <summary>Height in pixels.</summary>
        public int Height { get; set; }
    }

    /// <summary>Presentation settings of the device.</summary>
    public class PresentationParameters
    {
        /// <summary>Multisampling of the back buffer.</summary>
        public MultiSampleType MultiSampleType { get; set; }
        /// <summary>Multisampling quality.</summary>
        public int MultiSampleQuality { get; set; }
        /// <summary>Whether the game runs full screen.</summary>
        public bool IsFullScreen { get; set; }
    }

    /// <summary>Fixed-function render states (XNA 3.1).</summary>
    public class RenderState
    {
        /// <summary>Alpha blending on/off.</summary>
        public bool AlphaBlendEnable { get; set; }
        /// <summary>Source blend factor.</summary>
        public Blend SourceBlend { get; set; } = Blend.One;
        /// <summary>Destination blend factor.</summary>
        public Blend DestinationBlend { get; set; }
        /// <summary>Alpha test on/off.</summary>
        public bool AlphaTestEnable { get; set; }
        /// <summary>Depth test on/off.</summary>
        public bool DepthBufferEnable { get; set; } = true;
        /// <summary>Depth writes on/off.</summary>
        public bool DepthBufferWriteEnable { get; set; } = true;
        /// <summary>Point sprites on/off.</summary>
        public bool PointSpriteEnable { get; set; }
        /// <summary>Largest point size.</summary>
        public float PointSizeMax { get { return 64f; } }
        /// <summary>Smallest point size.</summary>
        public float PointSizeMin { get { return 1f; } }
    }

    /// <summary>A display mode of the adapter.</summary>
    public class DisplayMode
    {
        internal DisplayMode(int height)
        {
            Height = height;
        }

        /// <summary>Height in pixels.</summary>
        public int Height { get; private set; }
        /// <summary>Surface format.</summary>
        public SurfaceFormat Format { get { return SurfaceFormat.Color; } }
    }

    /// <summary>A depth/stencil buffer (XNA 3.1).</summary>
    public class DepthStencilBuffer : IDisposable
    {
        /// <summary>Creates a depth/stencil buffer.</summary>
        public DepthStencilBuffer(GraphicsDevice graphicsDevice, int width, int height, DepthFormat format,
            MultiSampleType multiSampleType, int multiSampleQuality)
        {
            Format = format;
        }

        /// <summary>Depth format.</summary>
        public DepthFormat Format { get; private set; }

        /// <summary>Releases the buffer.</summary>
        public void Dispose()
        {
        }
    }
}
