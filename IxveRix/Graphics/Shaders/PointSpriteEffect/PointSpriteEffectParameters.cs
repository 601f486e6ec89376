using Microsoft.Xna.Framework.Graphics;

namespace IxveRix.Graphics.Shaders.PointSpriteEffect
{
    /// <summary>
    /// The handles of the point sprite shader's parameters
    /// </summary>
    public struct PointSpriteEffectParameters
    {
        /// <summary>
        /// Matrices: world, view, projection
        /// </summary>
        public EffectParameter World, View, Proj;

        /// <summary>
        /// Texture of the sprites
        /// </summary>
        public EffectParameter TextureBase;

        /// <summary>
        /// Camera position, and whether the sprite size depends on it
        /// </summary>
        public EffectParameter CameraPosition, AffectedByCameraPosition;

        /// <summary>
        /// Point size limits and viewport height the sprite size is computed with
        /// </summary>
        public EffectParameter PMax, PMin, ViewportHeight;

        /// <summary>
        /// Rotation angle of the sprites
        /// </summary>
        public EffectParameter RotateAngle;
    }
}
