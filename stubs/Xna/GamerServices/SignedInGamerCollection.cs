// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// The signed-in local profiles.
    /// </summary>
    public class SignedInGamerCollection : ReadOnlyCollection<SignedInGamer>
    {
        internal SignedInGamerCollection()
            : base(new List<SignedInGamer>())
        {
        }

        /// <summary>
        /// The profile signed in on a game pad, or null.
        /// </summary>
        public SignedInGamer this[PlayerIndex index]
        {
            get
            {
                foreach (SignedInGamer gamer in Items)
                    if (gamer.PlayerIndex == index)
                        return gamer;
                return null;
            }
        }

        internal void Add(SignedInGamer gamer)
        {
            Items.Add(gamer);
        }

        internal void Clear()
        {
            Items.Clear();
        }
    }
}
