#region File Description
//-----------------------------------------------------------------------------
// GraphicsEngine.cs
//
// This class manages some of the graphics framework, rendering non effect 
// specific effects and other common stuffs (spriteBatch, effects, ...)
//-----------------------------------------------------------------------------
#endregion

#region Using directives
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using IxveRix.Graphics.GraphicsHelpers.CustomVertexFormats;
using IxveRix.Graphics.ParticleSystem;

using IxveRix.Graphics.Shaders.ModelEffect;
using IxveRix.Graphics.Shaders.ModelEffect.Shadow;
using IxveRix.Graphics.Shaders.TransitionEffect;
using IxveRix.Graphics.Shaders.PostEffect;
using IxveRix.Graphics.Shaders.PointSpriteEffect;
#endregion

namespace IxveRix.Graphics
{
    /// <summary>
    /// Owns the device-wide rendering resources: the sprite batch, vertex declarations, the model,
    /// transition and post effect tables, shadow mapping, particle systems and three screen-sized
    /// render targets. A frame is rendered into RenderTargetDefault and then passed through the
    /// screen effects, which alternate between that target and the temporary ones before drawing to
    /// the back buffer. The static helpers fit render targets and depth buffers to what the default
    /// hardware adapter supports.
    /// </summary>
    public class GraphicsEngine
    {
        #region Properties
       
        private GraphicsDevice graphicsDevice;

        //Common Rendering Stuffs
        public SpriteBatch SpriteBatch;
        /// <summary>
        /// Vertex layouts for the custom normal-mapped model, line and point sprite vertex formats,
        /// created once and released in Dispose.
        /// </summary>
        public VertexDeclaration NormalMappedModelsVertexDeclaration;
        public VertexDeclaration LinesVertexDeclaration;
        public VertexDeclaration PointSpritesVertexDeclaration;

        //Effects that apply for the whole game screen (post effects)
        public Light[] Lights;
        public BasicEffect BasicEffect;
        /// <summary>
        /// The effect tables below are indexed by casting their type enums to int, so each array
        /// slot lines up with one enum value.
        /// </summary>
        private ModelEffect[] modelEffects;
        private TransitionEffect[] transitionEffects;
        private PostEffect[] postEffects;
        public PointSpriteEffect PointSpriteEffect;

        /// <summary>
        /// Receives a reference to the SHADOWMAPPING slot of modelEffects in the constructor and is
        /// updated from the first light in Update.
        /// </summary>
        public ShadowMapping ShadowMapping;

        public DrawSceneDelegate DrawSceneMethod;

        //Post Effects
        public DrawGameDelegate DrawGameMethod;
        /// <summary>
        /// The scene is drawn into this target before screen effects run. Motion blur and bloom can
        /// swap this reference with renderTargetTemp2, so callers must read it again each frame
        /// rather than keep a copy.
        /// </summary>
        public RenderTarget2D RenderTargetDefault;
        /// <summary>
        /// Destination targets for the alternating effect passes; renderTargetTemp2 also keeps the
        /// previous frame for motion blur.
        /// </summary>
        private RenderTarget2D renderTargetTemp;
        private RenderTarget2D renderTargetTemp2;
        /// <summary>
        /// Cached results of CheckIfAnyPostEffectIsOn and CheckIfAnyTransitionEffectIsActive;
        /// Update and the Apply methods read these flags instead of scanning the arrays again.
        /// </summary>
        public bool AnyPostEffectIsOn;
        public bool AnyTransitionEffectIsActive;

        public ModelEffect[] ModelEffects { get { return modelEffects; } }
        public PostEffect[] PostEffects { get { return postEffects; } }
        public TransitionEffect[] TransitionEffects { get { return transitionEffects; } }

        /// <summary>
        /// Shared vertex buffer of 200 point sprite vertices; the list below starts with capacity
        /// 50, which is a starting size, not a limit.
        /// </summary>
        public VertexPointSprite[] ParticleSystemVertices;
        public List<ParticleSystem.ParticleSystem> ParticleSystems;

        /// <summary>
        /// True until motion blur has stored one frame; while true there is no previous frame to
        /// blend, so ApplyMotionBlurEffect skips the blend.
        /// </summary>
        private bool motionBlurEffectIsFirstFrame;
        private bool motionBlurEffectON;
        public bool MotionBlurEffectON
        {
            get
            {
                return motionBlurEffectON;
            }
            // Setting either value resets the first-frame flag, so a history frame left over from
            // before the toggle is never blended in.
            set
            {
                motionBlurEffectIsFirstFrame = true;
                motionBlurEffectON = value;
            }
        }
        public bool BloomEffectON;

