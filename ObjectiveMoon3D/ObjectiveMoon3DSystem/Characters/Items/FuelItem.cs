/*
 * A pickup that, when applied to the player, plays a sound and adds 35 fuel capped at 100. It then
 * notifies the player, adds 5 to the game timer and runs the base handling.
 */
using IxveRix.Graphics.ParticleSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameSystem;
using IxveRix.Graphics;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Items;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Items 
{
    class FuelItem : AreaItem
    {

        public FuelItem(Vector3 position, Vector3 rotation, Vector3 scales)
            : base("FuelItem", 25, 1, position,
                   rotation, scales, Vector3.One, true)
        {
            this.rotationFactor = -1;

            // Only the first colour of the first particle system is made yellow, and only when a
            // list exists.
            if (ParticleSystemsList != null)
                ParticleSystemsList[0].Settings.Colors[0] = Color.Yellow;
        }

        public override void AffectPlayer(ref MainCharacter player)
        {
            GameEngine.SoundEngine.Play("fuel_item");
            player.Fuel += 35;
            // For example, fuel 80 becomes 115 and is clamped to 100.
            if (player.Fuel > 100) player.Fuel = 100;

            player.GotFuel();
            
            GameEngine.GameTimer.CurrentTime +=  5;
            
            base.AffectPlayer(ref player);
        }
    }
}
