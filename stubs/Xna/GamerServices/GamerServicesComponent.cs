// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// Runs the gamer services for a game.
    /// </summary>
    public class GamerServicesComponent : GameComponent
    {
        /// <summary>
        /// Starts the services with nobody signed in.
        /// </summary>
        public GamerServicesComponent(Game game)
            : base(game)
        {
            Gamer.SignedInGamers.Clear();
            SignedInGamer.ClearSignedIn();
        }
    }
}
