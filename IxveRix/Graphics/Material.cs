using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IxveRix.Graphics
{
    /// <summary>
    /// The shading data of one mesh of a model (see ModelLoader.MeshesMaterial).
    /// </summary>
    public struct Material
    {
        /// <summary>
        /// Diffuse colour, alpha in W.
        /// </summary>
        public Vector4 DiffuseColor;

        /// <summary>
        /// Specular colour.
        /// </summary>
        public Vector4 SpecularColor;

        /// <summary>
        /// Ambient colour.
        /// </summary>
        public Vector4 AmbientColor;

        /// <summary>
        /// Specular exponent.
        /// </summary>
        public float SpecularPower;

        /// <summary>
        /// Colour the mesh is tinted with.
        /// </summary>
        public Vector4 TintColor;

        /// <summary>
        /// Base texture (null when none).
        /// </summary>
        public Texture2D TextureBase;

        /// <summary>
        /// Normal map (null when none).
        /// </summary>
        public Texture2D TextureNormal;

        /// <summary>
        /// Tiling of the base texture.
        /// </summary>
        public float TextureRepeatBase;

        /// <summary>
        /// Tiling of the normal map.
        /// </summary>
        public float TextureRepeatNormalMap;
    }
}
