/*
 * Fills each area of level 2 with its pickups and enemies. Each Init_Area method receives an Area,
 * allocates its Items or Enemies array at exactly the size it fills, and places every object at
 * area.Position plus offsets along BodyCoordinates.AxisX and AxisY, so all coordinates are
 * relative to the area. Hammer enemies then pass the area's collision data and that of nearby
 * spike enemies, by reference, to their first particle system. This requires those spikes to be
 * built first.
 */
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Items;
using IxveRix.GameHelpers;
using Microsoft.Xna.Framework;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters
{
    //This class defines all the areas of the level 2
    //Each area contains data of its items and enemies
    public class Level2Areas
    {
        //The area 0 is the center of the maze (entrance)
        internal static void Init_Area0(Area area)
        {
            //There are no items or enemies in the area0
        }

        //Area1
        internal static void Init_Area1(Area area)
        {
            //Items (Fuel, Health, Speed, Shield, Switch, Reducer, ExtraPoints, TimeIncrement)
            area.Items = new AreaItem[2];
            // Example: this switch sits 296 units along AxisX and 106 along AxisY from
            // area.Position.
            area.Items[0] = new DoorSwitch(area.Position + BodyCoordinates.AxisX * 296 + BodyCoordinates.AxisY * 106, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new ShieldItem(area.Position + BodyCoordinates.AxisX * 26 + BodyCoordinates.AxisY * 200, Vector3.Zero, Vector3.One);
            //Enemies (DoorEnemy, HammerEnemy, UFOEnemy, TurretEnemy, Turret360Enemy, SpikeEnemy, LaserEnemy, VolcanoEnemy)
            area.Enemies = new AreaEnemy[1];
            // The DoorEnemy's trailing arguments 160f, 3 and 0 go straight to its constructor.
            area.Enemies[0] = new DoorEnemy(area.Position + BodyCoordinates.AxisX * 249 + BodyCoordinates.AxisY * 245, new Vector3(0, 0, 0), new Vector3(1, 1, 1), 160f, 3, 0);
        }

        //Area2
        internal static void Init_Area2(Area area)
        {
            //Items (Fuel, Health, Speed, Shield, Switch, Reducer, ExtraPoints, TimeIncrement)
            area.Items = new AreaItem[2];
            // Negative offsets move the object the other way along an axis: here 43 back on AxisX
            // and 253 back on AxisY.
            area.Items[0] = new HealthItem(area.Position + BodyCoordinates.AxisX * -43 + BodyCoordinates.AxisY * -253, Vector3.Zero, Vector3.One);
            area.Items[1] = new PauseItem(area.Position + BodyCoordinates.AxisX * 193 + BodyCoordinates.AxisY * 126, Vector3.Zero, Vector3.One);
            //Enemies (DoorEnemy, HammerEnemy, UFOEnemy, TurretEnemy, Turret360Enemy, SpikeEnemy, LaserEnemy, VolcanoEnemy)
            area.Enemies = new AreaEnemy[1];
            // This UFO uses scale 2 and a value of 1.65, where the area 10 UFOs use 1.5 and 2; the
            // direction vector (1, 0, 0) and 200 are shared.
            area.Enemies[0] = new UFOEnemy(area.Position + BodyCoordinates.AxisX * -190 + BodyCoordinates.AxisY * 54, Vector3.Zero, new Vector3(2, 2, 2), new Vector3(1, 0, 0), 1.65f, 200, 0);
        }

        //Area3
        internal static void Init_Area3(Area area)
        {
            //Items (Fuel, Health, Speed, Shield, Switch, Reducer, ExtraPoints, TimeIncrement)
            area.Items = new AreaItem[3];
            // Area 3 allocates only Items, so its Enemies field is left as the Area already had
            // it.
            area.Items[0] = new FuelItem(area.Position + BodyCoordinates.AxisX * -50 + BodyCoordinates.AxisY * -14, Vector3.Zero, Vector3.One);
            area.Items[1] = new FuelItem(area.Position + BodyCoordinates.AxisX * 195 + BodyCoordinates.AxisY * -164, Vector3.Zero, Vector3.One);
            area.Items[2] = new ShieldItem(area.Position + BodyCoordinates.AxisX * 195 + BodyCoordinates.AxisY * -76, Vector3.Zero, Vector3.One);
        }

        //Area4
        internal static void Init_Area4(Area area)
        {
            //Enemies (DoorEnemy, HammerEnemy, UFOEnemy, TurretEnemy, Turret360Enemy, SpikeEnemy, LaserEnemy, VolcanoEnemy)
            area.Enemies = new AreaEnemy[3];
            // Area 4 allocates only Enemies. The hammer is placed 10 units down AxisY and given
            // Vector3.Down plus the values 170, 350, 100 and 0, the same set used by both hammers
            // in area 5.
            area.Enemies[0] = new HammerEnemy(area.Position + BodyCoordinates.AxisX * 0 + BodyCoordinates.AxisY * -10, Vector3.Zero, Vector3.One, Vector3.Down, 170, 350, 100, 0);
            // The area's own collision data is passed by reference to the hammer's first particle
            // system, which therefore must exist at index 0 once the constructor returns.
            area.Enemies[0].ParticleSystemsList[0].AddObjectCollisionData(ref area.CollisionData);
            // The two spikes sit on either side of the hammer, at X = -67 and 72, both 302 down
            // AxisY and at scale 1.5.
            area.Enemies[1] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -67 + BodyCoordinates.AxisY * -302, new Vector3(0, 0, 0), new Vector3(1.5f, 1.5f, 1.5f), 1f, 0.05f, 3);
            area.Enemies[2] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 72 + BodyCoordinates.AxisY * -302, new Vector3(0, 0, 0), new Vector3(1.5f, 1.5f, 1.5f), 1f, 0.05f, 3);
            // These registrations must come after both spikes are stored: the array slots are null
            // until then, so reading their CollisionData earlier would throw.
            area.Enemies[0].ParticleSystemsList[0].AddObjectCollisionData(ref area.Enemies[1].CollisionData);
            area.Enemies[0].ParticleSystemsList[0].AddObjectCollisionData(ref area.Enemies[2].CollisionData);
        }

        //Area5
        internal static void Init_Area5(Area area)
        {
            //Items (Fuel, Health, Speed, Shield, Switch, Reducer, ExtraPoints, TimeIncrement)
            area.Items = new AreaItem[3];
            // Items here cluster on the negative-X side, from -333 to -244.
            area.Items[0] = new TimeItem(area.Position + BodyCoordinates.AxisX * -333 + BodyCoordinates.AxisY * -259, Vector3.Zero, Vector3.One);
            area.Items[1] = new FuelItem(area.Position + BodyCoordinates.AxisX * -304 + BodyCoordinates.AxisY * 172, Vector3.Zero, Vector3.One);
            area.Items[2] = new HealthItem(area.Position + BodyCoordinates.AxisX * -244 + BodyCoordinates.AxisY * 233, Vector3.Zero, Vector3.One);
            //Enemies (DoorEnemy, HammerEnemy, UFOEnemy, TurretEnemy, Turret360Enemy, SpikeEnemy, LaserEnemy, VolcanoEnemy)
            area.Enemies = new AreaEnemy[6];
            // Area 5 repeats the area 4 pattern twice: hammers at X = 218 and -109, each given the
            // area collision data right after it is built.
            area.Enemies[0] = new HammerEnemy(area.Position + BodyCoordinates.AxisX * 218 + BodyCoordinates.AxisY * -10, Vector3.Zero, Vector3.One, Vector3.Down, 170, 350, 100, 0);
            area.Enemies[0].ParticleSystemsList[0].AddObjectCollisionData(ref area.CollisionData);
            area.Enemies[1] = new HammerEnemy(area.Position + BodyCoordinates.AxisX * -109 + BodyCoordinates.AxisY * -10, Vector3.Zero, Vector3.One, Vector3.Down, 170, 350, 100, 0);
            area.Enemies[1].ParticleSystemsList[0].AddObjectCollisionData(ref area.CollisionData);
            // Spikes 2 and 3 sit at X = 151 and 288, on either side of hammer 0 at 218.
            area.Enemies[2] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 151 + BodyCoordinates.AxisY * -302, new Vector3(0, 0, 0), new Vector3(1.5f, 1.5f, 1.5f), 1f, 0.05f, 3);
            area.Enemies[3] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 288 + BodyCoordinates.AxisY * -302, new Vector3(0, 0, 0), new Vector3(1.5f, 1.5f, 1.5f), 1f, 0.05f, 3);
            // Only hammer 0's particle system gets spikes 2 and 3, the pair flanking it.
            area.Enemies[0].ParticleSystemsList[0].AddObjectCollisionData(ref area.Enemies[2].CollisionData);
            area.Enemies[0].ParticleSystemsList[0].AddObjectCollisionData(ref area.Enemies[3].CollisionData);
            // Spikes 4 and 5 at X = -40 and -177 flank hammer 1 at -109.
            area.Enemies[4] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -40 + BodyCoordinates.AxisY * -302, new Vector3(0, 0, 0), new Vector3(1.5f, 1.5f, 1.5f), 1f, 0.05f, 3);
            area.Enemies[5] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -177 + BodyCoordinates.AxisY * -302, new Vector3(0, 0, 0), new Vector3(1.5f, 1.5f, 1.5f), 1f, 0.05f, 3);
            // Hammer 1 gets only its own flanking pair, so neither hammer's particles are given
            // the other pair's collision data.
            area.Enemies[1].ParticleSystemsList[0].AddObjectCollisionData(ref area.Enemies[4].CollisionData);
            area.Enemies[1].ParticleSystemsList[0].AddObjectCollisionData(ref area.Enemies[5].CollisionData);
        }

        //Area6
        internal static void Init_Area6(Area area)
        {
            //Items (Fuel, Health, Speed, Shield, Switch, Reducer, ExtraPoints, TimeIncrement)
            area.Items = new AreaItem[1];
            area.Items[0] = new HealthItem(area.Position + BodyCoordinates.AxisX * 137 + BodyCoordinates.AxisY * -22, Vector3.Zero, Vector3.One);
            //Enemies (DoorEnemy, HammerEnemy, UFOEnemy, TurretEnemy, Turret360Enemy, SpikeEnemy, LaserEnemy, VolcanoEnemy)
            area.Enemies = new AreaEnemy[2];
            // Both turrets share the trailing values 3, 2f, 0.05f, 3 and 350, and differ in
            // position and in Z rotation, 180 versus -32.
            area.Enemies[0] = new TurretEnemy(area.Position + BodyCoordinates.AxisX * -335 + BodyCoordinates.AxisY * 271, new Vector3(0, 0, 180), new Vector3(1, 1, 1), 3, 2f, 0.05f, 3, 350);
            area.Enemies[1] = new TurretEnemy(area.Position + BodyCoordinates.AxisX * 314 + BodyCoordinates.AxisY * -158, new Vector3(0, 0, -32), new Vector3(1, 1, 1), 3, 2f, 0.05f, 3, 350);
        }

        //Area7
        internal static void Init_Area7(Area area)
        {
            //Items (Fuel, Health, Speed, Shield, Switch, Reducer, ExtraPoints, TimeIncrement)
            area.Items = new AreaItem[3];
            // Area 7 allocates only Items; BatteryItem and HealthItem share X = -77 and lie 61
            // apart on AxisY (229 and 168).
            area.Items[0] = new BatteryItem(area.Position + BodyCoordinates.AxisX * -77 + BodyCoordinates.AxisY * 229, Vector3.Zero, Vector3.One);
            area.Items[1] = new HealthItem(area.Position + BodyCoordinates.AxisX * -77 + BodyCoordinates.AxisY * 168, Vector3.Zero, Vector3.One);
            area.Items[2] = new PauseItem(area.Position + BodyCoordinates.AxisX * 294 + BodyCoordinates.AxisY * 124, Vector3.Zero, Vector3.One);
        }

        //Area8
        internal static void Init_Area8(Area area)
        {
            //Enemies (DoorEnemy, HammerEnemy, UFOEnemy, TurretEnemy, Turret360Enemy, SpikeEnemy, LaserEnemy, VolcanoEnemy)
            area.Enemies = new AreaEnemy[1];
            // Area 8 has only this door; it differs from area 1's by Z rotation 90 and by 218f in
            // place of 160f.
            area.Enemies[0] = new DoorEnemy(area.Position + BodyCoordinates.AxisX * 376 + BodyCoordinates.AxisY * 166, new Vector3(0, 0, 90), new Vector3(1, 1, 1), 218f, 3, 0);
        }

        //Area9
        internal static void Init_Area9(Area area)
        {
            //Items (Fuel, Health, Speed, Shield, Switch, Reducer, ExtraPoints, TimeIncrement)
            area.Items = new AreaItem[3];
            // Health and fuel share X = 218 and lie 67 apart on AxisY (11 and -56), while the
            // shield is on the far side at -188.
            area.Items[0] = new HealthItem(area.Position + BodyCoordinates.AxisX * 218 + BodyCoordinates.AxisY * 11, Vector3.Zero, Vector3.One);
            area.Items[1] = new FuelItem(area.Position + BodyCoordinates.AxisX * 218 + BodyCoordinates.AxisY * -56, Vector3.Zero, Vector3.One);
            area.Items[2] = new ShieldItem(area.Position + BodyCoordinates.AxisX * -188 + BodyCoordinates.AxisY * -25, Vector3.Zero, Vector3.One);
            //Enemies (DoorEnemy, HammerEnemy, UFOEnemy, TurretEnemy, Turret360Enemy, SpikeEnemy, LaserEnemy, VolcanoEnemy)
            area.Enemies = new AreaEnemy[2];
            // Both lasers take the same position and arguments (270, 2, 2, 0.1f) and differ only
            // in Z rotation, 0 versus 90.
            area.Enemies[0] = new LaserEnemy(area.Position + BodyCoordinates.AxisX * 10 + BodyCoordinates.AxisY * -28, new Vector3(0, 0, 0), new Vector3(1, 1, 1), 270, 2, 2, 0.1f);
            area.Enemies[1] = new LaserEnemy(area.Position + BodyCoordinates.AxisX * 10 + BodyCoordinates.AxisY * -28, new Vector3(0, 0, 90), new Vector3(1, 1, 1), 270, 2, 2, 0.1f);
        }

        //Area10
        internal static void Init_Area10(Area area)
        {
            //Items (Fuel, Health, Speed, Shield, Switch, Reducer, ExtraPoints, TimeIncrement)
            area.Items = new AreaItem[4];
            // The four items occupy the corners of one rectangle: switches at (-250, 117) and
            // (273, -120), fuel at (273, 117) and health at (-250, -120).
            area.Items[0] = new DoorSwitch(area.Position + BodyCoordinates.AxisX * -250 + BodyCoordinates.AxisY * 117, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new DoorSwitch(area.Position + BodyCoordinates.AxisX * 273 + BodyCoordinates.AxisY * -120, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[2] = new FuelItem(area.Position + BodyCoordinates.AxisX * 273 + BodyCoordinates.AxisY * 117, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[3] = new HealthItem(area.Position + BodyCoordinates.AxisX * -250 + BodyCoordinates.AxisY * -120, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            //Enemies (DoorEnemy, HammerEnemy, UFOEnemy, TurretEnemy, Turret360Enemy, SpikeEnemy, LaserEnemy, VolcanoEnemy)
            area.Enemies = new AreaEnemy[4];
            // Both doors sit at X = 11, 30 apart on AxisY (-250 and -280), and share 208f, 3 and
            // 0.
            area.Enemies[0] = new DoorEnemy(area.Position + BodyCoordinates.AxisX * 11 + BodyCoordinates.AxisY * -250, new Vector3(0, 0, 0), new Vector3(1, 1, 1), 208f, 3, 0);
            area.Enemies[1] = new DoorEnemy(area.Position + BodyCoordinates.AxisX * 11 + BodyCoordinates.AxisY * -280, new Vector3(0, 0, 0), new Vector3(1, 1, 1), 208f, 3, 0);
            // The UFOs reuse the corner rows: AxisY 117 and -120 at X = -185, just inside the left
            // corners at -250.
            area.Enemies[2] = new UFOEnemy(area.Position + BodyCoordinates.AxisX * -185 + BodyCoordinates.AxisY * 117, Vector3.Zero, new Vector3(1.5f, 1.5f, 1.5f), new Vector3(1, 0, 0), 2, 200, 0);
            area.Enemies[3] = new UFOEnemy(area.Position + BodyCoordinates.AxisX * -185 + BodyCoordinates.AxisY * -120, Vector3.Zero, new Vector3(1.5f, 1.5f, 1.5f), new Vector3(1, 0, 0), 2, 200, 0);
        }

        //Area11
        internal static void Init_Area11(Area area)
        {
            //Items (Fuel, Health, Speed, Shield, Switch, Reducer, ExtraPoints, TimeIncrement)
            area.Items = new AreaItem[5];
            // Of the five items, only the DoorSwitch, at (289, -222), lies on the positive-X side;
            // the rest range from X = -307 to -162.
            area.Items[0] = new DoorSwitch(area.Position + BodyCoordinates.AxisX * 289 + BodyCoordinates.AxisY * -222, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[1] = new TimeItem(area.Position + BodyCoordinates.AxisX * -307 + BodyCoordinates.AxisY * -168, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[2] = new ShieldItem(area.Position + BodyCoordinates.AxisX * -225 + BodyCoordinates.AxisY * 179, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[3] = new HealthItem(area.Position + BodyCoordinates.AxisX * -307 + BodyCoordinates.AxisY * 10, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            area.Items[4] = new FuelItem(area.Position + BodyCoordinates.AxisX * -162 + BodyCoordinates.AxisY * -246, new Vector3(0, 0, 0), new Vector3(1, 1, 1));
            //Enemies (DoorEnemy, HammerEnemy, UFOEnemy, TurretEnemy, Turret360Enemy, SpikeEnemy, LaserEnemy, VolcanoEnemy)
            area.Enemies = new AreaEnemy[1];
            // Turret360Enemy gets the same number of arguments as TurretEnemy, but passes 2.5f, 0f
            // and 300 where the area 6 turrets pass 2f, 0.05f and 350.
            area.Enemies[0] = new Turret360Enemy(area.Position + BodyCoordinates.AxisX * -80 + BodyCoordinates.AxisY * -80, new Vector3(0, 0, 0), new Vector3(1f, 1f, 1f), 3, 2.5f, 0f, 3, 300);
        }

        //Area12
        internal static void Init_Area12(Area area)
        {
            //Items (Fuel, Health, Speed, Shield, Switch, Reducer, ExtraPoints, TimeIncrement)
            area.Items = new AreaItem[1];
            // NextLevelItem sits 1 unit along AxisX from area.Position, with rotation (-30, 0, 90)
            // and scale stretched to 2.2 on Y.
            area.Items[0] = new NextLevelItem(area.Position + BodyCoordinates.AxisX * 1 + BodyCoordinates.AxisY * 0, new Vector3(-30, 0, 90), new Vector3(2, 2.2f, 2f));
            //Enemies (DoorEnemy, HammerEnemy, UFOEnemy, TurretEnemy, Turret360Enemy, SpikeEnemy, LaserEnemy, VolcanoEnemy)
            area.Enemies = new AreaEnemy[1];
            // This turret passes 1.5f, 2 and 250 in place of area 6's 2f, 3 and 350, with Z
            // rotation 90.
            area.Enemies[0] = new TurretEnemy(area.Position + BodyCoordinates.AxisX * 47 + BodyCoordinates.AxisY * 257, new Vector3(0, 0, 90), new Vector3(1, 1, 1), 3, 1.5f, 0.05f, 2, 250);
        }
    }
}
