// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Graphics): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Only the enum members the code uses.

namespace Microsoft.Xna.Framework.Graphics
{
    #region Render states
    /// <summary>Blend factor of the render state.</summary>
    public enum Blend { One, SourceAlpha, InverseSourceAlpha, DestinationAlpha }

    /// <summary>Sprite blending of a SpriteBatch.</summary>
    public enum SpriteBlendMode { None, AlphaBlend, Additive }

    /// <summary>Sprite sorting of a SpriteBatch.</summary>
    public enum SpriteSortMode { Deferred, Immediate }

    /// <summary>Whether device state is saved around a Begin/End.</summary>
    public enum SaveStateMode { None, SaveState }

    /// <summary>Primitive kind drawn by the device.</summary>
    public enum PrimitiveType { PointList, LineList }
    #endregion

    #region Device and surfaces
    /// <summary>Device kind.</summary>
    public enum DeviceType { Hardware }

    /// <summary>Surface (pixel) format.</summary>
    public enum SurfaceFormat { Color, Single }

    /// <summary>Depth buffer format.</summary>
    public enum DepthFormat { Depth24Stencil8 }

    /// <summary>Multisampling kind.</summary>
    public enum MultiSampleType { None }

    /// <summary>Texture usage flags.</summary>
    [System.Flags]
    public enum TextureUsage { None = 0 }

    /// <summary>Query usage flags.</summary>
    [System.Flags]
    public enum QueryUsages { None = 0 }

    /// <summary>Resource kind queried on the adapter.</summary>
    public enum ResourceType { RenderTarget }
    #endregion

    #region Vertex elements
    /// <summary>Data format of a vertex element.</summary>
    public enum VertexElementFormat { Single, Vector2, Vector3, Color }

    /// <summary>Tessellation method of a vertex element.</summary>
    public enum VertexElementMethod { Default }

    /// <summary>Meaning of a vertex element.</summary>
    public enum VertexElementUsage { Position, Normal, TextureCoordinate, Color, PointSize, Tangent, Binormal }
    #endregion
}
