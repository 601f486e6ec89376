// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// A local profile signed in on a game pad (not signed in to Live).
    /// </summary>
    public class SignedInGamer : Gamer
    {
        #region Fields

        private PlayerIndex playerIndex;
        private GamerPresence presence = new GamerPresence();

        /// <summary>
        /// Raised when a profile signs in.
        /// </summary>
        public static event EventHandler<SignedInEventArgs> SignedIn;

        #endregion

        internal SignedInGamer(string gamertag, PlayerIndex playerIndex)
            : base(gamertag)
        {
            this.playerIndex = playerIndex;
        }

        #region Properties

        /// <summary>
        /// The game pad the profile is signed in on.
        /// </summary>
        public PlayerIndex PlayerIndex
        {
            get { return playerIndex; }
        }

        /// <summary>
        /// What the gamer's friends see the gamer doing.
        /// </summary>
        public GamerPresence Presence
        {
            get { return presence; }
        }

        /// <summary>
        /// Whether the profile is signed in to Xbox Live: never here.
        /// </summary>
        public bool IsSignedInToLive
        {
            get { return false; }
        }

        #endregion

        #region Methods

        internal static void RaiseSignedIn(SignedInGamer gamer)
        {
            if (SignedIn != null)
                SignedIn(gamer, new SignedInEventArgs());
        }

        internal static void ClearSignedIn()
        {
            SignedIn = null;
        }

        #endregion
    }
}
