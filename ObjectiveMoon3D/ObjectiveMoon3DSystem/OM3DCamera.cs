/*
 * Moves a camera to keep a followed object inside a dead-zone rectangle 240 wide and 160 tall,
 * centred on the camera, shifting the camera and the rectangle together only when the object
 * crosses an edge. BehaveToInput re-centres the rectangle after the base input handling moves the
 * camera. Update then applies either a short explosion shake or, when enabled, a repeating
 * earthquake cycle of random jitter and idle pauses. The explosion shake takes precedence and
 * skips the earthquake for that frame.
 */
using IxveRix;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using GameEngine3D.ObjectiveMoon3DSystem.Characters;
using IxveRix.GameHelpers;
using GameHelpers = IxveRix.GameHelpers;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class OM3DCamera : Camera
    {
        /// <summary>
        /// Half-width and half-height of the dead zone around the camera position.
        /// </summary>
        float offsetX;
        float offsetY;
        float rectTop;
        float rectBottom;
        float rectLeft;
        float rectRight;
        /// <summary>
        /// Null until SetObjectToFollow is called; Update skips following while it is null.
        /// </summary>
        GameObject objectToFollow;

        /// <summary>
        /// Remaining explosion-shake time, counted down by Utility.ElapsedTime.
        /// </summary>
        float shakeTime;

        //Additional
        bool EarthQuakeEffect;

        /// <summary>
        /// The earthquake cycle alternates a jitter phase lasting earthQuakeTime with a still phase
        /// lasting idleTime.
        /// </summary>
        float idleTime;
        float earthQuakeTime;

        public OM3DCamera(bool isOn, Vector3 position, Vector3 rotation, float fieldOfView, Viewport defaultViewport, int viewportX, int viewportY,
            int viewportWidth, int viewportHeight, float nearPlaneDistance, float farPlaneDistance, float speed, float angularSpeed)
            : base(isOn, position, rotation, fieldOfView, defaultViewport, viewportX, viewportY, viewportWidth, viewportHeight, nearPlaneDistance, 
            farPlaneDistance, speed, angularSpeed)
        {
            offsetX = 120.0f;
            offsetY = 80.0f;

            this.rectLeft = position.X - offsetX;
            this.rectRight = position.X + offsetX;
            this.rectTop = position.Y + offsetY;
            this.rectBottom = position.Y - offsetY;
            this.EarthQuakeEffect = false;
        }

        public void SetObjectToFollow(GameObject gameObject)
        {
            this.objectToFollow = gameObject;
        }

        public override void BehaveToInput(float dt)
        {
           base.BehaveToInput(dt);

           // Rebuilds the zone centred on wherever the camera now is, so manual moves and
           // accumulated shake offsets are taken into account.
           this.rectLeft = position.X - offsetX;
           this.rectRight = position.X + offsetX;
           this.rectTop = position.Y + offsetY;
           this.rectBottom = position.Y - offsetY;
        }

        public override void Update()
        {
            if (objectToFollow != null)
            {
                float desiredTranslation = 0.0f;

                //Follow on the x axis
                if (objectToFollow.position.X > this.rectRight)
                {
                    // Moving by the overshoot leaves the object on the new right edge: with
                    // rectLeft -20, rectRight 220 and the object at 230, the camera moves 10 and
                    // the zone becomes [-10, 230].
                    desiredTranslation = objectToFollow.position.X - rectRight;
                    this.TranslateAlongAxisBy(ref GameHelpers.BodyCoordinates.AxisX, desiredTranslation);
                    rectRight += desiredTranslation;
                    rectLeft += desiredTranslation;
                }
                else if (objectToFollow.position.X < rectLeft)
                {
                    // desiredTranslation is positive here, so it is negated to move the camera
                    // toward -X, and both edges shift by the same amount.
                    desiredTranslation = rectLeft - objectToFollow.position.X;
                    this.TranslateAlongAxisBy(ref GameHelpers.BodyCoordinates.AxisX, -desiredTranslation);
                    rectLeft -= desiredTranslation;
                    rectRight -= desiredTranslation;
                }

                //Follow on the y axis
                if (objectToFollow.position.Y > this.rectTop)
                {
                    desiredTranslation = objectToFollow.position.Y - rectTop;
                    this.TranslateAlongAxisBy(ref GameHelpers.BodyCoordinates.AxisY, desiredTranslation);
                    rectTop += desiredTranslation;
                    rectBottom += desiredTranslation;
                }
                else if (objectToFollow.position.Y < rectBottom)
                {
                    desiredTranslation = rectBottom - objectToFollow.position.Y;
                    this.TranslateAlongAxisBy(ref GameHelpers.BodyCoordinates.AxisY, -desiredTranslation);
                    rectBottom -= desiredTranslation;
                    rectTop -= desiredTranslation;
                }
            }

            if (shakeTime > 0)
            {
                shakeTime -= GameHelpers.Utility.ElapsedTime;
                // Jitter accumulates on Position across frames rather than being undone, and the
                // dead-zone edges are not shifted by it.
                this.Position += GameHelpers.BodyCoordinates.AxisX * GameHelpers.Utility.GetRandomFloat(-10.0f, 10.0f);
                this.Position += GameHelpers.BodyCoordinates.AxisY * GameHelpers.Utility.GetRandomFloat(-10.0f, 10.0f);
                // Returning here skips the earthquake logic for as long as the explosion shake
                // lasts.
                return;
            }

            #region EarthQuakeEffect
            if (EarthQuakeEffect)
            {
                if (earthQuakeTime > 0)
                {
                    earthQuakeTime -= GameHelpers.Utility.ElapsedTime;
                    this.Position += GameHelpers.BodyCoordinates.AxisX * GameHelpers.Utility.GetRandomFloat(-3.0f, 3.0f);
                    this.Position += GameHelpers.BodyCoordinates.AxisY * GameHelpers.Utility.GetRandomFloat(-3.0f, 3.0f);
                    return;
                }
                else if (idleTime > 0)
                {
                    idleTime -= GameHelpers.Utility.ElapsedTime;
                    return;
                }
                else if (earthQuakeTime <= 0)
                {
                    idleTime = 3.0f + GameHelpers.Utility.GetRandomFloat(0.0f, 7.0f);
                    earthQuakeTime = 2.0f + GameHelpers.Utility.GetRandomFloat(0.0f, 3.0f);
                }
            }
            #endregion
        }

        public void ShakeAtExplosion()
        {
            // Each call restarts a full shake of 1.0 rather than adding to the time left.
            shakeTime = 1.0f;
        }

        public void StopShaking()
        {
            shakeTime = 0.0f;
        }

        public void ActivateEarthQuakeEffect(bool active)
        {
            EarthQuakeEffect = active;

            // Timers are rerolled on both enabling and disabling; with earthQuakeTime at 0, the
            // cycle opens with an idle pause of 3 to 10 before the first jitter.
            this.idleTime = 3.0f + GameHelpers.Utility.GetRandomFloat(0.0f, 7.0f);
            this.earthQuakeTime = 0.0f;
        }
    }
}
