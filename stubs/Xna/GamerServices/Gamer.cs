// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// A gamer profile.
    /// </summary>
    public abstract class Gamer
    {
        private static SignedInGamerCollection signedInGamers = new SignedInGamerCollection();
        private string gamertag;

        internal Gamer(string gamertag)
        {
            this.gamertag = gamertag;
        }

        #region Properties

        /// <summary>
        /// The local profiles signed in.
        /// </summary>
        public static SignedInGamerCollection SignedInGamers
        {
            get { return signedInGamers; }
        }

        /// <summary>
        /// The gamer's name.
        /// </summary>
        public string Gamertag
        {
            get { return gamertag; }
        }

        #endregion
    }
}
