using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IxveRix.Graphics
{
    /// <summary>
    /// The shader inputs shared by all the effects: lights, camera, current mesh, shadow, post and transition effect values.
    /// </summary>
    public static class EffectGlobals
    {
        #region Lights
        /// <summary>
        /// Number of lights the shaders take.
        /// </summary>
        public const int lightsCount = 2;

        /// <summary>
        /// Global ambient colour.
        /// </summary>
        public static Vector4 colorGlobalAmbient;

        /// <summary>
        /// Per-light type (LightType as int); the light arrays are copied from the GraphicsEngine's lights every frame.
        /// </summary>
        public static int[] lightsType = new int[lightsCount];
        /// <summary>
        /// Per-light position (W = 1).
        /// </summary>
        public static Vector4[] lightsPosition = new Vector4[lightsCount];
        /// <summary>
        /// Per-light direction (W = 0).
        /// </summary>
        public static Vector4[] lightsDirection = new Vector4[lightsCount];
        /// <summary>
        /// Per-light diffuse colour.
        /// </summary>
        public static Vector4[] lightsDiffuseColor = new Vector4[lightsCount];
        /// <summary>
        /// Per-light specular colour.
        /// </summary>
        public static Vector4[] lightsSpecularColor = new Vector4[lightsCount];
        /// <summary>
        /// Per-light ambient colour.
        /// </summary>
        public static Vector4[] lightsAmbientColor = new Vector4[lightsCount];
        /// <summary>
        /// Per-light attenuation factor.
        /// </summary>
        public static float[] lightsAttenuationFactor = new float[lightsCount];
        /// <summary>
        /// Per-light cosine of half the outer cone angle.
        /// </summary>
        public static float[] lightsCosPhiOver2 = new float[lightsCount];
        /// <summary>
        /// Per-light cosine of half the inner cone angle.
        /// </summary>
        public static float[] lightsCosThetaOver2 = new float[lightsCount];
        /// <summary>
        /// Per-light fall-off exponent.
        /// </summary>
        public static float[] lightsFallOff = new float[lightsCount];
        #endregion

        #region Camera
        /// <summary>
        /// The view matrix of the camera.
        /// </summary>
        public static Matrix view;

        /// <summary>
        /// The projection matrix of the camera.
        /// </summary>
        private static Matrix projection;

        /// <summary>
        /// The position of the camera.
        /// </summary>
        public static Vector3 cameraPosition;
        #endregion

        #region Current mesh
        /// <summary>
        /// World matrix of the mesh being drawn.
        /// </summary>
        public static Matrix world;
        /// <summary>
        /// world * view.
        /// </summary>
        public static Matrix worldView;
        /// <summary>
        /// world * view * projection.
        /// </summary>
        public static Matrix worldViewProj;

        /// <summary>
        /// Material values of the mesh being drawn (see Material).
        /// </summary>
        public static Vector4 materialDiffuseColor;
        /// <summary>
        /// Specular colour of the mesh being drawn.
        /// </summary>
        public static Vector4 materialSpecularColor;
        /// <summary>
        /// Ambient colour of the mesh being drawn.
        /// </summary>
        public static Vector4 materialAmbientColor;
        /// <summary>
        /// Specular exponent of the mesh being drawn.
        /// </summary>
        public static float materialSpecularPower;
        /// <summary>
        /// Tint of the mesh being drawn.
        /// </summary>
        public static Vector4 materialTintColor;

        /// <summary>
        /// Base texture of the mesh being drawn.
        /// </summary>
        public static Texture2D textureBase;
        /// <summary>
        /// Normal map of the mesh being drawn.
        /// </summary>
        public static Texture2D textureNormal;
        /// <summary>
        /// Tiling of the base texture.
        /// </summary>
        public static float textureRepeatBase;
        /// <summary>
        /// Tiling of the normal map.
        /// </summary>
        public static float textureRepeatNormalMap;

        /// <summary>
        /// Cel-shading ramp textures (loaded by the GraphicsEngine).
        /// </summary>
        public static Texture textureCelShadingDiffuse;
        /// <summary>
        /// Cel-shading specular ramp.
        /// </summary>
        public static Texture textureCelShadingSpecular;
        /// <summary>
        /// Cel-shading edge ramp.
        /// </summary>
        public static Texture textureCelShadingEdge;
        #endregion

        #region Shadow
        /// <summary>
        /// Whether the shadow map is rendered and applied.
        /// </summary>
        public static bool applyShadow;
        /// <summary>
        /// View * projection of the shadow-casting light.
        /// </summary>
        public static Matrix lightViewProj;
        /// <summary>
        /// world * lightViewProj of the mesh being drawn.
        /// </summary>
        public static Matrix lightWorldViewProj;
        /// <summary>
        /// The shadow map.
        /// </summary>
        public static Texture2D textureShadowMap;
        #endregion

        #region Post and transition effects
        /// <summary>
        /// Accumulated game time in seconds.
        /// </summary>
        public static float gameTime;
        /// <summary>
        /// Pixelation amount of the pause transition.
        /// </summary>
        public static float pixelFactor;
        /// <summary>
        /// Progress (0..1) of the transition effect being applied.
        /// </summary>
        public static float transitionEffectElapsedTime;
        /// <summary>
        /// Alpha (0..255) of the previous frame in the motion blur.
        /// </summary>
        public static float BlurFactor;
        /// <summary>
        /// Alpha (0..255) of the bloom overlay.
        /// </summary>
        public static float BloomFactor;
        #endregion

        #region Methods
        /// <summary>
        /// Takes the view, projection and position of the camera.
        /// </summary>
        public static void UpdateCommonProperties(Camera camera)
        {
            view = camera.ViewMatrix;
            projection = camera.ProjectionMatrix;
            cameraPosition = camera.position;
        }

        /// <summary>
        /// Copies the lights into the per-light arrays.
        /// </summary>
        public static void UpdateCommonProperties(Light[] lights)
        {
            for (int i = 0; i < lights.Length; i++)
            {
                lightsType[i] = (int)lights[i].Type;
                lightsPosition[i] = new Vector4(lights[i].Position, 1.0f);
                lightsDirection[i] = new Vector4(lights[i].Direction, 0.0f);
                lightsDiffuseColor[i] = lights[i].Diffuse;
                lightsSpecularColor[i] = lights[i].Specular;
                lightsAmbientColor[i] = lights[i].Ambient;
                lightsAttenuationFactor[i] = lights[i].AttenuationFactor;
                lightsCosPhiOver2[i] = lights[i].CosPhiOver2;
                lightsCosThetaOver2[i] = lights[i].CosThetaOver2;
                lightsFallOff[i] = lights[i].FallOff;
            }
        }

        /// <summary>
        /// Takes the matrices and the material of the mesh about to be drawn.
        /// </summary>
        /// <param name="material">The material of the mesh</param>
        /// <param name="worldMatrix">The world matrix of the mesh</param>
        public static void UpdatePerMeshProperties(ref Material material, Matrix worldMatrix)
        {
            world = worldMatrix;
            Matrix.Multiply(ref world, ref view, out worldView);
            Matrix.Multiply(ref worldView, ref projection, out worldViewProj);
            Matrix.Multiply(ref world, ref lightViewProj, out lightWorldViewProj);

            materialDiffuseColor = material.DiffuseColor;
            materialSpecularColor = material.SpecularColor;
            materialAmbientColor = material.AmbientColor;
            materialSpecularPower = material.SpecularPower;
            materialTintColor = material.TintColor;
            textureBase = material.TextureBase;
            textureNormal = material.TextureNormal;
            textureRepeatBase = material.TextureRepeatBase;
            textureRepeatNormalMap = material.TextureRepeatNormalMap;
        }
        #endregion
    }
}
