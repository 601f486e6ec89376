using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using IxveRix.GameSystem;

namespace IxveRix.Graphics.Shaders.ModelEffect.Shadow
{
    /// <summary>
    /// Renders the scene's depth seen from a light into a shadow map and publishes it, with the light's matrices, in EffectGlobals
    /// </summary>
    public class ShadowMapping
    {
        /// <summary>
        /// Size in pixels of the (square) shadow map
        /// </summary>
        private const int shadowMapSize = 1024;

        /// <summary>
        /// Near and far plane distances of the light's projection
        /// </summary>
        private const float nearPlaneDistance = 1.0f, farPlaneDistance = 10000.0f;

        private GraphicsDevice graphicsDevice;
        private ModelEffect shadowMappingEffect;
        private RenderTarget2D renderTarget;
        private DepthStencilBuffer depthBuffer;

        /// <summary>
        /// Creates the shadow map render target and its depth buffer
        /// </summary>
        /// <param name="graphicsDevice">The graphics device</param>
        /// <param name="shadowMappingEffect">The SHADOWMAPPING model effect the depth pass is drawn with</param>
        public ShadowMapping(GraphicsDevice graphicsDevice, ref ModelEffect shadowMappingEffect)
        {
            this.graphicsDevice = graphicsDevice;
            this.shadowMappingEffect = shadowMappingEffect;

            renderTarget = GraphicsEngine.CreateRenderTarget(graphicsDevice, shadowMapSize, shadowMapSize, 1, SurfaceFormat.Single);
            depthBuffer = GraphicsEngine.CreateDepthStencil(renderTarget);
        }

        /// <summary>
        /// Renders the scene's depth seen from the light into the shadow map
        /// </summary>
        /// <param name="light">The shadow-casting light (a spot light: its cone is the light's field of view)</param>
        public void Update(Light light)
        {
            Matrix lightView = Matrix.CreateLookAt(light.Position, light.Position + light.Direction, Vector3.Backward);
            Matrix lightProjection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(light.Phi), 1.0f, nearPlaneDistance, farPlaneDistance);
            EffectGlobals.lightViewProj = lightView * lightProjection;
            shadowMappingEffect.UpdateCommonParameters(ref shadowMappingEffect);

            DepthStencilBuffer previousDepthBuffer = graphicsDevice.DepthStencilBuffer;
            graphicsDevice.SetRenderTarget(0, renderTarget);
            graphicsDevice.DepthStencilBuffer = depthBuffer;
            graphicsDevice.Clear(Color.White);

            GameEngine.GraphicsEngine.DrawSceneMethod(ModelEffectType.SHADOWMAPPING);

            graphicsDevice.SetRenderTarget(0, null);
            graphicsDevice.DepthStencilBuffer = previousDepthBuffer;
            EffectGlobals.textureShadowMap = renderTarget.GetTexture();
        }

        /// <summary>
        /// Release resources held by this object
        /// </summary>
        public void Dispose()
        {
            renderTarget.Dispose();
            renderTarget = null;
            depthBuffer.Dispose();
            depthBuffer = null;
            shadowMappingEffect = null;
            graphicsDevice = null;
        }
    }
}
