/*
 * Populates the areas of level nine with pickups and enemies. Each Init_AreaN method takes an
 * existing Area and allocates a fresh Items array and, for some areas, an Enemies array, each
 * sized to exactly the number of entries it fills. It places each object at an offset from
 * area.Position along BodyCoordinates.AxisX and AxisY. The methods share no state and can run in
 * any order, each overwriting only the arrays it assigns. Areas 0, 10, 11 and 12 change nothing,
 * and area 9 holds only a NextLevelItem.
 */
using IxveRix;
using IxveRix.GameHelpers;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Enemies;
using GameEngine3D.ObjectiveMoon3DSystem.Characters.Items;


namespace GameEngine3D.ObjectiveMoon3DSystem.Characters
{
    /// <summary>
    /// Every member is a static method taking the Area to fill, so no instance state of this class
    /// is involved.
    /// </summary>
    public class Level9Areas
    {
        #region static void Init_AreaX(Area area);

        /// <summary>
        /// Init Terrain0
        /// </summary>
        internal static void Init_Area0(Area area)
        {
            

        }


        /// <summary>
        /// Init Terrain1
        /// </summary>
        internal static void Init_Area1(Area area)
        {
            // The array length must be the highest index assigned below plus one; adding an item
            // without growing the array throws IndexOutOfRangeException.
            area.Items = new AreaItem[2];
            // Offsets are measured along the area's own axes: this shield sits 300 units along
            // AxisX and 233 units against AxisY from area.Position. The trailing Vector3.Zero and
            // Vector3.One are the same for every ordinary item in this file.
            area.Items[0] = new ShieldItem(area.Position + BodyCoordinates.AxisX * 300 + BodyCoordinates.AxisY * -233, Vector3.Zero, Vector3.One);
            area.Items[1] = new BatteryItem(area.Position + BodyCoordinates.AxisX * -218 + BodyCoordinates.AxisY * 16, Vector3.Zero, Vector3.One);

            // Assigning Enemies replaces any previous array, while areas that skip this step leave
            // whatever Enemies the Area already had.
            area.Enemies = new AreaEnemy[1];
            // Among this constructor's numeric arguments, only the two small consecutive integers
            // and the sign of the 50 differ between areas in this file (here 6, 7 and -50). The
            // others stay 1, 200, 2.5f, 0.05f, 35, 1250 and 5 throughout.
            area.Enemies[0] = new RotatingDetector360Enemy(area.Position + BodyCoordinates.AxisX * 117 + BodyCoordinates.AxisY * -117,
                                                            new Vector3(0, 0, 0), new Vector3(1, 1, 1), 1, 200, 6, 7, -50, 2.5f, 0.05f, 35, 1250, 5);
        }


        /// <summary>
        /// Init Terrain2
        /// </summary>
        internal static void Init_Area2(Area area)
        {
            area.Items = new AreaItem[1];
            area.Items[0] = new PauseItem(area.Position + BodyCoordinates.AxisX * -16 + BodyCoordinates.AxisY * -206, Vector3.Zero, Vector3.One);

        }


        /// <summary>
        /// Init Terrain3
        /// </summary>
        internal static void Init_Area3(Area area)
        {
            area.Items = new AreaItem[2];
            area.Items[0] = new HealthItem(area.Position + BodyCoordinates.AxisX * 186 + BodyCoordinates.AxisY * 241, Vector3.Zero, Vector3.One);
            area.Items[1] = new FuelItem(area.Position + BodyCoordinates.AxisX * -197 + BodyCoordinates.AxisY * -23, Vector3.Zero, Vector3.One);

            // Two enemies here, so both slots must be assigned; a slot left unassigned would stay
            // null in the array.
            area.Enemies = new AreaEnemy[2];
            area.Enemies[0] = new RotatingDetector360Enemy(area.Position + BodyCoordinates.AxisX * 166 + BodyCoordinates.AxisY * 98,
                                                            new Vector3(0, 0, 0), new Vector3(1, 1, 1), 1, 200, 3, 4, -50, 2.5f, 0.05f, 35, 1250, 5);
            // Unlike the first enemy, this one uses the pair 2, 3 and a positive 50 instead of 3,
            // 4 and -50.
            area.Enemies[1] = new RotatingDetector360Enemy(area.Position + BodyCoordinates.AxisX * -352 + BodyCoordinates.AxisY * -135,
                                                            new Vector3(0, 0, 0), new Vector3(1, 1, 1), 1, 200, 2, 3, 50, 2.5f, 0.05f, 35, 1250, 5);
        }


