/*
 * Calls the generator count times immediately and returns the results in a list, so nothing is
 * deferred; a count of zero or less yields an empty sequence.
 */
using System;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Utilities.DataStructures
{
    public static class EnumerableGeneration
    {
        public static IEnumerable<T> Repeat<T>(Func<T> generator, int count)
        {
            var list = new List<T>();

            for (var i = 0; i < count; i++)
            {
                list.Add(generator());
            }

            return list;
        }
    }
}
