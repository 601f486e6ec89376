/*
 * Fills the areas of one level with pickups and enemies. Each static Init_AreaN method receives an
 * Area and assigns new arrays to its Items and/or Enemies. Every object is placed at area.Position
 * plus scalar offsets along BodyCoordinates.AxisX and BodyCoordinates.AxisY, so all layout numbers
 * are relative to the area. The methods share no state and never call each other, so they can run
 * in any order. Each one reads area.Position only while building the objects, so the area must
 * already be positioned when its method runs.
 */
using IxveRix;
using IxveRix.GameHelpers;
using Microsoft.Xna.Framework;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Items;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters;

/// <summary>
/// The class has no fields, so what each method produces depends only on the Area passed in and the
/// constants written in that method. Calling a method again builds new objects and replaces the
/// arrays it assigned earlier.
/// </summary>
public class Level8Areas
{
    /// <summary>
    /// Assigns nothing, so this area keeps whatever Items and Enemies values the Area already held.
    /// </summary>
    internal static void Init_Area0(Area area)
    {
    }

    /// <summary>
    /// Sets only Items; Enemies is left as it was on the Area.
    /// </summary>
    internal static void Init_Area1(Area area)
    {
        // Offsets are computed once here, and Vector3 is a struct, so moving the area later does
        // not move this item. For example, if area.Position were (1000, 0, 0) and the axes were
        // unit X and Y, the battery would sit at (1240, -37, 0).
        area.Items = new AreaItem[]
        {
            new BatteryItem(area.Position + BodyCoordinates.AxisX * 240.0f + BodyCoordinates.AxisY * -37.0f, Vector3.Zero,
                Vector3.One)
        };
    }

    /// <summary>
    /// Sets only Enemies; Items is left as it was on the Area.
    /// </summary>
    internal static void Init_Area2(Area area)
    {
        // The two UFOEnemy entries take an extra vector as their fourth argument. Here it is (0,
        // -1, 0) for one and (0, 1, 0) for the other: unit vectors of opposite sign along the same
        // axis.
        area.Enemies = new AreaEnemy[]
        {
            new LaserEnemy(area.Position + BodyCoordinates.AxisX * 98.0f + BodyCoordinates.AxisY * 210.0f,
                new Vector3(0.0f, 0.0f, 40.0f), new Vector3(1f, 1f, 1f), 145.0f, 1.85f, 2f, 0),
            new LaserEnemy(area.Position + BodyCoordinates.AxisX * -79.0f + BodyCoordinates.AxisY * 198.0f,
                new Vector3(0.0f, 0.0f, -28.0f), new Vector3(1f, 1f, 1f), 165f, 1.85f, 2f, 0),
            new UFOEnemy(area.Position + BodyCoordinates.AxisX * 226.0f + BodyCoordinates.AxisY * 183.0f, Vector3.Zero,
                new Vector3(1.5f, 1.5f, 1.5f), new Vector3(0.0f, -1f, 0.0f), 1.85f, 200f, 0),
            new UFOEnemy(area.Position + BodyCoordinates.AxisX * 405.0f + BodyCoordinates.AxisY * -166.0f, Vector3.Zero,
                new Vector3(1.5f, 1.5f, 1.5f), new Vector3(0.0f, 1f, 0.0f), 1.8f, 200f, 0)
        };
    }