        /// <summary>
        /// Init Terrain4
        /// </summary>
        internal static void Init_Area4(Area area)
        {
            area.Items = new AreaItem[2];
            area.Items[0] = new FuelItem(area.Position + BodyCoordinates.AxisX * 309 + BodyCoordinates.AxisY * 96, Vector3.Zero, Vector3.One);
            area.Items[1] = new TimeItem(area.Position + BodyCoordinates.AxisX * -182 + BodyCoordinates.AxisY * -105, Vector3.Zero, Vector3.One);

        }


        /// <summary>
        /// Init Terrain5
        /// </summary>
        internal static void Init_Area5(Area area)
        {
            area.Items = new AreaItem[2];
            area.Items[0] = new ShieldItem(area.Position + BodyCoordinates.AxisX * 319 + BodyCoordinates.AxisY * 361, Vector3.Zero, Vector3.One);
            area.Items[1] = new FuelItem(area.Position + BodyCoordinates.AxisX * -55 + BodyCoordinates.AxisY * 106, Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[1];
            area.Enemies[0] = new RotatingDetector360Enemy(area.Position + BodyCoordinates.AxisX * 180 + BodyCoordinates.AxisY * -103,
                                                            new Vector3(0, 0, 0), new Vector3(1, 1, 1), 1, 200, 5, 6, 50, 2.5f, 0.05f, 35, 1250, 5);
        }


        /// <summary>
        /// Init Terrain6
        /// </summary>
        internal static void Init_Area6(Area area)
        {
            // This is the largest item set in the level: four pickups, two of them health items,
            // and no enemies.
            area.Items = new AreaItem[4];
            area.Items[0] = new FuelItem(area.Position + BodyCoordinates.AxisX * 126 + BodyCoordinates.AxisY * -225, Vector3.Zero, Vector3.One);
            area.Items[1] = new HealthItem(area.Position + BodyCoordinates.AxisX * -81 + BodyCoordinates.AxisY * -243, Vector3.Zero, Vector3.One);
            area.Items[2] = new BatteryItem(area.Position + BodyCoordinates.AxisX * 176 + BodyCoordinates.AxisY * 40, Vector3.Zero, Vector3.One);
            area.Items[3] = new HealthItem(area.Position + BodyCoordinates.AxisX * 26 + BodyCoordinates.AxisY * 185, Vector3.Zero, Vector3.One);

        }


        /// <summary>
        /// Init Terrain7
        /// </summary>
        internal static void Init_Area7(Area area)
        {
            area.Items = new AreaItem[2];
            area.Items[0] = new HealthItem(area.Position + BodyCoordinates.AxisX * -319 + BodyCoordinates.AxisY * 81, Vector3.Zero, Vector3.One);
            area.Items[1] = new FuelItem(area.Position + BodyCoordinates.AxisX * 225 + BodyCoordinates.AxisY * 369, Vector3.Zero, Vector3.One);

            area.Enemies = new AreaEnemy[1];
            // Apart from its position, this enemy has the same arguments as the one in area 1.
            area.Enemies[0] = new RotatingDetector360Enemy(area.Position + BodyCoordinates.AxisX * 171 + BodyCoordinates.AxisY * 188,
                                                            new Vector3(0, 0, 0), new Vector3(1, 1, 1), 1, 200, 6, 7, -50, 2.5f, 0.05f, 35, 1250, 5);
        }


        /// <summary>
        /// Init Terrain8
        /// </summary>
        internal static void Init_Area8(Area area)
        {
            area.Items = new AreaItem[2];
            area.Items[0] = new FuelItem(area.Position + BodyCoordinates.AxisX * -321 + BodyCoordinates.AxisY * 154, Vector3.Zero, Vector3.One);
            area.Items[1] = new HealthItem(area.Position + BodyCoordinates.AxisX * 44 + BodyCoordinates.AxisY * 253, Vector3.Zero, Vector3.One);

        }


        /// <summary>
        /// Init Terrain9
        /// </summary>
        internal static void Init_Area9(Area area)
        {
            area.Items = new AreaItem[1];
            // AxisX * 0 adds no sideways offset, so the item sits 20 units along AxisY from
            // area.Position. Unlike every other item, it passes (-30, 0, 0) and (2, 2.2f, 2) in
            // place of Vector3.Zero and Vector3.One.
            area.Items[0] = new NextLevelItem(area.Position + BodyCoordinates.AxisX * 0 + BodyCoordinates.AxisY * 20, new Vector3(-30, 0, 0), new Vector3(2, 2.2f, 2));

        }


        /// <summary>
        /// Init Terrain10
        /// </summary>
        internal static void Init_Area10(Area area)
        {
            

        }


        /// <summary>
        /// Init Terrain11
        /// </summary>
        internal static void Init_Area11(Area area)
        {


        }


        /// <summary>
        /// Init Terrain12
        /// </summary>
        internal static void Init_Area12(Area area)
        {


        }
        #endregion

    }
}
