/*
 * Runs a spike trap whose one child, a SpikePineEnemy, slides out along its local Y axis and back
 * on a repeating timeline kept in elapsedTime and direction. The spike rises between the
 * cumulative marks pineINTime and pineTRANSITIONTime and stays out until pineOUTTime. It then
 * retracts over the same span and waits down to zero. A collision reported by the child reverses
 * it. The cycle only advances while the main character's health is not zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using IxveRix;
using IxveRix.GameSystem;
using IxveRix.Input;
using IxveRix.Physics;
using IxveRix.Graphics;
using IxveRix.Graphics.ParticleSystem;
using IxveRix.Graphics.ParticleSystem.CustomParticleSystems;
using IxveRix.GameHelpers;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class SpikeEnemy : AreaEnemy
    {
        /// <summary>
        /// Full extension distance of the spike along its local Y axis.
        /// </summary>
        float destination;
        float direction;
        float elapsedTime;
        float pineINTime;
        float pineTRANSITIONTime;
        float pineOUTTime;
        float transitionTime;

        float translateStep;

        public SpikeEnemy(Vector3 position, Vector3 rotation, Vector3 scales,float pineINTime,float pineTRANSITIONTime, float pineOUTTime)
            : base("Spike Enemy", 26, 4, position, rotation, scales, Vector3.One, true)
        {
            destination = 24.86f;
            direction = 1;
            elapsedTime = 0;

            // This step assumes 60 updates per second; UpdateAI recomputes it from the real frame
            // time before any use.
            translateStep = destination * Utility.OneOverSixty/pineTRANSITIONTime;
            if (translateStep > destination)
            {
                translateStep = destination;
            }

            transitionTime = pineTRANSITIONTime;


            this.pineINTime = pineINTime;
            // The times become cumulative marks: inputs 1, 0.5 and 2 give 1, 1.5 and 3.5.
            this.pineTRANSITIONTime = this.pineINTime+pineTRANSITIONTime;
            this.pineOUTTime = this.pineTRANSITIONTime+pineOUTTime;

            Children = new GameObject[1];
            Children[0] = new SpikePineEnemy(Vector3.Zero, new Vector3(0, 0, 0), new Vector3(1, 1, 1), scales);

            AddParticleSystem(new PSSpikeSparks(false, true, (int)(33.5f*scales.X),Vector3.Zero));
            ParticleSystemsList[0].RunOnce = true;
            ParticleSystemsList[0].ResetSystem();
        }

        public override void UpdateAI(float dt)
        {
            ObjectiveMoon3D game = (ObjectiveMoon3D)GameEngine.thisGame;
            if (game.mainCharacter.Health != 0)
            {
                // At dt 1/60 and a transitionTime of 0.5 each step is 24.86/30, about 0.83, so the
                // rise covers destination in the transition span.
                translateStep = destination * dt / transitionTime;
                if (translateStep > destination)
                {
                    translateStep = destination;
                }

                if (((SpikePineEnemy)Children[0]).spineCollided)
                {
                    ((SpikePineEnemy)Children[0]).spineCollided = false;
                    // Only a rising or waiting spike reverses; the dt added here cancels the dt
                    // removed below, so retraction starts from the clamped time.
                    if (direction > 0)
                    {
                        if (elapsedTime > pineTRANSITIONTime)
                        {
                            elapsedTime = pineTRANSITIONTime;
                        }

                        elapsedTime += direction * dt;
                        direction = -direction;
                    }
                }

                elapsedTime += direction * dt;


                if (elapsedTime <= 0)
                {
                    Children[0].Position = Vector3.Zero;
                    elapsedTime = 0;
                    direction = 1;
                }
                else if(elapsedTime >= pineOUTTime)
                {
                    // The spike is snapped fully out, and the clock restarts at the end of the
                    // rise so the countdown retracts it over the same span.
                    Children[0].Position = Children[0].BodyCoordinates.LocalY * destination;
                    elapsedTime = pineTRANSITIONTime;
                    direction = -1;
                }

                if (direction > 0)
                {
                    if (elapsedTime > pineINTime && elapsedTime<pineTRANSITIONTime)
                    {
                        // This is true only on the first update past pineINTime, so the sound
                        // plays once per rise.
                        if (elapsedTime < pineINTime + dt)
                        {
                            PlaySoundRelativeToPlayer("enemy_spike");
                        }
                        Children[0].Position += Children[0].BodyCoordinates.LocalY * translateStep;
                        

                        // While rising, sparks burst across the base along local X, 20 scaled
                        // units up, moving along local Y at 100 to 250.
                        ParticleSystemsList[0].Settings.EmitPerSecond = ParticleSystemsList[0].Settings.Capacity;
                        ParticleSystemsList[0].Settings.EmitPosition = position + BodyCoordinates.LocalY * scales.X * 20;
                        ParticleSystemsList[0].Settings.EmitRange = BodyCoordinates.LocalX * scales.X * 20;
                        ParticleSystemsList[0].Settings.MinimumVelocity = BodyCoordinates.LocalY * 100;
                        ParticleSystemsList[0].Settings.MaximumVelocity = BodyCoordinates.LocalY * 250;
                    }
                }
                else
                {
                    if (elapsedTime <= pineTRANSITIONTime && elapsedTime>pineINTime)
                    {
                        Children[0].Position -= Children[0].BodyCoordinates.LocalY * translateStep;
                    }
                }
            }

            

            base.UpdateAI(dt);
        }

        /// <summary>
        /// Adds nothing to the AreaEnemy behaviour.
        /// </summary>
        public override void AffectPlayer(MainCharacter player)
        {
            base.AffectPlayer(player);
        }
    }
}
