using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IxveRix.Graphics.ParticleSystem
{
    /// <summary>
    /// All the tunables of a particle system: emitter, physics, lifetime, size, colours and texture.
    /// </summary>
    public class ParticleSystemSettings
    {
        #region Emitter
        /// <summary>
        /// Maximum number of particles alive at once.
        /// </summary>
        public int Capacity;

        /// <summary>
        /// Number of particles emitted per second.
        /// </summary>
        public int EmitPerSecond;

        /// <summary>
        /// Position of the emitter.
        /// </summary>
        public Vector3 EmitPosition;

        /// <summary>
        /// A particle is created at EmitPosition plus a random offset within [-EmitRange, EmitRange].
        /// </summary>
        public Vector3 EmitRange;

        /// <summary>
        /// Radii (x, y) of the ellipse around EmitPosition within which a particle is created.
        /// </summary>
        public Vector2 EmitRadius;
        #endregion

        #region Physics
        /// <summary>
        /// Constant force (e.g. gravity, wind) added to the acceleration of every particle.
        /// </summary>
        public Vector3 ExternalForce;

        /// <summary>
        /// Lower bound of the initial velocity.
        /// </summary>
        public Vector3 MinimumVelocity;

        /// <summary>
        /// Upper bound of the initial velocity.
        /// </summary>
        public Vector3 MaximumVelocity;

        /// <summary>
        /// Lower bound of the acceleration.
        /// </summary>
        public Vector3 MinimumAcceleration;

        /// <summary>
        /// Upper bound of the acceleration.
        /// </summary>
        public Vector3 MaximumAcceleration;

        /// <summary>
        /// The bounciness of the particles when they collide with objects.
        /// </summary>
        public float CoefficientOfRestitution;
        #endregion

        #region Appearance
        /// <summary>
        /// Lower bound of the lifetime, in seconds.
        /// </summary>
        public float MinimumLifetime;

        /// <summary>
        /// Upper bound of the lifetime, in seconds.
        /// </summary>
        public float MaximumLifetime;

        /// <summary>
        /// Lower bound of the point sprite size.
        /// </summary>
        public float MinimumSize;

        /// <summary>
        /// Upper bound of the point sprite size.
        /// </summary>
        public float MaximumSize;

        /// <summary>
        /// The colours of the particles.
        /// </summary>
        public Color[] Colors;

        /// <summary>
        /// True: the particles go through Colors in order during their lifetime; false: each particle takes a random colour.
        /// </summary>
        public bool DisplayColorsInOrder;

        /// <summary>
        /// Rotation added to the point sprites on each update.
        /// </summary>
        public float RotateAmount;

        /// <summary>
        /// The texture of the point sprites.
        /// </summary>
        public Texture2D Texture;
        #endregion
    }
}
