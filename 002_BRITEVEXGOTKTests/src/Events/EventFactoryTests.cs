/*
 * Calls EventFactory.TryCreateEvent repeatedly against a full stack of economy, caravan and 100
 * kingdoms built in SetUp. The tests check that it produces more than one event type and that it
 * sometimes declines to create an event.
 */
using NUnit.Framework;
using BRITEVEX.GOTK.Core.Caravans;
using BRITEVEX.GOTK.Core.Economies;
using BRITEVEX.GOTK.Core.Events;
using BRITEVEX.GOTK.Core.Kingdoms;
using BRITEVEX.GOTK.Tests.TestHelpers;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.Tests.Events
{
	[TestFixture]
	internal sealed class EventFactoryTests
	{
		#region Fields
		private ICaravan m_caravan;
		private IEconomy m_economy;
		private IEnumerable<IKingdom> m_kingdoms;
		#endregion
		// ************************************************************
		#region Methods

		[SetUp]
		public void SetUp()
		{
			FullStackCreator.CreateStack(100, out this.m_economy, out this.m_caravan, out this.m_kingdoms);
		}

		[Test]
		public void TryCreateEvent_CreatesDifferent_True()
		{
			var eventAttempts			= 1000;
			IEvent firstEvent			= null;

			for (int i = 0; i < eventAttempts; ++i)
			{
				IEvent tempEvent;
				var eventResult = EventFactory.TryCreateEvent(this.m_caravan, this.m_economy, this.m_kingdoms, out tempEvent);

				if (!eventResult)
					continue;

				// The first successful event becomes the reference type, and each later event is
				// compared against it.
				if (firstEvent == null)
				{
					firstEvent = tempEvent;
					continue;
				}

				if (tempEvent.Type != firstEvent.Type)
				{
					// Assert.Pass ends the test by throwing, so Assert.Fail below is reached only
					// when all 1000 attempts finish without the condition being met.
					Assert.Pass();
					break;
				}
			}

			Assert.Fail();
		}

		[Test]
		public void TryCreateEvent_DoesntAlwaysCreate_False()
		{
			var eventAttempts = 1000;
			IEvent ignore;

			for (int i = 0; i < eventAttempts; ++i)
			{
				var eventResult = EventFactory.TryCreateEvent(this.m_caravan, this.m_economy, this.m_kingdoms, out ignore);

				// factory failed at least once. Win
				if (!eventResult)
				{
					Assert.Pass();
					break;
				}
			}
			
			Assert.Fail();
		}

		#endregion
	}
}
