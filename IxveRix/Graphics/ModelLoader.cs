using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using IxveRix.Collision;
using IxveRix.Graphics.Shaders.ModelEffect;

namespace IxveRix.Graphics
{
    /// <summary>
    /// Loads a model with the data needed to draw it (bone transforms, bounding box, per-mesh materials)
    /// and, optionally, its collision data; shared by all the GameObjects of that model.
    /// </summary>
    public class ModelLoader
    {
        #region Fields
        /// <summary>
        /// The loaded model.
        /// </summary>
        public Model Model;

        /// <summary>
        /// The transform of each bone relative to the model.
        /// </summary>
        public Matrix[] AbsoluteBoneTransforms;

        /// <summary>
        /// The bounding box of the model's vertices, in model space.
        /// </summary>
        public BoundingBox BBox;

        /// <summary>
        /// The material of each mesh, in mesh order.
        /// </summary>
        public Material[] MeshesMaterial;

        /// <summary>
        /// The collision data template of the model (null when it has none).
        /// </summary>
        public CollisionData CollisionData;

        /// <summary>
        /// The model effect the model is drawn with by default.
        /// </summary>
        public ModelEffectType EffectType;

        /// <summary>
        /// The tint given at creation, restored by RestoreTintColor.
        /// </summary>
        private Vector4 tintColor;
        #endregion

        #region Constructors
        /// <summary>
        /// Loads a model without normal map nor collision data.
        /// </summary>
        public ModelLoader(ContentManager content, string modelAsset, ModelEffectType effectType, Vector3 tintColor,
            float textureRepeatBase, float textureRepeatNormalMap)
            : this(content, modelAsset, effectType, tintColor, textureRepeatBase, textureRepeatNormalMap, "", "")
        {
        }

        /// <summary>
        /// Loads a model with a normal map and no collision data.
        /// </summary>
        public ModelLoader(ContentManager content, string modelAsset, ModelEffectType effectType, Vector3 tintColor,
            float textureRepeatBase, float textureRepeatNormalMap, string normalMapAsset)
            : this(content, modelAsset, effectType, tintColor, textureRepeatBase, textureRepeatNormalMap, normalMapAsset, "")
        {
        }

        /// <summary>
        /// Loads a model, its normal map and its collision data.
        /// </summary>
        /// <param name="content">The ContentManager to load the assets with</param>
        /// <param name="modelAsset">The model asset</param>
        /// <param name="effectType">The model effect the model is drawn with by default</param>
        /// <param name="tintColor">The colour the model is tinted with</param>
        /// <param name="textureRepeatBase">Tiling of the base texture</param>
        /// <param name="textureRepeatNormalMap">Tiling of the normal map</param>
        /// <param name="normalMapAsset">The normal map asset ("" for none)</param>
        /// <param name="collisionDataAsset">The model asset the collision data is built from ("" for none)</param>
        public ModelLoader(ContentManager content, string modelAsset, ModelEffectType effectType, Vector3 tintColor,
            float textureRepeatBase, float textureRepeatNormalMap, string normalMapAsset, string collisionDataAsset)
        {
            Model = content.Load<Model>(modelAsset);
            EffectType = effectType;

            AbsoluteBoneTransforms = new Matrix[Model.Bones.Count];
            Model.CopyAbsoluteBoneTransformsTo(AbsoluteBoneTransforms);

            this.tintColor = new Vector4(tintColor, 1.0f);
            Texture2D normalMap = (normalMapAsset.Length > 0) ? content.Load<Texture2D>(normalMapAsset) : null;

            MeshesMaterial = new Material[Model.Meshes.Count];
            BBox = new BoundingBox(new Vector3(float.MaxValue), new Vector3(float.MinValue));
            for (int i = 0; i < Model.Meshes.Count; i++)
            {
                // The material the model was imported with
                BasicEffect importedEffect = (BasicEffect)Model.Meshes[i].MeshParts[0].Effect;

                MeshesMaterial[i].DiffuseColor = new Vector4(importedEffect.DiffuseColor, importedEffect.Alpha);
                MeshesMaterial[i].SpecularColor = new Vector4(importedEffect.SpecularColor, 1.0f);
                MeshesMaterial[i].AmbientColor = MeshesMaterial[i].DiffuseColor;
                MeshesMaterial[i].SpecularPower = importedEffect.SpecularPower;
                MeshesMaterial[i].TintColor = this.tintColor;
                MeshesMaterial[i].TextureBase = importedEffect.TextureEnabled ? importedEffect.Texture : null;
                MeshesMaterial[i].TextureNormal = normalMap;
                MeshesMaterial[i].TextureRepeatBase = textureRepeatBase;
                MeshesMaterial[i].TextureRepeatNormalMap = textureRepeatNormalMap;

                AddToBBox(Model.Meshes[i]);
            }

            if (collisionDataAsset.Length > 0)
                CollisionData = new CollisionData(content.Load<Model>(collisionDataAsset));
        }
        #endregion

        #region Methods
        /// <summary>
        /// Grows BBox to enclose the vertices of a mesh, placed by the mesh's bone.
        /// </summary>
        private void AddToBBox(ModelMesh mesh)
        {
            int vertexStride = mesh.MeshParts[0].VertexStride;
            Vector3[] positions = new Vector3[mesh.VertexBuffer.SizeInBytes / vertexStride];
            mesh.VertexBuffer.GetData<Vector3>(0, positions, 0, positions.Length, vertexStride);

            Vector3 point;
            for (int i = 0; i < positions.Length; i++)
            {
                Vector3.Transform(ref positions[i], ref AbsoluteBoneTransforms[mesh.ParentBone.Index], out point);
                BBox.Min.X = Math.Min(BBox.Min.X, point.X);
                BBox.Min.Y = Math.Min(BBox.Min.Y, point.Y);
                BBox.Min.Z = Math.Min(BBox.Min.Z, point.Z);
                BBox.Max.X = Math.Max(BBox.Max.X, point.X);
                BBox.Max.Y = Math.Max(BBox.Max.Y, point.Y);
                BBox.Max.Z = Math.Max(BBox.Max.Z, point.Z);
            }
        }

        /// <summary>
        /// Tints all the meshes of the model.
        /// </summary>
        public void SetTintColor(Vector4 tint)
        {
            for (int i = 0; i < MeshesMaterial.Length; i++)
                MeshesMaterial[i].TintColor = tint;
        }

        /// <summary>
        /// Gives the meshes back the tint given at creation.
        /// </summary>
        public void RestoreTintColor()
        {
            SetTintColor(tintColor);
        }

        /// <summary>
        /// Releases the model, its materials and its collision data (the assets stay with the ContentManager).
        /// </summary>
        public void Dispose()
        {
            Model = null;
            AbsoluteBoneTransforms = null;
            MeshesMaterial = null;
            CollisionData = null;
        }
        #endregion
    }
}
