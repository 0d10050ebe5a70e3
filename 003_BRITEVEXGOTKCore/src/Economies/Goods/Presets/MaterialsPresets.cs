/*
 * Defines one shared material for each material type, fixing its legality and its description
 * text.
 */
namespace BRITEVEX.GOTK.Core.Economies.Goods.Presets
{
    /// <summary>
    /// Static readonly fields are created once, so every caller shares these instances; because
    /// Material equality uses only the type, a new Material of the same type would still compare
    /// equal to them.
    /// </summary>
    internal static class MaterialsPresets
    {
        internal static readonly IMaterial GEMSTONES = new Material(MaterialType.Gemstones, true, "Rare and beautiful, they are held in high regard by the wealthy");

        /// <summary>
        /// Opium is one of the two presets marked not legal; the other is manuscripts.
        /// </summary>
        internal static readonly IMaterial OPIUM = new Material(MaterialType.Opium, false, "There are some who prefer these questionable, recreational powders");
 
        internal static readonly IMaterial WINE = new Material(MaterialType.Wine, true, "A popular grape elixir enjoyed by the nobility and the peasantry alike");

        internal static readonly IMaterial FISH = new Material(MaterialType.Fish, true, "Preserved salted fish is a delicious ingredient of many meals");

        internal static readonly IMaterial WEAPONS = new Material(MaterialType.Weapons, true, "Ranging from rough iron to fine steel, arms are sought after by warriors");

        internal static readonly IMaterial CLOTH = new Material(MaterialType.Cloth, true, "Bolts of cloth are traded and used by tailors to create wondrous trappings");

        internal static readonly IMaterial SPICES = new Material(MaterialType.Spices, true, "Spices from all over the world are used in prestigious dishes served in households of renown");

        /// <summary>
        /// Marked not legal, like opium; every other preset here is legal.
        /// </summary>
        internal static readonly IMaterial MANUSCRIPTS = new Material(MaterialType.Manuscripts, false, "The provenance of these ecclesiastical manuscripts is best left undiscovered");

        internal static readonly IMaterial LEATHER = new Material(MaterialType.Leather, true, "Used by leatherworkers to create common goods such as boots, jerkins, and hoods");
 
        internal static readonly IMaterial WHEAT = new Material(MaterialType.Wheat, true, "Needed to make bread, a dietary staple for many, regardless of rank and status");
    }
}
