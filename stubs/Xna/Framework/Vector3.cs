// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Vector3): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Only the members the code calls; math by System.Numerics.
using SN = System.Numerics;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// A 3D vector (row vector, right-handed); exactly the three fields X, Y, Z.
    /// </summary>
    public struct Vector3
    {
        #region Fields
        /// <summary>The x component.</summary>
        public float X;
        /// <summary>The y component.</summary>
        public float Y;
        /// <summary>The z component.</summary>
        public float Z;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a vector with all three components set to the value.
        /// </summary>
        public Vector3(float value)
        {
            X = Y = Z = value;
        }

        /// <summary>
        /// Creates a vector from its components.
        /// </summary>
        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
        #endregion

        #region Conversions to System.Numerics
        internal SN.Vector3 ToNumerics()
        {
            return new SN.Vector3(X, Y, Z);
        }

        internal static Vector3 FromNumerics(SN.Vector3 v)
        {
            return new Vector3(v.X, v.Y, v.Z);
        }
        #endregion

        #region Constants
        /// <summary>(0, 0, 0)</summary>
        public static Vector3 Zero { get { return new Vector3(0f); } }
        /// <summary>(1, 1, 1)</summary>
        public static Vector3 One { get { return new Vector3(1f); } }
        /// <summary>(1, 0, 0)</summary>
        public static Vector3 UnitX { get { return new Vector3(1f, 0f, 0f); } }
        /// <summary>(0, 1, 0)</summary>
        public static Vector3 UnitY { get { return new Vector3(0f, 1f, 0f); } }
        /// <summary>(0, 1, 0)</summary>
        public static Vector3 Up { get { return new Vector3(0f, 1f, 0f); } }
        /// <summary>(0, -1, 0)</summary>
        public static Vector3 Down { get { return new Vector3(0f, -1f, 0f); } }
        /// <summary>(1, 0, 0)</summary>
        public static Vector3 Right { get { return new Vector3(1f, 0f, 0f); } }
        /// <summary>(-1, 0, 0)</summary>
        public static Vector3 Left { get { return new Vector3(-1f, 0f, 0f); } }
        /// <summary>(0, 0, -1): forward in a right-handed system.</summary>
        public static Vector3 Forward { get { return new Vector3(0f, 0f, -1f); } }
        /// <summary>(0, 0, 1)</summary>
        public static Vector3 Backward { get { return new Vector3(0f, 0f, 1f); } }
        #endregion

        #region Instance methods
        /// <summary>
        /// The length of the vector.
        /// </summary>
        public float Length()
        {
            return ToNumerics().Length();
        }

        /// <summary>
        /// Turns this vector into a unit vector.
        /// </summary>
        public void Normalize()
        {
            this = FromNumerics(SN.Vector3.Normalize(ToNumerics()));
        }
        #endregion

        #region Static methods
        /// <summary>Sum of two vectors.</summary>
        public static void Add(ref Vector3 value1, ref Vector3 value2, out Vector3 result)
        {
            result = new Vector3(value1.X + value2.X, value1.Y + value2.Y, value1.Z + value2.Z);
        }

        /// <summary>Difference of two vectors.</summary>
        public static Vector3 Subtract(Vector3 value1, Vector3 value2)
        {
            return value1 - value2;
        }

        /// <summary>Difference of two vectors.</summary>
        public static void Subtract(ref Vector3 value1, ref Vector3 value2, out Vector3 result)
        {
            result = new Vector3(value1.X - value2.X, value1.Y - value2.Y, value1.Z - value2.Z);
        }

        /// <summary>Vector scaled by a factor.</summary>
        public static void Multiply(ref Vector3 value1, float scaleFactor, out Vector3 result)
        {
            result = new Vector3(value1.X * scaleFactor, value1.Y * scaleFactor, value1.Z * scaleFactor);
        }

        /// <summary>Component-wise product.</summary>
        public static void Multiply(ref Vector3 value1, ref Vector3 value2, out Vector3 result)
        {
            result = new Vector3(value1.X * value2.X, value1.Y * value2.Y, value1.Z * value2.Z);
        }

        /// <summary>Vector divided by a value.</summary>
        public static Vector3 Divide(Vector3 value1, float divider)
        {
            return value1 / divider;
        }

        /// <summary>Vector divided by a value.</summary>
        public static void Divide(ref Vector3 value1, float divider, out Vector3 result)
        {
            result = value1 / divider;
        }

        /// <summary>Negated vector.</summary>
        public static void Negate(ref Vector3 value, out Vector3 result)
        {
            result = -value;
        }

        /// <summary>Dot product.</summary>
        public static float Dot(Vector3 vector1, Vector3 vector2)
        {
            return SN.Vector3.Dot(vector1.ToNumerics(), vector2.ToNumerics());
        }

        /// <summary>Dot product.</summary>
        public static void Dot(ref Vector3 vector1, ref Vector3 vector2, out float result)
        {
            result = Dot(vector1, vector2);
        }

        /// <summary>Cross product.</summary>
        public static void Cross(ref Vector3 vector1, ref Vector3 vector2, out Vector3 result)
        {
            result = FromNumerics(SN.Vector3.Cross(vector1.ToNumerics(), vector2.ToNumerics()));
        }

        /// <summary>Distance between two points.</summary>
        public static float Distance(Vector3 value1, Vector3 value2)
        {
            return SN.Vector3.Distance(value1.ToNumerics(), value2.ToNumerics());
        }

        /// <summary>Distance between two points.</summary>
        public static void Distance(ref Vector3 value1, ref Vector3 value2, out float result)
        {
            result = Distance(value1, value2);
        }

        /// <summary>Squared distance between two points.</summary>
        public static float DistanceSquared(Vector3 value1, Vector3 value2)
        {
            return SN.Vector3.DistanceSquared(value1.ToNumerics(), value2.ToNumerics());
        }

        /// <summary>Linear interpolation from value1 (amount 0) to value2 (amount 1).</summary>
        public static Vector3 Lerp(Vector3 value1, Vector3 value2, float amount)
        {
            return FromNumerics(SN.Vector3.Lerp(value1.ToNumerics(), value2.ToNumerics(), amount));
        }

        /// <summary>Linear interpolation from value1 (amount 0) to value2 (amount 1).</summary>
        public static void Lerp(ref Vector3 value1, ref Vector3 value2, float amount, out Vector3 result)
        {
            result = Lerp(value1, value2, amount);
        }

        /// <summary>Unit vector in the direction of the value.</summary>
        public static Vector3 Normalize(Vector3 value)
        {
            return FromNumerics(SN.Vector3.Normalize(value.ToNumerics()));
        }

        /// <summary>Unit vector in the direction of the value.</summary>
        public static void Normalize(ref Vector3 value, out Vector3 result)
        {
            result = Normalize(value);
        }

        /// <summary>Point transformed by a matrix (translation included).</summary>
        public static Vector3 Transform(Vector3 position, Matrix matrix)
        {
            return FromNumerics(SN.Vector3.Transform(position.ToNumerics(), matrix.ToNumerics()));
        }

        /// <summary>Point transformed by a matrix (translation included).</summary>
        public static void Transform(ref Vector3 position, ref Matrix matrix, out Vector3 result)
        {
            result = Transform(position, matrix);
        }

        /// <summary>Direction transformed by a matrix (translation ignored).</summary>
        public static void TransformNormal(ref Vector3 normal, ref Matrix matrix, out Vector3 result)
        {
            result = FromNumerics(SN.Vector3.TransformNormal(normal.ToNumerics(), matrix.ToNumerics()));
        }
        #endregion

        #region Operators
        /// <summary>Sum.</summary>
        public static Vector3 operator +(Vector3 value1, Vector3 value2)
        {
            return new Vector3(value1.X + value2.X, value1.Y + value2.Y, value1.Z + value2.Z);
        }

        /// <summary>Difference.</summary>
        public static Vector3 operator -(Vector3 value1, Vector3 value2)
        {
            return new Vector3(value1.X - value2.X, value1.Y - value2.Y, value1.Z - value2.Z);
        }

        /// <summary>Negation.</summary>
        public static Vector3 operator -(Vector3 value)
        {
            return new Vector3(-value.X, -value.Y, -value.Z);
        }

        /// <summary>Scaling.</summary>
        public static Vector3 operator *(Vector3 value, float scaleFactor)
        {
            return new Vector3(value.X * scaleFactor, value.Y * scaleFactor, value.Z * scaleFactor);
        }

        /// <summary>Scaling.</summary>
        public static Vector3 operator *(float scaleFactor, Vector3 value)
        {
            return value * scaleFactor;
        }

        /// <summary>Division by a value.</summary>
        public static Vector3 operator /(Vector3 value, float divider)
        {
            return new Vector3(value.X / divider, value.Y / divider, value.Z / divider);
        }
        #endregion
    }
}
