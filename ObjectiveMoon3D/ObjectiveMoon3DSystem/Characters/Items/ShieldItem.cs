/*
 * A pickup that sets its rotation factor and tints its first particle color purple. On pickup it
 * plays a sound, raises the player's shield to at most 15, calls GotShield and then runs the base
 * pickup logic.
 */
using IxveRix;
using IxveRix.GameSystem;
using IxveRix.Physics;
using IxveRix.Graphics.ParticleSystem;
using GameEngine3D.ObjectiveMoon3DSystem.Characters;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Items;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Items
{
    class ShieldItem : AreaItem
    {
        public ShieldItem(
            Vector3 position,
            Vector3 rotation,
            Vector3 scales)
            : base("ShieldItem",
            (int)OM3DDrawingOrder.BASE - 1,
            (int)OM3DUpdatingOrder.NAVIGATION,
            position,
            rotation,
            scales,
            Vector3.One,
            true)
        {
            //Change the rotatingFactor
            this.rotationFactor = 1;

            // The tint is skipped when no particle list exists.
            if (ParticleSystemsList != null)
                this.ParticleSystemsList[0].Settings.Colors[0] = Color.Purple;
            
            return;
        }

        public override void AffectPlayer(ref MainCharacter player)
        {
            GameEngine.SoundEngine.Play("shield_item");

            // Capped at 15: for example, 7 + 15 = 22 becomes 15, so any pickup with a non-negative
            // shield ends at exactly 15.
            player.Shield += 15;
            if (player.Shield > 15)
                player.Shield = 15;

            player.GotShield();

            base.AffectPlayer(ref player);
        }
    }
}
