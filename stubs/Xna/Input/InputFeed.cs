// Stand-in for XNA Framework 3.1: XNA 3.1 is served by no registry and does not run on Linux (see README.md).
// Standard input drives the devices, one line a frame (format in README.md).
using System;

namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// Reads what is held in each frame from Console.In.
    /// </summary>
    internal static class InputFeed
    {
        #region Fields

        /// <summary>
        /// Player one's buttons held in the current frame.
        /// </summary>
        internal static Buttons HeldButtons;

        /// <summary>
        /// Keys held in the current frame, one bit a Keys value.
        /// </summary>
        internal static ulong HeldKeys;

        /// <summary>
        /// Player one's pad is unplugged in the current frame (token GamePad.Disconnected).
        /// </summary>
        internal static bool PadUnplugged;

        private static int framesLeft;

        #endregion

        #region Methods

        /// <summary>
        /// Starts with nothing held.
        /// </summary>
        internal static void Reset()
        {
            HeldButtons = 0;
            HeldKeys = 0;
            PadUnplugged = false;
            framesLeft = 0;
        }

        /// <summary>
        /// Moves to the next frame; false at the end of the input.
        /// </summary>
        internal static bool NextFrame()
        {
            if (--framesLeft > 0)
                return true;

            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                if (line.TrimStart().StartsWith("#"))
                    continue;
                Parse(line);
                return true;
            }
            Reset();
            return false;
        }

        private static void Parse(string line)
        {
            Reset();
            framesLeft = 1;
            foreach (string token in line.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Buttons button;
                Keys key;
                int frames;
                if (token.StartsWith("Buttons.") && Enum.TryParse(token.Substring(8), out button) && Enum.IsDefined(button))
                    HeldButtons |= button;
                else if (token.StartsWith("Keys.") && Enum.TryParse(token.Substring(5), out key) && Enum.IsDefined(key))
                    HeldKeys |= 1UL << (int)key;
                else if (token == "GamePad.Disconnected")
                    PadUnplugged = true;
                else if (token[0] == 'x' && int.TryParse(token.Substring(1), out frames))
                    framesLeft = frames;
            }
        }

        #endregion
    }
}
