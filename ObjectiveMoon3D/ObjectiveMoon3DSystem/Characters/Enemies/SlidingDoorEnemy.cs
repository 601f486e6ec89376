/*
 * Slides a door-like enemy along its own Y axis over a set time, throwing sparks and playing a
 * looping sound while it moves. The constructor fixes both end points and configures two spark
 * emitters. Each UpdateAI call counts the timer down, moves the body, and starts or stops the
 * sound based on the camera's distance. When the timer is spent, the emitters are switched to
 * RunOnce. ResetForNextLevel rewinds the timer so the slide can play again.
 */
using Microsoft.Xna.Framework;
using IxveRix;
using IxveRix.Graphics;
using IxveRix.GameHelpers;
using IxveRix.GameSystem;
using IxveRix.Graphics.ParticleSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class SlidingDoorEnemy : AreaEnemy
    {
        /// <summary>
        /// Counts down from timeToOpen toward zero; the ratio elapsedTime / timeToOpen drives the
        /// slide.
        /// </summary>
        float elapsedTime;
        float timeToOpen;
        Vector3 sourcePosition;
        Vector3 destinationPosition;

        public SlidingDoorEnemy(Vector3 position, Vector3 rotation, Vector3 scales, float timeToOpen)
            :base("SlidingDoorEnemy", 26, 19, position, rotation, scales, Vector3.One, true)
        {
            this.timeToOpen = timeToOpen;
            //source position will always be set slightly ABOVE the destination position
            this.sourcePosition = position + BodyCoordinates.AxisY * 37f;
            this.destinationPosition = position;

            //add particle systems
            AddParticleSystem(new PSSlidingDoorSparks(false, true, 20, Vector3.Zero));
            // The indices 0 and 1 used throughout depend on this add order.
            AddParticleSystem(new PSSlidingDoorSparks(false, true, 20, Vector3.Zero));

            //edit the particle systems's emit positions and settings
            ParticleSystemsList[0].Settings.EmitPosition = destinationPosition + BodyCoordinates.AxisY * 18.00f + BodyCoordinates.AxisX * 5f;
            ParticleSystemsList[1].Settings.EmitPosition = destinationPosition + BodyCoordinates.AxisY * 18.00f - BodyCoordinates.AxisX * 5f;
            // The two emitters mirror each other: system 0 sprays toward +X and down, system 1
            // toward -X and down, at 5 to 30 times the diagonal.
            ParticleSystemsList[0].Settings.MinimumVelocity = (BodyCoordinates.AxisX - BodyCoordinates.AxisY) * 5f;
            ParticleSystemsList[0].Settings.MaximumVelocity = (BodyCoordinates.AxisX - BodyCoordinates.AxisY) * 30f;

            ParticleSystemsList[1].Settings.MinimumVelocity = (-BodyCoordinates.AxisX - BodyCoordinates.AxisY) * 5f;
            ParticleSystemsList[1].Settings.MaximumVelocity = (-BodyCoordinates.AxisX - BodyCoordinates.AxisY) * 30f;
            // RunOnce stays false while the door slides; UpdateAI sets it true once the timer runs
            // out.
            ParticleSystemsList[0].RunOnce = false;
            ParticleSystemsList[1].RunOnce = false;
            ParticleSystemsList[0].Settings.ExternalForce = new Vector3(0, -1, 0);
            ParticleSystemsList[1].Settings.ExternalForce = new Vector3(0, -1, 0);

            

            //set elapsed time variable
            elapsedTime = timeToOpen;
        }

        public override void UpdateAI(float dt)
        {
            // While the main character's health is zero, nothing moves, base.UpdateAI is skipped,
            // and the loop sound is stopped.
            if (((ObjectiveMoon3D)GameEngine.thisGame).mainCharacter.Health != 0)
            {
                if (elapsedTime > 0.0f)
                {
                    elapsedTime -= dt;
                    //change this entity's position according to elapsedTime
                    float distanceFromActiveCamera;
                    // The ratio falls from 1 to 0, moving the body from its spawn point toward
                    // sourcePosition. For example, with timeToOpen 2 and elapsedTime 1.5, t is
                    // 0.75, so the body sits 0.25 × 37 = 9.25 units up.
                    Position = Vector3.Lerp(sourcePosition, destinationPosition, elapsedTime / timeToOpen);
                    Vector3 tempVector;
                    tempVector.X = GameEngine.thisGame.CurrentLevel.ActiveCamera.position.X;
                    tempVector.Y = GameEngine.thisGame.CurrentLevel.ActiveCamera.position.Y;
                    tempVector.Z = 0;
                    // The distance uses only the camera's X and Y, because tempVector's Z is
                    // forced to zero.
                    Vector3.Distance(ref position, ref tempVector, out distanceFromActiveCamera);
                    if (distanceFromActiveCamera < 1200f)
                    {
                        // The distance is scaled down by ten, so a distance of 600 becomes 60.
                        GameEngine.SoundEngine.SetGlobalVariable("SlidingDoorDistanceToShip", distanceFromActiveCamera / 10);
                        if (!GameEngine.SoundEngine.IsPlaying("slidingdoor_enemy"))
                        {
                            GameEngine.SoundEngine.Play("slidingdoor_enemy");
                        }
                    }
                    else
                    {
                        if (GameEngine.SoundEngine.IsPlaying("slidingdoor_enemy"))
                        {
                            GameEngine.SoundEngine.Stop("slidingdoor_enemy");
                        }
                    }

                }
                else
                {
                    ParticleSystemsList[0].RunOnce = true;
                    ParticleSystemsList[1].RunOnce = true;
                }

                //call my parent's method last
                base.UpdateAI(dt);
            }
            else
            {
                GameEngine.SoundEngine.Stop("slidingdoor_enemy");
            }
        }

        /// <summary>
        /// Re-enables continuous sparks and restores the full timer, so the slide replays from the
        /// spawn point.
        /// </summary>
        public override void ResetForNextLevel()
        {
            ParticleSystemsList[0].RunOnce = false;
            ParticleSystemsList[1].RunOnce = false;

            //reset elapsed time variable
            elapsedTime = timeToOpen;
            base.ResetForNextLevel();
        }

        public override void AffectPlayer(MainCharacter player)
        {

            // Adds nothing and forwards straight to the base behaviour.
            base.AffectPlayer(player);
        }
    }
}
