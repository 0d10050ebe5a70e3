/*
 * Declares music that is started with Play and released through Dispose.
 */
using System;

namespace BRITEVEX.GOTK.GUI.MusicPlayback
{
    internal interface IMusicPlayer : IDisposable
    {
        void Play();
    }
}
