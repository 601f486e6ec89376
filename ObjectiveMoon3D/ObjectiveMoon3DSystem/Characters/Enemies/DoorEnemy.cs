/*
 * Builds a fixed laser barrier from two emitter children set emittersDistance apart on the body X
 * axis, a beam child spanning the gap, and two particle systems that spray from each emitter
 * toward the other. The constructor creates the children first because every particle setting is
 * read from their positions and scales. Each UpdateAI call may spin the whole assembly about its Z
 * axis and rebuild the world-space particle settings. It then sets the beam child's Active flag
 * and the particles' RunOnce flags from beamONTime before handing over to the base update.
 */
using IxveRix.GameHelpers;
using GameHelpers = IxveRix.GameHelpers;
using IxveRix;
using IxveRix.Graphics.ParticleSystem;
using Microsoft.Xna.Framework;
using IxveRix.GameSystem;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class DoorEnemy: AreaEnemy
    {
        float emittersDistance;
        /// <summary>
        /// Used here only as a switch: any nonzero value keeps the beam active and zero turns it
        /// off; this class never counts it down.
        /// </summary>
        public float beamONTime;
        /// <summary>
        /// Applied once per UpdateAI call with no dt factor, so the spin speed follows the update
        /// rate; zero skips all the per-call recomputation.
        /// </summary>
        float rotateAmount; //Rotate amount of radians using Z asxis

        public DoorEnemy(Vector3 position, Vector3 rotation, Vector3 scales, float emittersDistance, float beamONTime, float rotateAmount)
           : base("DoorEnemy", 23, 5, position, rotation, scales, Vector3.One, true)
        {
            this.emittersDistance = emittersDistance;
            this.beamONTime = beamONTime;
            this.rotateAmount = rotateAmount;

            //Children
            this.Children = new GameObject[3];
            // Emitters sit symmetrically about the origin: with emittersDistance 100 they are at
            // -50 and +50 on the X axis, the second gets a Z rotation of 180, and the beam is
            // scaled to 100 along X to cover the gap.
            this.Children[0] = new LaserEmitterEnemy(GameHelpers.BodyCoordinates.AxisX * -emittersDistance / 2,
                    new Vector3(0.0f, 0.0f, 0.0f), new Vector3(2.0f, 2.0f, 2.0f), scales);
            this.Children[1] = new LaserEmitterEnemy(GameHelpers.BodyCoordinates.AxisX * emittersDistance / 2,
                new Vector3(0.0f, 0.0f, 180.0f), new Vector3(2.0f, 2.0f, 2.0f), scales);
            this.Children[2] = new DoorBeamEnemy(Vector3.Zero, Vector3.Zero,
                new Vector3(emittersDistance, 1.0f, 1.0f), scales);

            //Particle System
            this.AddParticleSystem(new PSLaser(false, true, 60, Vector3.Zero));
            this.AddParticleSystem(new PSLaser(false, true, 60, Vector3.Zero));
            this.ParticleSystemsList[0].Settings.Colors[0] = Color.DarkGray;
            this.ParticleSystemsList[1].Settings.Colors[0] = Color.DarkGray;

            //Particle System Child Emitter
            this.ParticleSystemsList[0].Settings.EmitPosition = Vector3.Transform(this.Children[0].position, WorldMatrix);
            this.ParticleSystemsList[1].Settings.EmitPosition = Vector3.Transform(this.Children[1].position, WorldMatrix);

            //Particle Directions
            this.ParticleSystemsList[0].Settings.MinimumVelocity = BodyCoordinates.LocalX * emittersDistance;
            this.ParticleSystemsList[0].Settings.MaximumVelocity = BodyCoordinates.LocalX * emittersDistance * 1.1f;
            this.ParticleSystemsList[1].Settings.MinimumVelocity = -BodyCoordinates.LocalX * emittersDistance * 1.1f;
            this.ParticleSystemsList[1].Settings.MaximumVelocity = -BodyCoordinates.LocalX * emittersDistance;

            //Particle Systems emission dists according to emitter Scales
            this.ParticleSystemsList[0].Settings.EmitRange = BodyCoordinates.LocalY * Children[0].scales.Y;
            this.ParticleSystemsList[1].Settings.EmitRange = BodyCoordinates.LocalY * Children[1].scales.Y;
        }

        public override void UpdateAI(float dt)
        {
            //Rotate
            if (rotateAmount != 0)
            {
                // The settings below are world-space values, so after each turn they are rebuilt
                // from the current WorldMatrix and body axes using the constructor's formulas.
                RotateAroundAxisBy(ref this.BodyCoordinates.LocalZ, rotateAmount);

                Vector3.Transform(ref this.Children[0].position, ref this.WorldMatrix,
                    out this.ParticleSystemsList[0].Settings.EmitPosition);

                Vector3.Transform(ref this.Children[1].position, ref this.WorldMatrix,
                    out this.ParticleSystemsList[1].Settings.EmitPosition);

                Vector3.Multiply(ref this.BodyCoordinates.LocalX, emittersDistance,
                    out this.ParticleSystemsList[0].Settings.MinimumVelocity);
                Vector3.Multiply(ref this.BodyCoordinates.LocalX, emittersDistance * 1.1f,
                    out this.ParticleSystemsList[0].Settings.MaximumVelocity);
                Vector3.Multiply(ref this.BodyCoordinates.LocalX, -emittersDistance * 1.1f,
                    out this.ParticleSystemsList[1].Settings.MinimumVelocity);
                Vector3.Multiply(ref this.BodyCoordinates.LocalX, -emittersDistance,
                    out this.ParticleSystemsList[1].Settings.MaximumVelocity);
                Vector3.Multiply(ref this.BodyCoordinates.LocalY, Children[0].scales.Y,
                    out this.ParticleSystemsList[0].Settings.EmitRange);
                Vector3.Multiply(ref this.BodyCoordinates.LocalY, Children[1].scales.Y,
                    out this.ParticleSystemsList[1].Settings.EmitRange);
            }

            //Set Laser
            if (beamONTime != 0)
            {
                ((AreaEnemy)Children[2]).Active = true;

                // Only system 0 is tested; both flags are always written together, so the two
                // systems are kept in step.
                if (this.ParticleSystemsList[0].RunOnce)
                {
                    this.ParticleSystemsList[0].RunOnce = false;
                    this.ParticleSystemsList[1].RunOnce = false;
                }
            }
            else
            {
                ((AreaEnemy)Children[2]).Active = false;

                if (!ParticleSystemsList[0].RunOnce)
                {
                    ParticleSystemsList[0].RunOnce = true;
                    ParticleSystemsList[1].RunOnce = true;
                }
            }

            base.UpdateAI(dt);
        }

        /// <summary>
        /// Clears both RunOnce flags and forces beamONTime to a nonzero value, so the next UpdateAI
        /// switches the beam back on whatever value the field held before the base reset runs.
        /// </summary>
        public override void ResetForNextLevel()
        {
            this.ParticleSystemsList[0].RunOnce = false;
            this.ParticleSystemsList[1].RunOnce = false;
            this.beamONTime = 3;//Not Initial Value

            base.ResetForNextLevel();
        }

        public override void AffectPlayer(MainCharacter player)
        {
            base.AffectPlayer(player);
        }
    }
}