        #endregion

        /// <summary>
        /// Builds all shared resources in a fixed order: vertex declarations, effects, render
        /// targets, cel shading textures, then shadow mapping, which needs the SHADOWMAPPING model
        /// effect to exist already.
        /// </summary>
        public GraphicsEngine(GraphicsDevice graphicsDevice, ContentManager gameContent)
        {
            this.graphicsDevice = graphicsDevice;

            this.SpriteBatch = new SpriteBatch(graphicsDevice);

            //Create the VertexDeclarations
            this.NormalMappedModelsVertexDeclaration = new VertexDeclaration(graphicsDevice, VertexPositionNormalTangentBinormalTexture.VertexElements);
            this.LinesVertexDeclaration = new VertexDeclaration(graphicsDevice, VertexPositionColor.VertexElements);
            this.PointSpritesVertexDeclaration = new VertexDeclaration(graphicsDevice, VertexPointSprite.VertexElements);

            //Load the BasicEffect
            this.BasicEffect = new BasicEffect(graphicsDevice, null);            
            
            //Load the modelEffects
            modelEffects = new ModelEffect[7];
            // Seven model effects, one per slot from BASIC to FLAGANIMATION, each loaded from the
            // content manager.
            modelEffects[(int)ModelEffectType.BASIC] = new ModelEffect(gameContent, ModelEffectType.BASIC);
            modelEffects[(int)ModelEffectType.PHONG] = new ModelEffect(gameContent, ModelEffectType.PHONG);
            modelEffects[(int)ModelEffectType.NORMALMAPPING] = new ModelEffect(gameContent, ModelEffectType.NORMALMAPPING);
            modelEffects[(int)ModelEffectType.CELSHADING] = new ModelEffect(gameContent, ModelEffectType.CELSHADING);
            modelEffects[(int)ModelEffectType.NORMALMAPPINGCELSHADING] = new ModelEffect(gameContent, ModelEffectType.NORMALMAPPINGCELSHADING);
            modelEffects[(int)ModelEffectType.SHADOWMAPPING] = new ModelEffect(gameContent, ModelEffectType.SHADOWMAPPING);
            modelEffects[(int)ModelEffectType.FLAGANIMATION] = new ModelEffect(gameContent, ModelEffectType.FLAGANIMATION);

            //Load the transitionEffects
            transitionEffects = new TransitionEffect[6];
            // The last argument is the transition duration, which ApplyTransitionEffects divides
            // elapsed time by; REGULARTONIGHTTIME uses 0.5, so an elapsed time of 0.25 gives a
            // progress of 0.5.
            transitionEffects[(int)TransitionEffectType.REGULARTOGRAYSCALE] = new TransitionEffect(gameContent, TransitionEffectType.REGULARTOGRAYSCALE, TransitionDirection.IN, 2);
            transitionEffects[(int)TransitionEffectType.GRAYSCALETOREGULAR] = new TransitionEffect(gameContent, TransitionEffectType.GRAYSCALETOREGULAR, TransitionDirection.OUT, 1);
            transitionEffects[(int)TransitionEffectType.BLURIN] = new TransitionEffect(gameContent, TransitionEffectType.BLURIN, TransitionDirection.IN, 2);
            transitionEffects[(int)TransitionEffectType.BLUROUT] = new TransitionEffect(gameContent, TransitionEffectType.BLUROUT, TransitionDirection.OUT, 1);
            transitionEffects[(int)TransitionEffectType.REGULARTONIGHTTIME] = new TransitionEffect(gameContent, TransitionEffectType.REGULARTONIGHTTIME, TransitionDirection.IN, 0.5f);
            transitionEffects[(int)TransitionEffectType.NIGHTTIMETOREGULAR] = new TransitionEffect(gameContent, TransitionEffectType.NIGHTTIMETOREGULAR, TransitionDirection.OUT, 1);

            this.AnyPostEffectIsOn = false;
            this.AnyTransitionEffectIsActive = false;

            //Initialize the RenderTargets for the applicable effects
            if (postEffects != null || transitionEffects != null)
            {
                // transitionEffects was just assigned, so this branch runs and all three targets
                // are created. Heights above 720 are capped at 1280x720 whatever the width, so a
                // 1920x1080 viewport gives 1280x720 targets, while 1280x720 or smaller keeps the
                // viewport size.
                int renderTargetWidth, renderTargetHeight;
                renderTargetWidth = graphicsDevice.Viewport.Width;
                renderTargetHeight = graphicsDevice.Viewport.Height;
                if (renderTargetHeight > 720)
                {
                    renderTargetWidth = 1280;
                    renderTargetHeight = 720;
                }
               
                this.RenderTargetDefault = new RenderTarget2D(graphicsDevice, renderTargetWidth, renderTargetHeight, 1, graphicsDevice.DisplayMode.Format,
                    graphicsDevice.PresentationParameters.MultiSampleType, graphicsDevice.PresentationParameters.MultiSampleQuality);
                this.renderTargetTemp = new RenderTarget2D(graphicsDevice, renderTargetWidth, renderTargetHeight, 1, graphicsDevice.DisplayMode.Format,
                    graphicsDevice.PresentationParameters.MultiSampleType, graphicsDevice.PresentationParameters.MultiSampleQuality);
                this.renderTargetTemp2 = new RenderTarget2D(graphicsDevice, renderTargetWidth, renderTargetHeight, 1, graphicsDevice.DisplayMode.Format, 
                    graphicsDevice.PresentationParameters.MultiSampleType, graphicsDevice.PresentationParameters.MultiSampleQuality);
            }
            else
                this.RenderTargetDefault = null;

            //Mark all the post proceessing effects as off
            this.MotionBlurEffectON = false;
            this.BloomEffectON = false;

            // These cel shading textures go into the shared EffectGlobals, so every engine
            // instance overwrites the same values.
            EffectGlobals.textureCelShadingDiffuse = gameContent.Load<Texture>("Textures\\CelShading\\CelShading_Diffuse");
            EffectGlobals.textureCelShadingSpecular = gameContent.Load<Texture>("Textures\\CelShading\\CelShading_Specular");
            EffectGlobals.textureCelShadingEdge = gameContent.Load<Texture>("Textures\\CelShading\\CelShading_Edge");

            // Passed by ref so shadow mapping works on the engine's own SHADOWMAPPING slot.
            ShadowMapping = new ShadowMapping(graphicsDevice, ref modelEffects[(int)ModelEffectType.SHADOWMAPPING]);

            this.ParticleSystemVertices = new VertexPointSprite[200];
            this.ParticleSystems = new List<ParticleSystem.ParticleSystem>(50);

            this.PointSpriteEffect = new PointSpriteEffect(gameContent);
        }

