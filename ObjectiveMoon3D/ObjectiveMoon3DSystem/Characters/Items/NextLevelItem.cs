/*
 * An area item that, when it affects the player, advances the game to the next level; its
 * constructor discards any particle system the base constructor created.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using IxveRix.GameSystem;
using GameEngine3D.ObjectiveMoon3DSystem.Characters;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Items
{
    class NextLevelItem : AreaItem
    {
        public NextLevelItem(Vector3 position, Vector3 rotation, Vector3 scales)
            : base("NextLevelItem", 25, 5, position, rotation, scales, Vector3.One, true)
        {
            // Only the first entry is unregistered from the graphics engine before being disposed,
            // so the engine no longer holds it; the list itself is then dropped.
            if (this.ParticleSystemsList != null)
            {
                GameEngine.GraphicsEngine.ParticleSystems.Remove(this.ParticleSystemsList[0]);
                this.ParticleSystemsList[0].Dispose();
                this.ParticleSystemsList[0] = null;
                this.ParticleSystemsList = null;
            }
        }

        public override void AffectPlayer(ref MainCharacter player)
        {
            // The level switch runs before the base effect.
            GameEngine.thisGame.NextLevel();

            base.AffectPlayer(ref player);
        }
    }
}
