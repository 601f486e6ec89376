using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameSystem;

namespace IxveRix.Graphics.HUDSystem
{
    /// <summary>
    /// One item of a HUD: either a text or a sprite chosen from one or more textures.
    /// </summary>
    public class HUDElement
    {
        #region Fields
        /// <summary>
        /// The element is drawn only when active.
        /// </summary>
        public bool Active;

        /// <summary>
        /// Destination rectangle of a sprite element.
        /// </summary>
        public Rectangle Rectangle;

        /// <summary>
        /// Colour of a text element, tint of a sprite element.
        /// </summary>
        public Color Color;

        /// <summary>
        /// Text of a text element.
        /// </summary>
        public string Text;

        /// <summary>
        /// X position of a text element.
        /// </summary>
        public int PosX;

        int posY;
        SpriteFont font;
        Texture2D[] textures;
        int textureIdx;
        SpriteBlendMode blendMode;
        #endregion

        #region Properties
        /// <summary>
        /// Index of the current texture.
        /// </summary>
        public int TextureIdx
        {
            get { return textureIdx; }
        }

        /// <summary>
        /// Number of textures of the element.
        /// </summary>
        public int TexturesCount
        {
            get { return (textures == null) ? 0 : textures.Length; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates an active text element.
        /// </summary>
        public HUDElement(SpriteFont font, string text, Color color, int posX, int posY)
        {
            this.font = font;
            Text = text;
            Color = color;
            PosX = posX;
            this.posY = posY;
            blendMode = SpriteBlendMode.AlphaBlend;
            Active = true;
        }

        /// <summary>
        /// Creates an active sprite element with one texture.
        /// </summary>
        /// <param name="textureAsset">Asset name of the texture</param>
        /// <param name="blendMode">Blend mode used to draw the sprite</param>
        /// <param name="rectangle">Destination rectangle</param>
        public HUDElement(string textureAsset, SpriteBlendMode blendMode, Rectangle rectangle)
            : this(new string[] { textureAsset }, 0, blendMode, rectangle)
        {
        }

        /// <summary>
        /// Creates an active sprite element with several textures, of which one is shown (see ChangeTexture).
        /// </summary>
        /// <param name="textureAssets">Asset names of the textures</param>
        /// <param name="textureIdx">Index of the texture shown first</param>
        /// <param name="blendMode">Blend mode used to draw the sprite</param>
        /// <param name="rectangle">Destination rectangle</param>
        public HUDElement(string[] textureAssets, int textureIdx, SpriteBlendMode blendMode, Rectangle rectangle)
        {
            textures = new Texture2D[textureAssets.Length];
            for (int i = 0; i < textures.Length; ++i)
            {
                textures[i] = GameEngine.GameContent.Load<Texture2D>(textureAssets[i]);
            }
            ChangeTexture(textureIdx);
            this.blendMode = blendMode;
            Rectangle = rectangle;
            Color = Color.White;
            Active = true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Selects the texture shown, clamping the index to [0, TexturesCount - 1].
        /// </summary>
        public void ChangeTexture(int index)
        {
            textureIdx = (index < 0) ? 0 : (index >= TexturesCount) ? TexturesCount - 1 : index;
        }

        /// <summary>
        /// Draws the element with the given sprite batch.
        /// </summary>
        internal void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin(blendMode);
            if (textures != null)
            {
                spriteBatch.Draw(textures[textureIdx], Rectangle, Color);
            }
            else if (Text.Length > 0)
            {
                spriteBatch.DrawString(font, Text, new Vector2(PosX, posY), Color);
            }
            spriteBatch.End();
        }
        #endregion
    }
}