        #region Destructors
        /// <summary>
        /// Disposes particle systems, device objects and effects, then nulls each reference. The
        /// arrays are checked slot by slot, so partly filled tables are handled. The engine cannot
        /// be used after this call.
        /// </summary>
        internal void Dispose()
        {
            ParticleSystemVertices = null;

            if (ParticleSystems != null)
            {
                // Each particle system is disposed and its slot cleared before the list itself is
                // dropped.
                for (int i = 0; i < ParticleSystems.Count; i++)
                {
                    ParticleSystems[i].Dispose();
                    ParticleSystems[i] = null;
                }
                ParticleSystems.Clear();
                ParticleSystems = null;
            }

            graphicsDevice = null;
            
            SpriteBatch.Dispose();
            SpriteBatch = null;

            NormalMappedModelsVertexDeclaration.Dispose();
            NormalMappedModelsVertexDeclaration = null;
            LinesVertexDeclaration.Dispose();
            LinesVertexDeclaration = null;
            PointSpritesVertexDeclaration.Dispose();
            PointSpritesVertexDeclaration = null;

            if(Lights != null)
            {
                for (int i = 0; i < Lights.Length; i++)
                    Lights[i] = null;
                Lights = null;
            }
            
            BasicEffect.Dispose();
            BasicEffect = null;

            if (modelEffects != null)
            {
                for (int i = 0; i < modelEffects.Length; i++)
                {
                    if (modelEffects[i] != null)
                    {
                        modelEffects[i].Dispose();
                        modelEffects[i] = null;
                    }
                }
                modelEffects = null;
            }
            if (postEffects != null)
            {
                for (int i = 0; i < postEffects.Length; i++)
                {
                    if (postEffects[i] != null)
                    {
                        postEffects[i].Dispose();
                        postEffects[i] = null;
                    }
                }
                postEffects = null;
            }
            if (transitionEffects != null)
            {
                for (int i = 0; i < transitionEffects.Length; i++)
                {
                    if (transitionEffects[i] != null)
                    {
                        transitionEffects[i].Dispose();
                        transitionEffects[i] = null;
                    }
                }
                transitionEffects = null;
            }
            if (PointSpriteEffect != null)
            {
                PointSpriteEffect.Dispose();
                PointSpriteEffect = null;
            }
            if (ShadowMapping != null)
            {
                ShadowMapping.Dispose();
                ShadowMapping = null;
            }
            if (RenderTargetDefault != null)
            {
                RenderTargetDefault.Dispose();
                RenderTargetDefault = null;
            }
            if (renderTargetTemp != null)
            {
                renderTargetTemp.Dispose();
                renderTargetTemp = null;
            }
        }
        #endregion

