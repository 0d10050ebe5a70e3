/*
 * Fills a generated description by replacing every "[Name]" placeholder, case-sensitively, with
 * the kingdom's name.
 */
using BRITEVEX.GOTK.Core.Kingdoms.Descriptions;
using System;

namespace BRITEVEX.GOTK.Core.Kingdoms
{
    internal static class PostGenerationSubstitutions
    {
        internal static string Perform(string description, string kingdomName)
        {
            return description.Replace("[Name]", kingdomName);
        }
    }
}
