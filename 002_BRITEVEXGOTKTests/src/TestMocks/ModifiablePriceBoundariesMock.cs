/*
 * Price boundaries fixed at construction for tests. Only LowBound and HighBound work; Modify and
 * AddModificationDelegate throw NotImplementedException, so any code path that modifies bounds
 * fails a test using this mock.
 */
using System;

using BRITEVEX.GOTK.Core.Economies.Prices;

namespace BRITEVEX.GOTK.Tests.TestMocks
{
	internal sealed class ModifiablePriceBoundariesMock
		: IModifiablePriceBoundaries
	{
		private readonly int m_low;
		private readonly int m_high;

		internal ModifiablePriceBoundariesMock(int low, int high)
		{
			m_low = low;
			m_high = high;
		}

		void IModifiablePriceBoundaries.Modify(PriceBoundariesModificationTypes type) => throw new NotImplementedException();

		void IModifiablePriceBoundaries.AddModificationDelegate(PriceBoundariesModifiedDelegate callback) => throw new NotImplementedException();

		int IPriceBoundaries.LowBound => m_low;

		int IPriceBoundaries.HighBound => m_high;
	}
}