        #region Methods

        #region RenderTarget
        /// <summary>
        /// Rounds a size up to the adapter's texture rules and clamps it to the maximum texture
        /// size. With power-of-two rules, 800x600 becomes 1024x1024, because the base-2 logarithms
        /// 9.64 and 9.23 both round up to 10. The return value only tells whether a power-of-two or
        /// square rule applied, not whether the numbers actually changed.
        /// </summary>
        public static bool CheckTextureSize(int width, int height, out int newwidth, out int newheight)
        {
            bool changedsize = false;

            GraphicsDeviceCapabilities capabilities = GraphicsAdapter.DefaultAdapter.GetCapabilities(DeviceType.Hardware);

            if (capabilities.TextureCapabilities.RequiresPower2)
            {
                changedsize = true;

                // The base-2 logarithm is taken as a ratio of natural logarithms, rounded up and
                // raised back to a power of two.
                double texsize = Math.Ceiling(Math.Log((double)width) / Math.Log(2.0));
                width = (int)Math.Pow(2.0, texsize);

                texsize = Math.Ceiling(Math.Log((double)height) / Math.Log(2.0));
                height = (int)Math.Pow(2.0, texsize);
            }

            if (capabilities.TextureCapabilities.RequiresSquareOnly)
            {
                changedsize = true;

                // Square-only hardware gets the larger side on both axes, so 1024x512 becomes
                // 1024x1024.
                width = Math.Max(width, height);
                height = width;
            }

            // The clamp runs last, so a rounded size that goes past the hardware maximum is cut
            // down to the maximum.
            newwidth = Math.Min(capabilities.MaxTextureWidth, width);
            newheight = Math.Min(capabilities.MaxTextureHeight, height);

            return changedsize;
        }

        /// <summary>
        /// For use in content,
        /// Creates a RenderTarget2D and adjusts to the device capabilities
        /// </summary>
        /// <returns>RenderTarget2D</returns>
        public static RenderTarget2D CreateRenderTarget(GraphicsDevice graphicsDevice, int preferredWidth, int preferredHeight, int numberLevels,
            SurfaceFormat surface)
        {
            // Starts from the back buffer's multisample type and lowers it to None only if the
            // requested surface format cannot use it.
            MultiSampleType multisample = graphicsDevice.PresentationParameters.MultiSampleType;

            if (!GraphicsAdapter.DefaultAdapter.CheckDeviceFormat(DeviceType.Hardware, GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Format,
                TextureUsage.None, QueryUsages.None, ResourceType.RenderTarget, surface))
            {
                // If the format cannot be a render target, the display format is used instead, and
                // the multisample check in the else branch is skipped.
                surface = graphicsDevice.DisplayMode.Format;
            }
            else if (!GraphicsAdapter.DefaultAdapter.CheckDeviceMultiSampleType(DeviceType.Hardware, surface,
                graphicsDevice.PresentationParameters.IsFullScreen, multisample))
            {
                multisample = MultiSampleType.None;
            }

            int width, height;
            // The adjusted width and height are used; whether they changed does not matter here.
            CheckTextureSize(preferredWidth, preferredHeight, out width, out height);

            return new RenderTarget2D(graphicsDevice, width, height, numberLevels, surface, multisample, 0);
        }

