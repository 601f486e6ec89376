/*
 * Declares an area enemy that adds no behavior of its own. Everything it does comes from
 * AreaEnemy, which the constructor sets up with a display name and the numeric arguments 26 and 1.
 */
#region Using Statements
using IxveRix;
using IxveRix.GameSystem;
using IxveRix.Physics;
using IxveRix.GameHelpers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

using IxveRix.Graphics.ParticleSystem;
using IxveRix.Graphics.ParticleSystem.CustomParticleSystems;
#endregion

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class LaserEmitterEnemy : AreaEnemy
    {
        /// <summary>
        /// Passes the placement vectors and the final true unchanged to the base constructor.
        /// </summary>
        public LaserEmitterEnemy(Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent)
            : base("Lazer Emitter Enemy", 26, 1, position, rotation, scales, scalesParent, true)
        {
        }

    }
}
