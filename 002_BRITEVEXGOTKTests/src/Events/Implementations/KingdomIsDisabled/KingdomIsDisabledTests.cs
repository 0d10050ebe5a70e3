/*
 * Tests the KingdomIsDisabled event on full game stacks from FullStackCreator: GetOutcome must
 * disable exactly one kingdom, name it in its description, and never pick the kingdom the caravan
 * is currently in. Helper_MakeEvent stores the created economy, caravan and kingdoms in fields so
 * each test can inspect them after the event runs. The constructor must reject a kingdom list that
 * already contains a disabled kingdom.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.Core.Events.Outcomes;
using BRITEVEX.GOTK.Core.Events.Implementations.KingdomIsDisabled;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.Core.Kingdoms.Locations;
using BRITEVEX.GOTK.Tests.TestHelpers;

namespace BRITEVEX.GOTK.Tests.Events.Implementations.KingdomIsDisabled
{
    [TestFixture]
    internal sealed class KingdomIsDisabledTests
    {
        [Test]
        public void TypeCheck()
        {
            IEvent actual = new Core.Events.Implementations.KingdomIsDisabled.KingdomIsDisabled(null, new IKingdom[0]);

            Assert.AreEqual(EventType.KingdomIsDisabled, actual.Type);
        }

        /// <summary>
        /// These fields are overwritten by each Helper_MakeEvent call, so they hold the stack from
        /// the latest call only.
        /// </summary>
        private ICaravan m_caravan;
        private IEconomy m_economy;
        private IEnumerable<IKingdom> m_kingdoms;

        [Test]
        public void GetOutcome_Success()
        {
            var sut = Helper_MakeEvent(10);

            var actual = sut.GetOutcome();

            Assert.AreEqual(Perception.Neutral, actual.Perception);

            Assert.AreEqual(1, m_kingdoms.Where(x => !x.IsActive).Count());

            var disabledKingdom = m_kingdoms.Where(x => !x.IsActive).First();
            Assert.IsTrue(actual.Description.ToLowerInvariant().Contains(disabledKingdom.Name.ToLowerInvariant()));
        }

        [Test]
        public void GetOutcome_DoesNotAffectCaravanCurrentKingdom_Success()
        {
            // Repeated over 100 fresh six-kingdom stacks so that, if the chosen kingdom varies
            // from run to run, a pick of the caravan's current kingdom is likely to surface.
            for (int i = 0, count = 100; i < count; i++)
            {
                var event1 = Helper_MakeEvent(6);
                var outcome1 = event1.GetOutcome();
                var disabledKingdom = m_kingdoms.Where(x => !x.IsActive).First();

                // Names are compared case-insensitively, the same way the success test looks for
                // the name in the description.
                Assert.IsFalse(m_caravan.Travelling.CurrentKingdom.Name.ToLowerInvariant().Equals(disabledKingdom.Name.ToLowerInvariant()));
            }

            Assert.Pass();
        }

        [Test]
        public void Constructor_SomeKingdomsAreDisabled_Throws()
        {
            IKingdom disabledKingdom = new Kingdom("desc", "name", null, null, 1);
            disabledKingdom.Disable();

            Assert.Throws<System.ArgumentException>(() => { new Core.Events.Implementations.KingdomIsDisabled.KingdomIsDisabled(null, new[] { disabledKingdom }); });
        }

        private IEvent Helper_MakeEvent(int kingdomQuantity)
        {
            FullStackCreator.CreateStack(kingdomQuantity, out m_economy, out m_caravan, out m_kingdoms);

            IEvent sut = new Core.Events.Implementations.KingdomIsDisabled.KingdomIsDisabled(m_caravan, m_kingdoms);
            return sut;
        }
    }
}
