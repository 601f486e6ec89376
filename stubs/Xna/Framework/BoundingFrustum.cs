// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.BoundingFrustum): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Only the members the code calls; planes by System.Numerics.
using SN = System.Numerics;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// The volume a view * projection matrix sees (clip space -w..w in x and y, 0..w in z).
    /// </summary>
    public class BoundingFrustum
    {
        #region Fields
        Matrix matrix;
        /// <summary>The six planes, normals pointing inwards.</summary>
        readonly SN.Plane[] planes = new SN.Plane[6];
        #endregion

        #region Constructor
        /// <summary>
        /// Creates the frustum of a view * projection matrix.
        /// </summary>
        public BoundingFrustum(Matrix value)
        {
            Matrix = value;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The view * projection matrix that describes the frustum.
        /// </summary>
        public Matrix Matrix
        {
            get { return matrix; }
            set
            {
                Matrix m = matrix = value;
                SN.Vector4 c1 = new SN.Vector4(m.M11, m.M21, m.M31, m.M41);
                SN.Vector4 c2 = new SN.Vector4(m.M12, m.M22, m.M32, m.M42);
                SN.Vector4 c3 = new SN.Vector4(m.M13, m.M23, m.M33, m.M43);
                SN.Vector4 c4 = new SN.Vector4(m.M14, m.M24, m.M34, m.M44);
                planes[0] = new SN.Plane(c4 + c1);
                planes[1] = new SN.Plane(c4 - c1);
                planes[2] = new SN.Plane(c4 + c2);
                planes[3] = new SN.Plane(c4 - c2);
                planes[4] = new SN.Plane(c3);
                planes[5] = new SN.Plane(c4 - c3);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Whether the box and the frustum overlap (a box wholly outside one plane does not;
        /// a box near a corner may be reported as overlapping).
        /// </summary>
        public void Intersects(ref BoundingBox box, out bool result)
        {
            for (int i = 0; i < planes.Length; i++)
            {
                SN.Vector3 n = planes[i].Normal;
                SN.Vector3 farthest = new SN.Vector3(n.X >= 0 ? box.Max.X : box.Min.X,
                    n.Y >= 0 ? box.Max.Y : box.Min.Y, n.Z >= 0 ? box.Max.Z : box.Min.Z);
                if (SN.Plane.DotCoordinate(planes[i], farthest) < 0)
                {
                    result = false;
                    return;
                }
            }
            result = true;
        }
        #endregion
    }
}