        /// <summary>
        /// Makes a depth buffer with the same size and multisample settings as the target, using
        /// the device's current depth format.
        /// </summary>
        public static DepthStencilBuffer CreateDepthStencil(RenderTarget2D target)
        {
            return new DepthStencilBuffer(target.GraphicsDevice, target.Width, target.Height,
                target.GraphicsDevice.DepthStencilBuffer.Format, target.MultiSampleType, target.MultiSampleQuality);
        }

        /// <summary>
        /// Uses the requested depth format only when the adapter accepts it with the target's
        /// surface format; otherwise it falls back to the single-argument overload.
        /// </summary>
        public static DepthStencilBuffer CreateDepthStencil(RenderTarget2D target, DepthFormat depth)
        {
            if (GraphicsAdapter.DefaultAdapter.CheckDepthStencilMatch(DeviceType.Hardware, GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Format,
                target.Format, depth))
            {
                return new DepthStencilBuffer(target.GraphicsDevice, target.Width, target.Height, depth, target.MultiSampleType,
                    target.MultiSampleQuality);
            }
            else
            {
                return CreateDepthStencil(target);
            }
        }
        #endregion

        #endregion

        #region Update and Draw
        /// <summary>
        /// Runs once per frame: lights go into EffectGlobals, then shadows, particle systems and
        /// transitions are advanced.
        /// </summary>
        public void Update(float dt)
        {
            EffectGlobals.UpdateCommonProperties(Lights);

            if (EffectGlobals.applyShadow == true)
                ShadowMapping.Update(Lights[0]);

            for (int i = 0; i < ParticleSystems.Count; i++)
            {
                // Particle systems without UpdateByGraphicsEngine are skipped here and must be
                // updated elsewhere.
                if (ParticleSystems[i].UpdateByGraphicsEngine)
                    ParticleSystems[i].Update(dt);
            }

            // The flag comes from CheckIfAnyTransitionEffectIsActive, so after
            // SetTransitionEffectState that check must run before transitions advance here.
            if (AnyTransitionEffectIsActive == true)
            {
                for (int i = 0; i < transitionEffects.Length; i++)
                {
                    if (transitionEffects[i].IsActive == true)
                        transitionEffects[i].Update();
                }
            }
        }

       

       /// <summary>
       /// Camera values are written to EffectGlobals before each model effect updates its common
       /// parameters, so that order must be kept. Every slot of modelEffects must be filled.
       /// </summary>
       public void UpdateParametersAccordingToCamera(Camera camera)
        {
            EffectGlobals.UpdateCommonProperties(camera);
            for (int i = 0; i < modelEffects.Length; i++)
                modelEffects[i].UpdateCommonParameters(ref modelEffects[i]);
        }

        /// <summary>
        /// Draws each mesh of the loaded model with the chosen effect. meshNumber counts meshes in
        /// the order the model lists them and selects the matching entry in loader.MeshesMaterial,
        /// so that array needs one material per mesh.
        /// </summary>
        public void DrawModel(ModelEffectType effectType, ModelLoader loader, ref Matrix objectWorldMatrix)
        {
            Matrix absoluteTransform;
            ModelEffect modelEffect = modelEffects[(int)effectType];
           
            int meshNumber = 0;
            foreach (ModelMesh mesh in loader.Model.Meshes)
            {
                foreach (ModelMeshPart meshPart in mesh.MeshParts)
                {
                    // The world matrix is the mesh's parent-bone transform times the object's
                    // world matrix, placing the mesh inside the model and then the model in the
                    // world.
                    Matrix.Multiply(ref loader.AbsoluteBoneTransforms[mesh.ParentBone.Index], ref objectWorldMatrix, out absoluteTransform);
                    EffectGlobals.UpdatePerMeshProperties(ref loader.MeshesMaterial[meshNumber], absoluteTransform);
                    modelEffect.UpdatePerMeshParameters(ref modelEffect);

                    // A diffuse alpha below 1 turns on alpha test and blending and turns off the
                    // depth buffer for this mesh.
                    if (EffectGlobals.materialDiffuseColor.W < 1.0f)
                    {
                        graphicsDevice.RenderState.AlphaTestEnable = true;
                        graphicsDevice.RenderState.DepthBufferEnable = false;

                        graphicsDevice.RenderState.AlphaBlendEnable = true;
                        graphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
                        graphicsDevice.RenderState.DestinationBlend = Blend.DestinationAlpha;
                    }

                    // Every part is given the chosen effect before drawing, replacing whatever
                    // effect the model loaded with.
                    meshPart.Effect = modelEffect.effect;
                }
				
				// With SaveStateMode.None the draw does not save or restore render states, so the
				// states set above stay until they are reset below.
				mesh.Draw(SaveStateMode.None);
				
				// Uses the alpha of the last material set for this mesh to turn the transparency
				// states back off, so the next mesh starts with depth testing enabled.
				if (EffectGlobals.materialDiffuseColor.W < 1.0f)
                {
                    graphicsDevice.RenderState.AlphaTestEnable = false;
                    graphicsDevice.RenderState.DepthBufferEnable = true;

                    graphicsDevice.RenderState.AlphaBlendEnable = false;
                } 

                meshNumber++;
            }
        }

