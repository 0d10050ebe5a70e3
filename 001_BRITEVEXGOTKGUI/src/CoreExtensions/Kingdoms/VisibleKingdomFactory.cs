/*
 * Builds a visible kingdom by creating a core kingdom through the core factory and pairing it with
 * the first crest and the first layout taken from the injected generators.
 */
using System.Linq;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Crests;
using BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Layouts;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms
{
    internal sealed class VisibleKingdomFactory : IVisibleKingdomFactory
    {
        private readonly ICrestGenerator m_crestGenerator;
        private readonly ILayoutGenerator m_layoutGenerator;
        private readonly Core.Kingdoms.IKingdomFactory m_kingdomFactory;

        internal VisibleKingdomFactory(Core.Kingdoms.IKingdomFactory kingdomFactory, ICrestGenerator crestGenerator, ILayoutGenerator layoutGenerator)
        {
            m_kingdomFactory = kingdomFactory;
            m_crestGenerator = crestGenerator;
            m_layoutGenerator = layoutGenerator;
        }

        IVisibleKingdom IVisibleKingdomFactory.Create()
        {
            Core.Kingdoms.IKingdom kingdom = m_kingdomFactory.Create();
            // First() is called on each Create, so the generators are enumerated afresh every
            // time. An empty generator makes this throw.
            IVisibleKingdom visibleKingdom = new VisibleKingdom(kingdom, m_crestGenerator.First(), m_layoutGenerator.First());
            return visibleKingdom;
        }
    }
}
