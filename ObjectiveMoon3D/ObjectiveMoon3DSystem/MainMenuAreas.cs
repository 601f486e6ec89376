/*
 * Fills the main menu's areas with their items and button objects, each placed at an offset from
 * area.Position along the BodyCoordinates axes. Each Init_ method replaces the area's Items array,
 * its Enemies array, or both, with new arrays sized to exactly the objects it creates. Arrays a
 * method does not assign are left as they were. Menu entries are MenuItem objects chosen by model
 * index. Named buttons such as Back and Start are plain AreaEnemy objects.
 */
using Microsoft.Xna.Framework;
using IxveRix;
using IxveRix.Physics;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameSystem;
using IxveRix.GameHelpers;
using GameEngine3D.ObjectiveMoon3DSystem.Characters;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.MenuItems;
using IxveRix.Graphics;
using IxveRix.Graphics.ParticleSystem;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Items;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    public class MainMenuAreas
    {
        /// <summary>
        /// Fills only area.Items; area.Enemies is left as it was.
        /// </summary>
        internal static void Init_MainMenu_Main(Area area)
        {
            // Five entries stacked downward on Y at -15, -60, -105, -150 and -200, with model
            // indices 0 to 4 in order. They are 45 units apart except the last gap, which is 50.
            area.Items = new AreaItem[5];
            area.Items[0] = new MenuItem(area.Position + BodyCoordinates.AxisX * 0 + BodyCoordinates.AxisY * -15,
                                        new Vector3(0, 0, 0),
                                        new Vector3(0.75f, 0.75f, 0.75f),
                                        0);

            area.Items[1] = new MenuItem(area.Position + BodyCoordinates.AxisX * 0 + BodyCoordinates.AxisY * -60,
                                         new Vector3(0, 0, 0),
                                         new Vector3(0.75f, 0.75f, 0.75f),
                                         1);

            area.Items[2] = new MenuItem(area.Position + BodyCoordinates.AxisX * 0 + BodyCoordinates.AxisY * -105,
                                        new Vector3(0, 0, 0),
                                        new Vector3(0.75f, 0.75f, 0.75f),
                                        2);
            
            area.Items[3] = new MenuItem(area.Position + BodyCoordinates.AxisX * 0 + BodyCoordinates.AxisY * -150,
                                         new Vector3(0, 0, 0),
                                         new Vector3(0.75f, 0.75f, 0.75f),
                                         3);

            area.Items[4] = new MenuItem(area.Position + BodyCoordinates.AxisX * 0 + BodyCoordinates.AxisY * -200,
                                         new Vector3(0, 0, 0),
                                         new Vector3(0.75f, 0.75f, 0.75f),
                                         4);
        }

        internal static void Init_MainMenu_Instructions(Area area)
        {
            // Six pickup items set out in a grid below the area centre. The X columns are at -151,
            // -47 and 56, and the rows at Y -70, -126, -158 and -214; the Time and Pause items
            // share the middle column.
            area.Items = new AreaItem[6];
            area.Items[0] = new TimeItem(area.Position + BodyCoordinates.AxisX * -47 + BodyCoordinates.AxisY * -70,
                                        new Vector3(0, 0, 0),
                                        new Vector3(1f, 1f, 1f));
            area.Items[1] = new HealthItem(area.Position + BodyCoordinates.AxisX * -151 + BodyCoordinates.AxisY * -126,
                                        new Vector3(0, 0, 0),
                                        new Vector3(1f, 1f, 1f));
            area.Items[2] = new Characters.Items.FuelItem(area.Position + BodyCoordinates.AxisX * 56 + BodyCoordinates.AxisY * -126,
                                        new Vector3(0, 0, 0),
                                        new Vector3(1f, 1f, 1f));
            area.Items[3] = new ShieldItem(area.Position + BodyCoordinates.AxisX * -151 + BodyCoordinates.AxisY * -214,
                                           new Vector3(0, 0, 0),
                                           new Vector3(1f, 1f, 1f));
            area.Items[4] = new BatteryItem(area.Position + BodyCoordinates.AxisX * 56 + BodyCoordinates.AxisY * -214,
                                           new Vector3(0, 0, 0),
                                           new Vector3(1f, 1f, 1f));

            area.Items[5] = new PauseItem(area.Position + BodyCoordinates.AxisX * -47 + BodyCoordinates.AxisY * -158,
                                          new Vector3(0, 0, 0),
                                          new Vector3(1f, 1f, 1f));

            // Two named AreaEnemy buttons in a column at X 230, 50 units apart on Y, with model
            // indices 6 and 5 and the last constructor flag true.
            area.Enemies = new AreaEnemy[2];
            area.Enemies[0] = new AreaEnemy("More Info Menu Item", 1, 6, area.Position + BodyCoordinates.AxisX * 230 + BodyCoordinates.AxisY * -200,
                                       Vector3.Zero,
                                       new Vector3(0.65f, 0.65f, 0.65f), area.scales, true);
            area.Enemies[1] = new AreaEnemy("Back Menu Item", 1, 5, area.Position + BodyCoordinates.AxisX * 230 + BodyCoordinates.AxisY * -250,
                                       Vector3.Zero,
                                       new Vector3(0.75f, 0.75f, 0.75f), area.scales, true);
        }

        internal static void Init_MainMenu_Settings(Area area)
        {
            // The model index 5 item sits at the lower right. The two model index 7 items share X
            // -56, are brought forward 50 along Z, and are 204 units apart on Y.
            area.Items = new AreaItem[3];
            area.Items[0] = new MenuItem(area.Position + BodyCoordinates.AxisX * 230 + BodyCoordinates.AxisY * -210,
                                        new Vector3(0, 0, 0),
                                        new Vector3(1f, 1f, 1f),
                                        5);

            area.Items[1] = new MenuItem(area.Position + BodyCoordinates.AxisX * -56 + BodyCoordinates.AxisY * 73 + BodyCoordinates.AxisZ * 50,
                                        new Vector3(0, 0, 0),
                                        new Vector3(1f, 1f, 1f),
                                        7);

            area.Items[2] = new MenuItem(area.Position + BodyCoordinates.AxisX * -56 + BodyCoordinates.AxisY * -131 + BodyCoordinates.AxisZ * 50,
                                        new Vector3(0, 0, 0),
                                        new Vector3(1f, 1f, 1f),
                                        7);
        }

        internal static void Init_MainMenu_Credits(Area area)
        {
            // One model index 5 item at the upper left, the mirror of the position used in the
            // More Info and Settings areas.
            area.Items = new AreaItem[1];
            area.Items[0] = new MenuItem(area.Position + BodyCoordinates.AxisX * -230 + BodyCoordinates.AxisY * 210,
                                        new Vector3(0, 0, 0),
                                        new Vector3(1f, 1f, 1f), 5);
        }

        internal static void Init_MainMenu_MoreInfo(Area area)
        {
            area.Items = new AreaItem[1];
            // Same model index and offset as the first item of the Settings area, at the lower
            // right.
            area.Items[0] = new MenuItem(area.Position + BodyCoordinates.AxisX * 230 + BodyCoordinates.AxisY * -210,
                                        new Vector3(0, 0, 0),
                                        new Vector3(1f, 1f, 1f), 5);
        }

        internal static void Init_MainMenu_LevelPicker(Area area)
        {
            // Fills only area.Enemies. Here the two buttons pass false as the last constructor
            // flag, unlike the Instructions buttons.
            area.Enemies = new AreaEnemy[3];
            area.Enemies[0] = new AreaEnemy("Start Menu Item", 1, 8, area.Position + BodyCoordinates.AxisX * 270 + BodyCoordinates.AxisY * -190,
                                       Vector3.Zero,
                                       new Vector3(0.65f, 0.65f, 0.65f), area.scales, false);
            area.Enemies[1] = new AreaEnemy("Back Menu Item", 1, 5, area.Position + BodyCoordinates.AxisX * 269 + BodyCoordinates.AxisY * -229,
                                       Vector3.Zero,
                                       new Vector3(0.55f, 0.55f, 0.55f), area.scales, false);
            area.Enemies[2] = new FireworksLauncherEnemy(area.Position + BodyCoordinates.AxisX * 0 + BodyCoordinates.AxisY * -241,
                                       Vector3.Zero,  new Vector3(1, 1, 1), 3, 1200, 3, 4, 50, 2.5f, 0.05f, 2, 125, 5);
            // The launcher is created with Active set to false instead of running from the start.
            area.Enemies[2].Active = false;
        }
    }
}
