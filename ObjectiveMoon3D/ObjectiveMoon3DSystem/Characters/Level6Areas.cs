#region File Description
//-----------------------------------------------------------------------------
// Level6Areas.cs
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using IxveRix;
using IxveRix.Graphics;
using IxveRix.GameHelpers;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Items;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;

/// <summary>
/// The GameEngine3D project provides the game's logic and graphics of the
/// Adventure Game
/// </summary>
namespace GameEngine3D.ObjectiveMoon3DSystem.Characters
{
    /// <summary>
    /// This class is filled with all the Level6 area data
    /// </summary>
    public class Level6Areas
    {
        #region Level6 Areas

        #region InitArea
        /// <summary>
        /// Initializes the area's items, enemies, etc
        /// </summary>
        /// <param name="area">The area that this initialization method is for</param>
        /// <remarks>
        /// The area's items and enemies etc.. are initialized here instead of in
        /// the Area class constructor so that this level map can be easier to edit.
        /// </remarks>
        internal static void Init_Area0(Area area)
        {
        }

        /// <summary>
        /// Initializes the area's items, enemies, etc
        /// </summary>
        /// <param name="area">The area that this initialization method is for</param>
        /// <remarks>
        /// The area's items and enemies etc.. are initialized here instead of in
        /// the Area class constructor so that this level map can be easier to edit.
        /// </remarks>
        internal static void Init_Area1(Area area)
        {
            area.Items = new AreaItem[1];
            area.Items[0] = new BatteryItem(area.Position
                                            + BodyCoordinates.AxisX * 295
                                            + BodyCoordinates.AxisY * -243, Vector3.Zero, Vector3.One);
        }

