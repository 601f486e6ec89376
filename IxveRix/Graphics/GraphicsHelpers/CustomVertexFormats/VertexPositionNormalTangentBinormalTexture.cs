using Microsoft.Xna.Framework.Graphics;

namespace IxveRix.Graphics.GraphicsHelpers.CustomVertexFormats
{
    /// <summary>
    /// The vertex of normal-mapped models: position, normal, tangent, binormal and texture coordinate.
    /// </summary>
    public struct VertexPositionNormalTangentBinormalTexture
    {
        /// <summary>
        /// The format's elements.
        /// </summary>
        public static readonly VertexElement[] VertexElements =
        {
            new VertexElement(0, 0, VertexElementFormat.Vector3, VertexElementMethod.Default, VertexElementUsage.Position, 0),
            new VertexElement(0, 12, VertexElementFormat.Vector3, VertexElementMethod.Default, VertexElementUsage.Normal, 0),
            new VertexElement(0, 24, VertexElementFormat.Vector3, VertexElementMethod.Default, VertexElementUsage.Tangent, 0),
            new VertexElement(0, 36, VertexElementFormat.Vector3, VertexElementMethod.Default, VertexElementUsage.Binormal, 0),
            new VertexElement(0, 48, VertexElementFormat.Vector2, VertexElementMethod.Default, VertexElementUsage.TextureCoordinate, 0)
        };
    }
}
