using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using IxveRix.GameSystem;
using IxveRix.Graphics;
using IxveRix.GameHelpers;
using IxveRix.Input;
using IxveRix.Graphics.Shaders;
using GameEngine3D.ObjectiveMoon3DSystem;

namespace GameEngine3D
{
	/// <summary>
	/// This is the main type for your game.
	/// </summary>
	public class Game1 : Microsoft.Xna.Framework.Game
	{
		#region Fields
		GraphicsDeviceManager graphics;
		SpriteBatch spriteBatch;
		/// <summary>
		/// Holds the functionality, enemies, lights, items, graphics, sounds of the Objective Moon 3D.
		/// </summary>
		ObjectiveMoon3D OM3D;
		#endregion

		#region Constructor
		public Game1()
		{
			graphics = new GraphicsDeviceManager(this);
			Content.RootDirectory = "Content";

			#region Initialize objects
			OM3D = new ObjectiveMoon3D(this, Components, "SoundProject");
			#endregion

			IsMouseVisible = false;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Allows the game to perform any initialization it needs to before starting to run.
		/// This is where it can query for any required services and load any non-graphic
		/// related content.  Calling base.Initialize will enumerate through any components
		/// and initialize them as well.
		/// </summary>
		protected override void Initialize()
		{
			GameEngine.SetPreferredResolution(graphics);
			OM3D.LoadContent(graphics, GraphicsDevice, Content);

			base.Initialize();
		}

		/// <summary>
		/// LoadContent will be called once per game and is the place to load
		/// all of your content.
		/// </summary>
		protected override void LoadContent()
		{
			// Create a new SpriteBatch, which can be used to draw textures.
			spriteBatch = new SpriteBatch(GraphicsDevice);
		}

		/// <summary>
		/// UnloadContent will be called once per game and is the place to unload
		/// all content.
		/// </summary>
		protected override void UnloadContent()
		{
			OM3D.Dispose();
			OM3D = null;
		}

		/// <summary>
		/// Allows the game to run logic.
		/// </summary>
		/// <param name="gameTime">Provides a snapshot of timing values.</param>
		protected override void Update(GameTime gameTime)
		{
			EffectGlobals.gameTime += Utility.ElapsedTime;
			if (EffectGlobals.pixelFactor - 0.0005f > 0)
			{
				EffectGlobals.pixelFactor -= 0.0005f;
			}
			OM3D.Update(gameTime);

			base.Update(gameTime);
		}

		/// <summary>
		/// This is called when the game should draw itself.
		/// </summary>
		/// <param name="gameTime">Provides a snapshot of timing values.</param>
		protected override void Draw(GameTime gameTime)
		{
			// Draw the game. 
			OM3D.Draw();

			base.Draw(gameTime);
		}
		#endregion
	}
}
