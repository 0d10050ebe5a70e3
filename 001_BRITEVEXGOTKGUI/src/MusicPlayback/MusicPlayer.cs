/*
 * Plays a shuffled list of songs in an endless loop on a background thread until disposed. The
 * constructor shuffles the song loaders once and wraps each in a Lazy, so a song is only loaded
 * when it is first played. Play starts a worker thread that starts the first song and then handles
 * MediaPlayer state changes. Dispose sets a shared flag that both the state handler and the
 * worker's polling loop read, then waits for the worker to exit.
 */
using Microsoft.Xna.Framework.Media;
using BRITEVEX.GOTK.Core.Utilities.DataStructures;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace BRITEVEX.GOTK.GUI.MusicPlayback
{
    internal sealed class MusicPlayer : IMusicPlayer, IDisposable
    {
        private bool m_isDisposing;
        private Thread m_workerThread;
        private readonly Lazy<Song>[] m_songs;

        internal MusicPlayer(IEnumerable<Func<Song>> songGetters)
        {
            m_isDisposing = false;
            Func<Song>[] songGetterArray = songGetters.ToArray();
            ArrayShuffler.ShuffleInPlace(songGetterArray);
            m_songs = songGetterArray.Select(x => new Lazy<Song>(x)).ToArray();
        }

        void IMusicPlayer.Play()
        {
            m_workerThread = new Thread(ExceptionResistantPlayHelper);
            m_workerThread.Start();
        }

        private void ExceptionResistantPlayHelper()
        {
            // With no songs there is nothing to play, and m_songs[0] below would throw.
            if (m_songs.Length == 0)
                return;
            try
            {
                PlayHelper();
            }
            catch
            {
                // Just eat the exception. Nothing can be done. Also, the loop may not have a chance to break,
                // but we exit the application anyway.
            }
        }

        private void PlayHelper()
        {
            MediaPlayer.Volume = 0.75f;

            Thread.Sleep(500);

            int songIndex = 0;
            MediaPlayer.Play(m_songs[songIndex].Value);
            MediaPlayer.MediaStateChanged += (sender, args) =>
            {
                MediaState mediaPlayerState = MediaPlayer.State;
                if (mediaPlayerState == MediaState.Stopped)
                {
                    Thread.Sleep(500);
                    // Once the player is disposing, no other song is loaded: the game is unloading its content.
                    if (m_isDisposing)
                        return;
                    songIndex++;
                    // Wraps around: with 3 songs the index runs 0, 1, 2, then back to 0.
                    if (songIndex >= m_songs.Length)
                        songIndex = 0;
                    MediaPlayer.Play(m_songs[songIndex].Value);
                }
            };

            while (true)
            {
                // Polls the flag every 500 ms. Stopping the player after Dispose raises Stopped,
                // and the handler then returns early because the flag is already set.
                Thread.Sleep(500);
                if (m_isDisposing)
                {
                    MediaPlayer.Stop();
                    break;
                }
            }
        }

        void IDisposable.Dispose()
        {
            m_isDisposing = true;
            // Play must have run first, because m_workerThread is only assigned there.
            m_workerThread.Join();
        }
    }
}
