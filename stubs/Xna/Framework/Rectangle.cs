// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Rectangle): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Only the members the code calls.
namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// An integer rectangle (screen areas).
    /// </summary>
    public struct Rectangle
    {
        #region Fields
        /// <summary>Left edge.</summary>
        public int X;
        /// <summary>Top edge.</summary>
        public int Y;
        /// <summary>Width.</summary>
        public int Width;
        /// <summary>Height.</summary>
        public int Height;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a rectangle from its top-left corner and size.
        /// </summary>
        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
        #endregion

        #region Properties
        /// <summary>X of the left edge.</summary>
        public int Left { get { return X; } }
        /// <summary>X just past the right edge.</summary>
        public int Right { get { return X + Width; } }
        /// <summary>Y of the top edge.</summary>
        public int Top { get { return Y; } }
        /// <summary>Y just past the bottom edge.</summary>
        public int Bottom { get { return Y + Height; } }
        #endregion
    }
}
