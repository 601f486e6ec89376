/*
 * Builds a spinning laser cross from three children: an aim piece and two laser pieces, with the
 * second laser turned 90 on Z relative to the first. Both lasers are scaled uniformly by
 * sensorLength and share the same two potential area values. On each AI update, while the player
 * still has health, all three children advance their Z rotation and are rotated about the body Z
 * axis by the same step, and then the base update runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix;
using IxveRix.GameSystem;
using IxveRix.GameHelpers;
using IxveRix.Physics;
using IxveRix.Graphics.ParticleSystem;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;
using GameEngine3D.ObjectiveMoon3DSystem.Characters;
using GameEngine3D.ObjectiveMoon3DSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class RotatingLasersEnemy : AreaEnemy
    {
        /// <summary>
        /// Uniform scale given to both laser children.
        /// </summary>
        private float sensorLength;
        /// <summary>
        /// Rotation step per unit of dt used in UpdateAI.
        /// </summary>
        private float sensorRotatingSpeed;

        public RotatingLasersEnemy(
            Vector3 position,
            Vector3 rotation,
            Vector3 scales,
            float sensorLength,
            int sensorPotentialArea1,
            int sensorPotentialArea2,
            float sensorRotatingSpeed)
            : base("Rotating Lasers Enemy",
            (int)OM3DDrawingOrder.ENEMY,
            (int)OM3DUpdatingOrder.ROTATING_LASERS_ENEMY,
            position,
            rotation,
            scales,
            Vector3.One,
            true)
        {
            this.sensorLength = sensorLength;
            this.sensorRotatingSpeed = sensorRotatingSpeed;

            // UpdateAI indexes Children 0 to 2 directly, so this order (aim, laser, laser) must
            // stay as built.
            this.Children = new GameObject[3];
            // Each child gets the enemy's scales as its parent scales.
            this.Children[0] = new RotatingLasersAimEnemy(
                new Vector3(0, 0, 0),
                new Vector3(0, 0, 0),
                new Vector3(1.0f, 1.0f, 1.0f),
                scales);

            this.Children[1] = new RotatingLasersLaserEnemy(
                Vector3.Zero,
                Vector3.Zero,
                new Vector3(sensorLength, sensorLength, sensorLength),
                scales);

            // Same as the first laser but turned 90 on Z, which forms the cross; after it is
            // built, chained assignments give both lasers the same potentialAreas[0] and [1].
            this.Children[2] = new RotatingLasersLaserEnemy(
                Vector3.Zero,
                new Vector3(0, 0, 90),
                new Vector3(sensorLength, sensorLength, sensorLength),
                scales);

            ((RotatingLasersLaserEnemy)Children[1]).potentialAreas[0] =
                ((RotatingLasersLaserEnemy)Children[2]).potentialAreas[0] = sensorPotentialArea1;

            ((RotatingLasersLaserEnemy)Children[1]).potentialAreas[1] =
                ((RotatingLasersLaserEnemy)Children[2]).potentialAreas[1] = sensorPotentialArea2;

            return;
        }

        public override void Dispose()
        {
            base.Dispose();

            return;
        }

        public override void UpdateAI(float dt)
        {
            MainCharacter player = ((ObjectiveMoon3D)GameEngine.thisGame).mainCharacter;
            // Spinning stops once the player's health reaches 0 or below, but base.UpdateAI still
            // runs.
            if (player.Health > 0)
            {
                // Both the stored Z angle and the body orientation advance by speed times dt; for
                // example, a speed of 2 and dt of 0.05 add 0.1 per frame to each child.
                this.Children[0].Rotation.Z += this.sensorRotatingSpeed * dt;
                this.Children[1].Rotation.Z += this.sensorRotatingSpeed * dt;
                this.Children[2].Rotation.Z += this.sensorRotatingSpeed * dt;

                this.Children[0].RotateAroundAxisBy(ref BodyCoordinates.AxisZ, this.sensorRotatingSpeed * dt);
                this.Children[1].RotateAroundAxisBy(ref BodyCoordinates.AxisZ, this.sensorRotatingSpeed * dt);
                this.Children[2].RotateAroundAxisBy(ref BodyCoordinates.AxisZ, this.sensorRotatingSpeed * dt);
            }

            base.UpdateAI(dt);

            return;
        }

        public override void ResetForNextLevel()
        {
            base.ResetForNextLevel();

            return;
        }
    }
}
