// Stand-in for XNA Framework 3.1 (Microsoft.Xna.Framework.Graphics): XNA 3.1 is served by no registry
// and does not run on Linux (see README.md). Sprites are not drawn: each Draw/DrawString is recorded
// for the display line of the frame (see Display).

using System;

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>Draws sprites and text: records them on the display.</summary>
    public class SpriteBatch : GraphicsResource
    {
        /// <summary>Creates a sprite batch.</summary>
        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
            GraphicsDevice = graphicsDevice;
        }

        /// <summary>Begins a batch.</summary>
        public void Begin()
        {
        }

        /// <summary>Begins a batch (XNA 3.1).</summary>
        public void Begin(SpriteBlendMode blendMode)
        {
        }

        /// <summary>Begins a batch (XNA 3.1).</summary>
        public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode)
        {
        }

        /// <summary>Draws a texture into a rectangle.</summary>
        public void Draw(Texture2D texture, Rectangle destinationRectangle, Color color)
        {
            Display.AddTexture(texture, destinationRectangle.X, destinationRectangle.Y, destinationRectangle.Width,
                destinationRectangle.Height, color);
        }

        /// <summary>Draws a texture at its size at a position.</summary>
        public void Draw(Texture2D texture, Vector2 position, Color color)
        {
            Display.AddTexture(texture, (int)Math.Round(position.X), (int)Math.Round(position.Y), texture.Width, texture.Height, color);
        }

        /// <summary>Draws a string at a position.</summary>
        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color)
        {
            Display.AddString(text, (int)Math.Round(position.X), (int)Math.Round(position.Y), color);
        }

        /// <summary>Ends a batch.</summary>
        public void End()
        {
        }
    }

    /// <summary>A font placeholder.</summary>
    public class SpriteFont
    {
        internal SpriteFont()
        {
        }

        /// <summary>Extra space between characters.</summary>
        public float Spacing { get { return 0f; } }
    }
}
