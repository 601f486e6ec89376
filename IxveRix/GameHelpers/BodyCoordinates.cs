using Microsoft.Xna.Framework;

namespace IxveRix.GameHelpers
{
    /// <summary>
    /// The orthonormal frame of an object: the world axes, and the object's own axes in world space.
    /// </summary>
    public struct BodyCoordinates
    {
        #region World Axes

        /// <summary>
        /// The world X axis.
        /// </summary>
        public static Vector3 AxisX = Vector3.UnitX;

        /// <summary>
        /// The world Y axis.
        /// </summary>
        public static Vector3 AxisY = Vector3.UnitY;

        /// <summary>
        /// The world Z axis (XNA's forward, away from the default camera).
        /// </summary>
        public static Vector3 AxisZ = Vector3.Forward;

        #endregion

        #region Local Axes

        /// <summary>
        /// The object's local X axis in world space.
        /// </summary>
        public Vector3 LocalX;

        /// <summary>
        /// The object's local Y axis in world space.
        /// </summary>
        public Vector3 LocalY;

        /// <summary>
        /// The object's local Z axis in world space.
        /// </summary>
        public Vector3 LocalZ;

        #endregion

        /// <summary>
        /// Creates body coordinates aligned with the world axes.
        /// </summary>
        /// <param name="alignWithWorld">not functional; a struct needs a parameter in its constructor.</param>
        public BodyCoordinates(bool alignWithWorld)
        {
            LocalX = AxisX;
            LocalY = AxisY;
            LocalZ = AxisZ;
        }

        /// <summary>
        /// Recomputes the local axes from an orientation matrix.
        /// </summary>
        public void Update(ref Matrix orientation)
        {
            Vector3.TransformNormal(ref AxisX, ref orientation, out LocalX);
            Vector3.TransformNormal(ref AxisY, ref orientation, out LocalY);
            Vector3.TransformNormal(ref AxisZ, ref orientation, out LocalZ);
            LocalX.Normalize();
            LocalY.Normalize();
            LocalZ.Normalize();
        }
    }
}
