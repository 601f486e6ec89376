// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Graphics): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Vertex formats in their XNA 3.1 shape.

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>One element of a vertex format.</summary>
    public struct VertexElement
    {
        /// <summary>Creates a vertex element (XNA 3.1 form).</summary>
        public VertexElement(short stream, short offset, VertexElementFormat elementFormat, VertexElementMethod elementMethod,
            VertexElementUsage elementUsage, byte usageIndex)
        {
        }
    }

    /// <summary>A vertex format set on the device.</summary>
    public class VertexDeclaration : GraphicsResource
    {
        /// <summary>Creates a vertex declaration (XNA 3.1 form).</summary>
        public VertexDeclaration(GraphicsDevice graphicsDevice, VertexElement[] elements)
        {
            GraphicsDevice = graphicsDevice;
        }
    }

    /// <summary>A vertex with position and colour.</summary>
    public struct VertexPositionColor
    {
        /// <summary>Position.</summary>
        public Vector3 Position;

        /// <summary>Creates a vertex.</summary>
        public VertexPositionColor(Vector3 position, Color color)
        {
            Position = position;
        }

        /// <summary>The format's elements.</summary>
        public static readonly VertexElement[] VertexElements =
        {
            new VertexElement(0, 0, VertexElementFormat.Vector3, VertexElementMethod.Default, VertexElementUsage.Position, 0),
            new VertexElement(0, 12, VertexElementFormat.Color, VertexElementMethod.Default, VertexElementUsage.Color, 0)
        };
    }

    /// <summary>A vertex with position and normal (the model placeholder's format; no texture coordinate is read).</summary>
    public struct VertexPositionNormalTexture
    {
        /// <summary>Position.</summary>
        public Vector3 Position;
        /// <summary>Normal.</summary>
        public Vector3 Normal;

        /// <summary>Creates a vertex.</summary>
        public VertexPositionNormalTexture(Vector3 position, Vector3 normal)
        {
            Position = position;
            Normal = normal;
        }

        /// <summary>Size of a vertex in bytes.</summary>
        public static int SizeInBytes { get { return 24; } }
    }
}