        /// <summary>
        /// Sets AnyPostEffectIsOn to true at the first effect that is on; a null array or no effect
        /// on gives false.
        /// </summary>
        public void CheckIfAnyPostEffectIsOn()
        {
            if (postEffects != null)
            {
                for (int i = 0; i < postEffects.Length; i++)
                {
                    if (postEffects[i].IsOn == true)
                    {
                        AnyPostEffectIsOn = true;
                        return;
                    }
                }
            }
            AnyPostEffectIsOn = false;
        }

        /// <summary>
        /// Runs each post effect that is on, in array order, swapping between RenderTargetDefault
        /// and renderTargetTemp. With two effects on, the first reads Default and writes Temp, the
        /// second reads Temp and writes Default, and Default is shown.
        /// </summary>
        public void ApplyPostEffects()
        {
            RenderTarget2D source = RenderTargetDefault, destination = renderTargetTemp, temp;

            for (int i = 0; i < postEffects.Length; i++)
            {
                if (postEffects[i].IsOn == true)
                {
                    postEffects[i].UpdateParameters(ref postEffects[i].effect);
                    graphicsDevice.SetRenderTarget(0, destination);
                    graphicsDevice.Clear(Color.Black);
                    Effect effect = postEffects[i].effect;

                    // Immediate sort mode sends each sprite when Draw is called, so it is drawn
                    // inside the effect pass that is active at the time.
                    SpriteBatch.Begin(SpriteBlendMode.None, SpriteSortMode.Immediate, SaveStateMode.None);
                    effect.Begin();
                    for (int j = 0; j < effect.CurrentTechnique.Passes.Count; j++)
                    {
                        effect.CurrentTechnique.Passes[j].Begin();
                        SpriteBatch.Draw(source.GetTexture(), Vector2.Zero, Color.White);
                        effect.CurrentTechnique.Passes[j].End();
                    }
                    effect.End();
                    SpriteBatch.End();

                    // After the swap, source always holds the newest result, which the next effect
                    // reads.
                    temp = source;
                    source = destination;
                    destination = temp;
                }
            }
            // The final result is drawn to the back buffer at the target's own size, not stretched
            // to the viewport.
            graphicsDevice.SetRenderTarget(0, null);
            graphicsDevice.Clear(Color.Black);
            SpriteBatch.Begin(SpriteBlendMode.None, SpriteSortMode.Deferred, SaveStateMode.None);
            SpriteBatch.Draw(source.GetTexture(), Vector2.Zero, Color.White);
            SpriteBatch.End();
        }

        /// <summary>
        /// Sets the transition flag the same way CheckIfAnyPostEffectIsOn sets the post effect
        /// flag, but expects every slot to be filled.
        /// </summary>
        public void CheckIfAnyTransitionEffectIsActive()
        {
            for (int i = 0; i < transitionEffects.Length; i++)
            {
                if (transitionEffects[i].IsActive == true)
                {
                    AnyTransitionEffectIsActive = true;
                    return;
                }
            }
            AnyTransitionEffectIsActive = false;
        }

        /// <summary>
        /// Only sets the effect's IsActive; AnyTransitionEffectIsActive is not changed until
        /// CheckIfAnyTransitionEffectIsActive runs.
        /// </summary>
        public void SetTransitionEffectState(TransitionEffectType type, bool activate)
        {
            transitionEffects[(int)type].IsActive = activate;
        }

        public bool GetTransitionEffectState(TransitionEffectType type)
        {
            return transitionEffects[(int)type].IsActive;
        }

