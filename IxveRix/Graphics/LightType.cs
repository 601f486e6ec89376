namespace IxveRix.Graphics
{
	/// <summary>
	/// The kind of a Light (sent to the shaders as an int).
	/// </summary>
	public enum LightType
	{
		/// <summary>
		/// A light with a direction and no position.
		/// </summary>
		DIRECTIONAL,
		/// <summary>
		/// A light shining in every direction from its position.
		/// </summary>
		POINT,
		/// <summary>
		/// A light shining a cone from its position along its direction.
		/// </summary>
		SPOT,
		/// <summary>
		/// The game's name for SPOT.
		/// </summary>
		SPOTLIGHT = SPOT
	}
}
