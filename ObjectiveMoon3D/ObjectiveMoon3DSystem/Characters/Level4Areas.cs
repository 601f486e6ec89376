/*
 * Fills the item and enemy arrays of level 4's areas, with one static method per area from
 * Init_Area0 to Init_Area12. Each method replaces area.Items and area.Enemies with fresh arrays.
 * It places every object at area.Position plus a multiple of BodyCoordinates.AxisX and a multiple
 * of BodyCoordinates.AxisY, so moving an area moves everything in it. The methods share no state
 * and return nothing. Areas 0 and 1 receive nothing, and area 10 gets items but no enemies.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using IxveRix.GameHelpers;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Items;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters
{
    public class Level4Areas
    {
        #region Level 4

        /// <summary>
        /// Empty bodies leave whatever Items and Enemies the area already holds untouched.
        /// </summary>
        internal static void Init_Area0(Area area) { }
        internal static void Init_Area1(Area area) { }
        internal static void Init_Area2(Area area)
        {
            // Each array is sized to exactly the number of entries filled below. Adding an object
            // means raising the length too, or the extra index throws IndexOutOfRangeException; a
            // larger length leaves null slots.
            area.Items = new AreaItem[1];
            // The switch is offset 85 along AxisX and 244 along AxisY. With area.Position (100, 0,
            // 0) and axes (1,0,0) and (0,1,0), it would land at (185, 244, 0).
            area.Items[0] = new DoorSwitch(area.Position + BodyCoordinates.AxisX * 85f + BodyCoordinates.AxisY * 244, Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[3];
            // Area 12's door enemy repeats these arguments, 160f, 3f and 0, at another offset, so
            // tuning one does not change the other.
            area.Enemies[0] = new DoorEnemy(area.Position + BodyCoordinates.AxisX * -74 + BodyCoordinates.AxisY * 48f, new Vector3(0, 0, 90), new Vector3(1f, 1f, 1f), 160f, 3f, 0);

            area.Enemies[1] = new LaserEnemy(area.Position + BodyCoordinates.AxisX * 96 + BodyCoordinates.AxisY * 149, new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 1f), 166f, 3f, 1f, 0);

            // This turret passes 1, 4 and 2 around the shared 0.35f, while the turrets in areas 6
            // and 11 pass 2, 3f or 2f, and 3.
            area.Enemies[2] = new TurretEnemy(area.Position + BodyCoordinates.AxisX * 79 + BodyCoordinates.AxisY * -266, Vector3.Zero, Vector3.One, 1, 4, 0.35f, 2);
        }
        internal static void Init_Area3(Area area) 
        {
            area.Items = new AreaItem[4];
            // Four pickups, one each of fuel, shield, health and time, sit up to 275 units from
            // the origin along either axis.
            area.Items[0] = new FuelItem(area.Position + BodyCoordinates.AxisX * 238f + BodyCoordinates.AxisY * -218f, Vector3.Zero, Vector3.One);
            area.Items[1] = new ShieldItem(area.Position + BodyCoordinates.AxisX * -106f + BodyCoordinates.AxisY * 243, Vector3.Zero, Vector3.One);
            area.Items[2] = new HealthItem(area.Position + BodyCoordinates.AxisX * 26f + BodyCoordinates.AxisY * 235, Vector3.Zero, Vector3.One);
            area.Items[3] = new TimeItem(area.Position + BodyCoordinates.AxisX * -275 + BodyCoordinates.AxisY * 112, Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[1];
            // Unlike area 2's laser, this one gets 32 as the third component of its second
            // argument and the values 185f, 1.85f and 2f.
            area.Enemies[0] = new LaserEnemy(area.Position + BodyCoordinates.AxisX * -234 + BodyCoordinates.AxisY * 40f, new Vector3(0, 0, 32), new Vector3(1f, 1f, 1f), 185f, 1.85f, 2f, 0);
        }
        internal static void Init_Area4(Area area)
        {
            area.Items = new AreaItem[1];
            area.Items[0] = new BatteryItem(area.Position + BodyCoordinates.AxisX * -53f + BodyCoordinates.AxisY * 256f, Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[1];
            // This UFO is scaled 1.5 on every axis and passed (1, 0, 0) with 2.5f. Area 9's UFOs
            // use unit scale, 0.85f, and both signs of that vector.
            area.Enemies[0] = new UFOEnemy(area.Position + BodyCoordinates.AxisX * -260f + BodyCoordinates.AxisY * 303, Vector3.Zero, new Vector3(1.5f, 1.5f, 1.5f), new Vector3(1f, 0f, 0f), 2.5f, 180f, 0f);
        }
        internal static void Init_Area5(Area area)
        {
            area.Items = new AreaItem[4];
            area.Items[0] = new HealthItem(area.Position + BodyCoordinates.AxisX * 196f + BodyCoordinates.AxisY * -11, Vector3.Zero, Vector3.One);
            area.Items[1] = new HealthItem(area.Position + BodyCoordinates.AxisX *-47f + BodyCoordinates.AxisY * 14, Vector3.Zero, Vector3.One);
            area.Items[2] = new FuelItem(area.Position + BodyCoordinates.AxisX * -104 + BodyCoordinates.AxisY * -94, Vector3.Zero, Vector3.One);
            // The second fuel pickup sits 105 units further along negative AxisY than the first,
            // at -199 against -94.
            area.Items[3] = new FuelItem(area.Position + BodyCoordinates.AxisX * -158f + BodyCoordinates.AxisY * -199f, Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[1];
            // The values 1.5f, 0.05f and 2f match area 8's two spike enemies, which differ only in
            // position, third angle component and a doubled scale.
            area.Enemies[0] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 271f + BodyCoordinates.AxisY * -290f, new Vector3(0f, 0f, -4f), new Vector3(1f, 1f, 1f), 1.5f, 0.05f, 2f);
        }
        internal static void Init_Area6(Area area) 
        {
            area.Items = new AreaItem[1];
            area.Items[0] = new PauseItem(area.Position + BodyCoordinates.AxisX * -72 + BodyCoordinates.AxisY * -10f, Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[2];
            // The two turrets share every argument except position and the third component of the
            // second argument, -55 versus 166.
            area.Enemies[0] = new TurretEnemy(area.Position + BodyCoordinates.AxisX * 62 + BodyCoordinates.AxisY * 61, new Vector3(0f, 0f, -55f), new Vector3(1f, 1f, 1f), 2, 3f, 0.35f, 3);
            area.Enemies[1] = new TurretEnemy(area.Position + BodyCoordinates.AxisX * 332f + BodyCoordinates.AxisY * 260f, new Vector3(0f, 0f, 166f), new Vector3(1f, 1f, 1f), 2, 3f, 0.35f, 3);
        }
        internal static void Init_Area7(Area area) 
        {
            area.Items = new AreaItem[4];
            area.Items[0] = new HealthItem(area.Position + BodyCoordinates.AxisX * 208f + BodyCoordinates.AxisY * 218f, Vector3.Zero, Vector3.One);
            area.Items[1] = new ShieldItem(area.Position + BodyCoordinates.AxisX * -164f + BodyCoordinates.AxisY * 192f, Vector3.Zero, Vector3.One);
            area.Items[2] = new BatteryItem(area.Position + BodyCoordinates.AxisX * -98f + BodyCoordinates.AxisY * 223f, Vector3.Zero, Vector3.One);
            area.Items[3] = new FuelItem(area.Position + BodyCoordinates.AxisX * -249f + BodyCoordinates.AxisY * 44f, Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[1];
            // The turret sits 150 units along negative AxisY and only 2 along AxisX, close to the
            // area's X origin.
            area.Enemies[0] = new Turret360Enemy(area.Position + BodyCoordinates.AxisX * 2f + BodyCoordinates.AxisY * -150f, new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 1f), 1, 2f, 0.5f, 2);
        }
        internal static void Init_Area8(Area area) 
        {
            area.Items = new AreaItem[3];
            area.Items[0] = new HealthItem(area.Position + BodyCoordinates.AxisX * -281 + BodyCoordinates.AxisY * -186, Vector3.Zero, Vector3.One);
            area.Items[1] = new FuelItem(area.Position + BodyCoordinates.AxisX * -178 + BodyCoordinates.AxisY * -202, Vector3.Zero, Vector3.One);
            area.Items[2] = new PauseItem(area.Position + BodyCoordinates.AxisX * 5 + BodyCoordinates.AxisY * -155, Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[4];
            // Both spike enemies use a third argument of (2, 2, 2), twice that of area 5's spike.
            area.Enemies[0] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -104 + BodyCoordinates.AxisY * 108f, new Vector3(0f, 0f, 32f), new Vector3(2f, 2f, 2f), 1.5f, 0.05f, 2f);
            area.Enemies[1] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -272 + BodyCoordinates.AxisY * -27f, new Vector3(0f, 0f, -22f), new Vector3(2f, 2f, 2f), 1.5f, 0.05f, 2f);
            // Both lasers here pass 2f for the last two floats, with first floats of 115f and
            // 140f.
            area.Enemies[2] = new LaserEnemy(area.Position + BodyCoordinates.AxisX * 176 + BodyCoordinates.AxisY * 164, new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 1f), 115f, 2f, 2f, 0);
            area.Enemies[3] = new LaserEnemy(area.Position + BodyCoordinates.AxisX * 216 + BodyCoordinates.AxisY * -133, new Vector3(0f, 0f, -16f), new Vector3(1f, 1f, 1f), 140f, 2f, 2f, 0);
        }
        internal static void Init_Area9(Area area) 
        {
            // The five pickups lie at Y offsets between -207 and -242, with X stepping from -205
            // to 228.
            area.Items = new AreaItem[5];
            area.Items[0] = new TimeItem(area.Position + BodyCoordinates.AxisX * -205 + BodyCoordinates.AxisY * -242f, Vector3.Zero, Vector3.One);
            area.Items[1] = new BatteryItem(area.Position + BodyCoordinates.AxisX * -97 + BodyCoordinates.AxisY * -242f, Vector3.Zero, Vector3.One);
            area.Items[2] = new FuelItem(area.Position + BodyCoordinates.AxisX * 16 + BodyCoordinates.AxisY * -226, Vector3.Zero, Vector3.One);
            area.Items[3] = new HealthItem(area.Position + BodyCoordinates.AxisX * 128f + BodyCoordinates.AxisY * -207, Vector3.Zero, Vector3.One);
            area.Items[4] = new ShieldItem(area.Position + BodyCoordinates.AxisX * 228 + BodyCoordinates.AxisY * -231f, Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[4];
            // The two UFOs sit 61 units apart at the same Y offset of 268 and get opposite
            // vectors, (1,0,0) and (-1,0,0).
            area.Enemies[0] = new UFOEnemy(area.Position + BodyCoordinates.AxisX * 103f + BodyCoordinates.AxisY * 268f, Vector3.Zero, new Vector3(1f, 1f, 1f), new Vector3(1f, 0f, 0f), 0.85f, 180, 0);
            area.Enemies[1] = new UFOEnemy(area.Position + BodyCoordinates.AxisX * 42f + BodyCoordinates.AxisY * 268f, Vector3.Zero, new Vector3(1f, 1f, 1f), new Vector3(-1f, 0f, 0f), 0.85f, 180, 0);
            area.Enemies[2] = new DoorEnemy(area.Position + BodyCoordinates.AxisX * -126f + BodyCoordinates.AxisY * -69f, new Vector3(0, 0, 0), new Vector3(1f, 1f, 1f), 212, 3f, 0);
            area.Enemies[3] = new Turret360Enemy(area.Position + BodyCoordinates.AxisX * 251f + BodyCoordinates.AxisY * 71, new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 1f), 1, 3, 0.5f, 2);
        }
        internal static void Init_Area10(Area area)
        {
            // No Enemies assignment follows, so area 10 keeps whatever enemy array it already had.
            area.Items = new AreaItem[4];
            area.Items[0] = new DoorSwitch(area.Position + BodyCoordinates.AxisX * -110 + BodyCoordinates.AxisY * -168f, Vector3.Zero, Vector3.One);
            area.Items[1] = new FuelItem(area.Position + BodyCoordinates.AxisX * -351f + BodyCoordinates.AxisY * -51f, Vector3.Zero, Vector3.One);
            area.Items[2] = new HealthItem(area.Position + BodyCoordinates.AxisX * -198 + BodyCoordinates.AxisY * -130f, Vector3.Zero, Vector3.One);
            area.Items[3] = new FuelItem(area.Position + BodyCoordinates.AxisX * 291f + BodyCoordinates.AxisY * 231, Vector3.Zero, Vector3.One);
        }
        internal static void Init_Area11(Area area)
        {
            // Door switches appear in areas 2, 10 and 11, and door enemies in areas 2, 9 and 12.
            area.Items = new AreaItem[1];
            area.Items[0] = new DoorSwitch(area.Position + BodyCoordinates.AxisX * -286 + BodyCoordinates.AxisY * -258, Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[2];
            area.Enemies[0] = new TurretEnemy(area.Position + BodyCoordinates.AxisX * -221 + BodyCoordinates.AxisY * -275f, new Vector3(0f, 0f, -3f), new Vector3(1f, 1f, 1f), 2, 2f, 0.35f, 3);
            area.Enemies[1] = new TurretEnemy(area.Position + BodyCoordinates.AxisX * -156 + BodyCoordinates.AxisY * 153f, new Vector3(0f, 0f, -102f), new Vector3(1f, 1f, 1f), 2, 2f, 0.35f, 3);
        }
        internal static void Init_Area12(Area area) 
        {
            area.Items = new AreaItem[1];
            // This is the only NextLevelItem in the level, with a non-uniform third argument (2,
            // 2.2, 2) and -30 as the first component of its second argument.
            area.Items[0] = new NextLevelItem(area.Position + BodyCoordinates.AxisX * -189 + BodyCoordinates.AxisY * -116, new Vector3(-30f, 0f, 90f), new Vector3(2f, 2.2f, 2));

            area.Enemies = new AreaEnemy[1];
            // The door enemy matches area 2's first enemy in every argument except the offset,
            // here -329 along AxisX and -122 along AxisY.
            area.Enemies[0] = new DoorEnemy(area.Position + BodyCoordinates.AxisX * -329 + BodyCoordinates.AxisY * -122f, new Vector3(0, 0, 90), new Vector3(1f, 1f, 1f), 160f, 3f, 0);
        }

        #endregion
    }
}
