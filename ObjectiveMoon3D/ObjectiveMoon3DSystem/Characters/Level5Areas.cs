/*
 * Static set-up routines that fill each area of level 5 with enemies and items. Every object is
 * placed at an offset from area.Position along BodyCoordinates.AxisX and AxisY, leaving the other
 * component of the offset at zero. Each routine allocates an array of exactly the size it then
 * fills, so adding an object means enlarging the array as well. Area 0 gets nothing, areas 1 and 3
 * get identical RocketLauncher360Enemy instances at the area origin, area 2 gets a sliding door,
 * area 4 a four-by-four grid of pickups and area 5 the next-level item.
 */
using Microsoft.Xna.Framework;
using IxveRix.GameHelpers;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Items;

namespace GameEngine3D.ObjectiveMoon3DSystem.Characters
{
    public class Level5Areas
    {

        /// <summary>
        /// Left empty, so area 0 keeps whatever Enemies and Items it already has.
        /// </summary>
        internal static void Init_Area0(Area area)
        {
        }
        internal static void Init_Area1(Area area)
        {


            // The array size must match the number of assignments below, or indexing past it
            // throws.
            area.Enemies = new AreaEnemy[1];

            // Zero multipliers place the launcher exactly at area.Position. The same literal
            // arguments are repeated in Init_Area3.
            area.Enemies[0] = new RocketLauncher360Enemy(area.Position + BodyCoordinates.AxisX * 0 +
                                                                            BodyCoordinates.AxisY * 0, 
                                                                            new Vector3(0, 0, 0), new Vector3(1, 1, 1),
                                                                            1600, 1, 
                                                                            2.5f, 0.05f, 
                                                                            180, 135, 5);

        
        }

        internal static void Init_Area2(Area area)
        {
            area.Enemies = new AreaEnemy[1];

            // The door sits 379.79 along X and -82.414 along Y from the area origin. Its last
            // argument is 120.
            area.Enemies[0] = new SlidingDoorEnemy(area.Position + BodyCoordinates.AxisX * 379.79f +
                                                                            BodyCoordinates.AxisY * (-82.414f), 
                                                                            Vector3.Zero, Vector3.One,
                                                                            120);


           
        }

        internal static void Init_Area3(Area area)
        {
            
            area.Enemies = new AreaEnemy[1];

            // This is a separate copy of area 1's launcher, so editing one call leaves the other
            // unchanged.
            area.Enemies[0] = new RocketLauncher360Enemy(area.Position + BodyCoordinates.AxisX * 0 +
                                                                            BodyCoordinates.AxisY * 0,
                                                                            new Vector3(0, 0, 0), new Vector3(1, 1, 1),
                                                                            1600,  1,  
                                                                            2.5f,  0.05f,
                                                                            180, 135, 5);

         
        }

        internal static void Init_Area4(Area area)
        {
            // Sixteen pickups form a grid with columns at X -281, -81, 119 and 319 (200 apart) and
            // rows at Y -207, -77, 53 and 183 (130 apart). Even indices are FuelItem and odd
            // indices are HealthItem. Each row reverses direction, so the types alternate like a
            // checkerboard along every row and column.
            area.Items = new AreaItem[16];

            // Row one, at Y -207, runs left to right from X -281.
            area.Items[0] = new FuelItem(area.Position + BodyCoordinates.AxisX * -281 + 
                                                                                BodyCoordinates.AxisY * -207,
                                                                                Vector3.Zero, Vector3.One);

            area.Items[1] = new HealthItem(area.Position + BodyCoordinates.AxisX * -81 +
                                                                                BodyCoordinates.AxisY * -207,
                                                                                 Vector3.Zero, Vector3.One);


            area.Items[2] = new FuelItem(area.Position + BodyCoordinates.AxisX * 119 +
                                                                                BodyCoordinates.AxisY * -207,
                                                                                Vector3.Zero, Vector3.One);

            area.Items[3] = new HealthItem(area.Position + BodyCoordinates.AxisX * 319 +
                                                                                BodyCoordinates.AxisY * -207,
                                                                                Vector3.Zero, Vector3.One);

            
            // Row two, at Y -77, runs right to left from X 319, so X 319 holds fuel here but
            // health in the row above.
            area.Items[4] = new FuelItem(area.Position + BodyCoordinates.AxisX * 319 +
                                                                              BodyCoordinates.AxisY * -77,
                                                                              Vector3.Zero, Vector3.One);

            area.Items[5] = new HealthItem(area.Position + BodyCoordinates.AxisX * 119 +
                                                                              BodyCoordinates.AxisY * -77,
                                                                              Vector3.Zero, Vector3.One);


            area.Items[6] = new FuelItem(area.Position + BodyCoordinates.AxisX * -81 +
                                                                               BodyCoordinates.AxisY * -77,
                                                                               Vector3.Zero, Vector3.One);

            area.Items[7] = new HealthItem(area.Position + BodyCoordinates.AxisX * -281 +
                                                                               BodyCoordinates.AxisY * -77,
                                                                               Vector3.Zero, Vector3.One);

            
            // Row three, at Y 53, runs left to right again.
            area.Items[8] = new FuelItem(area.Position + BodyCoordinates.AxisX * -281 +
                                                                        BodyCoordinates.AxisY * 53,
                                                                        Vector3.Zero, Vector3.One);

            area.Items[9] = new HealthItem(area.Position + BodyCoordinates.AxisX * -81 +
                                                                        BodyCoordinates.AxisY * 53,
                                                                        Vector3.Zero, Vector3.One);


            area.Items[10] = new FuelItem(area.Position + BodyCoordinates.AxisX * 119 +
                                                                        BodyCoordinates.AxisY * 53,
                                                                        Vector3.Zero, Vector3.One);


            area.Items[11] = new HealthItem(area.Position + BodyCoordinates.AxisX * 319 +
                                                                        BodyCoordinates.AxisY * 53,
                                                                        Vector3.Zero, Vector3.One);

            // Row four, at Y 183, runs right to left, ending on health at X -281.
            area.Items[12] = new FuelItem(area.Position + BodyCoordinates.AxisX * 319 +
                                                                      BodyCoordinates.AxisY * 183,
                                                                      Vector3.Zero, Vector3.One);

            area.Items[13] = new HealthItem(area.Position + BodyCoordinates.AxisX * 119 +
                                                                      BodyCoordinates.AxisY * 183,
                                                                      Vector3.Zero, Vector3.One);


            area.Items[14] = new FuelItem(area.Position + BodyCoordinates.AxisX * -81 +
                                                                       BodyCoordinates.AxisY * 183,
                                                                       Vector3.Zero, Vector3.One);

            area.Items[15] = new HealthItem(area.Position + BodyCoordinates.AxisX * -281 +
                                                                       BodyCoordinates.AxisY * 183,
                                                                       Vector3.Zero, Vector3.One);
        }

        internal static void Init_Area5(Area area)
        {
            area.Items = new AreaItem[1];
            // Placed at (-145, -45) from the area origin, with rotation (-30, 0, 90) and a
            // non-uniform scale that is taller on Y.
            area.Items[0] = new NextLevelItem(area.Position + BodyCoordinates.AxisX * -145 + 
                                                              BodyCoordinates.AxisY * (-45),
                                                              new Vector3(-30,0,90), new Vector3(2, 2.2f, 2));
            
        }


    }
}
