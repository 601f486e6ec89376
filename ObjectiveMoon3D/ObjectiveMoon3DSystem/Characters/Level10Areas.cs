/*
 * Populates level 10's areas with hard-coded items and enemies. Each Init_AreaN method takes an
 * Area and assigns it fresh Items and/or Enemies arrays. Every entry is placed at area.Position
 * plus a multiple of BodyCoordinates.AxisX and a multiple of BodyCoordinates.AxisY, so moving an
 * area moves its whole layout with it. The methods share no state and do not call each other, so
 * they can run in any order. Each reads only area.Position, and in area 1 also area.CollisionData,
 * which it passes by reference. A method that assigns only one array, or none, leaves the other as
 * the Area already held it.
 */
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Items;
using IxveRix.GameHelpers;
using Microsoft.Xna.Framework;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters
{
    /// <summary>
    /// Holds all of the default area lists and data for Level 10. This class was designed
    /// purely for recording all hard coded data.
    /// </summary>
    public class Level10Areas
    {
        /// <summary>
        /// Assigns nothing, so area 0 keeps whatever Items and Enemies it already had, including
        /// null if none were set elsewhere. Code that walks these arrays after this call has to
        /// allow for that.
        /// </summary>
        internal static void Init_Area0(Area area)
        {
            // Empty right now...
        }

        /// <summary>
        /// First simple area, we're going to do some funy stuff with little hammer bots.
        /// Some half broken items guarded by hammer bots space.
        /// </summary>
        /// <param name="area"></param>
        internal static void Init_Area1(Area area)
        {
            // Test area
            {
                // The array is sized to exactly the two entries filled below. Adding a third entry
                // without raising this size throws IndexOutOfRangeException, and raising the size
                // without filling the slot leaves a null element. Any earlier Items array on the
                // area is replaced, not extended.
                area.Items = new AreaItem[2];
                // Slot 0 holds fuel and slot 1 holds health in every area that has both, so the
                // index order matches across methods. Here the fuel lies 430 units along AxisX and
                // 60 along AxisY from area.Position; the integer 60 is converted to float for the
                // Vector3 multiplication.
                area.Items[0] = new FuelItem(area.Position + BodyCoordinates.AxisX * 430f + BodyCoordinates.AxisY * 60,                  // Position
                                           Vector3.Zero,                                                                                // Rotation
                                           Vector3.One);                                                                                // Scales

                // This sits at the same AxisX offset of 430 as the fuel but mirrored to -60 on
                // AxisY, so the two pickups are 120 units apart across the area's centre line.
                // This is the only area that uses 430 rather than 400 for its pickups.
                area.Items[1] = new HealthItem(area.Position + BodyCoordinates.AxisX * 430f + BodyCoordinates.AxisY * -60,                // Position
                                            Vector3.Zero,                                                                               // Rotation
                                            Vector3.One);                                                                               // Scales
            }
            {
                // Three hammer slots, each filled below and each followed by a collision
                // registration. Growing this array means adding both a constructor call and its
                // AddObjectCollisionData call for the new slot.
                area.Enemies = new AreaEnemy[3];

                // The first of three hammers in a row on AxisY -2. Their AxisX offsets are
                // -208.78, 10.46 and 229.81, which gives gaps of 219.24 and 219.35. Attack
                // directions alternate between Vector3.Down (0, -1, 0) and Vector3.Up (0, 1, 0),
                // so neighbouring hammers strike in opposite directions. Speed 170, distance 420,
                // retreat 220 and angle 0 are the same for all three.
                area.Enemies[0] = new HammerEnemy(area.Position + BodyCoordinates.AxisX * -208.78f + BodyCoordinates.AxisY * -2,
                                               Vector3.Zero,                                                                      // Rotation
                                               Vector3.One,                                                                       // Scales
                                               Vector3.Down,                                                                      // Attack Direction
                                               170f,                                                                               // Attack Speed
                                               420f,                                                                               // Max Attack Distance
                                               220f,                                                                               // Max Retreat Speed
                                               0f);                                                                               // Default Angle
                // Add Collision Data
                area.Enemies[0].ParticleSystemsList[0].AddObjectCollisionData(ref area.CollisionData);

                // The middle hammer attacks with Vector3.Up while both of its neighbours use
                // Vector3.Down. Its other tuning numbers are the same as theirs, so only position
                // and direction tell the three apart.
                area.Enemies[1] = new HammerEnemy(area.Position + BodyCoordinates.AxisX * 10.46f + BodyCoordinates.AxisY * -2,
                                               Vector3.Zero,                                                                      // Rotation
                                               Vector3.One,                                                                       // Scales
                                               Vector3.Up,                                                                        // Attack Direction
                                               170f,                                                                               // Attack Speed
                                               420f,                                                                               // Max Attack Distance
                                               220f,                                                                               // Max Retreat Speed
                                               0f);                                                                               // Default Angle
                // Add Collision Data
                area.Enemies[1].ParticleSystemsList[0].AddObjectCollisionData(ref area.CollisionData);

                // The last hammer, 229.81 along AxisX. Its collision registration below has to run
                // after this assignment, because it reads ParticleSystemsList from the object
                // created here. Index 0 of that list must exist, or the indexer throws.
                area.Enemies[2] = new HammerEnemy(area.Position + BodyCoordinates.AxisX * 229.81f + BodyCoordinates.AxisY * -2,
                                               Vector3.Zero,                                                                       // Rotation
                                               Vector3.One,                                                                        // Scales
                                               Vector3.Down,                                                                      // Attack Direction
                                               170f,                                                                               // Attack Speed
                                               420f,                                                                               // Max Attack Distance
                                               220f,                                                                               // Max Retreat Speed
                                               0f);                                                                               // Default Angle
                // Add Collision Data
                area.Enemies[2].ParticleSystemsList[0].AddObjectCollisionData(ref area.CollisionData);
            }
        }

        // Spike Monsters
        internal static void Init_Area2(Area area)
        {
            // Some Health Item (easy level)
            {
                // Two pickups for the spike area, again sized exactly. Assigning a new array drops
                // any Items the area held before.
                area.Items = new AreaItem[2];
                // The fuel sits 400 along AxisX and -17 along AxisY from area.Position. As in
                // every area with both pickups, the fuel has the higher AxisY value of the pair.
                area.Items[0] = new FuelItem(area.Position + BodyCoordinates.AxisX * 400f + BodyCoordinates.AxisY * -17,                 // Position
                                           Vector3.Zero,                                                                                // Rotation
                                           Vector3.One);                                                                                // Scales

                // The health item shares the fuel's AxisX of 400 and sits 86 units lower on AxisY
                // (-103 versus -17).
                area.Items[1] = new HealthItem(area.Position + BodyCoordinates.AxisX * 400f + BodyCoordinates.AxisY * -103,              // Position
                                            Vector3.Zero,                                                                               // Rotation
                                            Vector3.One);                                                                               // Scales
            }
            // Some Spike Items
            {
                // Fifteen spike slots, indices 0 through 14, all filled below. None of them
                // touches area.CollisionData, unlike the hammers in area 1. All fifteen share
                // scale 1.5 and acceleration 0.05. Only position, Z rotation, movement factor and
                // animation factor vary.
                area.Enemies = new AreaEnemy[15];

                // Only the Z component of the rotation is set, here 55; X and Y stay 0. Every
                // spike uses a scale of 1.5 on all three axes. Movement factor 1.25 and animation
                // factor 1.0 fall inside the ranges used across the group, 0.75 to 1.5 and 0.75 to
                // 1.75.
                area.Enemies[0] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -244 + BodyCoordinates.AxisY * 10,
                                               new Vector3(0f, 0f, 55),                         // Rotation
                                               new Vector3(1.5f, 1.5f, 1.5f),                   // Scales
                                               1.25f,                                           // Movement Factor
                                               0.05f,                                           // Acceleration
                                               1.0f);                                           // Animation Factor ~15 Speed at time changes

                // This spike sits almost directly below enemy 0 (AxisX -248 versus -244, AxisY -57
                // versus 10). It moves slower, with movement factor 1.00 against 1.25, but
                // animates faster, with 1.25 against 1.0.
                area.Enemies[1] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -248 + BodyCoordinates.AxisY * -57,
                                               new Vector3(0f, 0f, 157),                        // Rotation
                                               new Vector3(1.5f, 1.5f, 1.5f),                   // Scales
                                               1.00f,                                           // Movement Factor
                                               0.05f,                                           // Acceleration
                                               1.25f);                                          // Animation Factor ~15 Speed at time changes

                // The lowest spike on AxisY in the left group (-205). It pairs the smallest
                // movement factor in the area, 0.75, with an animation factor of 1.25. Its
                // rotation is negative, -27, so the sign of the Z value is used as given.
                area.Enemies[2] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -245 + BodyCoordinates.AxisY * -205,
                                               new Vector3(0f, 0f, -27),                        // Rotation
                                               new Vector3(1.5f, 1.5f, 1.5f),                   // Scales
                                               0.75f,                                           // Movement Factor
                                               0.05f,                                           // Acceleration
                                               1.25f);                                          // Animation Factor ~15 Speed at time changes

                // Movement 1.25 and animation 0.75 are the reverse of the previous spike's 0.75
                // and 1.25, giving a fast-moving but slow-animating enemy nearby.
                area.Enemies[3] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -114 + BodyCoordinates.AxisY * -145,
                                               new Vector3(0f, 0f, 153),                        // Rotation
                                               new Vector3(1.5f, 1.5f, 1.5f),                   // Scales
                                               1.25f,                                           // Movement Factor
                                               0.05f,                                           // Acceleration
                                               0.75f);                                          // Animation Factor ~15 Speed at time changes

                // AxisX 3 puts this spike almost on the area's centre line, and AxisY -223 is the
                // lowest offset in this area. Its movement factor is 1.15 and its animation factor
                // 0.95.
                area.Enemies[4] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 3 + BodyCoordinates.AxisY * -223,
                                               new Vector3(0f, 0f, 68),                         // Rotation
                                               new Vector3(1.5f, 1.5f, 1.5f),                   // Scales
                                               1.15f,                                           // Movement Factor
                                               0.05f,                                           // Acceleration
                                               0.95f);                                          // Animation Factor ~15 Speed at time changes

                // The rotation of -191 goes past a half turn when read as degrees. Any wrapping is
                // up to the enemy class, since this method passes the value through unchanged. Its
                // movement factor of 1.50 is the highest in the area.
                area.Enemies[5] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 64 + BodyCoordinates.AxisY * -65,
                                               new Vector3(0f, 0f, -191),                        // Rotation
                                               new Vector3(1.5f, 1.5f, 1.5f),                   // Scales
                                               1.50f,                                           // Movement Factor
                                               0.05f,                                           // Acceleration
                                               0.75f);                                          // Animation Factor ~15 Speed at time changes

                // Sits 28 along AxisX and -203 along AxisY, close to spike 4 at (3, -223), with Z
                // rotation -76 and movement factor 1.05.
                area.Enemies[6] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 28 + BodyCoordinates.AxisY * -203,
                                               new Vector3(0f, 0f, -76),                        // Rotation
                                               new Vector3(1.5f, 1.5f, 1.5f),                   // Scales
                                               1.05f,                                           // Movement Factor
                                               0.05f,                                           // Acceleration
                                               0.75f);                                          // Animation Factor ~15 Speed at time changes

                // The right-most spike in the lower half, at AxisX 315, stays short of the pickups
                // at 400 on the same side.
                area.Enemies[7] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 315 + BodyCoordinates.AxisY * -186,
                                               new Vector3(0f, 0f, 21),                         // Rotation
                                               new Vector3(1.5f, 1.5f, 1.5f),                   // Scales
                                               1.20f,                                           // Movement Factor
                                               0.05f,                                           // Acceleration
                                               0.95f);                                          // Animation Factor ~15 Speed at time changes

                // From here the spikes move to positive AxisY. Indices 8 to 13 all lie between 137
                // and 287 on AxisY, the upper half of the area.
                area.Enemies[8] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -178 + BodyCoordinates.AxisY * 161,
                                               new Vector3(0f, 0f, 64),                         // Rotation
                                               new Vector3(1.5f, 1.5f, 1.5f),                   // Scales
                                               1.10f,                                           // Movement Factor
                                               0.05f,                                           // Acceleration
                                               1.25f);                                          // Animation Factor ~15 Speed at time changes

                // AxisY 287 is the largest positive offset of any spike. Movement factor 1.45 is
                // the second highest here.
                area.Enemies[9] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -147 + BodyCoordinates.AxisY * 287,
                                               new Vector3(0f, 0f, 177),                        // Rotation
                                               new Vector3(1.5f, 1.5f, 1.5f),                   // Scales
                                               1.45f,                                           // Movement Factor
                                               0.05f,                                           // Acceleration
                                               0.85f);                                          // Animation Factor ~15 Speed at time changes

                // Animation factor 1.35 is among the faster animation values. The rotation of -44
                // is again negative.
                area.Enemies[10] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -121 + BodyCoordinates.AxisY * 148,
                                               new Vector3(0f, 0f, -44),                        // Rotation
                                               new Vector3(1.5f, 1.5f, 1.5f),                   // Scales
                                               1.25f,                                           // Movement Factor
                                               0.05f,                                           // Acceleration
                                               1.35f);                                          // Animation Factor ~15 Speed at time changes

                // Placed near the centre line at AxisX -15, high on AxisY at 273. Its values are
                // movement 1.25 and animation 0.95.
                area.Enemies[11] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * -15 + BodyCoordinates.AxisY * 273,
                                               new Vector3(0f, 0f, 148),                        // Rotation
                                               new Vector3(1.5f, 1.5f, 1.5f),                   // Scales
                                               1.25f,                                           // Movement Factor
                                               0.05f,                                           // Acceleration
                                               0.95f);                                          // Animation Factor ~15 Speed at time changes

                // Animation factor 1.75 is the highest of all fifteen spikes. With movement 1.35,
                // this is the most active-looking spike in the group.
                area.Enemies[12] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 68 + BodyCoordinates.AxisY * 148,
                                               new Vector3(0f, 0f, -8),                         // Rotation
                                               new Vector3(1.5f, 1.5f, 1.5f),                   // Scales
                                               1.35f,                                           // Movement Factor
                                               0.05f,                                           // Acceleration
                                               1.75f);                                          // Animation Factor ~15 Speed at time changes

                // Upper right at AxisX 239 and AxisY 137, with the lowest movement factor in the
                // upper group, 1.05.
                area.Enemies[13] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 239 + BodyCoordinates.AxisY * 137,
                                               new Vector3(0f, 0f, 97),                         // Rotation
                                               new Vector3(1.5f, 1.5f, 1.5f),                   // Scales
                                               1.05f,                                           // Movement Factor
                                               0.05f,                                           // Acceleration
                                               1.25f);                                          // Animation Factor ~15 Speed at time changes

                // The last spike, index 14, fills the final slot of the 15-element array. It sits
                // near the centre on AxisY (-15), to the right at AxisX 252. Appending another
                // spike needs the array size raised to 16.
                area.Enemies[14] = new SpikeEnemy(area.Position + BodyCoordinates.AxisX * 252 + BodyCoordinates.AxisY * -15,
                                               new Vector3(0f, 0f, -39),                        // Rotation
                                               new Vector3(1.5f, 1.5f, 1.5f),                   // Scales
                                               1.25f,                                           // Movement Factor
                                               0.05f,                                           // Acceleration
                                               0.75f);                                          // Animation Factor ~15 Speed at time changes
            }
        }

        /// <summary>
        /// More Ufo's, easiest (non-purple) ufos, with a health item and fuel.
        /// </summary>
        /// <param name="area"></param>
        internal static void Init_Area3(Area area)
        {
            // Some Health Item (easy level)
            {
                // The same two-pickup layout as the other areas: fuel at slot 0, health at slot 1.
                area.Items = new AreaItem[2];
                // Fuel sits at AxisX 400, AxisY -35.
                area.Items[0] = new FuelItem(area.Position + BodyCoordinates.AxisX * 400f + BodyCoordinates.AxisY * -35,                 // Position
                                           Vector3.Zero,                                                                                // Rotation
                                           Vector3.One);                                                                                // Scales

                // Health sits 80 below the fuel on AxisY (-115 versus -35), at the same AxisX of
                // 400.
                area.Items[1] = new HealthItem(area.Position + BodyCoordinates.AxisX * 400f + BodyCoordinates.AxisY * -115,              // Position
                                            Vector3.Zero,                                                                               // Rotation
                                            Vector3.One);                                                                               // Scales
            }
            {
                // Eight UFO slots, indices 0 through 7. All of them use a rotation of
                // Vector3.Zero, a uniform scale of 2, a movement speed of 210 and a default angle
                // of 0. Only position, attack normal and movement factor differ between them.
                area.Enemies = new AreaEnemy[8];
                // The attack normal is a fixed world vector (0, -1, 0). It is not built from
                // BodyCoordinates like the position is. Moving the area therefore shifts the UFO
                // but does not turn this direction.
                area.Enemies[0] = new UFOEnemy(area.Position + BodyCoordinates.AxisX * -178f + BodyCoordinates.AxisY * 234,
                                                Vector3.Zero,                                                                       // Rotation
                                                new Vector3(2f, 2f, 2f),                                                            // Scales
                                                new Vector3(0f, -1f, 0f),                                                           // Attack Normal
                                                0.75f,                                                                              // MovementFactor 
                                                210f,                                                                               // MovementSpeed 
                                                0f);                                                                                // DefaultAngle

                // This one's attack normal points toward positive Y, opposite to enemy 0. The
                // eight UFOs use one or the other of these two normals.
                area.Enemies[1] = new UFOEnemy(area.Position + BodyCoordinates.AxisX * -48f + BodyCoordinates.AxisY * 83,
                                                Vector3.Zero,                                                                       // Rotation
                                                new Vector3(2f, 2f, 2f),                                                            // Scales
                                                new Vector3(0f, 1f, 0f),                                                            // Attack Normal
                                                0.75f,                                                                              // MovementFactor 
                                                210f,                                                                               // MovementSpeed 
                                                0f);                                                                                // DefaultAngle

                // Upper right at (75, 227) with a downward normal (0, -1, 0). It mirrors enemy 0
                // at (-178, 234) across the centre.
                area.Enemies[2] = new UFOEnemy(area.Position + BodyCoordinates.AxisX * 75f + BodyCoordinates.AxisY * 227,
                                                Vector3.Zero,                                                                       // Rotation
                                                new Vector3(2f, 2f, 2f),                                                            // Scales
                                                new Vector3(0f, -1f, 0f),                                                           // Attack Normal
                                                0.75f,                                                                              // MovementFactor 
                                                210f,                                                                               // MovementSpeed 
                                                0f);                                                                                // DefaultAngle

                // Its AxisY offset is the fractional 69.5f; all the other UFO offsets are whole
                // numbers.
                area.Enemies[3] = new UFOEnemy(area.Position + BodyCoordinates.AxisX * 194f + BodyCoordinates.AxisY * 69.5f,
                                                Vector3.Zero,                                                                       // Rotation
                                                new Vector3(2f, 2f, 2f),                                                            // Scales
                                                new Vector3(0f, 1f, 0f),                                                            // Attack Normal
                                                0.75f,                                                                              // MovementFactor 
                                                210f,                                                                               // MovementSpeed 
                                                0f);                                                                                // DefaultAngle

                // The first of the lower group (AxisY below zero). Its movement factor is 0.65,
                // lower than the 0.75 the upper four share.
                area.Enemies[4] = new UFOEnemy(area.Position + BodyCoordinates.AxisX * -218f + BodyCoordinates.AxisY * -232,
                                                Vector3.Zero,                                                                       // Rotation
                                                new Vector3(2f, 2f, 2f),                                                            // Scales
                                                new Vector3(0f, 1f, 0f),                                                            // Attack Normal
                                                0.65f,                                                                              // MovementFactor 
                                                210f,                                                                               // MovementSpeed 
                                                0f);                                                                                // DefaultAngle

                // Movement factor 0.50 is the lowest value used here, shared only with enemy 7.
                area.Enemies[5] = new UFOEnemy(area.Position + BodyCoordinates.AxisX * -87f + BodyCoordinates.AxisY * -186,
                                                Vector3.Zero,                                                                       // Rotation
                                                new Vector3(2f, 2f, 2f),                                                            // Scales
                                                new Vector3(0f, 1f, 0f),                                                            // Attack Normal
                                                0.50f,                                                                              // MovementFactor 
                                                210f,                                                                               // MovementSpeed 
                                                0f);                                                                                // DefaultAngle

                // This is the only UFO in the lower group whose attack normal is (0, -1, 0). The
                // other three lower UFOs use (0, 1, 0).
                area.Enemies[6] = new UFOEnemy(area.Position + BodyCoordinates.AxisX * 49f + BodyCoordinates.AxisY * -82,
                                                Vector3.Zero,                                                                       // Rotation
                                                new Vector3(2f, 2f, 2f),                                                            // Scales
                                                new Vector3(0f, -1f, 0f),                                                            // Attack Normal
                                                0.75f,                                                                              // MovementFactor 
                                                210f,                                                                               // MovementSpeed 
                                                0f);                                                                                // DefaultAngle

                // The last slot, lower right at (183, -175), with movement factor 0.50, equal to
                // enemy 5.
                area.Enemies[7] = new UFOEnemy(area.Position + BodyCoordinates.AxisX * 183f + BodyCoordinates.AxisY * -175,
                                                Vector3.Zero,                                                                       // Rotation
                                                new Vector3(2f, 2f, 2f),                                                            // Scales
                                                new Vector3(0f, 1f, 0f),                                                            // Attack Normal
                                                0.50f,                                                                              // MovementFactor 
                                                210f,                                                                               // MovementSpeed 
                                                0f);                                                                                // DefaultAngle
            }
        }

        /// <summary>
        /// Only has a fuel item and a health item.
        /// </summary>
        /// <param name="area"></param>
        internal static void Init_Area4(Area area)
        {
            {
                // This method assigns Items only, so the area's Enemies array is left as it
                // already was.
                area.Items = new AreaItem[2];
                // An AxisY offset of 0 puts the fuel exactly on the line through area.Position
                // along AxisX, 400 units out.
                area.Items[0] = new FuelItem(area.Position + BodyCoordinates.AxisX * 400f + BodyCoordinates.AxisY * 0,                  // Position
                                           Vector3.Zero,                                                                                // Rotation
                                           Vector3.One);                                                                                // Scales

                // Health sits 115 below the fuel on AxisY, the widest gap between the two pickups
                // in any area.
                area.Items[1] = new HealthItem(area.Position + BodyCoordinates.AxisX * 400f + BodyCoordinates.AxisY * -115,             // Position
                                            Vector3.Zero,                                                                               // Rotation
                                            Vector3.One);                                                                               // Scales
            }
        }

        /// <summary>
        /// The falling rocks, and that's it.
        /// </summary>
        /// <param name="area"></param>
        internal static void Init_Area5(Area area)
        {
            {
                // Two rock spawners and no Items assignment, so any Items the area already had
                // stay in place. Both spawners share speed, angle and count settings. Only their
                // AxisX position and the Y of their spawn range differ.
                area.Enemies = new AreaEnemy[2];
                // Placed at (-259, 252), high on AxisY. The speed band is 500 to 1000 and the
                // angle band is -8 to 8. The spawn range runs from (-5, -70, 0) to (5, -70, 0), a
                // 10-unit segment along X at a fixed Y and Z. The third argument, 3, is an int and
                // all the others are floats.
                area.Enemies[0] = new FallingRocksEnemy(area.Position + BodyCoordinates.AxisX * -259 + BodyCoordinates.AxisY * 252,
                                                        Vector3.Zero,                                                    // Rotation
                                                        Vector3.One,                                                     // Scales
                                                        3,                                                               // Spawn Rocks
                                                        2f,                                                              // SpawnDirVarianceAngle
                                                        500f,                                                            // Min Falling Speed
                                                        1000f,                                                           // Max Falling Speed
                                                        13f,                                                             // Falling Speed Adjust Scale
                                                        20f,                                                             // Falling Speed Variance Scale
                                                        new Vector3(-5, -70, 0),                                         // Spawn Range Left Border
                                                        new Vector3(5, -70, 0),                                          // Spawn Range Right Border
                                                        -8f,                                                             // Minimal Falling Angle
                                                        8f,                                                              // Max Falling Angle
                                                        0.5f,                                                            // Falling Angle Adjust Scale
                                                        1f);                                                             // Falling Angle Variance Scale

                // The mirror spawner at AxisX 283, 542 units right of the first. Its spawn range
                // sits at Y -100 instead of -70, 30 units lower, while keeping the same 10-unit
                // width.
                area.Enemies[1] = new FallingRocksEnemy(area.Position + BodyCoordinates.AxisX * 283 + BodyCoordinates.AxisY * 252,
                                                        Vector3.Zero,                                                    // Rotation
                                                        Vector3.One,                                                     // Scales
                                                        3,                                                               // Spawn Rocks
                                                        2f,                                                              // SpawnDirVarianceAngle
                                                        500f,                                                            // Min Falling Speed
                                                        1000f,                                                           // Max Falling Speed
                                                        13f,                                                             // Falling Speed Adjust Scale
                                                        20f,                                                             // Falling Speed Variance Scale
                                                        new Vector3(-5, -100, 0),                                        // Spawn Range Left Border
                                                        new Vector3(5, -100, 0),                                         // Spawn Range Right Border
                                                        -8f,                                                             // Minimal Falling Angle
                                                        8f,                                                              // Max Falling Angle
                                                        0.5f,                                                            // Falling Angle Adjust Scale
                                                        1f);                                                             // Falling Angle Variance Scale
            }
        }

        // Laser Enemies
        internal static void Init_Area6(Area area)
        {
            // Some Items
            {
                // Two pickups before the laser ships, in the usual fuel-then-health order.
                area.Items = new AreaItem[2];
                // Fuel sits at AxisX 400, AxisY -25.
                area.Items[0] = new FuelItem(area.Position + BodyCoordinates.AxisX * 400f + BodyCoordinates.AxisY * -25,                  // Position
                                           Vector3.Zero,                                                                                // Rotation
                                           Vector3.One);                                                                                // Scales

                // Health sits 75 below the fuel on AxisY, at -100.
                area.Items[1] = new HealthItem(area.Position + BodyCoordinates.AxisX * 400f + BodyCoordinates.AxisY * -100,             // Position
                                            Vector3.Zero,                                                                               // Rotation
                                            Vector3.One);                                                                               // Scales
            }
            // Some Laser Ships
            {
                // Eight laser slots, indices 0 through 7. Every laser uses unit scale and a spawn
                // delay of 0. Speeds run from 90 to 120, round trips from 1.55 to 2.15 seconds,
                // and target delays from 1.85 to 2.25 seconds.
                area.Enemies = new AreaEnemy[8];

                // Only the Z rotation is set (137). The round trip of 1.85 s and the 2 s wait at
                // the target give roughly 3.85 s per cycle, if the wait is added to the trip. The
                // final 0 means no pause at the spawn point.
                area.Enemies[0] = new LaserEnemy(area.Position + BodyCoordinates.AxisX * -194 + BodyCoordinates.AxisY * -1,
                                               new Vector3(0f, 0f, 137),                         // Rotation
                                               new Vector3(1, 1, 1),                             // Scales
                                               105f,                                             // Movement Speed (+/-)                  
                                               1.85f,                                            // Roundtrip duration in seconds 
                                               2f,                                               // Delay at target position in seconds
                                               0f);                                              // Delay at spawn position in seconds

                // The shortest round trip in the area, 1.55 s, paired with the shortest target
                // delay of any laser, 1.85 s.
                area.Enemies[1] = new LaserEnemy(area.Position + BodyCoordinates.AxisX * -180 + BodyCoordinates.AxisY * -120,
                                               new Vector3(0f, 0f, 51),                         // Rotation
                                               new Vector3(1, 1, 1),                            // Scales
                                               100f,                                             // Movement Speed (+/-)                  
                                               1.55f,                                            // Roundtrip duration in seconds 
                                               1.85f,                                           // Delay at target position in seconds
                                               0f);                                              // Delay at spawn position in seconds

                // Delay at target 2.25 s is the longest of the eight, and speed 110 is above most.
                area.Enemies[2] = new LaserEnemy(area.Position + BodyCoordinates.AxisX * -41 + BodyCoordinates.AxisY * 16,
                                               new Vector3(0f, 0f, 48),                           // Rotation
                                               new Vector3(1, 1, 1),                              // Scales
                                               110f,                                              // Movement Speed (+/-)                  
                                               1.85f,                                             // Roundtrip duration in seconds 
                                               2.25f,                                             // Delay at target position in seconds
                                               0f);                                               // Delay at spawn position in seconds

                // Speed 120 is the highest of any laser here. Placed at (-27, -117), under enemy
                // 2.
                area.Enemies[3] = new LaserEnemy(area.Position + BodyCoordinates.AxisX * -27 + BodyCoordinates.AxisY * -117,
                                               new Vector3(0f, 0f, 143),                         // Rotation
                                               new Vector3(1, 1, 1),                             // Scales
                                               120f,                                             // Movement Speed (+/-)                  
                                               1.75f,                                            // Roundtrip duration in seconds 
                                               2.15f,                                            // Delay at target position in seconds
                                               0f);                                              // Delay at spawn position in seconds

                // Round trip 2.15 s is the longest. The Z rotation is negative (-39), the only
                // laser rotation below zero.
                area.Enemies[4] = new LaserEnemy(area.Position + BodyCoordinates.AxisX * 85 + BodyCoordinates.AxisY * -22,
                                               new Vector3(0f, 0f, -39),                         // Rotation
                                               new Vector3(1, 1, 1),                             // Scales
                                               102f,                                             // Movement Speed (+/-)                  
                                               2.15f,                                            // Roundtrip duration in seconds 
                                               1.95f,                                            // Delay at target position in seconds
                                               0f);                                              // Delay at spawn position in seconds

                // Speed 115 and round trip 2.05 s, at (93, -117), on the same AxisY row as enemy
                // 3.
                area.Enemies[5] = new LaserEnemy(area.Position + BodyCoordinates.AxisX * 93 + BodyCoordinates.AxisY * -117,
                                               new Vector3(0f, 0f, 40),                          // Rotation
                                               new Vector3(1, 1, 1),                             // Scales
                                               115f,                                             // Movement Speed (+/-)                  
                                               2.05f,                                            // Roundtrip duration in seconds 
                                               2f,                                               // Delay at target position in seconds
                                               0f);                                              // Delay at spawn position in seconds

                // Sits on the AxisX line (AxisY 0), 258 out, with speed 105 and target delay 2.05
                // s.
                area.Enemies[6] = new LaserEnemy(area.Position + BodyCoordinates.AxisX * 258 + BodyCoordinates.AxisY * 0,
                                               new Vector3(0f, 0f, 36),                          // Rotation
                                               new Vector3(1, 1, 1),                             // Scales
                                               105f,                                             // Movement Speed (+/-)                  
                                               1.65f,                                            // Roundtrip duration in seconds 
                                               2.05f,                                            // Delay at target position in seconds
                                               0f);                                              // Delay at spawn position in seconds

                // The slowest laser at speed 90 fills the last of the eight slots. Adding a ninth
                // needs the array size raised to 9.
                area.Enemies[7] = new LaserEnemy(area.Position + BodyCoordinates.AxisX * 246 + BodyCoordinates.AxisY * -114,
                                               new Vector3(0f, 0f, 144),                         // Rotation
                                               new Vector3(1, 1, 1),                             // Scales
                                               90f,                                              // Movement Speed (+/-)                  
                                               1.85f,                                            // Roundtrip duration in seconds 
                                               2f,                                               // Delay at target position in seconds
                                               0f);                                              // Delay at spawn position in seconds
            }
        }

        /// <summary>
        /// Turret things, and 2 items.
        /// </summary>
        /// <param name="area"></param>
        internal static void Init_Area7(Area area)
        {
            // Some Item(s)
            {
                // Items for the turret area, sized exactly to the two entries below.
                area.Items = new AreaItem[2];
                // Fuel sits at AxisX 400, AxisY -42.
                area.Items[0] = new FuelItem(area.Position + BodyCoordinates.AxisX * 400f + BodyCoordinates.AxisY * -42,                  // Position
                                           Vector3.Zero,                                                                                // Rotation
                                           Vector3.One);                                                                                // Scales

                // Health sits at AxisY -93, only 51 below the fuel, the closest pair in the level.
                area.Items[1] = new HealthItem(area.Position + BodyCoordinates.AxisX * 400f + BodyCoordinates.AxisY * -93,                  // Position
                                            Vector3.Zero,                                                                               // Rotation
                                            Vector3.One);                                                                               // Scales
            }
            // Enemies
            {
                // Three enemy slots: one Turret360Enemy at the centre and two TurretEnemy placed
                // high and low. The two enemy types take different argument lists, so their
                // parameters are not interchangeable.
                area.Enemies = new AreaEnemy[3];
                // Zero offsets on both axes put this turret exactly at area.Position. The ints 1
                // and 1f set one shot per interval of 1 second; it starts at angle 0, with
                // movement factor 1 and speed 350.
                area.Enemies[0] = new Turret360Enemy(area.Position + BodyCoordinates.AxisX * 0 + BodyCoordinates.AxisY * 0,
                                                    Vector3.Zero,                               // Rotation
                                                    Vector3.One,                                // Scales
                                                    1,                                          // Amount
                                                    1f,                                         // Time Between Shots (In Seconds)
                                                    0f,                                         // Initial Angle
                                                    1f,                                         // Movement Factor
                                                    350f);                                      // Movement Speed        
                                     
                // Placed high on AxisY at 240, with Z rotation 179. Acceleration 0.05 and adjust
                // scale 1.25 are shared with the lower turret. The last value, 375, is the single
                // number passed for the parameter labelled min & max X rotation.
                area.Enemies[1] = new TurretEnemy(area.Position + BodyCoordinates.AxisX * 60 + BodyCoordinates.AxisY * 240,    // Position
                                                        new Vector3(0, 0, 179f),                    // Rotation
                                                        new Vector3(1f, 1f, 1f),                    // Scales
                                                        1,                                          // Amount
                                                        1f,                                         // Time Between Shots (In Seconds)
                                                       0.05f,                                      // Acceleration
                                                        1.25f,                                      // Adjust Scale
                                                       375f);                                       // Min & Max XRotation

                // The counterpart low on AxisY at -266 and slightly further right at AxisX 74. Its
                // rotation is -4 rather than 179, so the two turrets differ by 183 in their Z
                // value.
                area.Enemies[2] = new TurretEnemy(area.Position + BodyCoordinates.AxisX * 74 + BodyCoordinates.AxisY * -266,     // Position
                                                        new Vector3(0, 0, -4),                      // Rotation
                                                        new Vector3(1f, 1f, 1f),                    // Scales
                                                        1,                                          // Amount
                                                        1f,                                         // Time Between Shots (In Seconds)
                                                        0.05f,                                      // Acceleration
                                                        1.25f,                                      // Adjust Scale
                                                        375f);                                      // Min & Max XRotation
            }
        }

        /// <summary>
        /// The 360 radar scanners.
        /// </summary>
        /// <param name="area"></param>
        internal static void Init_Area8(Area area)
        {
            // Items
            {
                // Items for the radar area, fuel at slot 0 and health at slot 1.
                area.Items = new AreaItem[2];
                // Fuel sits at AxisX 400, AxisY -23.
                area.Items[0] = new FuelItem(area.Position + BodyCoordinates.AxisX * 400f + BodyCoordinates.AxisY * -23,                  // Position
                                           Vector3.Zero,                                                                                // Rotation
                                           Vector3.One);                                                                                // Scales

                // Health sits 69 below the fuel on AxisY, at -92.
                area.Items[1] = new HealthItem(area.Position + BodyCoordinates.AxisX * 400f + BodyCoordinates.AxisY * -92,                  // Position
                                            Vector3.Zero,                                                                               // Rotation
                                            Vector3.One);                                                                               // Scales
            }
            // Enemies
            {
                // Three rotating detector slots. All share projectile speed 200, acceleration 1.5,
                // adjust factor 0.05, max distance 35, ascending speed 1250 and overall speed 5.
                // They differ only in position, the two index values and the sign of the turning
                // speed.
                area.Enemies = new AreaEnemy[3];
                // Left of centre at (-179, -39). Its shot-at index is 7 and its turn-away index 8,
                // one below the other two detectors. Turning speed is -150, the negative of the
                // 150 the other two use.
                area.Enemies[0] = new RotatingDetector360Enemy(area.Position + BodyCoordinates.AxisX * -179 +
                                                                  BodyCoordinates.AxisY * -39,                      // Position
                                                                  Vector3.Zero,                                     // Rotation
                                                                  Vector3.One,                                      // Scales
                                                                  1,                                                // Amount
                                                                  200,                                              // Projectile Speed
                                                                  7,                                                // Shot At Index
                                                                  8,                                                // Turn Away Index
                                                                  -150,                                             // Turning Speed
                                                                  1.5f,                                             // Acceleration
                                                                  0.05f,                                            // Position Adjust Factor
                                                                  35f,                                              // Max Distance
                                                                  1250f,                                            // Max Ascending Speed
                                                                  5f);                                              // Overall Speed

                // Upper right at (197, 122). The shot-at index is 8 and the turn-away index 9,
                // with turning speed +150. The turn-away index is one above the shot-at index in
                // all three detectors.
                area.Enemies[1] = new RotatingDetector360Enemy(area.Position + BodyCoordinates.AxisX * 197 +
                                                                  BodyCoordinates.AxisY * 122,                      // Position
                                                                  Vector3.Zero,                                     // Rotation
                                                                  Vector3.One,                                      // Scales
                                                                  1,                                                // Amount
                                                                  200,                                              // Projectile Speed
                                                                  8,                                                // Shot At Index
                                                                  9,                                                // Turn Away Index
                                                                  150,                                              // Turning Speed
                                                                  1.5f,                                             // Acceleration
                                                                  0.05f,                                            // Position Adjust Factor
                                                                  35f,                                              // Max Distance
                                                                  1250f,                                            // Max Ascending Speed
                                                                  5f);                                              // Overall Speed 

                // Lower right at (169, -115), with the same index pair and turning speed as enemy
                // 1. The two right-hand detectors therefore differ only in position.
                area.Enemies[2] = new RotatingDetector360Enemy(area.Position + BodyCoordinates.AxisX * 169  +
                                                                  BodyCoordinates.AxisY * -115,                     // Position
                                                                  Vector3.Zero,                                     // Rotation
                                                                  Vector3.One,                                      // Scales
                                                                  1,                                                // Amount
                                                                  200,                                              // Projectile Speed
                                                                  8,                                                // Shot At Index
                                                                  9,                                                // Turn Away Index
                                                                  150,                                              // Turning Speed
                                                                  1.5f,                                             // Acceleration
                                                                  0.05f,                                            // Position Adjust Factor
                                                                  35f,                                              // Max Distance
                                                                  1250f,                                            // Max Ascending Speed
                                                                  5f);                                              // Overall Speed 
            }
        }

        /// <summary>
        /// Some complex missile launcher area with one item.
        /// </summary>
        /// <param name="area"></param>
        internal static void Init_Area9(Area area)
        {
            // One Item
            {
                // An array of one, because this area offers fuel but no health item.
                area.Items = new AreaItem[1];
                // The lone fuel item sits at AxisX 400, AxisY -100.
                area.Items[0] = new FuelItem(area.Position + BodyCoordinates.AxisX * 400f + BodyCoordinates.AxisY * -100,                  // Position
                                           Vector3.Zero,                                                                                // Rotation
                                           Vector3.One);                      
            }
            // The 360 Missile Launchers with a tracking system behind.
            {
                // A single launcher fills the one enemy slot.
                area.Enemies = new AreaEnemy[1];
                // Zero offsets place the launcher exactly at area.Position. The int 400 is the
                // tracking distance and 3 is the rotation count. Then come speed factor 1,
                // acceleration 0.05 and max speed 180, followed by 175. The last argument, 5, is
                // the distance at the spawn radar.
                area.Enemies[0] = new RocketLauncher360Enemy(area.Position + BodyCoordinates.AxisX * 0 + BodyCoordinates.AxisY * 0,
                                                        Vector3.Zero,                                                   // Rotation
                                                        Vector3.One,                                                    // Scales
                                                        400,                                                            // Max Tracking Distance
                                                        3,                                                              // Rotations (Where Rockets Attached)
                                                        1f,                                                             // Overall Speed Factor
                                                        0.05f,                                                          // Ascelation
                                                        180f,                                                           // Max Speed
                                                        175f,
                                                        5f);                                                            // Max Distance At Spawn Radar
            }
        }

        /// <summary>
        /// The next level showcase
        /// </summary>
        /// <param name="area"></param>
        internal static void Init_Area10(Area area)
        {
            // Next Level Challenge
            {
                // Only Items is assigned, so this area's Enemies array stays as it was, and the
                // single slot holds the level exit item.
                area.Items = new AreaItem[1];
                // Placed left of and below centre at (-161, -90). It is the only item here with a
                // non-zero rotation, (-30, 0, 90), and a non-uniform scale. The scale (2, 2.2, 2)
                // stretches it 10% more along Y than along X and Z.
                area.Items[0] = new NextLevelItem(area.Position + BodyCoordinates.AxisX * -161 + BodyCoordinates.AxisY * -90,                  // Position
                                                  new Vector3(-30, 0 ,90),                                                                                // Rotation
                                                  new Vector3(2f, 2.2f, 2f));                                                                // Scales
            }
        }

        /// <summary>
        /// Assigns nothing, so Items and Enemies keep whatever the area held before this call.
        /// </summary>
        internal static void Init_Area11(Area area)
        {
            // Empty right now...
        }

        /// <summary>
        /// Also assigns nothing. Like areas 0 and 11, this leaves the area's arrays as they were,
        /// possibly null.
        /// </summary>
        internal static void Init_Area12(Area area)
        {
            // Empty right now...
        }
    }
}
