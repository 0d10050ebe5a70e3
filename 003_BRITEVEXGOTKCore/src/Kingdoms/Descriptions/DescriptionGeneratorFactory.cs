/*
 * Builds the kingdom description generator. A producer that turns a fresh RandomDescriptionSet
 * into a string is handed to EnumerationGeneratorFactory with a size limit and a sentence-based
 * equality rule, and the result is wrapped in DescriptionGenerator.
 */
using BRITEVEX.GOTK.Core.Utilities.Enumerations;
using BRITEVEX.GOTK.Core.Utilities.Enumerations.Unique;

namespace BRITEVEX.GOTK.Core.Kingdoms.Descriptions
{
    public static class DescriptionGeneratorFactory
    {
        public static IDescriptionGenerator Create()
        {
            var generator = EnumerationGeneratorFactory.Create(GenerateDescription, Constants.KINGDOM_DESCRIPTION_GENERATION_AMOUNT_LIMIT, new DescriptionSentencesComparer());
            var adapted = new DescriptionGenerator(generator);
            return adapted;
        }

        private static string GenerateDescription()
        {
            var set = new RandomDescriptionSet();
            var actual = DescriptionSetToStringAdapter.Adapt(set);
            return actual;
        }
    }
}
