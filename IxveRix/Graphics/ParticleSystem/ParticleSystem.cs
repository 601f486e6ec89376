using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.Collision;
using IxveRix.Collision.CollisionHelpers;
using IxveRix.GameSystem;
using IxveRix.Graphics.GraphicsHelpers.CustomVertexFormats;
using IxveRix.GameHelpers;

namespace IxveRix.Graphics.ParticleSystem
{
    /// <summary>
    /// In a 3D game world, oftentimes it is desirable to draw effects such as smoke, explosions, and fire. To add this type of depth to a game world, it is common to draw a series of textured quads called particles. A particle system is a system comprised of many particles, where the particles have parameters controlling where the geometry is initially generated from first, how the geometry is textured second and third, how the geometry animates, and finally how and when the particle dies. By working with particles and parameters of specific particles, many interesting effects such as falling rain, fire, smoke, water weeks, can be created. The particle system class presented here is a generic workhorse of a particle system where it treats particles as a set of textured quads created as a triangle list composed of 6 vertices (6 indices). The system is setup so that particles that can be created once and reused whenever needed reducing memory allocations and allowing more particles to be created without penalty. The particles are influenced by physics, so that variables such as gravity, friction, etc can affect particles in a physically reasonable way.
    /// </summary>
    public abstract class ParticleSystem
    {
        // array of particles, created and destroyed at runtime.
        Particle[] particles;
        // maximum number of particles that can be around at once.
        int particlesCount;
        // index pointer to the slot where the last particle was created.
        int lastParticleIndex;
        // how many particles have been emitted.
        int totalParticlesEmitted;
        // particles created and not destroyed.
        int numberOfActiveParticles;
        // current rotation angle up to 2 pi, after which the rotation starts again from 0.
        float rotateAngle;
        // bool to set the particle system to be for one time use only.
        bool runOnce;

        /// <summary>
        /// Settings class controls the appearance and animation of a particle system.
        /// </summary>
        public ParticleSystemSettings Settings;
        public Matrix View;
        public Matrix Projection;

        public bool DebugInfo;
        // is the particle system effected by the direction the camera is facing
        bool affectedByCameraPosition;
        // can be used to draw underwater but not far ignored by near
        bool drawOnTop;
        public bool checkForCollision;
        protected CollisionPlane[] collisionPlanes;
        public List<CollisionData> CollisionObjects;

        public float ViewportHeight;

        public bool RunOnce
        {
            get { return runOnce; }
            set
            {
                runOnce = value;
                if (runOnce)
                {
                    AllParticlesAreDead = false;
                }
            }
        }

        // if true the particle system update method will be called automatically by graphics engine draw if the emitters are enabled.
        public bool updateByGraphicsEngine;

        public bool UpdateByGraphicsEngine
        {
            get { return updateByGraphicsEngine; }
            set
            {
                updateByGraphicsEngine = value;
                if (updateByGraphicsEngine)
                {
                    RunOnce = true;
                }
            }
        }

        public bool AllParticlesAreDead;

        public bool IsVisible;

        protected abstract ParticleSystemSettings InitializeSettings();

        /// <summary>
        /// Constructor.
        /// </summary>        
        public ParticleSystem(bool drawOnTop, bool affectedByCameraPosition)
        {
            this.drawOnTop = drawOnTop;
            this.affectedByCameraPosition = affectedByCameraPosition;
            Settings = new ParticleSystemSettings();
            checkForCollision = false;
            UpdateByGraphicsEngine = false;
            AllParticlesAreDead = false;
            IsVisible = true;
        }

        public void Dispose()
        {
            if (CollisionObjects != null)
            {
                CollisionObjects.Clear();
                CollisionObjects = null;
            }
            if (collisionPlanes != null)
            {
                collisionPlanes = null;
            }
            particles = null;
        }

        protected virtual void LoadContent()
        {
            
        }

        public void Initialize()
        {
            Settings = InitializeSettings();

            if (Settings.Capacity > GameEngine.GraphicsEngine.ParticleSystemVertices.Length)
                Settings.Capacity = GameEngine.GraphicsEngine.ParticleSystemVertices.Length;

            particlesCount = Settings.Capacity;

            particles = new Particle[particlesCount];

            for (int i = 0; i < particlesCount; ++i)
            {
                particles[i] = new Particle(true);
                particles[i].Initialize(ref Settings, false);
            }

            numberOfActiveParticles = 0;
            LoadContent();
        }

