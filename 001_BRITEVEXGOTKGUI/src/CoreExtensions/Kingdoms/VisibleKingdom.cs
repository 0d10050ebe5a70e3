/*
 * Wraps a kingdom together with a crest and a layout: every IKingdom member reads from or acts on
 * the wrapped kingdom, and the crest and layout are added through IVisibleKingdom. Equality and
 * hashing are also handed to the wrapped kingdom, so the wrapper's hash code matches that
 * kingdom's. Equality follows whatever rule the wrapped kingdom applies to the object passed in.
 */
namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms
{
    using System;
    using System.Collections.Generic;

    using CoreExtensions.Kingdoms.Crests;
    using CoreExtensions.Kingdoms.Layouts;
    using GUI.Textures;
    using Core.Economies.Commodities;
    using Core.Kingdoms;
    using Core.Kingdoms.Locations;

    /// <summary>
    /// Represents a visible kingdom
    /// </summary>
    internal sealed class VisibleKingdom : IVisibleKingdom
    {
        /// <summary>
        /// The wrapped kingdom, which is the single source for all IKingdom state; state changes
        /// made through Disable and Influence land here too.
        /// </summary>
        private readonly IKingdom m_inner;
        private readonly ICrest m_crest;
        private readonly ILayout m_layout;

        /// <summary>
        /// Initializes a new instance of the <see cref="VisibleKingdom" /> class.
        /// </summary>
        /// <param name="inner">The inner.</param>
        /// <param name="crest">The crest.</param>
        /// <param name="layout">The layout.</param>
        internal VisibleKingdom(IKingdom inner, ICrest crest, ILayout layout)
        {
            this.m_inner = inner;
            this.m_crest = crest;
            this.m_layout = layout;
        }

        ICrest IVisibleKingdom.Crest
        {
            get
            {
                return this.m_crest;
            }
        }

        string IKingdom.Name
        {
            get
            {
                return this.m_inner.Name;
            }
        }

        IEnumerable<ICommodity> IKingdom.TradedCommodities
        {
            get
            {
                return this.m_inner.TradedCommodities;
            }
        }

        Location IKingdom.Location
        {
            get
            {
                return this.m_inner.Location;
            }
        }

        long IKingdom.Id
        {
            get
            {
                return this.m_inner.Id;
            }
        }

        /// <summary>
        /// The argument is passed unchanged, so comparing two wrappers depends on how the wrapped
        /// kingdom treats a wrapper it is handed.
        /// </summary>
        bool IEquatable<IKingdom>.Equals(IKingdom other)
        {
            return this.m_inner.Equals(other);
        }

        public override bool Equals(object obj)
        {
            return this.m_inner.Equals(obj);
        }

        /// <summary>
        /// Returns the wrapped kingdom's hash so that hashing stays consistent with both Equals
        /// overloads, which also defer to it.
        /// </summary>
        public override int GetHashCode()
        {
            return this.m_inner.GetHashCode();
        }

        string IKingdom.Description
        {
            get
            {
                return this.m_inner.Description;
            }
        }

        ILayout IVisibleKingdom.Layout
        {
            get
            {
                return this.m_layout;
            }
        }

        bool IKingdom.IsActive
        {
            get
            {
                return this.m_inner.IsActive;
            }
        }

        /// <summary>
        /// Disabling through the wrapper disables the wrapped kingdom, and IsActive then reports
        /// that kingdom's value.
        /// </summary>
        void IKingdom.Disable()
        {
            this.m_inner.Disable();
        }

        bool IKingdom.IsInfluenced
        {
            get
            {
                return this.m_inner.IsInfluenced;
            }
        }

        /// <summary>
        /// Influencing through the wrapper changes the wrapped kingdom, and IsInfluenced then reads
        /// the result back from it.
        /// </summary>
        void IKingdom.Influence()
        {
            this.m_inner.Influence();
        }
    }
}