        /// <summary>
        /// Initializes the area's items, enemies, etc
        /// </summary>
        /// <param name="area">The area that this initialization method is for</param>
        /// <remarks>
        /// The area's items and enemies etc.. are initialized here instead of in
        /// the Area class constructor so that this level map can be easier to edit.
        /// </remarks>
        internal static void Init_Area2(Area area)
        {
            area.Items = new AreaItem[2];
            area.Items[0] = new PauseItem(area.Position
                                                + BodyCoordinates.AxisX * -219
                                                + BodyCoordinates.AxisY * 242, Vector3.Zero, Vector3.One);
            area.Items[1] = new HealthItem(area.Position
                                                + BodyCoordinates.AxisX * 316
                                                + BodyCoordinates.AxisY * -39, Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[5];
            area.Enemies[0] = new LaserEnemy(area.Position
                                                + BodyCoordinates.AxisX * -159
                                                + BodyCoordinates.AxisY * 274, new Vector3(0, 0, -41), Vector3.One, 130, 2f, 2f, 0);
            area.Enemies[1] = new LaserEnemy(area.Position
                                                + BodyCoordinates.AxisX * -228
                                                + BodyCoordinates.AxisY * 189, new Vector3(0, 0, -3), Vector3.One, 200, 2f, 2f, 0);
            area.Enemies[2] = new LaserEnemy(area.Position
                                                + BodyCoordinates.AxisX * 190
                                                + BodyCoordinates.AxisY * 8, new Vector3(0, 0, 52), Vector3.One, 160, 1.75f, 1.75f, 0);
            area.Enemies[3] = new LaserEnemy(area.Position
                                                + BodyCoordinates.AxisX * 224
                                                + BodyCoordinates.AxisY * -109, new Vector3(0, 0, 0), Vector3.One, 112, 1.75f, 1.75f, 0);
            area.Enemies[4] = new TurretEnemy(area.Position
                                                + BodyCoordinates.AxisX * -258
                                                + BodyCoordinates.AxisY * -35, new Vector3(0, 0, -121), Vector3.One, 2, 2f, 0.35f, 3f, 300);
        }

        /// <summary>
        /// Initializes the area's items, enemies, etc
        /// </summary>
        /// <param name="area">The area that this initialization method is for</param>
        /// <remarks>
        /// The area's items and enemies etc.. are initialized here instead of in
        /// the Area class constructor so that this level map can be easier to edit.
        /// </remarks>
        internal static void Init_Area3(Area area)
        {
            area.Items = new AreaItem[4];
            area.Items[0] = new HealthItem(area.Position
                                                + BodyCoordinates.AxisX * -229
                                                + BodyCoordinates.AxisY * 177, Vector3.Zero, Vector3.One);
            area.Items[1] = new FuelItem(area.Position
                                                + BodyCoordinates.AxisX * -129
                                                + BodyCoordinates.AxisY * 177, Vector3.Zero, Vector3.One);
            area.Items[2] = new ShieldItem(area.Position
                                                + BodyCoordinates.AxisX * 236
                                                + BodyCoordinates.AxisY * -130, Vector3.Zero, Vector3.One);
            area.Items[3] = new BatteryItem(area.Position
                                                + BodyCoordinates.AxisX * -227
                                                + BodyCoordinates.AxisY * -354, Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[1];
            area.Enemies[0] = new RotatingDetector360Enemy(area.Position
                                                + BodyCoordinates.AxisX * -50
                                                + BodyCoordinates.AxisY * -241, new Vector3(0, 0, 0), Vector3.One, 1, 400, 3, 4, 50, 2.5f, 0.05f, 35, 1250, 5f);

        }

        /// <summary>
        /// Initializes the area's items, enemies, etc
        /// </summary>
        /// <param name="area">The area that this initialization method is for</param>
        /// <remarks>
        /// The area's items and enemies etc.. are initialized here instead of in
        /// the Area class constructor so that this level map can be easier to edit.
        /// </remarks>
        internal static void Init_Area4(Area area)
        {
            area.Items = new AreaItem[3];
            area.Items[0] = new HealthItem(area.Position
                                                + BodyCoordinates.AxisX * -257
                                                + BodyCoordinates.AxisY * 124, Vector3.Zero, Vector3.One);
            area.Items[1] = new FuelItem(area.Position
                                                + BodyCoordinates.AxisX * -259
                                                + BodyCoordinates.AxisY * -36, Vector3.Zero, Vector3.One);
            area.Items[2] = new PauseItem(area.Position
                                                + BodyCoordinates.AxisX * -287
                                                + BodyCoordinates.AxisY * -196, Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[4];
            area.Enemies[0] = new LaserEnemy(area.Position
                                                + BodyCoordinates.AxisX * -46
                                                + BodyCoordinates.AxisY * 141, new Vector3(0, 0, -33), Vector3.One, 112, 1, 3, 0);
            area.Enemies[1] = new LaserEnemy(area.Position
                                                + BodyCoordinates.AxisX * 37
                                                + BodyCoordinates.AxisY * -1, new Vector3(0, 0, 84), Vector3.One, 90, 2f, 2f, 0);
            area.Enemies[2] = new LaserEnemy(area.Position
                                                + BodyCoordinates.AxisX * 205
                                                + BodyCoordinates.AxisY * -23, new Vector3(0, 0, 25), Vector3.One, 230, 2f, 2f, 0);
            area.Enemies[3] = new LaserEnemy(area.Position
                                                + BodyCoordinates.AxisX * 213
                                                + BodyCoordinates.AxisY * -135, new Vector3(0, 0, -12), Vector3.One, 218, 2f, 2f, 0);
        }

        /// <summary>
        /// Initializes the area's items, enemies, etc
        /// </summary>
        /// <param name="area">The area that this initialization method is for</param>
        /// <remarks>
        /// The area's items and enemies etc.. are initialized here instead of in
        /// the Area class constructor so that this level map can be easier to edit.
        /// </remarks>
        internal static void Init_Area5(Area area)
        {
            area.Enemies = new AreaEnemy[2];
            area.Enemies[0] = new HammerEnemy(area.Position
                                           + BodyCoordinates.AxisX * 270
                                           + BodyCoordinates.AxisY * 0, Vector3.Zero, Vector3.One, Vector3.Down, 170, 350, 100, 0f);
            ((HammerEnemy)area.Enemies[0]).ParticleSystemsList[0].AddObjectCollisionData(ref area.CollisionData);
            area.Enemies[1] = new LaserEnemy(area.Position
                                                + BodyCoordinates.AxisX * 390
                                                + BodyCoordinates.AxisY * -180, new Vector3(0, 0, 90), Vector3.One, 190, 1.85f, 2f, 0);

        }

        /// <summary>
        /// Initializes the area's items, enemies, etc
        /// </summary>
        /// <param name="area">The area that this initialization method is for</param>
        /// <remarks>
        /// The area's items and enemies etc.. are initialized here instead of in
        /// the Area class constructor so that this level map can be easier to edit.
        /// </remarks>
        internal static void Init_Area6(Area area)
        {
            area.Items = new AreaItem[4];
            area.Items[0] = new FuelItem(area.Position
                                                + BodyCoordinates.AxisX * -23
                                                + BodyCoordinates.AxisY * 249, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new HealthItem(area.Position
                                                + BodyCoordinates.AxisX * 308
                                                + BodyCoordinates.AxisY * 256, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[2] = new HealthItem(area.Position
                                                + BodyCoordinates.AxisX * 399
                                                + BodyCoordinates.AxisY * -230, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[3] = new FuelItem(area.Position
                                                + BodyCoordinates.AxisX * -319
                                                + BodyCoordinates.AxisY * -135, new Vector3(0, 0, 0), new Vector3(1, 1, 1));

            area.Enemies = new AreaEnemy[5];
            area.Enemies[0] = new HammerEnemy(area.Position
                                           + BodyCoordinates.AxisX * -109.9f
                                           + BodyCoordinates.AxisY * 0, Vector3.Zero, Vector3.One, Vector3.Down, 170, 350, 100, 0f);
            ((HammerEnemy)area.Enemies[0]).ParticleSystemsList[0].AddObjectCollisionData(ref area.CollisionData);
            area.Enemies[1] = new HammerEnemy(area.Position
                                           + BodyCoordinates.AxisX * 189.69f
                                           + BodyCoordinates.AxisY * 0, Vector3.Zero, Vector3.One, Vector3.Down, 170, 350, 100, 0f);
            ((HammerEnemy)area.Enemies[1]).ParticleSystemsList[0].AddObjectCollisionData(ref area.CollisionData);
            area.Enemies[2] = new LaserEnemy(area.Position
                                                + BodyCoordinates.AxisX * -237
                                                + BodyCoordinates.AxisY * -180, new Vector3(0, 0, 90), Vector3.One, 190, 1.85f, 2f, 0);
            area.Enemies[3] = new LaserEnemy(area.Position
                                                + BodyCoordinates.AxisX * 43
                                                + BodyCoordinates.AxisY * -180, new Vector3(0, 0, 90), Vector3.One, 190, 1.85f, 2f, 0);
            area.Enemies[4] = new LaserEnemy(area.Position
                                                + BodyCoordinates.AxisX * 319
                                                + BodyCoordinates.AxisY * -180, new Vector3(0, 0, 90), Vector3.One, 190, 1.85f, 2f, 0);

        }

        /// <summary>
        /// Initializes the area's items, enemies, etc
        /// </summary>
        /// <param name="area">The area that this initialization method is for</param>
        /// <remarks>
        /// The area's items and enemies etc.. are initialized here instead of in
        /// the Area class constructor so that this level map can be easier to edit.
        /// </remarks>
        internal static void Init_Area7(Area area)
        {
            area.Items = new AreaItem[2];
            area.Items[0] = new FuelItem(area.Position
                                     + BodyCoordinates.AxisX * 131
                                     + BodyCoordinates.AxisY * 255, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new FuelItem(area.Position
                                    + BodyCoordinates.AxisX * 40
                                    + BodyCoordinates.AxisY * -135, new Vector3(0, 0, 0), new Vector3(1, 1, 1));

            area.Enemies = new AreaEnemy[5];
            area.Enemies[0] = new HammerEnemy(area.Position
                                                + BodyCoordinates.AxisX * -190.15f
                                                + BodyCoordinates.AxisY * -5, Vector3.Zero, Vector3.One, Vector3.Down, 165, 350, 100, 0f);
            ((HammerEnemy)area.Enemies[0]).ParticleSystemsList[0].AddObjectCollisionData(ref area.CollisionData);
            area.Enemies[1] = new HammerEnemy(area.Position
                                                + BodyCoordinates.AxisX * 269
                                                + BodyCoordinates.AxisY * -10, Vector3.Zero, Vector3.One, Vector3.Down, 160, 350, 100, 0f);
            ((HammerEnemy)area.Enemies[1]).ParticleSystemsList[0].AddObjectCollisionData(ref area.CollisionData);
            area.Enemies[2] = new LaserEnemy(area.Position
                                                + BodyCoordinates.AxisX * -319
                                                + BodyCoordinates.AxisY * -180, new Vector3(0, 0, 90), Vector3.One, 190, 1.85f, 2f, 0);
            area.Enemies[3] = new LaserEnemy(area.Position
                                                + BodyCoordinates.AxisX * -59
                                                + BodyCoordinates.AxisY * -180, new Vector3(0, 0, 90), Vector3.One, 190, 1.85f, 2f, 0);
            area.Enemies[4] = new LaserEnemy(area.Position
                                                + BodyCoordinates.AxisX * 137
                                                + BodyCoordinates.AxisY * -180, new Vector3(0, 0, 90), Vector3.One, 190, 1.85f, 2f, 0);

        }

        /// <summary>
        /// Initializes the area's items, enemies, etc
        /// </summary>
        /// <param name="area">The area that this initialization method is for</param>
        /// <remarks>
        /// The area's items and enemies etc.. are initialized here instead of in
        /// the Area class constructor so that this level map can be easier to edit.
        /// </remarks>
        internal static void Init_Area8(Area area)
        {
            area.Items = new AreaItem[5];
            area.Items[0] = new DoorSwitch(area.Position
                                   + BodyCoordinates.AxisX * 329
                                   + BodyCoordinates.AxisY * 29, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new DoorSwitch(area.Position
                                   + BodyCoordinates.AxisX * -463
                                   + BodyCoordinates.AxisY * 262, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[2] = new ShieldItem(area.Position
                                   + BodyCoordinates.AxisX * 322
                                   + BodyCoordinates.AxisY * -196, Vector3.Zero, Vector3.One);
            area.Items[3] = new FuelItem(area.Position
                       + BodyCoordinates.AxisX * 272
                       + BodyCoordinates.AxisY * -246, Vector3.Zero, Vector3.One);
            area.Items[4] = new TimeItem(area.Position
                       + BodyCoordinates.AxisX * -354
                       + BodyCoordinates.AxisY * 148, Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[4];
            area.Enemies[0] = new HammerEnemy(area.Position
                                           + BodyCoordinates.AxisX * -269
                                           + BodyCoordinates.AxisY * 0, Vector3.Zero, Vector3.One, Vector3.Down, 170, 350, 100, 0f);
            ((HammerEnemy)area.Enemies[0]).ParticleSystemsList[0].AddObjectCollisionData(ref area.CollisionData);
            area.Enemies[1] = new LaserEnemy(area.Position
                                                + BodyCoordinates.AxisX * -400
                                                + BodyCoordinates.AxisY * -180, new Vector3(0, 0, 90), Vector3.One, 190, 1.85f, 2f, 0);
            area.Enemies[2] = new DoorEnemy(area.Position
                                                + BodyCoordinates.AxisX * 281
                                                + BodyCoordinates.AxisY * 81, new Vector3(0, 0, 0), Vector3.One, 140, 3, 0f);
            area.Enemies[3] = new DoorEnemy(area.Position
                                                + BodyCoordinates.AxisX * -404
                                                + BodyCoordinates.AxisY * 150, new Vector3(0, 0, 90), Vector3.One, 100, 3, 0f);
        }

        /// <summary>
        /// Initializes the area's items, enemies, etc
        /// </summary>
        /// <param name="area">The area that this initialization method is for</param>
        /// <remarks>
        /// The area's items and enemies etc.. are initialized here instead of in
        /// the Area class constructor so that this level map can be easier to edit.
        /// </remarks>
        internal static void Init_Area9(Area area)
        {
            area.Items = new AreaItem[3];
            area.Items[0] = new HealthItem(area.Position
                                + BodyCoordinates.AxisX * 286
                                + BodyCoordinates.AxisY * -274, Vector3.Zero, Vector3.One);
            area.Items[1] = new FuelItem(area.Position
                                + BodyCoordinates.AxisX * 307
                                + BodyCoordinates.AxisY * -143, Vector3.Zero, Vector3.One);
            area.Items[2] = new BatteryItem(area.Position
                    + BodyCoordinates.AxisX * -77
                    + BodyCoordinates.AxisY * -150, Vector3.Zero, Vector3.One);


            area.Enemies = new AreaEnemy[3];
            area.Enemies[0] = new SpikeEnemy(area.Position
                                + BodyCoordinates.AxisX * 221
                                + BodyCoordinates.AxisY * -212, new Vector3(0, 0, 145), new Vector3(1.5f, 1.5f, 1.5f), 1f, 0.05f, 3f);
            area.Enemies[1] = new SpikeEnemy(area.Position
                                + BodyCoordinates.AxisX * 45
                                + BodyCoordinates.AxisY * -192, new Vector3(0, 0, 18), new Vector3(1.5f, 1.5f, 1.5f), 1f, 0.05f, 3f);
            area.Enemies[2] = new RotatingDetector360Enemy(area.Position
                                + BodyCoordinates.AxisX * 58
                                + BodyCoordinates.AxisY * 23, new Vector3(0, 0, 0), Vector3.One, 1, 400, 8, 9, -50, 2.5f, 0.05f, 35, 1250, 5f);
        }

        /// <summary>
        /// Initializes the area's items, enemies, etc
        /// </summary>
        /// <param name="area">The area that this initialization method is for</param>
        /// <remarks>
        /// The area's items and enemies etc.. are initialized here instead of in
        /// the Area class constructor so that this level map can be easier to edit.
        /// </remarks>
        internal static void Init_Area10(Area area)
        {

            area.Items = new AreaItem[2];
            area.Items[0] = new HealthItem(area.Position
                                + BodyCoordinates.AxisX * -246
                                + BodyCoordinates.AxisY * -150, Vector3.Zero, Vector3.One);
            area.Items[1] = new FuelItem(area.Position
                                + BodyCoordinates.AxisX * -217
                                + BodyCoordinates.AxisY * 186, Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[5];
            area.Enemies[0] = new SpikeEnemy(area.Position
                                + BodyCoordinates.AxisX * 209
                                + BodyCoordinates.AxisY * -199, new Vector3(0, 0, -54), new Vector3(1.5f, 1.5f, 1.5f), 1f, 0.05f, 3f);
            area.Enemies[1] = new SpikeEnemy(area.Position
                                + BodyCoordinates.AxisX * 152
                                + BodyCoordinates.AxisY * -18, new Vector3(0, 0, 186), new Vector3(1.5f, 1.5f, 1.5f), 1f, 0.05f, 3f);
            area.Enemies[2] = new SpikeEnemy(area.Position
                                + BodyCoordinates.AxisX * -304
                                + BodyCoordinates.AxisY * -74, new Vector3(0, 0, -81), new Vector3(1.5f, 1.5f, 1.5f), 1f, 0.05f, 3f);
            area.Enemies[3] = new SpikeEnemy(area.Position
                                + BodyCoordinates.AxisX * -159
                                + BodyCoordinates.AxisY * -26, new Vector3(0, 0, 119), new Vector3(1.5f, 1.5f, 1.5f), 1f, 0.05f, 3f);
            area.Enemies[4] = new UFOEnemy(area.Position
                                + BodyCoordinates.AxisX * -60
                                + BodyCoordinates.AxisY * 272, Vector3.Zero, new Vector3(1, 1, 1), new Vector3(0, -1, 0), 2f, 100f, 0f);
        }

        /// <summary>
        /// Initializes the area's items, enemies, etc
        /// </summary>
        /// <param name="area">The area that this initialization method is for</param>
        /// <remarks>
        /// The area's items and enemies etc.. are initialized here instead of in
        /// the Area class constructor so that this level map can be easier to edit.
        /// </remarks>
        internal static void Init_Area11(Area area)
        {
            area.Items = new AreaItem[3];
            area.Items[0] = new PauseItem(area.Position
                + BodyCoordinates.AxisX * 309
                + BodyCoordinates.AxisY * -67, Vector3.Zero, Vector3.One);
            area.Items[1] = new HealthItem(area.Position
                + BodyCoordinates.AxisX * -265
                + BodyCoordinates.AxisY * -187, Vector3.Zero, Vector3.One);
            area.Items[2] = new DoorSwitch(area.Position
                + BodyCoordinates.AxisX * 340
                + BodyCoordinates.AxisY * 74, new Vector3(0, 0, 0), new Vector3(1, 1, 1));

            area.Enemies = new AreaEnemy[3];
            area.Enemies[0] = new RotatingDetector360Enemy(area.Position
                                                + BodyCoordinates.AxisX * 182
                                                + BodyCoordinates.AxisY * -243, new Vector3(0, 0, 0), Vector3.One, 1, 200, 10, 11, -50, 2.5f, 0.05f, 35, 1250, 5f);
            area.Enemies[1] = new RotatingDetector360Enemy(area.Position
                                                + BodyCoordinates.AxisX * -101
                                                + BodyCoordinates.AxisY * 53, new Vector3(0, 0, 0), Vector3.One, 1, 400, 11, 12, 50, 2.5f, 0.05f, 35, 1250, 5f);
            area.Enemies[2] = new DoorEnemy(area.Position
                                                + BodyCoordinates.AxisX * 161
                                                + BodyCoordinates.AxisY * 318, new Vector3(0, 0, 0), Vector3.One, 150, 3, 0f);
        }

        /// <summary>
        /// Initializes the area's items, enemies, etc
        /// </summary>
        /// <param name="area">The area that this initialization method is for</param>
        /// <remarks>
        /// The area's items and enemies etc.. are initialized here instead of in
        /// the Area class constructor so that this level map can be easier to edit.
        /// </remarks>
        internal static void Init_Area12(Area area)
        {
            area.Items = new AreaItem[3];
            area.Items[0] = new FuelItem(area.Position
                                    + BodyCoordinates.AxisX * -11
                                    + BodyCoordinates.AxisY * -256, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new HealthItem(area.Position
                                    + BodyCoordinates.AxisX * -243
                                    + BodyCoordinates.AxisY * -132, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[2] = new TimeItem(area.Position
                                    + BodyCoordinates.AxisX * -220
                                    + BodyCoordinates.AxisY * 244, new Vector3(0, 0, 0), new Vector3(1, 1, 1));

            area.Enemies = new AreaEnemy[1];
            area.Enemies[0] = new Turret360Enemy(area.Position
                                                + BodyCoordinates.AxisX * 93
                                                + BodyCoordinates.AxisY * 28, new Vector3(0, 0, 0), new Vector3(1, 1, 1), 3, 2.5f, 0, 3, 300);
        }

        /// <summary>
        /// Initializes the area's items, enemies, etc
        /// </summary>
        /// <param name="area">The area that this initialization method is for</param>
        /// <remarks>
        /// The area's items and enemies etc.. are initialized here instead of in
        /// the Area class constructor so that this level map can be easier to edit.
        /// </remarks>
        internal static void Init_Area13(Area area)
        {
            area.Items = new AreaItem[1];
            area.Items[0] = new NextLevelItem(area.Position
                                                + BodyCoordinates.AxisX * -254
                                                + BodyCoordinates.AxisY * 50, new Vector3(-30, 0, 90), new Vector3(2, 2.2f, 2f));
        }
        #endregion

        #endregion
    }
    #endregion
}
