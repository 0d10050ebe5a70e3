/*
 * Kinds of events, valued in steps of ten from ten to one hundred, with no value of thirty.
 */
namespace BRITEVEX.GOTK.Core.Events
{
    public enum EventType
    {
        BanditAmbush = 10,
        WolfAttack = 20,
        Unicorn = 40,
        ArmedGuardsStopCaravan = 50,
        PopularityIncrease = 60,
        PopularityDecrease = 70,
        ScoundrelsSteal = 80,
        KingdomIsDisabled = 90,
        AssassinsMurder = 100
    }
}
