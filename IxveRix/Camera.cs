using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace IxveRix
{
    /// <summary>
    /// A perspective camera looking from its position at a target point; keeps its view and
    /// projection matrices and the bounding frustum used for culling.
    /// </summary>
    public class Camera
    {
        #region Fields
        /// <summary>
        /// The position of the camera (eye) in world space.
        /// </summary>
        public Vector3 position;

        /// <summary>
        /// The point the camera looks at.
        /// </summary>
        private Vector3 target;

        /// <summary>
        /// The viewport the camera draws into.
        /// </summary>
        public Viewport Viewport;

        /// <summary>
        /// The view matrix (look-at from position to target).
        /// </summary>
        public Matrix ViewMatrix;

        /// <summary>
        /// The perspective projection matrix.
        /// </summary>
        public Matrix ProjectionMatrix;

        /// <summary>
        /// The projection matrix used to build the culling frustum.
        /// </summary>
        public Matrix BoundingFrustumProj;

        /// <summary>
        /// The frustum of ViewMatrix * BoundingFrustumProj, kept up to date with the camera.
        /// </summary>
        public BoundingFrustum BoundingFrustum;
        #endregion

        #region Properties
        /// <summary>
        /// The position of the camera; setting it moves the camera (and its target) there.
        /// </summary>
        public Vector3 Position
        {
            get { return position; }
            set
            {
                target += value - position;
                position = value;
                UpdateMatrices();
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a camera.
        /// </summary>
        /// <param name="isOn">Whether the camera is in use (not used by the base camera)</param>
        /// <param name="position">The position of the camera</param>
        /// <param name="target">The point the camera looks at</param>
        /// <param name="fieldOfView">The vertical field of view in degrees</param>
        /// <param name="defaultViewport">The viewport whose depth range the camera viewport takes</param>
        /// <param name="viewportX">Left of the camera viewport</param>
        /// <param name="viewportY">Top of the camera viewport</param>
        /// <param name="viewportWidth">Width of the camera viewport</param>
        /// <param name="viewportHeight">Height of the camera viewport</param>
        /// <param name="nearPlaneDistance">Distance to the near plane</param>
        /// <param name="farPlaneDistance">Distance to the far plane</param>
        /// <param name="speed">Movement speed, for cameras driven by input (unused by the base camera)</param>
        /// <param name="angularSpeed">Turning speed, for cameras driven by input (unused by the base camera)</param>
        public Camera(bool isOn, Vector3 position, Vector3 target, float fieldOfView, Viewport defaultViewport, int viewportX, int viewportY,
            int viewportWidth, int viewportHeight, float nearPlaneDistance, float farPlaneDistance, float speed, float angularSpeed)
        {
            this.position = position;
            this.target = target;

            Viewport = defaultViewport;
            Viewport.X = viewportX;
            Viewport.Y = viewportY;
            Viewport.Width = viewportWidth;
            Viewport.Height = viewportHeight;

            ProjectionMatrix = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(fieldOfView),
                (float)viewportWidth / viewportHeight, nearPlaneDistance, farPlaneDistance);
            BoundingFrustumProj = ProjectionMatrix;

            ViewMatrix = Matrix.CreateLookAt(position, target, Vector3.Up);
            BoundingFrustum = new BoundingFrustum(ViewMatrix * BoundingFrustumProj);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Per-frame input hook; the base camera takes no input.
        /// </summary>
        public virtual void BehaveToInput(float dt) { }

        /// <summary>
        /// Per-frame update: rebuilds the view matrix and the frustum.
        /// </summary>
        public virtual void Update()
        {
            UpdateMatrices();
        }

        /// <summary>
        /// Moves the camera (and its target) along an axis.
        /// </summary>
        /// <param name="axis">The direction to move along</param>
        /// <param name="distance">The distance to move</param>
        public void TranslateAlongAxisBy(ref Vector3 axis, float distance)
        {
            Vector3 translation = axis * distance;
            position += translation;
            target += translation;
            UpdateMatrices();
        }

        /// <summary>
        /// Tests the object's bounding box against the frustum, marks the object culled when outside.
        /// </summary>
        /// <returns>True when the object is visible</returns>
        public bool BoundingFrustumBBoxIntersection(GameObject gameObject)
        {
            bool visible;
            BoundingFrustum.Intersects(ref gameObject.BBox, out visible);
            gameObject.IsCulled = !visible;
            return visible;
        }

        /// <summary>
        /// Rebuilds the view matrix and the frustum from the position and the target.
        /// </summary>
        private void UpdateMatrices()
        {
            ViewMatrix = Matrix.CreateLookAt(position, target, Vector3.Up);
            BoundingFrustum.Matrix = ViewMatrix * BoundingFrustumProj;
        }
        #endregion
    }
}
