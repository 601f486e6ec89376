/*
 * Implements a red laser segment that damages the player on contact and pulses its transparency.
 * Each UpdateAI call first tests for contact, then advances a timer that ramps alphaValue up and
 * down, and then runs the base update. DrawCustomShapes reads that alphaValue to draw the segment
 * with additive blending, so the on-screen fade follows the update step.
 */
using IxveRix.GameHelpers;
using IxveRix;
using IxveRix.Graphics.ParticleSystem;
using Microsoft.Xna.Framework;
using IxveRix.GameSystem;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies
{
    class RotatingLasersLaserEnemy: AreaEnemy
    {
        /// <summary>
        /// elapsedTime moves between 0 and timeToBlink. dtDirection is +1 while it rises and -1
        /// while it falls, and alphaValue is elapsedTime divided by timeToBlink.
        /// </summary>
        float elapsedTime;
        float alphaValue;
        float dtDirection;
        float timeToBlink;

        public RotatingLasersLaserEnemy(Vector3 position, Vector3 rotation, Vector3 scales, Vector3 scalesParent)
            : base("Rotating Lasers Laser Enemy", 26, 23, position, rotation, scales, scalesParent, true)
        {
            GhostCollision = true;
            dtDirection = 1;
            elapsedTime = 0;
            timeToBlink = 0.25f;
            alphaValue = 1.0f;
        }

        public override void AffectPlayer(MainCharacter player)
        {
            player.Health -= 25;
            base.AffectPlayer(player);
        }

        public override void UpdateAI(float dt)
        {
            MainCharacter player = ((OM3DLevel)GameEngine.thisGame.CurrentLevel).mainCharacter;

            // Nothing in this block runs once the player's health is 0 or less, so there is no
            // damage and the blink timer freezes, though base.UpdateAI still runs.
            if (player.Health > 0)
            {
                // An area index of -1 means no area. When this laser has one, collision is only
                // tested if a player entry equals its first or second area, and each matching
                // entry runs its own test.
                if (this.potentialAreas[0] != -1)
                {
                    for (int i = 0; i < player.potentialAreas.Length; i++)
                    {
                        if (player.potentialAreas[i] != -1)
                        {
                            if (player.potentialAreas[i] == this.potentialAreas[0] ||
                                player.potentialAreas[i] == this.potentialAreas[1])
                            {
                                if (this.CollisionWith(player, true))
                                {
                                    AffectPlayer(player);
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (this.CollisionWith(player, true))
                    {
                        AffectPlayer(player);
                    }
                }

                // Example with dt 0.1 starting from 0: the timer goes to 0.1 and then 0.2 (alpha
                // 0.4, 0.8). Next, 0.3 is clamped to 0.25 and the direction turns to -1 (alpha 1),
                // and the following step gives 0.15 (alpha 0.6).
                elapsedTime += dt * dtDirection;
                if (elapsedTime > timeToBlink)
                {
                    elapsedTime = timeToBlink;
                    dtDirection = -1;
                }
                else if (elapsedTime <= 0)
                {
                    elapsedTime = 0;
                    dtDirection = 1;
                }

                alphaValue = elapsedTime / timeToBlink;
            }
            base.UpdateAI(dt);
        }

        public override void DrawCustomShapes(ref Camera activeCamera)
        {
            // Alpha test and blending are turned on, and SourceAlpha/One gives additive blending,
            // so the fading line brightens whatever lies behind it.
            GameEngine.GraphicsDevice.RenderState.AlphaTestEnable = true;
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = true;
            GameEngine.GraphicsDevice.RenderState.SourceBlend = Blend.SourceAlpha;
            GameEngine.GraphicsDevice.RenderState.DestinationBlend = Blend.One;

            //Vertices of the vector
            VertexPositionColor[] pointList = new VertexPositionColor[2];

            //Vertex 1
            pointList[0] = new VertexPositionColor(-BodyCoordinates.AxisY * 0.5f, new Color(1.0f, 0.0f, 0.0f, alphaValue));

            //Vertex 2
            pointList[1] = new VertexPositionColor(BodyCoordinates.AxisY * 0.5f, new Color(1.0f, 0.0f, 0.0f, alphaValue));

            //Vertex ordering
            short[] lineListIndices = new short[2];

            lineListIndices[0] = 0;
            lineListIndices[1] = 1;

            // The two vertices span -0.5 to +0.5 along the body's Y axis in model space.
            // WorldMatrix then places them, and index pair 0,1 forms the single line drawn below.
            GameEngine.GraphicsDevice.VertexDeclaration = GameEngine.GraphicsEngine.LinesVertexDeclaration;
            GameEngine.GraphicsEngine.BasicEffect.World = WorldMatrix;
            GameEngine.GraphicsEngine.BasicEffect.Projection = activeCamera.ProjectionMatrix;
            GameEngine.GraphicsEngine.BasicEffect.View = activeCamera.ViewMatrix;
            GameEngine.GraphicsEngine.BasicEffect.VertexColorEnabled = true;

            GameEngine.GraphicsEngine.BasicEffect.Begin();
            GameEngine.GraphicsEngine.BasicEffect.CurrentTechnique.Passes[0].Begin();

            GameEngine.GraphicsDevice.DrawUserIndexedPrimitives(
                PrimitiveType.LineList, pointList, 0, 2, lineListIndices, 0, 1);

            GameEngine.GraphicsEngine.BasicEffect.CurrentTechnique.Passes[0].End();
            GameEngine.GraphicsEngine.BasicEffect.End();

            GameEngine.GraphicsDevice.RenderState.AlphaTestEnable = false;
            GameEngine.GraphicsDevice.RenderState.AlphaBlendEnable = false;
        }
    }
}
