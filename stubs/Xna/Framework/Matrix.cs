// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Matrix): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Only the members the code calls; math by System.Numerics.
using SN = System.Numerics;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// A 4x4 matrix for row vectors (v * M), right-handed, as in XNA and System.Numerics.Matrix4x4.
    /// </summary>
    public struct Matrix
    {
        #region Fields
        /// <summary>Row 1.</summary>
        public float M11, M12, M13, M14;
        /// <summary>Row 2.</summary>
        public float M21, M22, M23, M24;
        /// <summary>Row 3.</summary>
        public float M31, M32, M33, M34;
        /// <summary>Row 4 (translation in M41..M43).</summary>
        public float M41, M42, M43, M44;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a matrix from its sixteen values, row by row.
        /// </summary>
        public Matrix(float m11, float m12, float m13, float m14, float m21, float m22, float m23, float m24,
            float m31, float m32, float m33, float m34, float m41, float m42, float m43, float m44)
        {
            M11 = m11; M12 = m12; M13 = m13; M14 = m14;
            M21 = m21; M22 = m22; M23 = m23; M24 = m24;
            M31 = m31; M32 = m32; M33 = m33; M34 = m34;
            M41 = m41; M42 = m42; M43 = m43; M44 = m44;
        }
        #endregion

        #region Conversions to System.Numerics
        internal SN.Matrix4x4 ToNumerics()
        {
            return new SN.Matrix4x4(M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44);
        }

        internal static Matrix FromNumerics(SN.Matrix4x4 m)
        {
            return new Matrix(m.M11, m.M12, m.M13, m.M14, m.M21, m.M22, m.M23, m.M24,
                m.M31, m.M32, m.M33, m.M34, m.M41, m.M42, m.M43, m.M44);
        }
        #endregion

        #region Properties
        /// <summary>The identity matrix.</summary>
        public static Matrix Identity { get { return FromNumerics(SN.Matrix4x4.Identity); } }
        #endregion

        #region Creation
        /// <summary>Translation matrix.</summary>
        public static void CreateTranslation(ref Vector3 position, out Matrix result)
        {
            result = FromNumerics(SN.Matrix4x4.CreateTranslation(position.ToNumerics()));
        }

        /// <summary>Scaling matrix.</summary>
        public static void CreateScale(ref Vector3 scales, out Matrix result)
        {
            result = FromNumerics(SN.Matrix4x4.CreateScale(scales.ToNumerics()));
        }

        /// <summary>Rotation about the x axis (radians).</summary>
        public static void CreateRotationX(float radians, out Matrix result)
        {
            result = FromNumerics(SN.Matrix4x4.CreateRotationX(radians));
        }

        /// <summary>Rotation about the y axis (radians).</summary>
        public static void CreateRotationY(float radians, out Matrix result)
        {
            result = FromNumerics(SN.Matrix4x4.CreateRotationY(radians));
        }

        /// <summary>Rotation about the z axis (radians).</summary>
        public static void CreateRotationZ(float radians, out Matrix result)
        {
            result = FromNumerics(SN.Matrix4x4.CreateRotationZ(radians));
        }

        /// <summary>Rotation about a unit axis (radians).</summary>
        public static void CreateFromAxisAngle(ref Vector3 axis, float angle, out Matrix result)
        {
            result = FromNumerics(SN.Matrix4x4.CreateFromAxisAngle(axis.ToNumerics(), angle));
        }

        /// <summary>View matrix of a camera at cameraPosition looking at cameraTarget.</summary>
        public static Matrix CreateLookAt(Vector3 cameraPosition, Vector3 cameraTarget, Vector3 cameraUpVector)
        {
            return FromNumerics(SN.Matrix4x4.CreateLookAt(cameraPosition.ToNumerics(), cameraTarget.ToNumerics(), cameraUpVector.ToNumerics()));
        }

        /// <summary>Perspective projection (field of view in radians, depth 0..1).</summary>
        public static Matrix CreatePerspectiveFieldOfView(float fieldOfView, float aspectRatio, float nearPlaneDistance, float farPlaneDistance)
        {
            return FromNumerics(SN.Matrix4x4.CreatePerspectiveFieldOfView(fieldOfView, aspectRatio, nearPlaneDistance, farPlaneDistance));
        }
        #endregion

        #region Operations
        /// <summary>Product: matrix1 then matrix2.</summary>
        public static Matrix Multiply(Matrix matrix1, Matrix matrix2)
        {
            return FromNumerics(matrix1.ToNumerics() * matrix2.ToNumerics());
        }

        /// <summary>Product: matrix1 then matrix2.</summary>
        public static void Multiply(ref Matrix matrix1, ref Matrix matrix2, out Matrix result)
        {
            result = Multiply(matrix1, matrix2);
        }

        /// <summary>Product: matrix1 then matrix2.</summary>
        public static Matrix operator *(Matrix matrix1, Matrix matrix2)
        {
            return Multiply(matrix1, matrix2);
        }
        #endregion
    }
}
