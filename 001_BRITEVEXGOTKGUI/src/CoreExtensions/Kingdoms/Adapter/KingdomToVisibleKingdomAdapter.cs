/*
 * Maps a core kingdom to its visible counterpart through a dictionary keyed by Id, built once from
 * the given visible kingdoms.
 */
using System.Collections.Generic;
using System.Linq;
using Core = BRITEVEX.GOTK.Core.Kingdoms;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Adapter
{
	internal sealed class KingdomToVisibleKingdomAdapter : IKingdomToVisibleKingdomAdapter
	{
		private readonly IDictionary<long, IVisibleKingdom> m_kingdoms;

		internal KingdomToVisibleKingdomAdapter(IEnumerable<IVisibleKingdom> kingdoms)
		{
			// ToDictionary throws if two visible kingdoms share an Id.
			m_kingdoms = kingdoms.ToDictionary(x => x.Id);
		}

		IVisibleKingdom IKingdomToVisibleKingdomAdapter.Adapt(Core.Kingdoms.IKingdom kingdom)
		{
			// Throws KeyNotFoundException for an Id that was not supplied.
			IVisibleKingdom visibleKingdom = m_kingdoms[kingdom.Id];
			return visibleKingdom;
		}
	}
}
