/*
 * Builds a kingdom name generator whose names join a random prefix, middle and suffix segment. The
 * generating function, the limit of 200 and a case-insensitive comparer go to an enumeration
 * generator, which the name generator then wraps.
 */
using System;

using BRITEVEX.GOTK.Core.Utilities.Enumerations;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;

namespace BRITEVEX.GOTK.Core.Kingdoms.Names
{
    public static class NameGeneratorFactory
    {
        public static INameGenerator Create()
        {
            var predefinedNamesGenerator = EnumerationGeneratorFactory.Create(GenerateName, Constants.KINGDOM_NAME_GENERATION_AMOUNT_LIMIT, StringComparer.InvariantCultureIgnoreCase);

            return new NameGenerator(predefinedNamesGenerator);
        }

        private static string GenerateName()
        {
            // Each segment index is drawn independently, so any combination of the three can
            // occur.
            var prefix = GOTKRandom.Instance.Next(Segments.Prefix.Length);

            var middle = GOTKRandom.Instance.Next(Segments.Middle.Length);

            var suffix = GOTKRandom.Instance.Next(Segments.Suffix.Length);

            return string.Format("{0}{1}{2}", Segments.Prefix[prefix], Segments.Middle[middle], Segments.Suffix[suffix]);
        }
    }
}
