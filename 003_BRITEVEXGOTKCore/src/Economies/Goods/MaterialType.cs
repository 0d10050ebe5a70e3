/*
 * Lists ten material kinds, valued in steps of ten from ten to one hundred, and read through
 * IMaterial.Type.
 */
namespace BRITEVEX.GOTK.Core.Economies.Goods
{
    public enum MaterialType
    {
        Gemstones = 10,
        Opium = 20,
        Wine = 30,
        Fish = 40,
        Weapons = 50,
        Cloth = 60,
        Spices = 70,
        Manuscripts = 80,
        Leather = 90,
        Wheat = 100
    }
}
