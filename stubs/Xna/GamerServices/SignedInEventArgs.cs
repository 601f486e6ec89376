// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// The arguments of SignedInGamer.SignedIn.
    /// </summary>
    public class SignedInEventArgs : EventArgs
    {
    }
}
