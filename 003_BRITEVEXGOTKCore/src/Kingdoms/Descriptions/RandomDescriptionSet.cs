/*
 * Picks random indexes into the description segment tables once, at construction. Two distinct
 * sentence indexes and two distinct occupation indexes come from shuffling the full index range
 * and taking the first two. Every other slot is a single independent random index. The properties
 * return these fixed choices.
 */
using System.Linq;

using BRITEVEX.GOTK.Core.Utilities.DataStructures;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;

namespace BRITEVEX.GOTK.Core.Kingdoms.Descriptions
{
    internal sealed class RandomDescriptionSet
    {
        private readonly int m_thingFamousFor;

        private readonly int m_frequency;

        private readonly int m_attraction;

        private readonly int m_socialActivity;

        private readonly int m_kingdomRumourFullOf;

        private readonly int[] m_sentences = new int[2];

        private readonly int[] m_occupations = new int[2];              

        internal RandomDescriptionSet()
        {
            // Shuffling 0 to 4 and taking two guarantees the sentences differ; for example, the
            // shuffle [3,0,4,1,2] yields sentences 3 and 0.
            var sentencesIndexes = MakeIndexesArray(Segments.Sentences);
            ArrayShuffler.ShuffleInPlace(sentencesIndexes);
            m_sentences = sentencesIndexes.Take(2).ToArray();

            m_thingFamousFor = GOTKRandom.Instance.Next(Segments.ThingFamousFor.Length);
            
            var occupationsIndexes = MakeIndexesArray(Segments.Occupation);
            ArrayShuffler.ShuffleInPlace(occupationsIndexes);
            m_occupations = occupationsIndexes.Take(2).ToArray();

            m_frequency = GOTKRandom.Instance.Next(Segments.Frequency.Length);

            m_attraction = GOTKRandom.Instance.Next(Segments.Attraction.Length);
            
            m_socialActivity = GOTKRandom.Instance.Next(Segments.SocialActivity.Length);
            
            m_kingdomRumourFullOf = GOTKRandom.Instance.Next(Segments.KingdomRumourFullOf.Length);
        }
   
        /// <summary>
        /// The stored arrays themselves are returned, not copies.
        /// </summary>
        public int[] Sentences { get { return m_sentences; } }

        public int ThingFamousFor { get { return m_thingFamousFor; } }

        public int[] Occupations { get { return m_occupations;} }

        public int Frequency { get { return m_frequency; } }

        public int Attraction { get { return m_attraction; } }

        public int SocialActivity { get { return m_socialActivity; } }

        public int KingdomRumourFullOf { get { return m_kingdomRumourFullOf; } }

        /// <summary>
        /// Builds [0, 1, ..., n-1] for an array of length n; the input is used only for its length.
        /// </summary>
        private int[] MakeIndexesArray<T>(T[] input)
        {
            var toReturn = new int[input.Length];
        
            for (var i = 0; i < toReturn.Length; i++)
            {
                toReturn[i] = i;
            }

            return toReturn;
        }
    }
}
