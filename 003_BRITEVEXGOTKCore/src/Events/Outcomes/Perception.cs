/*
 * How an outcome is perceived: favourable, neutral or adverse, valued ten, twenty and thirty.
 */
namespace BRITEVEX.GOTK.Core.Events.Outcomes
{
    public enum Perception
    {
        Favourable = 10,
        Neutral = 20,
        Adverse = 30
    }
}
