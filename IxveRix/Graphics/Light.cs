using Microsoft.Xna.Framework;

namespace IxveRix.Graphics
{
	public class Light
	{
		#region Public Fields

		public LightType Type;
		public string Name;

		public Vector4 Diffuse;
		public Vector4 Specular;
		public Vector4 Ambient;

		public float AttenuationFactor;
		public Vector3 Position;

		// Direction points toward the object which the light illuminates
		public Vector3 Direction;

		// These angles are the angle ranges (in degrees) where
		// the lighting performs total and partial illumination
		//
		// (i.e. Full illumination - no light falloff)
		//       ((range of angle theta))
		//
		//       ((range of angle phi))
		//
		// (i.e. Partial illumination - light falloff occurs)
		//
		// Light falloff = ( (cos(alpha) - cos(phi/2) / (cos(theta/2) - cos(phi/2) ) ^ falloff
		private float phi;
		private float theta;
		public float FallOff;

		// These are supplement to theta and phi to
		// make calculations faster in shader.
		public float CosThetaOver2;
		public float CosPhiOver2;

		#endregion

		#region Public Properties

		public float Phi
		{
			get { return phi; }
			set
			{
				phi = value;
				CosPhiOver2 = (float)System.Math.Cos(MathHelper.ToRadians(phi / 2));
			}
		}

		public float Theta
		{
			get { return theta; }
			set
			{
				theta = value;
				CosThetaOver2 = (float)System.Math.Cos(MathHelper.ToRadians(theta / 2));
			}
		}

		#endregion

		#region Private Methods

		private Light(string name, Vector4 diffuse, Vector4 specular, Vector4 ambient)
		{
			Name = name;
			Diffuse = diffuse;
			Specular = specular;
			Ambient = ambient;

			AttenuationFactor = 1.0f;
			Position = Vector3.Zero;
			Direction = Vector3.Zero;

			phi = theta = CosPhiOver2 = CosThetaOver2 = FallOff = 0.0f;

		}

		#endregion

		#region Constructor
		
		public Light(string name,
					Vector4 diffuse, Vector4 specular, Vector4 ambient,
					Vector3 direction)
			: this(name, diffuse, specular, ambient)
		{
			Type = LightType.DIRECTIONAL;
			Direction = direction;
		}

		public Light(string name, Vector4 diffuse, Vector4 specular, Vector4 ambient,
			float attenuationFactor, Vector3 position)
			: this(name, diffuse, specular, ambient)
		{
			Type = LightType.POINT;

			AttenuationFactor = attenuationFactor;
			Position = position;
		}

		public Light(string name, Vector4 diffuse, Vector4 specular, Vector4 ambient,
			float attenuationFactor, Vector3 position,
			Vector3 direction, float theta, float phi, float fallOff)
			: this(name, diffuse, specular, ambient)
		{
			Type = LightType.SPOT;

			AttenuationFactor = attenuationFactor;
			Position = position;
			Direction = direction;
			this.theta = theta;
			this.phi = phi;
			FallOff = fallOff;

			CosThetaOver2 = (float)System.Math.Cos(MathHelper.ToRadians(theta / 2));
			CosPhiOver2 = (float)System.Math.Cos(MathHelper.ToRadians(phi / 2));
		}

		#endregion
	}
}
