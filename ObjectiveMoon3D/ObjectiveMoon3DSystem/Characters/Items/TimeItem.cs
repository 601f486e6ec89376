using IxveRix.GameSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters.Items
{
    /// <summary>
    /// This class represents a class of items that when the player collides with them, something happens
    /// </summary>
    class TimeItem : AreaItem
    {
        public TimeItem(Microsoft.Xna.Framework.Vector3 position, Microsoft.Xna.Framework.Vector3 rotation, Microsoft.Xna.Framework.Vector3 scales)
            : base("TimeItem", 25, 4, position, rotation, scales, Microsoft.Xna.Framework.Vector3.One, true)
        {
            this.rotationFactor = 1;
            if(ParticleSystemsList != null)
                ParticleSystemsList[0].Settings.Colors[0] = Microsoft.Xna.Framework.Graphics.Color.White;
        }

        /// <summary>
        /// Affect a player with speed or time something
        /// </summary>
        /// <param name="player"></param>
        public override void AffectPlayer(ref MainCharacter player)
        {
            GameEngine.SoundEngine.Play("time_item");

            GameEngine.GameTimer.CurrentTime += 30;
            
            base.AffectPlayer(ref player);
        }
    }
}
