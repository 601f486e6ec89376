// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
// Game pad buttons; the thumbstick and trigger names are also fed as held buttons (see InputFeed).
using System;

namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// The buttons of a game pad.
    /// </summary>
    [Flags]
    public enum Buttons
    {
        A = 1 << 0,
        B = 1 << 1,
        X = 1 << 2,
        Y = 1 << 3,
        Back = 1 << 4,
        Start = 1 << 5,
        DPadUp = 1 << 6,
        DPadDown = 1 << 7,
        DPadLeft = 1 << 8,
        DPadRight = 1 << 9,
        LeftStick = 1 << 10,
        RightStick = 1 << 11,
        LeftThumbstickUp = 1 << 12,
        LeftThumbstickDown = 1 << 13,
        LeftThumbstickLeft = 1 << 14,
        LeftThumbstickRight = 1 << 15,
        RightThumbstickUp = 1 << 16,
        RightThumbstickDown = 1 << 17,
        RightThumbstickLeft = 1 << 18,
        RightThumbstickRight = 1 << 19,
        LeftTrigger = 1 << 20,
        RightTrigger = 1 << 21
    }
}
