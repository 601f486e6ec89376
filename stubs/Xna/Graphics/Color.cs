// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Graphics.Color; in 3.1 Color lives in Graphics):
// XNA 3.1 is served by no registry and does not run on Linux (see README.md). Only the members the code calls.
using System;

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// A colour of four bytes, red, green, blue and alpha.
    /// </summary>
    public struct Color
    {
        #region Constructors
        /// <summary>
        /// Creates a colour from its four bytes (3.1 has no int overload: int constants convert to byte).
        /// </summary>
        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        /// <summary>
        /// Creates an opaque colour from its three bytes.
        /// </summary>
        public Color(byte r, byte g, byte b)
            : this(r, g, b, (byte)255)
        {
        }

        /// <summary>
        /// Creates a colour from four values in 0..1 (clamped).
        /// </summary>
        public Color(float r, float g, float b, float a)
            : this(ToByte(r), ToByte(g), ToByte(b), ToByte(a))
        {
        }

        static byte ToByte(float value)
        {
            return (byte)MathF.Round(MathHelper.Clamp(value, 0f, 1f) * 255f);
        }
        #endregion

        #region Properties
        /// <summary>Red.</summary>
        public byte R { get; set; }
        /// <summary>Green.</summary>
        public byte G { get; set; }
        /// <summary>Blue.</summary>
        public byte B { get; set; }
        /// <summary>Alpha (255 = opaque).</summary>
        public byte A { get; set; }
        #endregion

        #region Named colours
        /// <summary>(0, 0, 0)</summary>
        public static Color Black { get { return new Color(0, 0, 0); } }
        /// <summary>(0, 0, 255)</summary>
        public static Color Blue { get { return new Color(0, 0, 255); } }
        /// <summary>(169, 169, 169)</summary>
        public static Color DarkGray { get { return new Color(169, 169, 169); } }
        /// <summary>(255, 140, 0)</summary>
        public static Color DarkOrange { get { return new Color(255, 140, 0); } }
        /// <summary>(139, 0, 0)</summary>
        public static Color DarkRed { get { return new Color(139, 0, 0); } }
        /// <summary>(255, 20, 147)</summary>
        public static Color DeepPink { get { return new Color(255, 20, 147); } }
        /// <summary>(128, 128, 128)</summary>
        public static Color Gray { get { return new Color(128, 128, 128); } }
        /// <summary>(0, 128, 0)</summary>
        public static Color Green { get { return new Color(0, 128, 0); } }
        /// <summary>(173, 216, 230)</summary>
        public static Color LightBlue { get { return new Color(173, 216, 230); } }
        /// <summary>(255, 69, 0)</summary>
        public static Color OrangeRed { get { return new Color(255, 69, 0); } }
        /// <summary>(128, 0, 128)</summary>
        public static Color Purple { get { return new Color(128, 0, 128); } }
        /// <summary>(255, 0, 0)</summary>
        public static Color Red { get { return new Color(255, 0, 0); } }
        /// <summary>(255, 99, 71)</summary>
        public static Color Tomato { get { return new Color(255, 99, 71); } }
        /// <summary>(255, 255, 255)</summary>
        public static Color White { get { return new Color(255, 255, 255); } }
        /// <summary>(245, 245, 245)</summary>
        public static Color WhiteSmoke { get { return new Color(245, 245, 245); } }
        /// <summary>(255, 255, 0)</summary>
        public static Color Yellow { get { return new Color(255, 255, 0); } }
        #endregion
    }
}
