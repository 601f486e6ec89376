/*
 * Fills each area of level seven with its pickups and enemies: one static method per area,
 * Init_Area0 through Init_Area13, takes an existing Area and assigns new Items and Enemies arrays
 * to it. Every placement is computed as area.Position plus whole-number multiples of
 * BodyCoordinates.AxisX and BodyCoordinates.AxisY, using the Position value at the moment the
 * method runs. The methods share no state and do not call each other, so each can run alone and in
 * any order. Any one method has to be called for the right area object, because nothing here
 * checks which area it receives.
 */
using IxveRix.GameHelpers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters
{
    /// <summary>
    /// Holds no fields, and every member is static, so nothing is kept between calls and no
    /// instance is ever needed.
    /// </summary>
    public class Level7Areas
    {
        /// <summary>
        /// Assigns nothing, so area 0 keeps whatever Items and Enemies it already had.
        /// </summary>
        internal static void Init_Area0(Area area)
        {

        }

        internal static void Init_Area1(Area area)
        {
            // Each method sizes its array to exactly the number of slots it fills; adding an entry
            // without growing the array throws IndexOutOfRangeException, and growing it without
            // filling the slot leaves a null element.
            area.Items = new AreaItem[1];
            // With position P, the battery ends up at P + 302·AxisX − 204·AxisY, so negative
            // multiples place objects on the opposite side of the area origin along that axis.
            area.Items[0] = new Items.BatteryItem
                (area.Position + BodyCoordinates.AxisX * 302 + BodyCoordinates.AxisY * -204, Vector3.Zero, Vector3.One);
        }

        internal static void Init_Area2(Area area)
        {
            area.Enemies = new AreaEnemy[4];
            // The four spikes share the uniform scale new Vector3(1.5f), which is 1.5 on every
            // axis. They differ only in the Z component of the second vector and in their first
            // and last numeric arguments.
            area.Enemies[0] = new Enemies.SpikeEnemy(area.Position + BodyCoordinates.AxisX * -199 + BodyCoordinates.AxisY * -233,
                new Vector3(0, 0, 94), new Vector3(1.5f), 2, 0.05f, 2);
            area.Enemies[1] = new Enemies.SpikeEnemy(area.Position + BodyCoordinates.AxisX * 209 + BodyCoordinates.AxisY * -68,
                new Vector3(0, 0, -57), new Vector3(1.5f), 1, 0.05f, 2);
            area.Enemies[2] = new Enemies.SpikeEnemy(area.Position + BodyCoordinates.AxisX * 302 + BodyCoordinates.AxisY * 202,
                new Vector3(0, 0, 80), new Vector3(1.5f), 1.75f, 0.05f, 2.25f);
            area.Enemies[3] = new Enemies.SpikeEnemy(area.Position + BodyCoordinates.AxisX * 152 + BodyCoordinates.AxisY * 221,
                new Vector3(0, 0, -112), new Vector3(1.5f), 2, 0.05f, 2.5f);
        }

        internal static void Init_Area3(Area area)
        {
            area.Items = new AreaItem[2];
            area.Items[0] = new Items.FuelItem
                (area.Position + BodyCoordinates.AxisX * 302 + BodyCoordinates.AxisY * -109, Vector3.Zero, Vector3.One);
            area.Items[1] = new Items.HealthItem
                (area.Position + BodyCoordinates.AxisX * -237 + BodyCoordinates.AxisY * -200, Vector3.Zero, Vector3.One);
            // Area 3 is the first here to set both arrays, and each assignment replaces any array
            // the area already held.
            area.Enemies = new AreaEnemy[1];
            area.Enemies[0] = new Enemies.SpikeEnemy(area.Position + BodyCoordinates.AxisX * 165 + BodyCoordinates.AxisY * -180,
                new Vector3(0, 0, -20), new Vector3(1.5f), 1.5f, 0.05f, 1.5f);
        }

        internal static void Init_Area4(Area area)
        {
            area.Items = new AreaItem[1];
            area.Items[0] = new Items.HealthItem
                (area.Position + BodyCoordinates.AxisX * 107 + BodyCoordinates.AxisY * 184, Vector3.Zero, Vector3.One);
            area.Enemies = new AreaEnemy[1];
            // Area 9 uses the same arguments except for the Y of the two vectors (−55 instead of
            // −50) and the final value (0.8 instead of 1). Edit the two areas together if they
            // should stay matched.
            area.Enemies[0] = new Enemies.FallingRocksEnemy(area.Position + BodyCoordinates.AxisX * -269 + BodyCoordinates.AxisY * 262, Vector3.Zero, Vector3.One,
                4, 2, 500, 1200, 13, 20, new Vector3(-5, -50, 0), new Vector3(5, -50, 0), -8, 8, 0.5f, 1);
        }

        internal static void Init_Area5(Area area)
        {
            area.Items = new AreaItem[3];
            area.Items[0] = new Items.PauseItem
                (area.Position + BodyCoordinates.AxisX * -298 + BodyCoordinates.AxisY * -244, Vector3.Zero, Vector3.One);
            area.Items[1] = new Items.ShieldItem
                (area.Position + BodyCoordinates.AxisX * 148 + BodyCoordinates.AxisY * 232, Vector3.Zero, Vector3.One);
            area.Items[2] = new Items.FuelItem
                (area.Position + BodyCoordinates.AxisX * 109 + BodyCoordinates.AxisY * -235, Vector3.Zero, Vector3.One);
            area.Enemies = new AreaEnemy[1];
            // Area 7 has the same enemy type with identical leading arguments, and only the last
            // two numbers differ there (125, 3 instead of 135, 5).
            area.Enemies[0] = new Enemies.RocketLauncher360Enemy(area.Position + BodyCoordinates.AxisX * -92 + BodyCoordinates.AxisY * -10,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1), 1600, 1, 2.5f, 0.05f, 180, 135, 5);
        }

        internal static void Init_Area6(Area area)
        {
            area.Items = new AreaItem[3];
            // Unlike most items here, the DoorSwitch is given explicit zero and one vectors in
            // place of Vector3.Zero and Vector3.One, which hold the same values.
            area.Items[0] = new Items.DoorSwitch
                (area.Position + BodyCoordinates.AxisX * 291 + BodyCoordinates.AxisY * 139, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new Items.HealthItem
                (area.Position + BodyCoordinates.AxisX * 309 + BodyCoordinates.AxisY * 9, Vector3.Zero, Vector3.One);
            area.Items[2] = new Items.TimeItem
                (area.Position + BodyCoordinates.AxisX * -91 + BodyCoordinates.AxisY * 129, Vector3.Zero, Vector3.One);
            area.Enemies = new AreaEnemy[3];
            // The three lasers take the same final three arguments, 1.85f, 2f and 0. Only their
            // placement, the Z of the second vector and the first numeric argument (180, 280, 150)
            // differ.
            area.Enemies[0] = new Enemies.LaserEnemy(area.Position + BodyCoordinates.AxisX * -173 + BodyCoordinates.AxisY * 216, new Vector3(0, 0, 38), new Vector3(1, 1, 1), 180, 1.85f, 2f, 0);
            area.Enemies[1] = new Enemies.LaserEnemy(area.Position + BodyCoordinates.AxisX * -140 + BodyCoordinates.AxisY * 30, new Vector3(0, 0, -8), new Vector3(1, 1, 1), 280, 1.85f, 2f, 0);
            area.Enemies[2] = new Enemies.LaserEnemy(area.Position + BodyCoordinates.AxisX * 12 + BodyCoordinates.AxisY * 175, new Vector3(0, 0, -57), new Vector3(1, 1, 1), 150, 1.85f, 2f, 0);
        }

        internal static void Init_Area7(Area area)
        {
            area.Items = new AreaItem[2];
            area.Items[0] = new Items.HealthItem
                (area.Position + BodyCoordinates.AxisX * -38 + BodyCoordinates.AxisY * 239, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new Items.FuelItem
                (area.Position + BodyCoordinates.AxisX * 98 + BodyCoordinates.AxisY * 245, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Enemies = new AreaEnemy[2];
            // At +373 along AxisX this lies farther from the area origin than any other X offset
            // in the class.
            area.Enemies[0] = new Enemies.DoorEnemy(area.Position + BodyCoordinates.AxisX * 373 + BodyCoordinates.AxisY * -61, new Vector3(0, 0, 90), new Vector3(1, 1, 1), 215, 3, 0);
            // Both multipliers are zero, so this launcher sits exactly at area.Position.
            area.Enemies[1] = new Enemies.RocketLauncher360Enemy(area.Position + BodyCoordinates.AxisX * 0 + BodyCoordinates.AxisY * 0,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1), 1600, 1, 2.5f, 0.05f, 180, 125, 3);
        }

        internal static void Init_Area8(Area area)
        {
            // Only Items is assigned, so area 8's Enemies array is left as it was before the call.
            area.Items = new AreaItem[1];
            area.Items[0] = new Items.BatteryItem
                (area.Position + BodyCoordinates.AxisX * -66 + BodyCoordinates.AxisY * -205, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
        }

        internal static void Init_Area9(Area area)
        {
            area.Items = new AreaItem[1];
            area.Items[0] = new Items.PauseItem
                (area.Position + BodyCoordinates.AxisX * -69 + BodyCoordinates.AxisY * 229, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Enemies = new AreaEnemy[1];
            area.Enemies[0] = new Enemies.FallingRocksEnemy(area.Position + BodyCoordinates.AxisX * 257 + BodyCoordinates.AxisY * 263, Vector3.Zero, Vector3.One,
                4, 2, 500, 1200, 13, 20, new Vector3(-5, -55, 0), new Vector3(5, -55, 0), -8, 8, 0.5f, 0.8f);
        }

        internal static void Init_Area10(Area area)
        {
            area.Items = new AreaItem[2];
            area.Items[0] = new Items.FuelItem
                (area.Position + BodyCoordinates.AxisX * 133 + BodyCoordinates.AxisY * -188, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new Items.HealthItem
                (area.Position + BodyCoordinates.AxisX * -238 + BodyCoordinates.AxisY * -102, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Enemies = new AreaEnemy[1];
            // The −380 multiple along AxisY is the largest offset in the class.
            area.Enemies[0] = new Enemies.Turret360Enemy(area.Position + BodyCoordinates.AxisX * -143 + BodyCoordinates.AxisY * -380, Vector3.Zero, Vector3.One, 3, 2.5f, 0, 3, 300);
        }

        internal static void Init_Area11(Area area)
        {
            area.Items = new AreaItem[2];
            area.Items[0] = new Items.HealthItem
                (area.Position + BodyCoordinates.AxisX * 161 + BodyCoordinates.AxisY * -25, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new Items.FuelItem
                (area.Position + BodyCoordinates.AxisX * -13 + BodyCoordinates.AxisY * -213, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Enemies = new AreaEnemy[4];
            area.Enemies[0] = new Enemies.LaserEnemy(area.Position + BodyCoordinates.AxisX * -103 + BodyCoordinates.AxisY * -119, new Vector3(0, 0, 42), new Vector3(1, 1, 1), 135, 1.85f, 2f, 0);
            area.Enemies[1] = new Enemies.SpikeEnemy(area.Position + BodyCoordinates.AxisX * 131 + BodyCoordinates.AxisY * -209,
                new Vector3(0, 0, -6), new Vector3(1.5f), 2, 0.05f, 2);
            area.Enemies[2] = new Enemies.SpikeEnemy(area.Position + BodyCoordinates.AxisX * 162 + BodyCoordinates.AxisY * -244,
                new Vector3(0, 0, -73), new Vector3(1.5f), 2, 0.05f, 2);
            area.Enemies[3] = new Enemies.SpikeEnemy(area.Position + BodyCoordinates.AxisX * 359 + BodyCoordinates.AxisY * -236,
                new Vector3(0, 0, 74), new Vector3(1.5f), 2, 0.05f, 2);
        }

        internal static void Init_Area12(Area area)
        {
            area.Items = new AreaItem[1];
            area.Items[0] = new Items.FuelItem
                (area.Position + BodyCoordinates.AxisX * 76 + BodyCoordinates.AxisY * 192, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Enemies = new AreaEnemy[1];
            // Every argument is positional, so any change to this constructor's parameter order
            // would silently shift all fifteen values after the position.
            area.Enemies[0] = new Enemies.RotatingDetector360Enemy(area.Position + BodyCoordinates.AxisX * 208 + BodyCoordinates.AxisY * 105, new Vector3(0, 0, 0), new Vector3(1, 1, 1), 1, 200, 10,
                11, -50, 2.5f, 0.05f, 35, 1250, 5);
        }

        internal static void Init_Area13(Area area)
        {
            area.Items = new AreaItem[1];
            // Unlike every other item here, this one gets a non-zero second vector (−30 on X) and
            // a non-uniform third vector (2, 2.2, 2).
            area.Items[0] = new Items.NextLevelItem
                (area.Position + BodyCoordinates.AxisX * 195 + BodyCoordinates.AxisY * 146, new Vector3(-30, 0, 0), new Vector3(2, 2.2f, 2));
        }
    }
}
