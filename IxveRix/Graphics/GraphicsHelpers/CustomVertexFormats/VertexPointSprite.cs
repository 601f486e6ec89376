using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IxveRix.Graphics.GraphicsHelpers.CustomVertexFormats
{
    /// <summary>
    /// A point sprite vertex (particles): position, colour and size.
    /// </summary>
    public struct VertexPointSprite
    {
        /// <summary>
        /// Position.
        /// </summary>
        public Vector3 Position;

        /// <summary>
        /// Colour.
        /// </summary>
        public Color Color;

        /// <summary>
        /// Point size.
        /// </summary>
        public float Size;

        /// <summary>
        /// The format's elements.
        /// </summary>
        public static readonly VertexElement[] VertexElements =
        {
            new VertexElement(0, 0, VertexElementFormat.Vector3, VertexElementMethod.Default, VertexElementUsage.Position, 0),
            new VertexElement(0, 12, VertexElementFormat.Color, VertexElementMethod.Default, VertexElementUsage.Color, 0),
            new VertexElement(0, 16, VertexElementFormat.Single, VertexElementMethod.Default, VertexElementUsage.PointSize, 0)
        };
    }
}
