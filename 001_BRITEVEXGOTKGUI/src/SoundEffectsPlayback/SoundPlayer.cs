/*
 * Plays the game's sound effects by enum value. The constructor maps each Sound to a loaded effect
 * from Effects and a fixed volume. Play looks up that pair and starts the effect at its volume
 * with no pitch or pan change, so the per-sound loudness lives only in the table below.
 */
using Microsoft.Xna.Framework.Audio;
using BRITEVEX.GOTK.GUI.AudioResources;
using System;
using System.Collections.Generic;

namespace BRITEVEX.GOTK.GUI.SoundEffectsPlayback
{
    internal enum Sound
    {
        Click,
        EnterKingdom,
        EnterCaravan,
        CaravanDeparture,
        Event,
        Victory,
        Money
    }

    internal interface ISoundPlayer
    {
        void Play(Sound sound);
    }

    internal sealed class SoundPlayer : ISoundPlayer
    {
        /// <summary>
        /// Volume for sounds without a quieter level of their own; SoundEffect volume runs from 0
        /// to 1, so 0.83 is about four fifths of full.
        /// </summary>
        private const float DEFAULT_VOLUME = 0.83f;

        private readonly Effects m_effects;
        private readonly IDictionary<Sound, Tuple<SoundEffect, float>> m_sounds;

        internal SoundPlayer(Effects effects)
        {
            m_effects = effects;
            // All seven Sound values get an entry here; a Sound added to the enum without an entry
            // makes Play throw KeyNotFoundException from the dictionary indexer.
            m_sounds = new Dictionary<Sound, Tuple<SoundEffect, float>>
            {
                {Sound.CaravanDeparture, new Tuple<SoundEffect, float>(m_effects.CaravanDeparture, 0.63f)},
                {Sound.Click, new Tuple<SoundEffect, float>(m_effects.Click, DEFAULT_VOLUME)},
                {Sound.EnterCaravan, new Tuple<SoundEffect, float>(m_effects.EnterCaravan, 0.63f)},
                {Sound.EnterKingdom, new Tuple<SoundEffect, float>(m_effects.EnterKingdom, 0.73f)},
                {Sound.Event, new Tuple<SoundEffect, float>(m_effects.Event, DEFAULT_VOLUME)},
                {Sound.Money, new Tuple<SoundEffect, float>(m_effects.Money, 0.73f)},
                {Sound.Victory, new Tuple<SoundEffect, float>(m_effects.Victory, DEFAULT_VOLUME)},
            };
        }

        void ISoundPlayer.Play(Sound sound)
        {
            var soundAndVolume = m_sounds[sound];
            // Item2 is the volume, and the two zeros are pitch and pan, so each effect plays at
            // its recorded pitch and centred.
            soundAndVolume.Item1.Play(soundAndVolume.Item2, 0, 0);
        }
    }
}
