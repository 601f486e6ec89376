// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// The keyboard keys the game reads.
    /// </summary>
    public enum Keys
    {
        B,
        H,
        M,
        X,
        Y,
        Up,
        Down,
        Left,
        Right,
        Enter,
        Escape,
        Space,
        LeftAlt,
        RightAlt,
        LeftControl,
        LeftShift,
        OemMinus,
        OemPlus
    }
}
