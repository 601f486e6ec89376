/*
 * Measures frame rate as a game component: each Draw call counts one frame and adds that frame's
 * elapsed seconds, and once the total passes the interval, fps becomes frames divided by that
 * total. The constructors first set vertical sync, fixed time step and target frame time on the
 * game.
 */
using System;

using Microsoft.Xna.Framework;

namespace IxveRix
{
    public sealed class FPS : DrawableGameComponent
    {
        public float fps, elapsed;

        float timeSinceLastUpdate;
        float framecount;

        /// <summary>
        /// Turns off vsync and fixed time step and keeps the game's current target time.
        /// </summary>
        public FPS(Game game)
            :this(game, false, false, game.TargetElapsedTime)
        {
        }

        private float updateInterval = 1.0f;
        public FPS(Game game, bool synchronizeWithVerticalRetrace, bool isFixedTimeStep, TimeSpan targetElapsedTime)
            : base(game)
        {
            // If no graphics device manager is registered, the cast yields null and the next line
            // throws.
            GraphicsDeviceManager gdm = (GraphicsDeviceManager)base.Game.Services.GetService(typeof(IGraphicsDeviceManager));
            gdm.SynchronizeWithVerticalRetrace = synchronizeWithVerticalRetrace;

            base.Game.IsFixedTimeStep = isFixedTimeStep;
            base.Game.TargetElapsedTime = targetElapsedTime;

            elapsed = 0;
        }

        public FPS(Game game, bool synchronizeWithVerticalRetrace, bool isFixedTimeStep)
            :this(game, synchronizeWithVerticalRetrace, isFixedTimeStep, game.TargetElapsedTime)
        {

        }

        public override void Initialize()
        {
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }

        public sealed override void Draw(GameTime gameTime)
        {
            elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            framecount++;
            timeSinceLastUpdate += elapsed;
            if (timeSinceLastUpdate > updateInterval)
            {
                // For example, 62 frames over 1.02 seconds gives about 60.8.
                fps = framecount / timeSinceLastUpdate;
                framecount = 0;
                // Subtracting carries the 0.02-second overshoot into the next window.
                timeSinceLastUpdate -= updateInterval;
            }

            base.Draw(gameTime);
        }
    }
}
