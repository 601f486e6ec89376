/*
 * Builds a menu item with two particle systems just outside both ends of its X axis, replacing the
 * particle system that the base constructor set up.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using IxveRix;
using IxveRix.Physics;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameSystem;
using IxveRix.GameHelpers;
using GameEngine3D.ObjectiveMoon3DSystem.Characters;
using IxveRix.Graphics;
using IxveRix.Graphics.ParticleSystem;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Items;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.MenuItems
{
    class MenuItem : AreaItem
    {
        Vector3 axisPosition, axisPosition2;

        public MenuItem(Vector3 position, Vector3 rotation, Vector3 scales, int menuItemModelIdx) :
                    base("Menu Item", 1, menuItemModelIdx, position, rotation, scales, Vector3.One, true)
        {
            // The ends of the item lie 173 units either side of its position along its X axis; the
            // emitters sit 20 units further out, at 193.
            axisPosition = position + BodyCoordinates.AxisX * 173;
            axisPosition2 = position - BodyCoordinates.AxisX * 173;

            if (ParticleSystemsList != null)
            {
                // The old system at index 0 is removed from the graphics engine's list before
                // disposal, and the list is cleared so that the two systems added next land at
                // indices 0 and 1.
                GameEngine.GraphicsEngine.ParticleSystems.Remove(ParticleSystemsList[0]);
                ParticleSystemsList[0].Dispose();
                ParticleSystemsList[0] = null;
                ParticleSystemsList = null;
            }
            AddParticleSystem(new PSMenuItem(false, true, 50, Vector3.Zero));
            ParticleSystemsList[0].Settings.EmitPosition = axisPosition + BodyCoordinates.AxisX * 20;
            ParticleSystemsList[0].RunOnce = true;

            AddParticleSystem(new PSMenuItem(false, true, 50, Vector3.Zero)); ParticleSystemsList[1].RunOnce = true;
            ParticleSystemsList[1].Settings.EmitPosition = axisPosition2 - BodyCoordinates.AxisX * 20;
        }

        public override void UpdateAI(float dt)
        {
            base.UpdateAI(dt);
        }
    }
}