        bool ShouldCreateParticle(int particlesEmitted, int particlesToEmitThisFrame)
        {
            if (runOnce)
            {
                if (totalParticlesEmitted >= particlesCount)
                    return false;
            }
            // only create if there are some particles to create otherwise exit.
            return (particlesEmitted >= particlesToEmitThisFrame) ? false : true;
        }
        void CreateParticle()
        {
            int nextParticle = lastParticleIndex;
            for ( int i = 0; i < particlesCount; ++i )
            {
                if (particles[nextParticle].IsAlive == false)
                {
                    break;
                }
                nextParticle++;
                if (nextParticle >= particlesCount)
                {
                    nextParticle = 0;
                }
            }
            particles[nextParticle].Initialize(ref Settings);
            lastParticleIndex = nextParticle;
        }

        protected virtual int ParticlesToEmitThisFrame()
        {
            return (int)(Settings.EmitPerSecond * Utility.ElapsedTime + 0.99f); 
        }

        public void Update(float dt)
        {
            if (runOnce)
            {
                if (AllParticlesAreDead)
                    return;
            }
            float elapsedTime = dt;
            int particlesToEmitThisFrame = ParticlesToEmitThisFrame();
            int particlesEmitted = 0;
            bool shouldCreateParticle = false;
            for ( int an = 0; an < particlesCount; ++an )
            {
                shouldCreateParticle = false;
                if (particles[an].IsAlive == true)
                {
                    if (checkForCollision)
                    {
                        Vector3 oldPosition = particles[an].Vertex.Position;
                        particles[an].Update(elapsedTime);
                        if (collisionPlanes != null)
                        {
                            CollisionWithPlanes(ref oldPosition, ref particles[an]);
                        }
                        if (CollisionObjects != null)
                        {
                            CollisionWithObjects(ref oldPosition, ref particles[an]);
                        }
                    }
                    else
                    {
                        particles[an].Update(elapsedTime);
                    }
                    if (particles[an].IsAlive == false)
                    {
                        numberOfActiveParticles--;
                        // RESET COLOUR
                        particles[an].CurrentColorTime = 0;
                        particles[an].CurrentColorIndex = 0;
                        if (particlesToEmitThisFrame == 0)
                        {
                            shouldCreateParticle = false;
                        }
                        else
                        {
                            shouldCreateParticle = ShouldCreateParticle(particlesEmitted, particlesToEmitThisFrame);
                        }
                    }
                    else
                    { 
                        // Display the next colour in the sequence.
                        if (Settings.DisplayColorsInOrder == true)
                        {
                            if (particles[an].CurrentColorTime > particles[an].ColorChangeRate && particles[an].CurrentColorIndex < Settings.Colors.Length - 1)
                            {
                                particles[an].CurrentColorIndex++;      // Get the next colour from the available colours
                                particles[an].SetColor(Settings.Colors[particles[an].CurrentColorIndex]); // Set the colour of the particle
                                particles[an].CurrentColorTime = 0;     // Set the time coloured to 0
                            }
                        }                        
                    }
                }
                else
                {
                    if (particlesToEmitThisFrame == 0)
                    {
                        shouldCreateParticle = false;
                    }
                    else
                    {
                        shouldCreateParticle = ShouldCreateParticle(particlesEmitted, particlesToEmitThisFrame);
                    }
                }
                if (shouldCreateParticle)
                {
                    CreateParticle();
                    particlesEmitted++;
                    numberOfActiveParticles++;
                    totalParticlesEmitted++;
                }
            }

            if (runOnce)
            {
                if (numberOfActiveParticles == 0)
                    AllParticlesAreDead = true;
            }

            if (Settings.RotateAmount > 0)
            {
                rotateAngle += Settings.RotateAmount;
                if (rotateAngle > MathHelper.TwoPi)
                {
                    rotateAngle = 0;
                }
            }
        }

