/*
 * Defines a pickup that, when applied to the player, plays a sound, adds 50 health and adds 10 to
 * the game timer's current time, then lets the base item finish.
 */
using IxveRix.GameHelpers;
using IxveRix;
using IxveRix.Graphics.ParticleSystem;
using Microsoft.Xna.Framework;
using IxveRix.GameSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Items
{
    class HealthItem : AreaItem
    {
        public HealthItem(Vector3 position, Vector3 rotation, Vector3 scales)
            : base("HealthItem", 25, 0, position, rotation, scales, Vector3.One, true)
        {
            this.rotationFactor = 1.0f;

            // The red tint is set only when the base constructor built a particle list.
            if (this.ParticleSystemsList != null)
            {
                this.ParticleSystemsList[0].Settings.Colors[0] = Microsoft.Xna.Framework.Graphics.Color.Red;
            }
        }

        public override void AffectPlayer(ref MainCharacter player)
        {
            GameEngine.SoundEngine.Play("health_item");
            // Health is raised with no upper bound checked here.
            player.Health += 50;
            player.GotHealth();
            GameEngine.GameTimer.CurrentTime += 10.0f;
            base.AffectPlayer(ref player);
        }
    }
}
