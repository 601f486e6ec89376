/*
 * Builds and updates the main-menu HUD. It holds a fixed array of eleven additive elements
 * (prompts, level previews, high-score text, purchase and status messages) plus opaque full-screen
 * images. Every rectangle is given in design units, scaled through the Utility sprite-dimension
 * helpers and anchored to the title-safe area or to another element. The constructor decides which
 * elements start visible, and AffectLevelPickerElements switches the level-picker group. Update
 * switches the messages each frame from trial mode, the save setting and game completion, then
 * calls the base update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

using IxveRix.GameSystem;
using IxveRix.GameHelpers;
using IxveRix.Graphics.HUDSystem;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class OM3DHUDMainMenu : HUD
    {
        /// <summary>
        /// Seconds left for the Xbox Live message. It starts at 2 and is set back to 2 each time it
        /// runs out.
        /// </summary>
        float XboxLiveMsgTime;

        public OM3DHUDMainMenu(SpriteBatch spriteBatch)
            : base(spriteBatch)
        {
            // All bottom and side messages are anchored to this rectangle, so they stay inside the
            // title-safe region at any back-buffer size.
            Rectangle safeArea = GameEngine.TitleSafeArea;

            // Indices are fixed and used by AffectLevelPickerElements and Update. 0 is the select
            // prompt, 1 the level screenshots and 2 the locked-level image. 3 and 4 are the names
            // and times text, 5 the buy message and 6 the Xbox Live message. 7 is the do-not-save
            // message, 8 the unlock message, 9 congratulations and 10 difficulty.
            Elements = new HUDElement[11];

            // Bottom-left placement: x is two units inside the safe left edge, and y is Bottom
            // minus the height, so the sprite's bottom edge sits on the safe bottom.
            Elements[0] = new HUDElement("Textures\\HUD\\Messages\\Select", SpriteBlendMode.Additive,
                new Rectangle(
                safeArea.Left + 2,
                safeArea.Bottom - Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(36),
                Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(116),
                Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(36)));

            Elements[0].Active = true;

            // Ten textures, one per level, starting on texture 0. The rectangle is the same as
            // element 2's, so both draw in the same spot.
            Elements[1] = new HUDElement(
                new string[] 
                {  
                    "Textures\\HUD\\ScreenShots\\Level01",
                    "Textures\\HUD\\ScreenShots\\Level02",
                    "Textures\\HUD\\ScreenShots\\Level03",
                    "Textures\\HUD\\ScreenShots\\Level04",
                    "Textures\\HUD\\ScreenShots\\Level05",
                    "Textures\\HUD\\ScreenShots\\Level06",
                    "Textures\\HUD\\ScreenShots\\Level07",
                    "Textures\\HUD\\ScreenShots\\Level08",
                    "Textures\\HUD\\ScreenShots\\Level09",
                    "Textures\\HUD\\ScreenShots\\Level10"
                }
                , 0, SpriteBlendMode.Additive,
                new Rectangle(
                Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(1026),
                Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(404),
                Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(450),
                Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(400)));

            Elements[1].Active = false;

            // Texture 0 is the full-version image and texture 1 the trial image; Update picks
            // between them on every frame.
            Elements[2] = new HUDElement(
                new string[] 
                {  
                    "Textures\\HUD\\ScreenShots\\LockedLevel",
                    "Textures\\HUD\\ScreenShots\\LockedLevelTrialMode"
                }
                , 0, SpriteBlendMode.Additive,
                new Rectangle(
                Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(1026),
                Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(404),
                Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(450),
                Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(400)));

            Elements[2].Active = false;

            // Back buffers wider than 1280 get Font and others get FontSmall; the text positions
            // are the same either way.
            if (GameEngine.BBWidth > 1280)
            {
                Elements[3] = new HUDElement(GameEngine.Font, "Names", Color.Gray,
                    Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(446),
                    Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(404));

                Elements[4] = new HUDElement(GameEngine.Font, "Times", Color.Gray,
                    Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(846),
                    Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(404));
            }
            else
            {
                Elements[3] = new HUDElement(GameEngine.FontSmall, "Names", Color.Gray,
                    Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(446),
                    Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(404));

                Elements[4] = new HUDElement(GameEngine.FontSmall, "Times", Color.Gray,
                    Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(846),
                    Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(404));
            }

            Elements[3].Active = false;
            Elements[4].Active = false;






            // These sizes are shared by elements 5 and 6, which use the same bottom-right
            // rectangle with x = Right - width - 2, so only one of them should be visible at a
            // time.
            int width = Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(259);
            int height = Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(36);

            //The buy msg
            Elements[5] = new HUDElement("Textures\\HUD\\Messages\\BuyFullVersion", SpriteBlendMode.Additive,
                new Rectangle(
                safeArea.Right - width - 2,
                safeArea.Bottom - height,
                width,
                height));

            Elements[5].Active = true;


            //Msg to connect to Xbox Live
            Elements[6] = new HUDElement("Textures\\HUD\\Messages\\XboxLiveAccReq", SpriteBlendMode.Additive,
                new Rectangle(
                safeArea.Right - width - 2,
                safeArea.Bottom - height,
                width,
                height));

            // Element 6 starts hidden; in trial mode Update swaps it back to element 5 once its
            // timer runs out.
            Elements[6].Active = false;

            XboxLiveMsgTime = 2.0f;



            //do not save game progress
            width = Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(442);
            height = Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(50);

            // Centred horizontally in the safe area at left + half the safe width - half the
            // element width. A safe area of 64..1216 with width 442 gives x = 64 + 576 - 221 =
            // 419.
            Elements[7] = new HUDElement("Textures\\HUD\\Messages\\DoNotSaveProgress", SpriteBlendMode.Additive,
                new Rectangle(
                safeArea.Left + (safeArea.Right - safeArea.Left) / 2 - width / 2,
                safeArea.Bottom - height,
                width,
                height));

            Elements[7].Active = false;


            //Unlock full game msg
            width = Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(927);
            height = Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(77);

            // Uses the same bottom-centre line as element 7. Update shows element 8 only in trial
            // mode and element 7 only in full mode.
            Elements[8] = new HUDElement("Textures\\HUD\\Messages\\UnlockFullGame", SpriteBlendMode.Additive,
                new Rectangle(
                safeArea.Left + (safeArea.Right - safeArea.Left) / 2 - width / 2,
                safeArea.Bottom - height,
                width,
                height));

            Elements[8].Active = false;


            //Congratulations msg
            width = Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(728);
            height = Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(42);

            // Same centring as above, but pinned to the top of the safe area.
            Elements[9] = new HUDElement("Textures\\HUD\\Messages\\Congratulations", SpriteBlendMode.Additive,
                new Rectangle(
                safeArea.Left + (safeArea.Right - safeArea.Left) / 2 - width / 2,
                safeArea.Top,
                width,
                height));

            Elements[9].Active = false;





            // Centred horizontally over element 1, with its bottom edge placed on element 1's top
            // edge.
            Elements[10] = new HUDElement(
                new string[] 
                {  
                    "Textures\\HUD\\GameDifficulty\\Beginner",
                    "Textures\\HUD\\GameDifficulty\\Advanced"
                }
                , 0, SpriteBlendMode.Additive,
                new Rectangle(
                Elements[1].Rectangle.Left + (Elements[1].Rectangle.Right - Elements[1].Rectangle.Left) / 2 - Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(303)/2,
                Elements[1].Rectangle.Top - Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(87) - Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(0),
                Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(303),
                Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(87)));

            Elements[10].Active = false;








            ElementsOpaque = new HUDElement[2];


            //The intro screen    
                ElementsOpaque[0] = new HUDElement("Textures\\HUD\\Messages\\IntroScreen", SpriteBlendMode.Additive,                
                    new Rectangle(
                    0,
                    0,
                    Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(1920),
                    Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(1080)));

            // The intro screen starts visible and covers the whole screen from (0,0) at the scaled
            // 1920 by 1080 size.
            ElementsOpaque[0].Active = true;

            // Slot 1 is filled only in trial mode; in full mode ElementsOpaque[1] stays null.
            if (Guide.IsTrialMode)
            {


                //The 16 game screenshots
                ElementsOpaque[1] = new HUDElement(
                new string[] 
                {  
                    "Textures\\HUD\\GameScreenshots\\GameScreenshot01",
                    "Textures\\HUD\\GameScreenshots\\GameScreenshot02",
                    "Textures\\HUD\\GameScreenshots\\GameScreenshot03",
                    "Textures\\HUD\\GameScreenshots\\GameScreenshot04",
                    "Textures\\HUD\\GameScreenshots\\GameScreenshot05",
                    "Textures\\HUD\\GameScreenshots\\GameScreenshot06",
                    "Textures\\HUD\\GameScreenshots\\GameScreenshot07",
                    "Textures\\HUD\\GameScreenshots\\GameScreenshot08",
                    "Textures\\HUD\\GameScreenshots\\GameScreenshot09",
                    "Textures\\HUD\\GameScreenshots\\GameScreenshot10",
                    "Textures\\HUD\\GameScreenshots\\GameScreenshot11",
                    "Textures\\HUD\\GameScreenshots\\GameScreenshot12",
                    "Textures\\HUD\\GameScreenshots\\GameScreenshot13",
                    "Textures\\HUD\\GameScreenshots\\GameScreenshot14",
                    "Textures\\HUD\\GameScreenshots\\GameScreenshot15",
                    "Textures\\HUD\\GameScreenshots\\GameScreenshot16"
                }
                , 0, SpriteBlendMode.Additive,
                    new Rectangle(
                    0,
                    0,
                    Utility.ComputeSpriteDimensionAccordingToBackBufferWidth(1920),
                    Utility.ComputeSpriteDimensionAccordingToBackBufferHeight(1080)));

                // The sixteen trial screenshots start hidden, on texture 0.
                ElementsOpaque[1].Active = false;
            }
        }

        /// <summary>
        /// Shows or hides elements 1 to 4 and element 10 together. With eleven elements the loop
        /// touches exactly those five indices, and elements 0 and 5 to 9 keep whatever state they
        /// had.
        /// </summary>
        public void AffectLevelPickerElements(bool active)
        {
            //affect the screenshot elements 1, 2, 3, 4
            //affect the difficulty element 10
            for (int i = 1; i < Elements.Length; i++)
            {
                if (i >= 1 && i <= 4)
                {
                    Elements[i].Active = active;
                }

                if (i == 10)
                {
                    Elements[i].Active = active;
                }
            }
        }

        /// <summary>
        /// Runs every frame and re-derives elements 2, 7 and 8 from trial mode and the save flag
        /// each time, so changes made to them by other code last only until the next call.
        /// </summary>
        public override void Update(float dt)
        {
            //the "You're required to have Xbox Live Access" msg
                if (Elements[6].Active)
                {
                    // The timer counts down only while element 6 is shown. At 0 it is set back to
                    // 2 whether or not the swap happens, so in full mode the message stays up and
                    // the timer just repeats every 2 seconds.
                    XboxLiveMsgTime -=  dt;
                    if (XboxLiveMsgTime <= 0)
                    {
                        XboxLiveMsgTime = 2;
                        if (Guide.IsTrialMode)
                        {
                            Elements[6].Active = false;
                            Elements[5].Active = true;
                        }
                        
                    }
                }



            //this msg indicates the user has selected not to save the game player progress
            if (!Guide.IsTrialMode)
            {
                // In full mode element 7 follows DoNotSave on every frame; in trial mode it is
                // left as it was.
                if (GameEngine.HighScoresEngine.DoNotSave)
                {
                    Elements[7].Active = true;
                }
                else
                {
                    Elements[7].Active = false;
                }








                //this is a fully working game
                //change to the full version texture
                Elements[2].ChangeTexture(0);


                Elements[8].Active = false;
            }
            else
            {
                //this part of the code handles the trial game




                //change to the trial version texture
                Elements[2].ChangeTexture(1);


                //show the unlock full game msg to the player
                Elements[8].Active = true;
            }

            //congratulations msg - shown once the game is completed
            if (GameEngine.GameCompleted)
            {
                // Element 9 is only ever switched on in this class, so once GameCompleted is seen
                // the message stays visible.
                Elements[9].Active = true;
            }





            base.Update(dt);
        }
    }
}
