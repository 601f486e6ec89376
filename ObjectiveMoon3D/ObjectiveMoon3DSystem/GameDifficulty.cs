/*
 * Bundles an integer index with three float values, all set at once by the constructor and left
 * publicly writable.
 */
using System;

namespace GameEngine3D.ObjectiveMoon3DSystem
{
    /// <summary>
    /// As a struct, assignment copies all four fields, so editing a copy leaves the original
    /// unchanged.
    /// </summary>
    public struct GameDifficulty
    {
        public int Index;

        public float FuelFactor;
        public float DamageFactor;
        public float TimeFactor;

        public GameDifficulty(int index, float fuelFactor, float damageFactor, float timeFactor)
        {
            Index = index;
            FuelFactor = fuelFactor;
            DamageFactor = damageFactor;
            TimeFactor = timeFactor;
        }
    }
}
