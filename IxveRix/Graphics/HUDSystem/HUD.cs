using Microsoft.Xna.Framework.Graphics;

namespace IxveRix.Graphics.HUDSystem
{
    /// <summary>
    /// A heads up display: 2D elements drawn over the scene, the opaque ones last.
    /// </summary>
    public class HUD
    {
        #region Fields
        /// <summary>
        /// The regular elements (may hold nulls).
        /// </summary>
        public HUDElement[] Elements;

        /// <summary>
        /// The opaque elements (intro screen, full screen pictures), drawn over the regular ones (may hold nulls).
        /// </summary>
        public HUDElement[] ElementsOpaque;

        /// <summary>
        /// The sprite batch the elements are drawn with.
        /// </summary>
        protected SpriteBatch spriteBatch;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a HUD drawn with the given sprite batch.
        /// </summary>
        public HUD(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Updates the HUD each frame.
        /// </summary>
        public virtual void Update(float dt)
        {
        }

        /// <summary>
        /// Responds to the player's input.
        /// </summary>
        public virtual void BehaveToInput(float dt)
        {
        }

        /// <summary>
        /// Draws the active elements, then the active opaque elements.
        /// </summary>
        public virtual void Draw()
        {
            DrawElements(Elements);
            DrawElements(ElementsOpaque);
        }

        void DrawElements(HUDElement[] elements)
        {
            if (elements == null)
                return;
            for (int i = 0; i < elements.Length; ++i)
            {
                if (elements[i] != null && elements[i].Active)
                {
                    elements[i].Draw(spriteBatch);
                }
            }
        }

        /// <summary>
        /// Releases the elements.
        /// </summary>
        public virtual void Dispose()
        {
            Elements = null;
            ElementsOpaque = null;
            spriteBatch = null;
        }
        #endregion
    }
}
