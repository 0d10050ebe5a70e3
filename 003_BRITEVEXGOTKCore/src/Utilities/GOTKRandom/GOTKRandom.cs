/*
 * Provides one shared random source seeded from the current time, whose draws can be shifted.
 * Before each returned value it discards as many raw values as the current step value.
 */
using System;

namespace BRITEVEX.GOTK.Core.Utilities.GOTKRandom
{
    public sealed class GOTKRandom
    {
        public static GOTKRandom Instance
            = new GOTKRandom(DateTime.Now.Ticks.GetHashCode());

        private readonly Random m_inner;

        private long m_stepValue;
    
        private GOTKRandom(int seed)
        {
            m_stepValue = 0;
            m_inner = new Random(seed);
        }

        public void IncrementStepValue()
        {
            // The step value cycles from 0 to 99: from 99 the next increment wraps to 0, so at
            // most 99 values are skipped before a draw.
            m_stepValue = (m_stepValue + 1)%100; 
        }

        public int Next(int maxValue)
        {
            Step();
            return m_inner.Next(maxValue);
        }

        public int Next(int minValue, int maxValue)
        {
            Step();
            return m_inner.Next(minValue, maxValue);
        }

        public int Next()
        {
            Step();
            return m_inner.Next();
        }

        private void Step()
        {
            for (var i = 0; i < m_stepValue; i++)
            {
                m_inner.Next();
            }
        }
    }
}