        /// <summary>
        /// Runs each active transition in order between RenderTargetDefault and renderTargetTemp,
        /// the same way ApplyPostEffects does, but without clearing the destination first.
        /// </summary>
        public void ApplyTransitionEffects()
        {
            RenderTarget2D source = RenderTargetDefault, destination = renderTargetTemp, temp;

            for (int i = 0; i < transitionEffects.Length; i++)
            {
                if (transitionEffects[i].IsActive == true)
                {
                    Effect effect = transitionEffects[i].effect;
                    // Progress is elapsed time over duration and is put into EffectGlobals before
                    // the effect reads its parameters; elapsed 1 over duration 2 gives 0.5.
                    EffectGlobals.transitionEffectElapsedTime = transitionEffects[i].elapsed / transitionEffects[i].duration;
                    transitionEffects[i].UpdateParameters(ref effect);

                    graphicsDevice.SetRenderTarget(0, destination);
                    SpriteBatch.Begin(SpriteBlendMode.None, SpriteSortMode.Immediate, SaveStateMode.None);
                    effect.Begin();
                    for (int j = 0; j < effect.CurrentTechnique.Passes.Count; j++)
                    {
                        effect.CurrentTechnique.Passes[j].Begin();
                        SpriteBatch.Draw(source.GetTexture(), Vector2.Zero, Color.White);
                        effect.CurrentTechnique.Passes[j].End();
                    }
                    effect.End();
                    SpriteBatch.End();

                    temp = source;
                    source = destination;
                    destination = temp;
                }
            }
            // When post effects follow, the result goes into the other render target instead of
            // the screen. With one active transition the result sits in renderTargetTemp and is
            // copied back into RenderTargetDefault, where ApplyPostEffects starts.
            if (AnyPostEffectIsOn == true)
                graphicsDevice.SetRenderTarget(0, destination);
            else
                graphicsDevice.SetRenderTarget(0, null);

            SpriteBatch.Begin(SpriteBlendMode.None, SpriteSortMode.Deferred, SaveStateMode.None);
            // Unlike the post effect output, this draw stretches the target to the full viewport.
            SpriteBatch.Draw(source.GetTexture(), new Rectangle(0, 0, graphicsDevice.Viewport.Width, graphicsDevice.Viewport.Height), Color.White);
            SpriteBatch.End();
        }

        /// <summary>
        /// Blends the stored previous frame over the current render target, then keeps the current
        /// frame as the history for the next call.
        /// </summary>
        public void ApplyMotionBlurEffect()
        {
            RenderTarget2D temp = null;

            if (motionBlurEffectIsFirstFrame == false)
            {
                SpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.None);
                // The blend weight is the alpha, so a larger BlurFactor keeps more of the previous
                // frame.
                SpriteBatch.Draw(renderTargetTemp2.GetTexture(), new Rectangle(0, 0, graphicsDevice.Viewport.Width, graphicsDevice.Viewport.Height), 
                    new Color(255,255,255, (byte)EffectGlobals.BlurFactor));
                SpriteBatch.End();
            }
            else
                motionBlurEffectIsFirstFrame = false;

            // When other screen effects still follow, the frame is copied into renderTargetTemp2
            // and RenderTargetDefault stays as their input.
            if (AnyPostEffectIsOn == true || AnyTransitionEffectIsActive == true || BloomEffectON == true)
            {
                graphicsDevice.SetRenderTarget(0, renderTargetTemp2);
                SpriteBatch.Begin(SpriteBlendMode.None, SpriteSortMode.Deferred, SaveStateMode.None);
                SpriteBatch.Draw(RenderTargetDefault.GetTexture(), Vector2.Zero, Color.White);
                SpriteBatch.End();
            }
            else
            {
                graphicsDevice.SetRenderTarget(0, null);
                SpriteBatch.Begin(SpriteBlendMode.None, SpriteSortMode.Deferred, SaveStateMode.None);
                SpriteBatch.Draw(RenderTargetDefault.GetTexture(), new Rectangle(0, 0, graphicsDevice.Viewport.Width, graphicsDevice.Viewport.Height), Color.White);
                SpriteBatch.End();

                // Swapping makes the frame just shown into next frame's history, and the old
                // history target becomes the new RenderTargetDefault.
                temp = RenderTargetDefault;
                RenderTargetDefault = renderTargetTemp2;
                renderTargetTemp2 = temp;
            }
        }

