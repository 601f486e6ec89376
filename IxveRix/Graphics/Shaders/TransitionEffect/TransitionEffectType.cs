namespace IxveRix.Graphics.Shaders.TransitionEffect
{
    /// <summary>
    /// Identifies a transition effect; the engine members are indices into the GraphicsEngine's transition effects,
    /// the game's names are aliases of them (IN effects on IN effects, OUT effects on OUT effects)
    /// </summary>
    public enum TransitionEffectType
    {
        /// <summary>
        /// Colour to grayscale (IN)
        /// </summary>
        REGULARTOGRAYSCALE,
        /// <summary>
        /// Grayscale to colour (OUT)
        /// </summary>
        GRAYSCALETOREGULAR,
        /// <summary>
        /// Blur in (IN)
        /// </summary>
        BLURIN,
        /// <summary>
        /// Blur out (OUT)
        /// </summary>
        BLUROUT,
        /// <summary>
        /// Day to night (IN)
        /// </summary>
        REGULARTONIGHTTIME,
        /// <summary>
        /// Night to day (OUT)
        /// </summary>
        NIGHTTIMETOREGULAR,

        /// <summary>
        /// While health is low: the screen turns gray
        /// </summary>
        LOWHEALTH = REGULARTOGRAYSCALE,
        /// <summary>
        /// When health is regained
        /// </summary>
        HEALTHGAINED = GRAYSCALETOREGULAR,
        /// <summary>
        /// While fuel is empty: the screen blurs
        /// </summary>
        LOWFUEL = BLURIN,
        /// <summary>
        /// When fuel is regained
        /// </summary>
        FUELGAINED = BLUROUT,
        /// <summary>
        /// While the game is paused: the screen darkens
        /// </summary>
        PauseMode = REGULARTONIGHTTIME,
        /// <summary>
        /// When the game resumes
        /// </summary>
        Depixelization = NIGHTTIMETOREGULAR,
        /// <summary>
        /// Fade to dark (main menu)
        /// </summary>
        ALPHA_FADETOBLACK = REGULARTONIGHTTIME,
        /// <summary>
        /// Back from dark when entering the game (main menu)
        /// </summary>
        ENTER_GAME = NIGHTTIMETOREGULAR
    }
}