        public void Draw(ref Vector3 cameraPostion)
        {  
            if (DebugInfo)
            {
                GameEngine.GraphicsEngine.SpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState);
                // DEBUG PARTICLES INFORMATION
                GameEngine.GraphicsEngine.SpriteBatch.DrawString(GameEngine.Font, "Particle Capacity: " + Settings.Capacity.ToString(), new Vector2(GameEngine.TitleSafeArea.Left, GameEngine.TitleSafeArea.Top), Color.White);
                GameEngine.GraphicsEngine.SpriteBatch.DrawString(GameEngine.Font, "Active Particles: " + numberOfActiveParticles.ToString(), new Vector2(GameEngine.TitleSafeArea.Left, GameEngine.TitleSafeArea.Top + 20), Color.White);
                GameEngine.GraphicsEngine.SpriteBatch.DrawString(GameEngine.Font, "Free Particles: " + (particles.Length - numberOfActiveParticles).ToString(), new Vector2(GameEngine.TitleSafeArea.Left, GameEngine.TitleSafeArea.Top + 40), Color.White);
                GameEngine.GraphicsEngine.SpriteBatch.End();
            }
            GameEngine.GraphicsDevice.RenderState.DepthBufferEnable = (drawOnTop) ? false : true;
            GameEngine.GraphicsDevice.RenderState.DepthBufferWriteEnable = false;
            SetBlendModes();
            GameEngine.GraphicsDevice.VertexDeclaration = GameEngine.GraphicsEngine.PointSpritesVertexDeclaration;

            if (numberOfActiveParticles > 0)
            {
                PopulatePointSprites();

                GameEngine.GraphicsEngine.PointSpriteEffect.effectParameters.View.SetValue(View);
                GameEngine.GraphicsEngine.PointSpriteEffect.effectParameters.Proj.SetValue(Projection);
                GameEngine.GraphicsEngine.PointSpriteEffect.effectParameters.TextureBase.SetValue(Settings.Texture);
                GameEngine.GraphicsEngine.PointSpriteEffect.effectParameters.World.SetValue(Utility.IdMatrix);
                GameEngine.GraphicsEngine.PointSpriteEffect.effectParameters.AffectedByCameraPosition.SetValue(affectedByCameraPosition);
                GameEngine.GraphicsEngine.PointSpriteEffect.effectParameters.CameraPosition.SetValue(cameraPostion);
                GameEngine.GraphicsEngine.PointSpriteEffect.effectParameters.PMax.SetValue(GameEngine.GraphicsDevice.RenderState.PointSizeMax);
                GameEngine.GraphicsEngine.PointSpriteEffect.effectParameters.PMin.SetValue(GameEngine.GraphicsDevice.RenderState.PointSizeMin);
                GameEngine.GraphicsEngine.PointSpriteEffect.effectParameters.ViewportHeight.SetValue(ViewportHeight);
                GameEngine.GraphicsEngine.PointSpriteEffect.effectParameters.RotateAngle.SetValue(rotateAngle);

                GameEngine.GraphicsEngine.PointSpriteEffect.effect.Begin(SaveStateMode.None);
                GameEngine.GraphicsEngine.PointSpriteEffect.effect.CurrentTechnique.Passes[0].Begin();
                GameEngine.GraphicsDevice.DrawUserPrimitives<VertexPointSprite>(PrimitiveType.PointList, GameEngine.GraphicsEngine.ParticleSystemVertices, 0, numberOfActiveParticles);
                GameEngine.GraphicsEngine.PointSpriteEffect.effect.CurrentTechnique.Passes[0].End();
                GameEngine.GraphicsEngine.PointSpriteEffect.effect.End();
            }            
        }

        void PopulatePointSprites()
        {
            int counter = 0;
            for ( int an = 0; an < particlesCount; ++an)
            {
                if (particles[an].IsAlive == true)
                {
                    GameEngine.GraphicsEngine.ParticleSystemVertices[counter] = particles[an].Vertex;
                    counter++;
                }
                if (counter >= numberOfActiveParticles)
                {
                    return;
                }
            }            
        }

        /// <summary>
        /// Sets the blending state for the particle system.
        /// If you want to set the blending mode for the particle system, for example for alpha blending, you would use the SetBlendingState method. 
        /// There are many different ways to blend effects, some work better for certain colors than others.
        /// </summary>
        protected virtual void SetBlendModes()
        {
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.InverseSourceAlpha;
        }

        /// <summary>
        /// Sets the texture applied to the particle when drawn.
        /// </summary>
        protected void SetTexture(Texture2D texture)
        {
            Settings.Texture = texture;
        }

        /// <summary>
        /// Resets if the particle system if it is to only be run once.
        /// </summary>
        public void ResetSystem()
        {
            if (runOnce)
            {
                totalParticlesEmitted = 0;
            }
        }

        public void AddObjectCollisionData(ref CollisionData collisionData)
        {
            if (CollisionObjects == null)
            {
                CollisionObjects = new List<CollisionData>(1);
            }
            CollisionObjects.Add(collisionData);
        }

