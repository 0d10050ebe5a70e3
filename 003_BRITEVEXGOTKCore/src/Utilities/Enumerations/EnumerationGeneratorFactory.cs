using BRITEVEX.GOTK.Core.Utilities.Enumerations.Random;
using BRITEVEX.GOTK.Core.Utilities.Enumerations.Unique;
using System;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Core.Utilities.Enumerations
{
    /// <summary>
    /// The random source is wrapped so repeats are filtered out by the given comparer;
    /// generationLimit is passed through to the unique generator.
    /// </summary>
    public static class EnumerationGeneratorFactory
    {
        /// <summary>
        /// Creates a unique generator, given a generator method and a comparer.
        /// </summary>
        public static IEnumerable<T> Create<T>(Func<T> generateNext, int generationLimit, IEqualityComparer<T> comparer)
        {
            return new UniqueEnumerationGenerator<T>(new RandomEnumerationGenerator<T>(generateNext), generationLimit, comparer);
        }
    }
}
