// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// What a gamer's friends see the gamer doing.
    /// </summary>
    public class GamerPresence
    {
        private GamerPresenceMode presenceMode;
        private int presenceValue;

        internal GamerPresence()
        {
        }

        /// <summary>
        /// The kind of activity.
        /// </summary>
        public GamerPresenceMode PresenceMode
        {
            get { return presenceMode; }
            set { presenceMode = value; }
        }

        /// <summary>
        /// The number shown with the activity (e.g. the level).
        /// </summary>
        public int PresenceValue
        {
            get { return presenceValue; }
            set { presenceValue = value; }
        }
    }
}
