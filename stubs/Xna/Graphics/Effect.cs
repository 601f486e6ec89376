// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Graphics): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md); the game's HLSL shaders are missing too. An effect gives
// a parameter per name and has one technique with one pass; nothing is shaded.

using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Graphics
{
    #region Effect
    /// <summary>A shader effect placeholder.</summary>
    public class Effect : GraphicsResource
    {
        internal Effect(GraphicsDevice graphicsDevice)
        {
            GraphicsDevice = graphicsDevice;
            Parameters = new EffectParameterCollection();
            CurrentTechnique = new EffectTechnique();
        }

        /// <summary>The effect's parameters, by name.</summary>
        public EffectParameterCollection Parameters { get; private set; }

        /// <summary>The technique in use.</summary>
        public EffectTechnique CurrentTechnique { get; set; }

        /// <summary>Begins the effect (XNA 3.1).</summary>
        public void Begin()
        {
        }

        /// <summary>Begins the effect (XNA 3.1).</summary>
        public void Begin(SaveStateMode saveStateMode)
        {
        }

        /// <summary>Ends the effect (XNA 3.1).</summary>
        public void End()
        {
        }
    }

    /// <summary>The pool for shared effect parameters (XNA 3.1; passed as null).</summary>
    public class EffectPool
    {
    }

    /// <summary>The built-in effect; also the material of imported models.</summary>
    public class BasicEffect : Effect
    {
        /// <summary>Creates a basic effect (XNA 3.1 form).</summary>
        public BasicEffect(GraphicsDevice device, EffectPool effectPool)
            : base(device)
        {
            DiffuseColor = new Vector3(1f, 1f, 1f);
            SpecularColor = new Vector3(1f, 1f, 1f);
            SpecularPower = 16f;
            Alpha = 1f;
            World = View = Projection = Matrix.Identity;
        }

        /// <summary>World matrix.</summary>
        public Matrix World { get; set; }
        /// <summary>View matrix.</summary>
        public Matrix View { get; set; }
        /// <summary>Projection matrix.</summary>
        public Matrix Projection { get; set; }
        /// <summary>Use vertex colours.</summary>
        public bool VertexColorEnabled { get; set; }
        /// <summary>Diffuse colour of the material.</summary>
        public Vector3 DiffuseColor { get; set; }
        /// <summary>Specular colour of the material.</summary>
        public Vector3 SpecularColor { get; set; }
        /// <summary>Specular power of the material.</summary>
        public float SpecularPower { get; set; }
        /// <summary>Opacity of the material.</summary>
        public float Alpha { get; set; }
        /// <summary>Texture of the material.</summary>
        public Texture2D Texture { get; set; }
        /// <summary>Use the texture.</summary>
        public bool TextureEnabled { get; set; }
    }
    #endregion

    #region Parameters
    /// <summary>An effect parameter: nothing reads the values set.</summary>
    public class EffectParameter
    {
        /// <summary>Sets a bool.</summary>
        public void SetValue(bool value) { }
        /// <summary>Sets a float.</summary>
        public void SetValue(float value) { }
        /// <summary>Sets a Vector3.</summary>
        public void SetValue(Vector3 value) { }
        /// <summary>Sets a Vector4.</summary>
        public void SetValue(Vector4 value) { }
        /// <summary>Sets a Matrix.</summary>
        public void SetValue(Matrix value) { }
        /// <summary>Sets a texture.</summary>
        public void SetValue(Texture value) { }
        /// <summary>Sets an int array.</summary>
        public void SetValue(int[] value) { }
        /// <summary>Sets a float array.</summary>
        public void SetValue(float[] value) { }
        /// <summary>Sets a Vector4 array.</summary>
        public void SetValue(Vector4[] value) { }
    }

    /// <summary>An effect's parameters: any name gives a parameter.</summary>
    public class EffectParameterCollection
    {
        private readonly Dictionary<string, EffectParameter> parameters = new Dictionary<string, EffectParameter>();

        /// <summary>The parameter with a name (made on first use).</summary>
        public EffectParameter this[string name]
        {
            get
            {
                EffectParameter parameter;
                if (!parameters.TryGetValue(name, out parameter))
                {
                    parameter = new EffectParameter();
                    parameters.Add(name, parameter);
                }
                return parameter;
            }
        }
    }
    #endregion

    #region Techniques and passes
    /// <summary>An effect technique with one pass.</summary>
    public class EffectTechnique
    {
        internal EffectTechnique()
        {
            Passes = new EffectPassCollection();
        }

        /// <summary>The technique's passes.</summary>
        public EffectPassCollection Passes { get; private set; }
    }

    /// <summary>The passes of a technique.</summary>
    public class EffectPassCollection
    {
        private readonly EffectPass[] passes = { new EffectPass() };

        /// <summary>Number of passes.</summary>
        public int Count { get { return passes.Length; } }

        /// <summary>The pass at an index.</summary>
        public EffectPass this[int index] { get { return passes[index]; } }
    }

    /// <summary>An effect pass.</summary>
    public class EffectPass
    {
        internal EffectPass()
        {
        }

        /// <summary>Begins the pass (XNA 3.1).</summary>
        public void Begin()
        {
        }

        /// <summary>Ends the pass (XNA 3.1).</summary>
        public void End()
        {
        }
    }
    #endregion
}