    /// <summary>
    /// Items and Enemies are assigned independently, and neither array reads the other, so swapping
    /// the two assignments changes nothing.
    /// </summary>
    internal static void Init_Area3(Area area)
    {
        area.Items = new AreaItem[]
        {
            new HealthItem(area.Position + BodyCoordinates.AxisX * 318.0f + BodyCoordinates.AxisY * -59.0f, Vector3.Zero,
                Vector3.One),
            new PauseItem(area.Position + BodyCoordinates.AxisX * 321.0f + BodyCoordinates.AxisY * -187.0f,
                Vector3.Zero, Vector3.One)
        };
        // With both offsets 0, this enemy sits exactly at area.Position. The zero terms only keep
        // the same form as every other entry.
        area.Enemies = new AreaEnemy[]
        {
            new RocketLauncher360Enemy(area.Position + BodyCoordinates.AxisX * 0.0f + BodyCoordinates.AxisY * 0.0f,
                new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 1f), 800f, 1, 2.5f, 0.05f, 180f,
                125f, 3f)
        };
    }

    /// <summary>
    /// Sets three items and seven enemies.
    /// </summary>
    internal static void Init_Area4(Area area)
    {
        area.Items = new AreaItem[]
        {
            new FuelItem(area.Position + BodyCoordinates.AxisX * -319.0f + BodyCoordinates.AxisY * 134.0f, Vector3.Zero,
                Vector3.One),
            new HealthItem(area.Position + BodyCoordinates.AxisX * 260.0f + BodyCoordinates.AxisY * -44.0f,
                Vector3.Zero, Vector3.One),
            new BatteryItem(area.Position + BodyCoordinates.AxisX * -301.0f + BodyCoordinates.AxisY * -228.0f,
                Vector3.Zero, Vector3.One)
        };
        // All seven SpikeEnemy entries share a uniform 1.25 third vector. They differ only in
        // position, in the Z component of the second vector, and in trailing numbers that range
        // from 1.75 to 2.25.
        area.Enemies = new AreaEnemy[]
        {
            new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 187.0f + BodyCoordinates.AxisY * 265.0f,
                new Vector3(0.0f, 0.0f, -8f), new Vector3(1.25f, 1.25f, 1.25f), 2f, 0.05f, 2f),
            new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 83.0f + BodyCoordinates.AxisY * 177.0f,
                new Vector3(0.0f, 0.0f, 121f), new Vector3(1.25f, 1.25f, 1.25f), 2.25f, 0.05f, 1.75f),
            new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -177.0f + BodyCoordinates.AxisY * 65.0f,
                new Vector3(0.0f, 0.0f, -30f), new Vector3(1.25f, 1.25f, 1.25f), 2f, 0.05f, 2f),
            new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -133.0f + BodyCoordinates.AxisY * -30.0f,
                new Vector3(0.0f, 0.0f, -119f), new Vector3(1.25f, 1.25f, 1.25f), 1.85f, 0.05f, 1.85f),
            new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -257.0f + BodyCoordinates.AxisY * -20.0f,
                new Vector3(0.0f, 0.0f, 125f), new Vector3(1.25f, 1.25f, 1.25f), 2f, 0.05f, 2f),
            new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 84.0f + BodyCoordinates.AxisY * -149.0f,
                new Vector3(0.0f, 0.0f, 7f), new Vector3(1.25f, 1.25f, 1.25f), 1.85f, 0.05f, 2f),
            new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 187.0f + BodyCoordinates.AxisY * -217.0f,
                new Vector3(0.0f, 0.0f, -91f), new Vector3(1.25f, 1.25f, 1.25f), 2f, 0.05f, 2f)
        };
    }

    /// <summary>
    /// Sets three items and two enemies.
    /// </summary>
    internal static void Init_Area5(Area area)
    {
        area.Items = new AreaItem[]
        {
            new ShieldItem(area.Position + BodyCoordinates.AxisX * -198.0f + BodyCoordinates.AxisY * 252.0f,
                Vector3.Zero, Vector3.One),
            new TimeItem(area.Position + BodyCoordinates.AxisX * 315.0f + BodyCoordinates.AxisY * -254.0f, Vector3.Zero,
                Vector3.One),
            new FuelItem(area.Position + BodyCoordinates.AxisX * -147.0f + BodyCoordinates.AxisY * -215.0f,
                Vector3.Zero, Vector3.One)
        };
        // TurretEnemy takes an int argument 1 ahead of its float arguments. Areas 7 and 9 pass the
        // same trailing values to it.
        area.Enemies = new AreaEnemy[]
        {
            new TurretEnemy(area.Position + BodyCoordinates.AxisX * -27.0f + BodyCoordinates.AxisY * -171.0f,
                new Vector3(0.0f, 0.0f, -21f), new Vector3(1f, 1f, 1f), 1, 1f, 0.05f, 2f, 350f),
            new LaserEnemy(area.Position + BodyCoordinates.AxisX * 254.0f + BodyCoordinates.AxisY * -195.0f,
                new Vector3(0.0f, 0.0f, 59f), new Vector3(1f, 1f, 1f), 125f, 1.85f, 2f, 0)
        };
    }

    /// <summary>
    /// Sets six items and four enemies.
    /// </summary>
    internal static void Init_Area6(Area area)
    {
        // The four DoorSwitch entries form two pairs that share an AxisX offset (425 and -397) and
        // differ only along AxisY. Their explicit (0, 0, 0) and (1, 1, 1) vectors equal
        // Vector3.Zero and Vector3.One used elsewhere.
        area.Items = new AreaItem[]
        {
            new DoorSwitch(area.Position + BodyCoordinates.AxisX * 425.0f + BodyCoordinates.AxisY * 43.0f,
                new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 1f)),
            new DoorSwitch(area.Position + BodyCoordinates.AxisX * 425.0f + BodyCoordinates.AxisY * -48.0f,
                new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 1f)),
            new DoorSwitch(area.Position + BodyCoordinates.AxisX * -397.0f + BodyCoordinates.AxisY * 28.0f,
                new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 1f)),
            new DoorSwitch(area.Position + BodyCoordinates.AxisX * -397.0f + BodyCoordinates.AxisY * -56.0f,
                new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 1f)),
            new FuelItem(area.Position + BodyCoordinates.AxisX * 260.0f + BodyCoordinates.AxisY * 139.0f,
                Vector3.Zero, Vector3.One),
            new FuelItem(area.Position + BodyCoordinates.AxisX * -158.0f + BodyCoordinates.AxisY * 177.0f,
                Vector3.Zero, Vector3.One)
        };
        // Two DoorEnemy entries have a second-vector Z of 90 and sit near AxisX 371 and -357. The
        // other two have Z 0 and share AxisX offset 65, at AxisY -131 and -179.
        area.Enemies = new AreaEnemy[]
        {
            new DoorEnemy(area.Position + BodyCoordinates.AxisX * 371.0f + BodyCoordinates.AxisY * 0.0f,
                new Vector3(0f, 0f, 90f), new Vector3(1f, 1f, 1f), 181f, 3f, 0f),
            new DoorEnemy(area.Position + BodyCoordinates.AxisX * 65.0f + BodyCoordinates.AxisY * -131.0f,
                new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 1f), 182f, 3f, 0f),
            new DoorEnemy(area.Position + BodyCoordinates.AxisX * -357.0f + BodyCoordinates.AxisY * 3.0f,
                new Vector3(0f, 0f, 90f), new Vector3(1f, 1f, 1f), 195f, 3f, 0f),
            new DoorEnemy(area.Position + BodyCoordinates.AxisX * 65.0f + BodyCoordinates.AxisY * -179.0f,
                new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 1f), 173f, 3f, 0f)
        };
    }

    /// <summary>
    /// Same layout pattern as area 5 (one TurretEnemy and one LaserEnemy), with different positions
    /// and third item set.
    /// </summary>
    internal static void Init_Area7(Area area)
    {
        area.Items = new AreaItem[]
        {
            new HealthItem(area.Position + BodyCoordinates.AxisX * 285.0f + BodyCoordinates.AxisY * 169.0f,
                Vector3.Zero, Vector3.One),
            new PauseItem(area.Position + BodyCoordinates.AxisX * -320.0f + BodyCoordinates.AxisY * 135.0f,
                Vector3.Zero, Vector3.One),
            new TimeItem(area.Position + BodyCoordinates.AxisX * -293.0f + BodyCoordinates.AxisY * -166.0f,
                Vector3.Zero, Vector3.One)
        };
        // The TurretEnemy arguments after the two vectors match those in area 5; only the position
        // and the Z component differ.
        area.Enemies = new AreaEnemy[]
        {
            new TurretEnemy(area.Position + BodyCoordinates.AxisX * 146.0f + BodyCoordinates.AxisY * -248.0f,
                new Vector3(0.0f, 0.0f, 13f), new Vector3(1f, 1f, 1f), 1, 1f, 0.05f, 2f, 350f),
            new LaserEnemy(area.Position + BodyCoordinates.AxisX * -247.0f + BodyCoordinates.AxisY * -76.0f,
                new Vector3(0.0f, 0.0f, -63f), new Vector3(1f, 1f, 1f), 130f, 1.85f, 2f, 0)
        };
    }

    /// <summary>
    /// Sets four items and two enemies.
    /// </summary>
    internal static void Init_Area8(Area area)
    {
        area.Items = new AreaItem[]
        {
            new FuelItem(area.Position + BodyCoordinates.AxisX * 291.0f + BodyCoordinates.AxisY * -221.0f,
                Vector3.Zero, Vector3.One),
            new HealthItem(area.Position + BodyCoordinates.AxisX * 317.0f + BodyCoordinates.AxisY * 114.0f,
                Vector3.Zero, Vector3.One),
            new ShieldItem(area.Position + BodyCoordinates.AxisX * -329.0f + BodyCoordinates.AxisY * 30.0f,
                Vector3.Zero, Vector3.One),
            new BatteryItem(area.Position + BodyCoordinates.AxisX * -307.0f + BodyCoordinates.AxisY * 238.0f,
                Vector3.Zero, Vector3.One)
        };
        // The fourth vectors (1, -0, 0) and (-1, -0, 0) contain -0f, which compares equal to 0f.
        // They behave as (1, 0, 0) and (-1, 0, 0): opposite signs along the first axis.
        area.Enemies = new AreaEnemy[]
        {
            new UFOEnemy(area.Position + BodyCoordinates.AxisX * -226.0f + BodyCoordinates.AxisY * 17.0f, Vector3.Zero,
                new Vector3(1.5f, 1.5f, 1.5f), new Vector3(1f, -0f, 0.0f), 2f, 210f, 0),
            new UFOEnemy(area.Position + BodyCoordinates.AxisX * 113.0f + BodyCoordinates.AxisY * -184.0f,
                Vector3.Zero, new Vector3(1.5f, 1.5f, 1.5f), new Vector3(-1f, -0f, 0.0f), 1.85f, 210f, 0)
        };
    }

    /// <summary>
    /// Sets one item and two enemies.
    /// </summary>
    internal static void Init_Area9(Area area)
    {
        area.Items = new AreaItem[]
        {
            new FuelItem(area.Position + BodyCoordinates.AxisX * -224.0f + BodyCoordinates.AxisY * 243.0f, Vector3.Zero,
                Vector3.One)
        };
        // The RocketLauncher360Enemy here uses the same arguments as in area 3. Only its offset
        // differs, (118, -372) instead of the area origin.
        area.Enemies = new AreaEnemy[]
        {
            new TurretEnemy(area.Position + BodyCoordinates.AxisX * 288.0f + BodyCoordinates.AxisY * 205.0f,
                new Vector3(0.0f, 0.0f, -106f), new Vector3(1f, 1f, 1f), 1, 1f, 0.05f, 2f, 350f),
            new RocketLauncher360Enemy(area.Position + BodyCoordinates.AxisX * 118.0f + BodyCoordinates.AxisY * -372.0f,
                new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 1f), 800f, 1, 2.5f, 0.05f, 180f,
                125f, 3f)
        };
    }

    /// <summary>
    /// Sets two items and four enemies.
    /// </summary>
    internal static void Init_Area10(Area area)
    {
        area.Items = new AreaItem[]
        {
            new BatteryItem(area.Position + BodyCoordinates.AxisX * -152.0f + BodyCoordinates.AxisY * 186.0f,
                Vector3.Zero, Vector3.One),
            new FuelItem(area.Position + BodyCoordinates.AxisX * -139.0f + BodyCoordinates.AxisY * -249.0f, Vector3.Zero,
                Vector3.One)
        };
        // RotatingDetector360Enemy takes the longest argument list in this class: two vectors
        // followed by ints and floats mixed. Its order must match the constructor exactly, because
        // neighbouring numeric parameters cannot be told apart by type alone.
        area.Enemies = new AreaEnemy[]
        {
            new RotatingDetector360Enemy(area.Position + BodyCoordinates.AxisX * 39.0f + BodyCoordinates.AxisY * 292.0f,
                new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 1f), 1, 200f, 6, 10, -50f, 2.5f, 0.05f, 35f, 1250f, 5f),
            new LaserEnemy(area.Position + BodyCoordinates.AxisX * -156.0f + BodyCoordinates.AxisY * 34.0f,
                new Vector3(0.0f, 0.0f, -39f), new Vector3(1f, 1f, 1f), 115f, 1.85f, 2f, 0),
            new LaserEnemy(area.Position + BodyCoordinates.AxisX * -148.0f + BodyCoordinates.AxisY * -126.0f,
                new Vector3(0.0f, 0.0f, 55f), new Vector3(1f, 1f, 1f), 167f, 1.85f, 2f, 0),
            new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -284.0f + BodyCoordinates.AxisY * -78.0f,
                new Vector3(0.0f, 0.0f, -84f), new Vector3(2f, 2f, 2f), 1.85f, 0.05f, 2f)
        };
    }

    /// <summary>
    /// Sets two items and four enemies.
    /// </summary>
    internal static void Init_Area11(Area area)
    {
        // Both items sit close to the area origin, at offsets (43, -10) and (14, 56).
        area.Items = new AreaItem[]
        {
            new FuelItem(area.Position + BodyCoordinates.AxisX * 43.0f + BodyCoordinates.AxisY * -10.0f, Vector3.Zero,
                Vector3.One),
            new HealthItem(area.Position + BodyCoordinates.AxisX * 14.0f + BodyCoordinates.AxisY * 56.0f, Vector3.Zero,
                Vector3.One)
        };
        // The two SpikeEnemy entries use a uniform 1.5 third vector, and the UFOEnemy uses 2.0.
        // That differs from the 1.25 and 1.5 values used in other areas.
        area.Enemies = new AreaEnemy[]
        {
            new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 183.0f + BodyCoordinates.AxisY * 379.0f,
                new Vector3(0.0f, 0.0f, -27f), new Vector3(1.5f, 1.5f, 1.5f), 1.5f, 0.05f, 2f),
            new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 201.0f + BodyCoordinates.AxisY * 218.0f,
                new Vector3(0.0f, 0.0f, -111f), new Vector3(1.5f, 1.5f, 1.5f), 1.5f, 0.05f, 2f),
            new LaserEnemy(area.Position + BodyCoordinates.AxisX * 271.0f + BodyCoordinates.AxisY * 298.0f,
                new Vector3(0.0f, 0.0f, 0.0f), new Vector3(1f, 1f, 1f), 130f, 1.85f, 2f, 0),
            new UFOEnemy(area.Position + BodyCoordinates.AxisX * -212.0f + BodyCoordinates.AxisY * 115.0f, Vector3.Zero,
                new Vector3(2.0f, 2.0f, 2.0f), new Vector3(0.0f, -1f, 0.0f), 1.5f, 210f, 0)
        };
    }

    /// <summary>
    /// Sets only Items; Enemies is left as it was on the Area.
    /// </summary>
    internal static void Init_Area12(Area area)
    {
        // This is the only object in the class whose second vector has a non-zero X component
        // (-30) and whose third vector is non-uniform (2, 2.2, 2).
        area.Items = new AreaItem[]
        {
            new NextLevelItem(area.Position + BodyCoordinates.AxisX * -244.0f + BodyCoordinates.AxisY * -24.0f,
                new Vector3(-30f, 0f, 90f), new Vector3(2f, 2.2f, 2f))
        };
    }

    /// <summary>
    /// Areas 13 to 18 each place a single FuelItem and leave Enemies unchanged; only the offset
    /// differs between them.
    /// </summary>
    internal static void Init_Area13(Area area)
    {
        area.Items = new AreaItem[]
        {
            new FuelItem(area.Position + BodyCoordinates.AxisX * 104.0f + BodyCoordinates.AxisY * 187.0f, Vector3.Zero,
                Vector3.One)
        };
    }

    /// <summary>
    /// Single FuelItem at offset (277, -37); Enemies unchanged.
    /// </summary>
    internal static void Init_Area14(Area area)
    {
        area.Items = new AreaItem[]
        {
            new FuelItem(area.Position + BodyCoordinates.AxisX * 277.0f + BodyCoordinates.AxisY * -37.0f, Vector3.Zero,
                Vector3.One)
        };
    }

    /// <summary>
    /// Single FuelItem at offset (29, -225); Enemies unchanged.
    /// </summary>
    internal static void Init_Area15(Area area)
    {
        area.Items = new AreaItem[]
        {
            new FuelItem(area.Position + BodyCoordinates.AxisX * 29.0f + BodyCoordinates.AxisY * -225.0f, Vector3.Zero,
                Vector3.One)
        };
    }

    /// <summary>
    /// Single FuelItem at offset (-141, 157); Enemies unchanged.
    /// </summary>
    internal static void Init_Area16(Area area)
    {
        area.Items = new AreaItem[]
        {
            new FuelItem(area.Position + BodyCoordinates.AxisX * -141.0f + BodyCoordinates.AxisY * 157.0f, Vector3.Zero,
                Vector3.One)
        };
    }

    /// <summary>
    /// Single FuelItem at offset (189, -171); Enemies unchanged.
    /// </summary>
    internal static void Init_Area17(Area area)
    {
        area.Items = new AreaItem[]
        {
            new FuelItem(area.Position + BodyCoordinates.AxisX * 189.0f + BodyCoordinates.AxisY * -171.0f, Vector3.Zero,
                Vector3.One)
        };
    }

    /// <summary>
    /// Single FuelItem at offset (-300, -202); Enemies unchanged.
    /// </summary>
    internal static void Init_Area18(Area area)
    {
        area.Items = new AreaItem[]
        {
            new FuelItem(area.Position + BodyCoordinates.AxisX * -300.0f + BodyCoordinates.AxisY * -202.0f, Vector3.Zero,
                Vector3.One)
        };
    }
}
