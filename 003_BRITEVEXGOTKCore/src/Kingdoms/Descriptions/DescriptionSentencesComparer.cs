/*
 * Treats two descriptions as equal when they contain the same sentences, whatever their order,
 * letter case or surrounding whitespace.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRITEVEX.GOTK.Core.Kingdoms.Descriptions
{
    internal sealed class DescriptionSentencesComparer : IEqualityComparer<string>
    {
        #region IEqualityComparer<string> Members

        /// <summary>
        /// Example: "The sky is red. Dogs bark." and "dogs bark. the sky is red" both become ["dogs
        /// bark", "the sky is red"] and match; repeated sentences still count, so "A. A." differs
        /// from "A.".
        /// </summary>
        bool IEqualityComparer<string>.Equals(string x, string y)
        {
            var xSentences = ExtractSentencesOrdered(x);
            var ySentences = ExtractSentencesOrdered(y);
            var stringComparer = StringComparer.InvariantCultureIgnoreCase;

            return xSentences.SequenceEqual(ySentences, stringComparer);
        }

        private string[] ExtractSentencesOrdered(string x)
        {
            var periodSeparated = x.Split('.');
            var trimmed = periodSeparated.Select(t => t.Trim());
            var periodsTrimmed = trimmed.Where(t => t.Length > 0);
            var lowercase = periodsTrimmed.Select(t => t.ToLowerInvariant());
            var ordered = lowercase.OrderBy(t => t);
            var retVal = ordered.ToArray();

            return retVal;
        }

        /// <summary>
        /// A constant hash keeps strings that are equal under the sentence rule in the same bucket,
        /// since their raw text can differ.
        /// </summary>
        int IEqualityComparer<string>.GetHashCode(string obj)
        {
            return 1;
        }

        #endregion
    }
}