        /// <summary>
        /// Runs only the first pass of the BLOOM post effect from RenderTargetDefault into
        /// renderTargetTemp, then draws the bloom on top of the unchanged scene with additive
        /// blending.
        /// </summary>
        public void ApplyBloomEffect()
        {
            RenderTarget2D source = RenderTargetDefault, destination = renderTargetTemp, temp = null;
            
            Effect effect = postEffects[(int)PostEffectType.BLOOM].effect;

            postEffects[(int)PostEffectType.BLOOM].UpdateParameters(ref postEffects[(int)PostEffectType.BLOOM].effect);
            graphicsDevice.SetRenderTarget(0, destination);
            graphicsDevice.Clear(Color.Black);
            SpriteBatch.Begin(SpriteBlendMode.None, SpriteSortMode.Immediate, SaveStateMode.None);
            effect.Begin();
            effect.CurrentTechnique.Passes[0].Begin();
            SpriteBatch.Draw(source.GetTexture(), Vector2.Zero, Color.White);
            effect.CurrentTechnique.Passes[0].End();
            effect.End();
            SpriteBatch.End();

            // When more effects follow, the combined image is built in renderTargetTemp2 and
            // swapped into RenderTargetDefault so that later steps read it from there.
            if (AnyPostEffectIsOn == true || AnyTransitionEffectIsActive == true)
            {
                graphicsDevice.SetRenderTarget(0, renderTargetTemp2);
                SpriteBatch.Begin();
                SpriteBatch.Draw(source.GetTexture(), Vector2.Zero, Color.White);
                SpriteBatch.End();

                SpriteBatch.Begin(SpriteBlendMode.Additive);
                // Additive blending with alpha BloomFactor scales how much of the bloom image is
                // added to the scene.
                SpriteBatch.Draw(destination.GetTexture(), Vector2.Zero, new Color(255,255,255, (byte)EffectGlobals.BloomFactor));
                SpriteBatch.End();

                temp = RenderTargetDefault;
                RenderTargetDefault = renderTargetTemp2;
                renderTargetTemp2 = temp;
            }
            else
            {
                graphicsDevice.SetRenderTarget(0, null);
                graphicsDevice.Clear(Color.Black);
                SpriteBatch.Begin();
                SpriteBatch.Draw(source.GetTexture(), Vector2.Zero, Color.White);
                SpriteBatch.End();

                SpriteBatch.Begin(SpriteBlendMode.Additive);
                SpriteBatch.Draw(destination.GetTexture(), Vector2.Zero, new Color(255,255,255, (byte)EffectGlobals.BloomFactor));
                SpriteBatch.End();
            }
        }

        public delegate void DrawGameDelegate();

        /// <summary>
        /// Draws each visible particle system with the camera's view and projection, then resets
        /// render states so later drawing is not affected by the particle settings.
        /// </summary>
        public void DrawParticleSystems(Camera camera)
        {
            graphicsDevice.Viewport = camera.Viewport;
            this.graphicsDevice.RenderState.PointSpriteEnable = true;

            ParticleSystem.ParticleSystem particleSystem;

            for (int i = 0; i < ParticleSystems.Count; i++)
            {
                particleSystem = ParticleSystems[i];
                
                if (particleSystem.IsVisible == true)
                {
                    particleSystem.View = camera.ViewMatrix;
                    particleSystem.Projection = camera.ProjectionMatrix;

                    // The height comes from RenderTargetDefault while drawing into it, since that
                    // target can be smaller than the camera viewport, such as 720 when a 1080
                    // display is capped.
                    if (graphicsDevice.GetRenderTarget(0) == RenderTargetDefault)
                        particleSystem.ViewportHeight = RenderTargetDefault.Height;
                    else
                        particleSystem.ViewportHeight = camera.Viewport.Height;

                    particleSystem.Draw(ref camera.position);
                }
            }

            // Turns off blending and point sprites and turns depth testing and depth writes back
            // on, because particle drawing may have changed these states.
            this.graphicsDevice.RenderState.AlphaBlendEnable = false;
            this.graphicsDevice.RenderState.PointSpriteEnable = false;
            this.graphicsDevice.RenderState.DepthBufferEnable = true;
            this.graphicsDevice.RenderState.DepthBufferWriteEnable = true;
        }
        #endregion

        /// <summary>
        /// Signature for a scene-drawing callback that is told which model effect to draw with;
        /// DrawSceneMethod holds one.
        /// </summary>
        public delegate void DrawSceneDelegate(ModelEffectType effectType);
    }
}
