/*
 * Defines a ghost-collision area enemy that detects the main character and latches targetAcquired.
 * Each UpdateAI pass compares the character's potential areas with this enemy's first two. It runs
 * the collision test only when they share an area. AffectPlayer also sets the flag and then defers
 * to the base. DrawCustomShapes renders a line along the body Y axis to show the sensor's
 * direction.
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
    class RotatingDetectorSensorEnemy : AreaEnemy
    {
        /// <summary>
        /// Latched: AffectPlayer or UpdateAI set it to true, and nothing in this class clears it.
        /// </summary>
        public bool targetAcquired;

        public RotatingDetectorSensorEnemy(Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent)
            : base("Rotating Detector Sensor Enemy", 26, 17, position, rotation, scales, scalesParent, true)
        {
            GhostCollision = true;
            targetAcquired = false;
        }

        public override void AffectPlayer(MainCharacter player)
        {
            targetAcquired = true;
            base.AffectPlayer(player);
        }

        public override void UpdateAI(float dt)
        {
            MainCharacter character = (GameEngine.thisGame.CurrentLevel as OM3DLevel).mainCharacter;
            // Character entries of -1 are skipped. For example, character areas {4,-1} against
            // this enemy's {4,7} run the collision test once, for 4.
            for (int i = 0; i < character.potentialAreas.Length; i++)
                if (character.potentialAreas[i] != -1 && (character.potentialAreas[i] == potentialAreas[0] ||
                                                          character.potentialAreas[i] == potentialAreas[1]))
                    if (this.CollisionWith(character, true))
                        targetAcquired = true;
                       
            // The base update runs after detection on every frame, whether or not the flag
            // changed.
            base.UpdateAI(dt);
        }

        public override void DrawCustomShapes(ref Camera activeCamera)
        {
            // Both vertices are in local space, and the WorldMatrix set below places them from the
            // enemy's origin along its Y axis.
            VertexPositionColor[] vertices = new VertexPositionColor[2];
            vertices[0] = new VertexPositionColor(Vector3.Zero, Color.Tomato);
            vertices[1] = new VertexPositionColor(BodyCoordinates.AxisY, Color.DarkRed);

            short[] lineIndices = { 0, 1 };

            GameEngine.GraphicsDevice.VertexDeclaration = GameEngine.GraphicsEngine.LinesVertexDeclaration;

            GameEngine.GraphicsEngine.BasicEffect.World = WorldMatrix;
            GameEngine.GraphicsEngine.BasicEffect.Projection = activeCamera.ProjectionMatrix;
            GameEngine.GraphicsEngine.BasicEffect.View = activeCamera.ViewMatrix;
            GameEngine.GraphicsEngine.BasicEffect.VertexColorEnabled = true;

            // The draw call must sit inside both the effect and pass Begin/End pairs, and only
            // pass 0 is used.
            GameEngine.GraphicsEngine.BasicEffect.Begin();
            GameEngine.GraphicsEngine.BasicEffect.CurrentTechnique.Passes[0].Begin();

            GameEngine.GraphicsDevice.DrawUserIndexedPrimitives<VertexPositionColor>
                    (PrimitiveType.LineList, vertices, 0, 2, lineIndices, 0, 1);

            GameEngine.GraphicsEngine.BasicEffect.CurrentTechnique.Passes[0].End();
            GameEngine.GraphicsEngine.BasicEffect.End();
        }
    }
}
