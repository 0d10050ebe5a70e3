/*
 * Offers a unicorn event only while the caravan's inventory holds an item whose good is gemstones,
 * and then with a 5-in-1000 chance per call.
 */
using System.Linq;

using BRITEVEX.GOTK.Core.Caravans.Trading.Inventory;
using BRITEVEX.GOTK.Core.Economies.Goods;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;

namespace BRITEVEX.GOTK.Core.Events.Implementations.Unicorn
{
    internal sealed class UnicornProvider : IEventProvider
    {
        private const int CHANCE = 5;

        private readonly Caravans.ICaravan m_caravan;

        internal UnicornProvider(Caravans.ICaravan caravan)
        {
            m_caravan = caravan;
        }

        bool IEventProvider.TryProvide(out IEvent theEvent)
        {
            // Any gemstone item counts, whatever its quantity.
            var withGems = m_caravan.Trading.Inventory
                                    .Where(x => x.Good.Material.Type == MaterialType.Gemstones);

            if (withGems.Any() == false)
            {
                theEvent = null;
                return false;
            }

            // Next(1000) yields 0 to 999, so a toss below 5 is half a percent.
            var toss = GOTKRandom.Instance.Next(1000);

            if (toss < CHANCE)
            {
                theEvent = new Unicorn(m_caravan);
                return true;
            }
            else
            {
                theEvent = null;
                return false;
            }
        }
    }
}
