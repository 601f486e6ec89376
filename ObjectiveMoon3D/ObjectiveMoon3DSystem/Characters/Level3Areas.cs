/*
 * Fills Area objects with their pickups and enemies: each static Init_AreaN method takes an
 * existing Area and assigns fresh Items and Enemies arrays whose entries are built at fixed
 * offsets from that area's Position. An offset is formed as area.Position + AxisX * a + AxisY * b,
 * so a whole layout moves with the area it is applied to. The methods share no state and never
 * call each other; a caller picks which one to run for which Area, and the area's Position must
 * already be set at that point. Every array is sized to exactly the number of entries written, so
 * no slot is left null. A method that never writes Items or Enemies leaves that field as it was.
 */
using Microsoft.Xna.Framework;
using IxveRix.GameHelpers;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Items;


namespace GameEngine3D.ObjectiveMoon3DSystem.Characters
{
    /// <summary>
    /// Holds only static initializers, one per area index from 0 to 13; nothing here keeps instance
    /// data.
    /// </summary>
    public class Level3Areas
    {
        /// <summary>
        /// Writes nothing, so this area's Items and Enemies keep whatever values the Area already
        /// had.
        /// </summary>
        internal static void Init_Area0(Area area)
        {
        }

        /// <summary>
        /// Replaces both arrays, so any items or enemies held before this call are no longer
        /// referenced by the area.
        /// </summary>
        internal static void Init_Area1(Area area)
        {
            area.Items = new AreaItem[2];
            // Example offset: 35 along AxisX and -258 along AxisY, so the shield sits at
            // area.Position + 35·AxisX − 258·AxisY; the Vector3 sum is a struct value computed at
            // call time.
            area.Items[0] = new ShieldItem(area.Position + (BodyCoordinates.AxisX * 35) + (BodyCoordinates.AxisY * -258), Vector3.Zero, Vector3.One);
            area.Items[1] = new PauseItem(area.Position + (BodyCoordinates.AxisX * 86) + (BodyCoordinates.AxisY * 205), Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[1];
            // The Turret360Enemy arguments after the first three vectors are passed as they stand;
            // how they are used is up to that class.
            area.Enemies[0] = new Turret360Enemy(area.Position + (BodyCoordinates.AxisX * 335) + (BodyCoordinates.AxisY * 28), new Vector3(0, 0, 0), new Vector3(1,1,1), 3, 2.5f, 0.5f, 3, 350);
        }

        /// <summary>
        /// Writes four items and four enemies, with both arrays sized 4 so indexes 0 to 3 are each
        /// filled once.
        /// </summary>
        internal static void Init_Area2(Area area)
        {
            area.Items = new AreaItem[4];
            area.Items[0] = new BatteryItem(area.Position + (BodyCoordinates.AxisX * -225) + (BodyCoordinates.AxisY * -143), Vector3.Zero, Vector3.One);
            area.Items[1] = new FuelItem(area.Position + (BodyCoordinates.AxisX * 170) + (BodyCoordinates.AxisY * -87), Vector3.Zero, Vector3.One);
            area.Items[2] = new ShieldItem(area.Position + (BodyCoordinates.AxisX * 133) + (BodyCoordinates.AxisY * -183), Vector3.Zero, Vector3.One);
            area.Items[3] = new BatteryItem(area.Position + (BodyCoordinates.AxisX * 333) + (BodyCoordinates.AxisY * -297), Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[4];
            // Enemies take the same leading position argument as items, but unlike items their
            // second vector is set per enemy here rather than left at Vector3.Zero.
            area.Enemies[0] = new LaserEnemy(area.Position + (BodyCoordinates.AxisX * 145) + (BodyCoordinates.AxisY * 215), new Vector3(0, 0, -16), new Vector3(1, 1, 1), 92, 2.0f, 2.0f, 0.0f);
            area.Enemies[1] = new SpikeEnemy(area.Position + (BodyCoordinates.AxisX * 193) + (BodyCoordinates.AxisY * -157), new Vector3(0, 0, -186), new Vector3(1, 1, 1), 2, 0.05f, 1);
            area.Enemies[2] = new SpikeEnemy(area.Position + (BodyCoordinates.AxisX * 125) + (BodyCoordinates.AxisY * -259), new Vector3(0, 0, -61), new Vector3(1, 1, 1), 2, 0.05f, 1);
            // The only SpikeEnemy in this area built with a uniform 0.75 third vector instead of
            // (1, 1, 1).
            area.Enemies[3] = new SpikeEnemy(area.Position + (BodyCoordinates.AxisX * 248) + (BodyCoordinates.AxisY * -262), new Vector3(0, 0, 78), new Vector3(0.75f, 0.75f, 0.75f), 2, 0.05f, 2);
        }

        /// <summary>
        /// Sets only Items; Enemies is never assigned here, so it keeps its earlier value.
        /// </summary>
        internal static void Init_Area3(Area area)
        {
            area.Items = new AreaItem[3];
            area.Items[0] = new FuelItem(area.Position + (BodyCoordinates.AxisX * -58) + (BodyCoordinates.AxisY * 68), Vector3.Zero, Vector3.One);
            area.Items[1] = new HealthItem(area.Position + (BodyCoordinates.AxisX * 335) + (BodyCoordinates.AxisY * 250), Vector3.Zero, Vector3.One);
            area.Items[2] = new BatteryItem(area.Position + (BodyCoordinates.AxisX * 158) + (BodyCoordinates.AxisY * -218), Vector3.Zero, Vector3.One);
        }

        /// <summary>
        /// Like Init_Area3, this writes Items only and leaves Enemies as it was.
        /// </summary>
        internal static void Init_Area4(Area area)
        {
            area.Items = new AreaItem[3];
            area.Items[0] = new HealthItem(area.Position + (BodyCoordinates.AxisX * -294) + (BodyCoordinates.AxisY * 224), Vector3.Zero, Vector3.One);
            area.Items[1] = new PauseItem(area.Position + (BodyCoordinates.AxisX * -302) + (BodyCoordinates.AxisY * -232), Vector3.Zero, Vector3.One);
            area.Items[2] = new FuelItem(area.Position + (BodyCoordinates.AxisX * -57) + (BodyCoordinates.AxisY * -261), Vector3.Zero, Vector3.One);
        }

        /// <summary>
        /// Seven items and two enemies; the array sizes must be raised together with any added
        /// entry or the new index throws IndexOutOfRangeException.
        /// </summary>
        internal static void Init_Area5(Area area)
        {
            area.Items = new AreaItem[7];
            // Two DoorSwitch items sit at the same AxisX offset of -59, one at +254 and one at -81
            // along AxisY.
            area.Items[0] = new DoorSwitch(area.Position + (BodyCoordinates.AxisX * -59) + (BodyCoordinates.AxisY * 254), Vector3.Zero, Vector3.One);
            area.Items[1] = new DoorSwitch(area.Position + (BodyCoordinates.AxisX * -59) + (BodyCoordinates.AxisY * -81), Vector3.Zero, Vector3.One);
            area.Items[2] = new HealthItem(area.Position + (BodyCoordinates.AxisX * 45) + (BodyCoordinates.AxisY * 80), Vector3.Zero, Vector3.One);
            // Items 3 to 5 share AxisY -200 and use AxisX 443, 383 and 502, giving a row spaced
            // about 60 units apart along AxisX.
            area.Items[3] = new ShieldItem(area.Position + (BodyCoordinates.AxisX * 443) + (BodyCoordinates.AxisY * -200), Vector3.Zero, Vector3.One);
            area.Items[4] = new FuelItem(area.Position + (BodyCoordinates.AxisX * 383) + (BodyCoordinates.AxisY * -200), Vector3.Zero, Vector3.One);
            area.Items[5] = new HealthItem(area.Position + (BodyCoordinates.AxisX * 502) + (BodyCoordinates.AxisY * -200), Vector3.Zero, Vector3.One);
            area.Items[6] = new BatteryItem(area.Position + (BodyCoordinates.AxisX * 375) + (BodyCoordinates.AxisY * 12), Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[2];
            // Two DoorEnemy entries share AxisX 28 and the same second vector, differing in AxisY
            // (239 and -165) and in the first numeric argument (92 and 145).
            area.Enemies[0] = new DoorEnemy(area.Position + (BodyCoordinates.AxisX * 28) + (BodyCoordinates.AxisY * 239), new Vector3(0, 0, 90), new Vector3(1, 1, 1), 92, 3, 0);
            area.Enemies[1] = new DoorEnemy(area.Position + (BodyCoordinates.AxisX * 28) + (BodyCoordinates.AxisY * -165), new Vector3(0, 0, 90), new Vector3(1, 1, 1), 145, 3, 0);
        }

        /// <summary>
        /// One turret and two items; the turret here is built with the same arguments as the one in
        /// Init_Area1 apart from its offset and its final value (300 instead of 350).
        /// </summary>
        internal static void Init_Area6(Area area)
        {
            area.Items = new AreaItem[2];
            area.Items[0] = new TimeItem(area.Position + (BodyCoordinates.AxisX * 279) + (BodyCoordinates.AxisY * 249), Vector3.Zero, Vector3.One);
            area.Items[1] = new PauseItem(area.Position + (BodyCoordinates.AxisX * 326) + (BodyCoordinates.AxisY * -250), Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[1];
            area.Enemies[0] = new Turret360Enemy(area.Position + (BodyCoordinates.AxisX * 121) + (BodyCoordinates.AxisY * 63), new Vector3(0, 0, 0), new Vector3(1, 1, 1), 3, 2.5f, 0.5f, 3, 300);
        }

        internal static void Init_Area7(Area area)
        {
            area.Items = new AreaItem[3];
            area.Items[0] = new FuelItem(area.Position + (BodyCoordinates.AxisX * -309) + (BodyCoordinates.AxisY * 2), Vector3.Zero, Vector3.One);
            area.Items[1] = new HealthItem(area.Position + (BodyCoordinates.AxisX * -285) + (BodyCoordinates.AxisY * -305), Vector3.Zero, Vector3.One);
            area.Items[2] = new TimeItem(area.Position + (BodyCoordinates.AxisX * 145) + (BodyCoordinates.AxisY * -62), Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[5];
            // UFOEnemy takes a fourth Vector3, here (1, 0, 0) along the model's X component, ahead
            // of its numeric arguments; the other areas' UFOs pass (0, ±1, 0).
            area.Enemies[0] = new UFOEnemy(area.Position + (BodyCoordinates.AxisX * -160) + (BodyCoordinates.AxisY * 324), Vector3.Zero, new Vector3(1.5f, 1.5f, 1.5f), new Vector3(1, 0, 0), 2, 150.0f, 0.0f);
            area.Enemies[1] = new SpikeEnemy(area.Position + (BodyCoordinates.AxisX * -193) + (BodyCoordinates.AxisY * 79), new Vector3(0, 0, -45), new Vector3(1, 1, 1), 2, 0.05f, 1);
            // These two spikes are placed close together, at (-182, -69) and (-185, -95), and both
            // use 0.75 and 1.25 for their numeric arguments.
            area.Enemies[2] = new SpikeEnemy(area.Position + (BodyCoordinates.AxisX * -182) + (BodyCoordinates.AxisY * -69), new Vector3(0, 0, 56), new Vector3(1, 1, 1), 0.75f, 0.05f, 1.25f);
            area.Enemies[3] = new SpikeEnemy(area.Position + (BodyCoordinates.AxisX * -185) + (BodyCoordinates.AxisY * -95), new Vector3(0, 0, 118), new Vector3(1, 1, 1), 0.75f, 0.05f, 1.25f);
            area.Enemies[4] = new LaserEnemy(area.Position + (BodyCoordinates.AxisX * 134) + (BodyCoordinates.AxisY * -117), new Vector3(0, 0, 0), new Vector3(1, 1, 1), 225, 2.0f, 2.0f, 0.0f);
        
        }

        /// <summary>
        /// Pairs one DoorSwitch item with one DoorEnemy, each array sized to its single or triple
        /// content.
        /// </summary>
        internal static void Init_Area8(Area area)
        {
            area.Items = new AreaItem[3];
            // A zero AxisX multiplier puts this switch directly on the area's AxisY line, 80 units
            // from Position.
            area.Items[0] = new DoorSwitch(area.Position + (BodyCoordinates.AxisX * 0) + (BodyCoordinates.AxisY * 80), Vector3.Zero, Vector3.One);
            area.Items[1] = new BatteryItem(area.Position + (BodyCoordinates.AxisX * 300) + (BodyCoordinates.AxisY * -268), Vector3.Zero, Vector3.One);
            area.Items[2] = new FuelItem(area.Position + (BodyCoordinates.AxisX * -54) + (BodyCoordinates.AxisY * -268), Vector3.Zero, Vector3.One);
        
            area.Enemies = new AreaEnemy[1];
            area.Enemies[0] = new DoorEnemy(area.Position + (BodyCoordinates.AxisX * -86) + (BodyCoordinates.AxisY * 126), new Vector3(0, 0, 0), new Vector3(1, 1, 1), 242, 3, 0);
        }

        /// <summary>
        /// Mixes a TurretEnemy with a DoorEnemy; the turret's third numeric argument is 0.4 here
        /// versus 0.35 in Init_Area10.
        /// </summary>
        internal static void Init_Area9(Area area)
        {
            area.Items = new AreaItem[3];
            area.Items[0] = new PauseItem(area.Position + (BodyCoordinates.AxisX * -148) + (BodyCoordinates.AxisY * 219), Vector3.Zero, Vector3.One);
            area.Items[1] = new HealthItem(area.Position + (BodyCoordinates.AxisX * -289) + (BodyCoordinates.AxisY * 57), Vector3.Zero, Vector3.One);
            area.Items[2] = new ShieldItem(area.Position + (BodyCoordinates.AxisX * -350) + (BodyCoordinates.AxisY * -269), Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[2];
            area.Enemies[0] = new TurretEnemy(area.Position + (BodyCoordinates.AxisX * 194) + (BodyCoordinates.AxisY * 211), new Vector3(0, 0, -188), new Vector3(1, 1, 1), 3, 2.5f, 0.4f, 3, 200);
            area.Enemies[1] = new DoorEnemy(area.Position + (BodyCoordinates.AxisX * -410) + (BodyCoordinates.AxisY * -204), new Vector3(0, 0, 90), new Vector3(1, 1, 1), 80, 3, 0);
        }

        /// <summary>
        /// Four items and three enemies; the two TurretEnemy entries use identical numeric
        /// arguments and differ only in offset and second vector.
        /// </summary>
        internal static void Init_Area10(Area area)
        {
            area.Items = new AreaItem[4];
            area.Items[0] = new FuelItem(area.Position + (BodyCoordinates.AxisX * 302) + (BodyCoordinates.AxisY * -263), Vector3.Zero, Vector3.One);
            area.Items[1] = new BatteryItem(area.Position + (BodyCoordinates.AxisX * 184) + (BodyCoordinates.AxisY * -256), Vector3.Zero, Vector3.One);
            area.Items[2] = new HealthItem(area.Position + (BodyCoordinates.AxisX * -158) + (BodyCoordinates.AxisY * -162), Vector3.Zero, Vector3.One);
            // Items 2 and 3 share AxisY -162 and sit 62 units apart along AxisX.
            area.Items[3] = new FuelItem(area.Position + (BodyCoordinates.AxisX * -220) + (BodyCoordinates.AxisY * -162), Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[3];
            area.Enemies[0] = new TurretEnemy(area.Position + (BodyCoordinates.AxisX * 80) + (BodyCoordinates.AxisY * 257), new Vector3(0, 0, -195), new Vector3(1, 1, 1), 3, 2.0f, 0.35f, 3, 300);
            area.Enemies[1] = new TurretEnemy(area.Position + (BodyCoordinates.AxisX * -99) + (BodyCoordinates.AxisY * -13), new Vector3(0, 0, -8), new Vector3(1, 1, 1), 3, 2.0f, 0.35f, 3, 300);
            area.Enemies[2] = new LaserEnemy(area.Position + (BodyCoordinates.AxisX * -271) + (BodyCoordinates.AxisY * -125), new Vector3(0, 0, 70), new Vector3(1, 1, 1), 158, 2.0f, 2.0f, 0.0f);
        }

        /// <summary>
        /// Two items and three enemies, with the two spikes given different numeric arguments
        /// (1.5/1 and 1/1.5).
        /// </summary>
        internal static void Init_Area11(Area area)
        {
            area.Items = new AreaItem[2];
            area.Items[0] = new HealthItem(area.Position + (BodyCoordinates.AxisX * 245) + (BodyCoordinates.AxisY * 133), Vector3.Zero, Vector3.One);
            area.Items[1] = new BatteryItem(area.Position + (BodyCoordinates.AxisX * -153) + (BodyCoordinates.AxisY * -124), Vector3.Zero, Vector3.One);


            area.Enemies = new AreaEnemy[3];
            area.Enemies[0] = new SpikeEnemy(area.Position + (BodyCoordinates.AxisX * 161) + (BodyCoordinates.AxisY * -272), new Vector3(0, 0, -23), new Vector3(1, 1, 1), 1.5f, 0.05f, 1);
            area.Enemies[1] = new SpikeEnemy(area.Position + (BodyCoordinates.AxisX * 152) + (BodyCoordinates.AxisY * -166), new Vector3(0, 0, 138), new Vector3(1, 1, 1), 1, 0.05f, 1.5f);
            area.Enemies[2] = new LaserEnemy(area.Position + (BodyCoordinates.AxisX * -70) + (BodyCoordinates.AxisY * 73), new Vector3(0, 0, 114), new Vector3(1, 1, 1), 93, 2.0f, 1.5f, 0.0f);
        }

        /// <summary>
        /// Sets only Enemies, three UFOEnemy entries; Items is never written and keeps its earlier
        /// value.
        /// </summary>
        internal static void Init_Area12(Area area)
        {
            area.Enemies = new AreaEnemy[3];
            // The three UFOs alternate their fourth vector between (0, 1, 0) and (0, -1, 0) and
            // use differing first and second numeric arguments (1.65/200, 1.5/250, 1.15/200).
            area.Enemies[0] = new UFOEnemy(area.Position + (BodyCoordinates.AxisX * 0) + (BodyCoordinates.AxisY * -120), Vector3.Zero, new Vector3(1.5f, 1.5f, 1.5f), new Vector3(0, 1, 0), 1.65f, 200.0f, 0.0f);
            area.Enemies[1] = new UFOEnemy(area.Position + (BodyCoordinates.AxisX * 150) + (BodyCoordinates.AxisY * 210), Vector3.Zero, new Vector3(1.5f, 1.5f, 1.5f), new Vector3(0, -1, 0), 1.5f, 250.0f, 0.0f);
            area.Enemies[2] = new UFOEnemy(area.Position + (BodyCoordinates.AxisX * 300) + (BodyCoordinates.AxisY * -100), Vector3.Zero, new Vector3(1.5f, 1.5f, 1.5f), new Vector3(0, 1, 0), 1.15f, 200.0f, 0.0f);
        
        }

        /// <summary>
        /// Writes a single item and no enemies, so Enemies stays as it was before the call.
        /// </summary>
        internal static void Init_Area13(Area area)
        {
            area.Items = new AreaItem[1];
            // The only item in this class built with a non-zero second vector (30, 0, 90) and a
            // non-uniform third vector (2, 2.2, 2) instead of Vector3.Zero and Vector3.One.
            area.Items[0] = new NextLevelItem(area.Position + (BodyCoordinates.AxisX * 210) + (BodyCoordinates.AxisY * -66), new Vector3(30, 0, 90), new Vector3(2, 2.2f, 2));

        }
    }
}
