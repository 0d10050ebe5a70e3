/*
 * Shuffles an array in place with 10000 swaps of two indices drawn from the shared game random
 * source. A null or empty array is left alone. When both indices coincide, that swap has no
 * effect.
 */
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;

namespace BRITEVEX.GOTK.Core.Utilities.DataStructures
{
    public static class ArrayShuffler
    {
        private static readonly int SHUFFLE_COUNT = 10000;

        public static void ShuffleInPlace<T>(this T[] array)
        {
            if(array == null || array.Length == 0)
            {
                return;
            }

            for(int i = 0; i < SHUFFLE_COUNT; i++)
            {
                int firstIndex = GOTKRandom.GOTKRandom.Instance.Next(0, array.Length);
                int secondIndex = GOTKRandom.GOTKRandom.Instance.Next(0, array.Length);
                T temp = array[firstIndex];
                array[firstIndex] = array[secondIndex];
                array[secondIndex] = temp;
            }
        }
    }
}