        protected void ParticleCollisionResponse(ref Vector3 oldParticlePosition, ref Particle particle, ref Vector3 normal, float coefficientOfRestitution)
        {
            // Set particle back to old position on the surface plane.
            particle.Vertex.Position = oldParticlePosition;

            // Reflect the movement vector around the normal at the point of collision.
            // This simulates a particle ricochet off a solid surface/object. The stronger the force being applied
            // to the particle the more velocity it will have and the stronger the ricochet will be.
            MathGeometry.ComputeReflectionVector(ref particle.Velocity, ref normal, out particle.Velocity);

            // Apply the coefficient of restitution to take some velocity away from the reflected vector.
            // Adding friction to the equation will also help defuse some energy.
            particle.Velocity.X *= coefficientOfRestitution;
            particle.Velocity.Y *= coefficientOfRestitution; 
            particle.Velocity.Z *= coefficientOfRestitution;           
        }

        protected bool CollisionWithPlanes(ref Vector3 oldParticlePosition, ref Particle particle)
        {
            CollisionPlane plane;
            MathGeometry.ClassifyResult result;
            for (int i = 0; i < collisionPlanes.Length; ++i)
            {
                plane = collisionPlanes[i];
                result = MathGeometry.PointToPlaneClassification(ref particle.Vertex.Position, ref plane.Point, ref plane.Normal);
                if (result == MathGeometry.ClassifyResult.CR_BACK)
                {
                    if (plane.CollisionType == CollisionType.CT_BOUNCE)
                    {
                        ParticleCollisionResponse(ref oldParticlePosition, ref particle, ref plane.Normal, plane.CoefficientOfRestitution);
                    }
                    else if (plane.CollisionType == CollisionType.CT_STICK)
                    {
                        particle.Vertex.Position = oldParticlePosition;
                        particle.Velocity = Vector3.Zero;
                    }                    
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tests whether the particle's movement crosses a collision segment of an object and if so reflects the particle in the opposite direction.
        /// </summary>
        protected bool CollisionWithObjects(ref Vector3 oldParticlePosition, ref Particle particle)
        {
            CollisionData collisionData;
            Vector3 intPt;
            Vector3 particlePosition = particle.Vertex.Position;
            float particleToObjectDistance;
            // particle penetration distance.
            Vector3.Distance(ref particle.Vertex.Position, ref oldParticlePosition, out particleToObjectDistance);
            
            for (int i = 0; i < CollisionObjects.Count; ++i)
            {
                collisionData = CollisionObjects[i];
                if (MathGeometry.SphereToSphereIntersection(ref particlePosition, particleToObjectDistance, ref collisionData.BoundingSphere.Center, collisionData.BoundingSphere.Radius) == true)
                {
                    Vector3 vertex0;
                    float objectRadius;
                    int collisionSegmentsCount = collisionData.CollisionSegments.Length;
                    for (int j = 0; j < collisionSegmentsCount; ++j)
                    {
                        vertex0 = collisionData.Vertices[collisionData.CollisionSegments[j].V0];
                        Vector3.Distance(ref collisionData.Vertices[collisionData.CollisionSegments[j].V0], ref collisionData.Vertices[collisionData.CollisionSegments[j].V1], out objectRadius);
                        if (MathGeometry.SphereToSphereIntersection(ref particlePosition, particleToObjectDistance, ref vertex0, objectRadius) == true)
                        {
                            Vector3 particleMoveVector;
                            particleMoveVector.X = particle.Vertex.Position.X - oldParticlePosition.X;
                            particleMoveVector.Y = particle.Vertex.Position.Y - oldParticlePosition.Y;
                            particleMoveVector.Z = particle.Vertex.Position.Z - oldParticlePosition.Z;
                            
                            // Create normal for particle move vector.
                            Vector3 particleMoveNormal;
                            particleMoveNormal.X = -particleMoveVector.Y;
                            particleMoveNormal.Y = particleMoveVector.X;
                            particleMoveNormal.Z = 0;
                            particleMoveNormal.Normalize();

                            if (MathGeometry.SegmentToSegmentIntersectionPt(ref oldParticlePosition, ref particle.Vertex.Position, ref particleMoveNormal, ref collisionData.Vertices[collisionData.CollisionSegments[j].V0], ref collisionData.Vertices[collisionData.CollisionSegments[j].V1], ref collisionData.CollisionSegments[j].Normal, out intPt) == true)
                            {
                                ParticleCollisionResponse(ref oldParticlePosition, ref particle, ref collisionData.CollisionSegments[j].Normal, Settings.CoefficientOfRestitution);
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
