/*
 * Populates each area of the first level with pickups, enemies and particle effects, using one
 * static method per area that takes an Area and changes it in place. Each method builds new Items
 * and Enemies arrays sized to exactly the objects it places. It positions every object as an
 * offset from the area's own position along BodyCoordinates.AxisX and AxisY. Where a particle
 * system is added, its emit settings are written right afterwards through ParticleSystemsList by
 * index, so the order of AddParticleSystem calls decides which settings each system receives. Some
 * areas also hand the area's CollisionData to a particle system.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using IxveRix.Graphics;
using IxveRix.GameHelpers;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Items;
using IxveRix.Graphics.ParticleSystem;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters
{
    /// <summary>
    /// Holds only static initializers with no fields, so each method's whole effect lands on the
    /// Area passed to it.
    /// </summary>
    public class Level1Areas
    {
        #region Level 01 Areas Initialization
        
        /// <summary>
        /// Adds one fire effect and sets its emit range and lifetime; Items and Enemies are not
        /// assigned here, so they keep whatever the area already held.
        /// </summary>
        internal static void Init_Area0(Area area)
        {
            area.AddParticleSystem(new PSFire(false, true, 40, new Vector3(0, 0, 0)));
            // Index 0 assumes this fire system is the first one in the area's list; if another
            // system were already there, it would receive these settings instead.
            area.ParticleSystemsList[0].Settings.EmitRange.X = 100;
            area.ParticleSystemsList[0].Settings.EmitRange.Z = 45;
            area.ParticleSystemsList[0].Settings.MaximumLifetime = 2;
            // For an area at the origin, fire is emitted 305 units along AxisX and 300 units
            // against AxisY; the offset moves with the area's position.
            area.ParticleSystemsList[0].Settings.EmitPosition = area.position + 305 * BodyCoordinates.AxisX - 300 * BodyCoordinates.AxisY;
        }
        internal static void Init_Area1(Area area)
        {
            // Assigning a new array replaces any items the area had. Its length must match the
            // slots filled below, because an unfilled slot stays null.
            area.Items = new AreaItem[1];
            area.Items[0] = new HealthItem(area.Position + 220 * BodyCoordinates.AxisX + 230 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
        }
        internal static void Init_Area2(Area area)
        {
            // Two slots are filled below, a fuel item and a health item, each placed by its own
            // AxisX/AxisY offset from the area.
            area.Items = new AreaItem[2];
            area.Items[0] = new FuelItem(area.Position + 153 * BodyCoordinates.AxisX + 203 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new HealthItem(area.Position + 205 * BodyCoordinates.AxisX + -225 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            // The fire rain system is the first added in this method, so index 0 on the next lines
            // refers to it.
            area.AddParticleSystem(new PSFireRain(false, true, 100, new Vector3(0, -9.8f, 0)));
            area.ParticleSystemsList[0].Settings.EmitPosition = area.position - 90 * BodyCoordinates.AxisX + 40 * BodyCoordinates.AxisY;
            // CollisionData is passed by ref, so the particle system works with the area's own
            // field and not a separate copy of the reference.
            if (area.ParticleSystemsList != null)
                area.ParticleSystemsList[0].AddObjectCollisionData(ref area.CollisionData);
        }
        internal static void Init_Area3(Area area)
        {
            area.Items = new AreaItem[3];
            area.Items[0] = new FuelItem(area.Position + -65 * BodyCoordinates.AxisX + 20 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new HealthItem(area.Position + -130 * BodyCoordinates.AxisX + 30 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[2] = new BatteryItem(area.Position + 105 * BodyCoordinates.AxisX + 142 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            // The enemy is created before the particle systems because both emit positions below
            // are read from Enemies[0].position; reordering would read a missing or old enemy.
            area.Enemies = new AreaEnemy[1];
            area.Enemies[0] = new VolcanoEnemy(area.Position + 220 * BodyCoordinates.AxisX + -310 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(2.3f, 2, 1));
            // The volcano particles are the first system added here, so they take index 0 and get
            // the area's collision data.
            area.AddParticleSystem(new PSVolcano(false, true, 10, new Vector3(0, -9.8f, 0)));
            area.ParticleSystemsList[0].Settings.EmitPosition = area.Enemies[0].position + 2 * BodyCoordinates.AxisY;
            if (area.ParticleSystemsList != null)
                area.ParticleSystemsList[0].AddObjectCollisionData(ref area.CollisionData);
            // The smoke system is the second one added, so it is index 1; both plumes share the
            // same emit point, 2 units along AxisY from the volcano enemy.
            area.AddParticleSystem(new PSVolcanoSmoke(false, true, 20, Vector3.Zero));
            area.ParticleSystemsList[1].Settings.EmitPosition = area.Enemies[0].position + 2 * BodyCoordinates.AxisY;
        }
        internal static void Init_Area4(Area area)
        {
            area.Items = new AreaItem[2];
            area.Items[0] = new ShieldItem(area.Position + -223 * BodyCoordinates.AxisX + -253 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new FuelItem(area.Position + 286 * BodyCoordinates.AxisX + -170 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            // Enemy constructors take numeric arguments after the three vectors; only the position
            // offsets are worked out here, and the other values are passed through as written.
            area.Enemies = new AreaEnemy[2];
            area.Enemies[0] = new LaserEnemy(area.Position + -115 * BodyCoordinates.AxisX + -55 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 45), new Vector3(1, 1, 1), 145, 3, 2, 0);
            // The spike enemy here is scaled down to 0.75 on every axis, while the laser enemy
            // keeps a scale of 1.
            area.Enemies[1] = new SpikeEnemy(area.Position + 100 * BodyCoordinates.AxisX + 200 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 155), new Vector3(.75f, .75f, .75f), 1, 0.05f, 2);
        }
        internal static void Init_Area5(Area area)
        {
            area.Items = new AreaItem[1];
            area.Items[0] = new TimeItem(area.Position + 237 * BodyCoordinates.AxisX + -137 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            // Like the items array, this enemy array is new, so any enemies set on the area before
            // are dropped.
            area.Enemies = new AreaEnemy[2];
            area.Enemies[0] = new LaserEnemy(area.Position + 235 * BodyCoordinates.AxisX + -49 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1), 135, 3, 2, 0);
            area.Enemies[1] = new SpikeEnemy(area.Position + -97 * BodyCoordinates.AxisX + -293 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 54), new Vector3(2, 2, 2), 1, 0.05f, 2);
        }
        internal static void Init_Area6(Area area)
        {
            // Three items and no enemies are placed here, so the area's Enemies field is left as
            // it was.
            area.Items = new AreaItem[3];
            area.Items[0] = new FuelItem(area.Position + -251 * BodyCoordinates.AxisX + -159 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new HealthItem(area.Position + 290 * BodyCoordinates.AxisX + -219 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[2] = new BatteryItem(area.Position + -45 * BodyCoordinates.AxisX + 222 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
        }
        /// <summary>
        /// Empty initializer: calling it leaves the area unchanged.
        /// </summary>
        internal static void Init_Area67(Area area) { }
        internal static void Init_Area7(Area area)
        {
            // The two health items sit on opposite sides of the area, 267 and -217 along AxisX.
            area.Items = new AreaItem[3];
            area.Items[0] = new FuelItem(area.Position + -142 * BodyCoordinates.AxisX + -44 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new HealthItem(area.Position + 267 * BodyCoordinates.AxisX + -229 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[2] = new HealthItem(area.Position + -217 * BodyCoordinates.AxisX + 93 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));

            // The two spike enemies differ in scale, 2 against 1, and in their trailing arguments,
            // (1, .05, 2) against (1, 0.5, 3).
            area.Enemies = new AreaEnemy[2];
            area.Enemies[0] = new SpikeEnemy(area.Position + 319 * BodyCoordinates.AxisX + 151 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 119f), new Vector3(2, 2, 2), 1, .05f, 2);
            area.Enemies[1] = new SpikeEnemy(area.Position + 45 * BodyCoordinates.AxisX + 23 * BodyCoordinates.AxisY,
                new Vector3(0, 0, -50f), new Vector3(1, 1, 1), 1, 0.5f, 3);
        }
        internal static void Init_Area8(Area area)
        {
            area.Items = new AreaItem[3];
            area.Items[0] = new FuelItem(area.Position + 276 * BodyCoordinates.AxisX + -50 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new HealthItem(area.Position + 268 * BodyCoordinates.AxisX + 89 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[2] = new TimeItem(area.Position + -218 * BodyCoordinates.AxisX + -31 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Enemies = new AreaEnemy[1];
            // This is the only enemy set up in this area; its scale is 1.5 on every axis.
            area.Enemies[0] = new SpikeEnemy(area.Position + -159 * BodyCoordinates.AxisX + 6 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 49), new Vector3(1.5f, 1.5f, 1.5f), 2, 2, 1);
        }
        internal static void Init_Area9(Area area)
        {
            area.Items = new AreaItem[2];
            area.Items[0] = new HealthItem(area.Position + -287 * BodyCoordinates.AxisX + 67 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new FuelItem(area.Position + -263 * BodyCoordinates.AxisX + 158 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            // Five enemies, the most of any area in this level; the array length of 5 must match
            // slots 0 to 4 filled below.
            area.Enemies = new AreaEnemy[5];
            area.Enemies[0] = new LaserEnemy(area.Position + -161 * BodyCoordinates.AxisX + 147 * BodyCoordinates.AxisY,
                new Vector3(0, 0, -50), new Vector3(1, 1, 1), 240, 3, 2, 0);
            area.Enemies[1] = new LaserEnemy(area.Position + 56 * BodyCoordinates.AxisX + -135 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 90), new Vector3(1, 1, 1), 140, 3, 2, 0);
            // The three spike enemies share a scale of 1.5 and differ only in position,
            // third-vector component and trailing numbers.
            area.Enemies[2] = new SpikeEnemy(area.Position + 184 * BodyCoordinates.AxisX + 7 * BodyCoordinates.AxisY,
                new Vector3(0, 0, -134), new Vector3(1.5f, 1.5f, 1.5f), 2, 1, 2);
            area.Enemies[3] = new SpikeEnemy(area.Position + 333 * BodyCoordinates.AxisX + 104 * BodyCoordinates.AxisY,
                new Vector3(0, 0, -240), new Vector3(1.5f, 1.5f, 1.5f), 2, 1, 2);
            area.Enemies[4] = new SpikeEnemy(area.Position + 373 * BodyCoordinates.AxisX + -116 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 71), new Vector3(1.5f, 1.5f, 1.5f), 1, .25f, 2);
        }
        internal static void Init_Area10(Area area)
        {
            // Four items are placed, including two fuel items on opposite corners, at (-181, 133)
            // and (258, -244) in AxisX/AxisY offsets.
            area.Items = new AreaItem[4];
            area.Items[0] = new ShieldItem(area.Position + 317 * BodyCoordinates.AxisX + -11 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new HealthItem(area.Position + -228 * BodyCoordinates.AxisX + 217 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[2] = new FuelItem(area.Position + -181 * BodyCoordinates.AxisX + 133 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[3] = new FuelItem(area.Position + 258 * BodyCoordinates.AxisX + -244 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Enemies = new AreaEnemy[1];
            // The UFO constructor takes a fourth vector, (1, 0, 0), after the scale, followed by
            // three numbers.
            area.Enemies[0] = new UFOEnemy(area.Position + -150 * BodyCoordinates.AxisX + -50 * BodyCoordinates.AxisY,
                new Vector3(0, 0, 0), new Vector3(2, 2, 2), new Vector3(1, 0, 0), 2, 148, 0);
        }
        internal static void Init_Area11(Area area)
        {
            area.Items = new AreaItem[1];
            // Only this area places a NextLevelItem. It is also the only item here with a nonzero
            // first vector, (70, 0, 0), and a non-uniform scale, (2, 2.2, 2).
            area.Items[0] = new NextLevelItem(area.Position + 89 * BodyCoordinates.AxisX + -50 * BodyCoordinates.AxisY,
                new Vector3(70, 0, 0), new Vector3(2, 2.2f, 2));
        }

        #endregion Level 01 Areas Initialization
    }
}
