using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameHelpers;
using IxveRix.Graphics.GraphicsHelpers.CustomVertexFormats;

namespace IxveRix.Graphics.ParticleSystem
{
    /// <summary>
    /// One particle of a particle system: a point sprite vertex moved by its velocity and acceleration until its lifetime is over.
    /// </summary>
    public struct Particle
    {
        #region Fields
        /// <summary>
        /// The point sprite vertex (position, colour, size) drawn for the particle.
        /// </summary>
        public VertexPointSprite Vertex;

        /// <summary>
        /// The current velocity.
        /// </summary>
        public Vector3 Velocity;

        /// <summary>
        /// True while the particle lives.
        /// </summary>
        public bool IsAlive;

        /// <summary>
        /// Time a colour is displayed before the next one (when the colours are displayed in order).
        /// </summary>
        public float ColorChangeRate;

        /// <summary>
        /// Index of the current colour in the settings' colours.
        /// </summary>
        public int CurrentColorIndex;

        /// <summary>
        /// Time spent in the current colour.
        /// </summary>
        public float CurrentColorTime;

        Vector3 acceleration;
        float lifetime;
        float age;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a dead particle.
        /// </summary>
        /// <param name="dummy">Not used</param>
        public Particle(bool dummy)
        {
            Vertex = new VertexPointSprite();
            Velocity = Vector3.Zero;
            IsAlive = false;
            ColorChangeRate = 0;
            CurrentColorIndex = 0;
            CurrentColorTime = 0;
            acceleration = Vector3.Zero;
            lifetime = 0;
            age = 0;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates the particle alive from the settings.
        /// </summary>
        public void Initialize(ref ParticleSystemSettings settings)
        {
            Initialize(ref settings, true);
        }

        /// <summary>
        /// Creates the particle from the settings: position within the emitter's range, random velocity, acceleration,
        /// lifetime and size between the settings' minimum and maximum, first (or a random) colour.
        /// </summary>
        /// <param name="settings">The settings of the particle system</param>
        /// <param name="isAlive">Whether the particle starts alive</param>
        public void Initialize(ref ParticleSystemSettings settings, bool isAlive)
        {
            Vector3 offset = Vector3.Zero;
            Vector3 minimumRange = -settings.EmitRange;
            Utility.GetRandomVector3(ref minimumRange, ref settings.EmitRange, ref offset);
            float angle = Utility.GetRandomFloat(0, MathHelper.TwoPi);
            float radius = Utility.GetRandomFloat(0, 1);
            offset.X += (float)Math.Cos(angle) * radius * settings.EmitRadius.X;
            offset.Y += (float)Math.Sin(angle) * radius * settings.EmitRadius.Y;
            Vertex.Position = settings.EmitPosition + offset;

            Utility.GetRandomVector3(ref settings.MinimumVelocity, ref settings.MaximumVelocity, ref Velocity);
            Utility.GetRandomVector3(ref settings.MinimumAcceleration, ref settings.MaximumAcceleration, ref acceleration);
            acceleration += settings.ExternalForce;

            lifetime = Utility.GetRandomFloat(settings.MinimumLifetime, settings.MaximumLifetime);
            age = 0;
            Vertex.Size = Utility.GetRandomFloat(settings.MinimumSize, settings.MaximumSize);

            CurrentColorTime = 0;
            CurrentColorIndex = (settings.DisplayColorsInOrder) ? 0 : (int)Utility.GetRandomFloat(0, settings.Colors.Length - 0.001f);
            SetColor(settings.Colors[CurrentColorIndex]);
            ColorChangeRate = lifetime / settings.Colors.Length;

            IsAlive = isAlive;
        }

        /// <summary>
        /// Moves and ages the particle; it dies when its lifetime is over.
        /// </summary>
        /// <param name="dt">Elapsed time in seconds</param>
        public void Update(float dt)
        {
            age += dt;
            CurrentColorTime += dt;
            if (age >= lifetime)
            {
                IsAlive = false;
                return;
            }
            Velocity += acceleration * dt;
            Vertex.Position += Velocity * dt;
        }

        /// <summary>
        /// Sets the colour of the particle.
        /// </summary>
        public void SetColor(Color color)
        {
            Vertex.Color = color;
        }
        #endregion
    }
}
