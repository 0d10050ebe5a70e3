/*
 * Turns a set of chosen indexes into description text. It joins the selected sentence templates
 * and then fills their bracketed placeholders from the Segments tables.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace BRITEVEX.GOTK.Core.Kingdoms.Descriptions
{
    internal sealed class DescriptionSetToStringAdapter
    {
        internal static string Adapt(RandomDescriptionSet description)
        {
            var sb = new StringBuilder();
            // Each sentence is followed by a space, so the text ends with a trailing space.
            foreach (var s in description.Sentences)
            {
                sb.Append(Segments.Sentences[s]);
                sb.Append(" ");
            }
            sb.Replace("[ThingFamousFor]", Segments.ThingFamousFor[description.ThingFamousFor]);
            var services = sb.ToString();
            var re = new Regex(@"\[Occupation\]");
            // Replacing at most one match per pass fills the [Occupation] placeholders in order:
            // with two placeholders and occupations A then B, A lands in the first and B in the
            // second. Placeholders beyond the number of occupations stay unfilled.
            foreach (var occupation in description.Occupations)
            {
                var sentence = re.Replace(services, Segments.Occupation[occupation], 1);
                services = sentence;
            }

            sb = new StringBuilder(services);
            // Unlike occupations, each of these placeholders is replaced everywhere it appears
            // with a single value.
            sb.Replace("[Frequency]", Segments.Frequency[description.Frequency]);
            sb.Replace("[Attraction]", Segments.Attraction[description.Attraction]);
            sb.Replace("[SocialActivity]", Segments.SocialActivity[description.SocialActivity]);
            sb.Replace("[KingdomRumourFullOf]", Segments.KingdomRumourFullOf[description.KingdomRumourFullOf]);

            return sb.ToString();
        }
    }
}
