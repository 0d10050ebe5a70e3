/*
 * Holds the fixed phrase tables for kingdom descriptions. The Sentences entries contain bracketed
 * placeholders such as [Name] and [Occupation], and each other table lists the choices for the
 * placeholder of the same name. Occupation fills the [Occupation] slot that appears twice in one
 * template.
 */
namespace BRITEVEX.GOTK.Core.Kingdoms.Descriptions
{
    // @formatter:off
    internal static class Segments
    {
        /// <summary>
        /// Five templates. The second uses [Occupation] twice, matching the two distinct occupation
        /// indexes that RandomDescriptionSet picks, and [Name] appears in four of them.
        /// </summary>
        internal static readonly string[] Sentences =
        {
            "The kingdom of [Name] is famous for its [ThingFamousFor].",
            "The inhabitants of [Name] mostly deal in [Occupation] and [Occupation].",
            "The most anticipated attraction in [Name] is the [Frequency] [Attraction].",
            "A local custom here is to partake in social [SocialActivity] in the town centre.",
            "[Name] is rumoured to be noticeably full of [KingdomRumourFullOf]."
        };

        /// <summary>
        /// Fills [ThingFamousFor]; each entry follows "its" in the first template, so it must read
        /// as a noun phrase.
        /// </summary>
        internal static readonly string[] ThingFamousFor =
        {
            "delicious yellow apples",
            "dairy cows",
            "public executions",
            "love of pet rabbits",
            "fear of raccoons",
            "fertile soil",
            "powerful merchant guilds",
            "beautiful pottery",
            "intricate clothing",
            "frequent bear invasions",
            "delicious dried fish",
            "fragrant berries",
            "pumpkin pies",
            "outspoken king",
            "repulsive queen",
            "exorbitant castles",
            "loud merchants",
            "noisy streets",
            "skilled swordsmen",
            "vicious cavalry",
            "hard working peasants",
            "master cooks",
            "skilled sculptors",
            "talented scribes",
            "narrow streets",
            "sturdy buildings",
            "ornate walls",
            "fertile vinyards",
            "wooly sheep",
            "fearsome guard dogs",
            "educated scholars",
            "alleged unicorn sighting",
            "clean market",
            "distrust of foreigners"
        };

        /// <summary>
        /// Eighteen occupations; with fewer than two entries, Take(2) in RandomDescriptionSet would
        /// yield a shorter array.
        /// </summary>
        internal static readonly string[] Occupation =
        {
            "blacksmithing",
            "leatherworking",
            "mining",
            "fishing",
            "hunting",
            "woodworking",
            "weaving",
            "tailoring",
            "gold smithing",
            "carpentry",
            "pottery",
            "leather tanning",
            "alchemy",
            "falconry",
            "stonemasonry",
            "thatching",
            "milling",
            "farming"
        };

        /// <summary>
        /// Adjectives placed directly before [Attraction] in the third template.
        /// </summary>
        internal static readonly string[] Frequency =
        {
            "yearly",
            "monthly",
            "fortnightly",
            "weekly"
        };

        /// <summary>
        /// Noun phrases that follow the [Frequency] adjective and complete the third template.
        /// </summary>
        internal static readonly string[] Attraction =
        {
            "jousting tournament",
            "crops festival",
            "cheese market",
            "hog market",
            "wrestling contest",
            "fortune telling",
            "pork feast",
            "poultry feast",
            "wine and cheese feast",
            "bakers' challenge",
            "festival of the crops",
            "children's carnival",
            "gathering of travelling entertainers",
            "knights festival",
            "witch executions",
            "military parade"
        };

        /// <summary>
        /// Fills [SocialActivity], which is read after the word "social" in the fourth template.
        /// </summary>
        internal static readonly string[] SocialActivity =
        {
            "story telling",
            "dancing",
            "joke telling",
            "wine tasting",
            "public speaking",
            "poetry writing",
            "poetry recitation",
            "games"
        };

        /// <summary>
        /// Plural or mass nouns that complete the phrase "noticeably full of".
        /// </summary>
        internal static readonly string[] KingdomRumourFullOf =
        {
            "plagued vagabonds",
            "infested sewers",
            "corrupted nobles",
            "muddy wells",
            "unwelcoming residents",
            "dirty streets",
            "travelling bards",
            "orphans",
            "rival guilds",
            "illegal gambling dens",
            "violent crime",
            "tax evaders",
            "whiny children"
        };
    }
}
