using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace IxveRix.Sound
{
    /// <summary>
    /// Plays the cues, categories and background music of an XACT project.
    /// </summary>
    public class SoundManager : GameComponent
    {
        #region Fields

        private AudioEngine audioEngine;
        private WaveBank waveBank;
        private SoundBank soundBank;

        //started cues by name, kept to stop them or to ask whether they still play
        private Dictionary<string, List<Cue>> cues;
        //volumes set per category (XACT cannot give them back)
        private Dictionary<string, float> volumes;

        private string[] playList;
        private int playListIdx;
        private Cue musicCue;

        #endregion

        /// <summary>
        /// Loads the XACT project (global settings, wave bank and sound bank) from the content folder.
        /// </summary>
        /// <param name="game">The game the component belongs to</param>
        /// <param name="xactProjectName">Name of the XACT project</param>
        public SoundManager(Game game, string xactProjectName)
            : base(game)
        {
            audioEngine = new AudioEngine("Content\\" + xactProjectName + ".xgs");
            waveBank = new WaveBank(audioEngine, "Content\\Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content\\Sound Bank.xsb");

            cues = new Dictionary<string, List<Cue>>();
            volumes = new Dictionary<string, float>();
        }

        #region Cues

        /// <summary>
        /// Starts a new instance of the cue.
        /// </summary>
        public void Play(string cueName)
        {
            List<Cue> list;
            if (!cues.TryGetValue(cueName, out list))
            {
                list = new List<Cue>(1);
                cues.Add(cueName, list);
            }

            Cue cue = soundBank.GetCue(cueName);
            cue.Play();
            list.Add(cue);
        }

        /// <summary>
        /// Stops every playing instance of the cue.
        /// </summary>
        public void Stop(string cueName)
        {
            List<Cue> list;
            if (cues.TryGetValue(cueName, out list))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].Stop(AudioStopOptions.Immediate);
                    list[i].Dispose();
                }
                list.Clear();
            }
        }

        /// <summary>
        /// Whether an instance of the cue is playing.
        /// </summary>
        public bool IsPlaying(string cueName)
        {
            List<Cue> list;
            if (cues.TryGetValue(cueName, out list))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].IsPlaying)
                        return true;
                }
            }
            return false;
        }

        #endregion

        #region Categories and Variables

        /// <summary>
        /// Pauses the sounds of a category ("Default", "Music").
        /// </summary>
        public void PauseCategory(string category)
        {
            audioEngine.GetCategory(category).Pause();
        }

        /// <summary>
        /// Resumes the sounds of a category.
        /// </summary>
        public void ResumeCategory(string category)
        {
            audioEngine.GetCategory(category).Resume();
        }

        /// <summary>
        /// Sets the volume (0..1) of a category.
        /// </summary>
        public void SetVolume(string category, float volume)
        {
            volumes[category] = volume;
            audioEngine.GetCategory(category).SetVolume(volume);
        }

        /// <summary>
        /// The volume last set for a category (1 when never set).
        /// </summary>
        public float GetVolume(string category)
        {
            float volume;
            if (volumes.TryGetValue(category, out volume))
                return volume;
            return 1.0f;
        }

        /// <summary>
        /// Sets a global variable of the XACT project.
        /// </summary>
        public void SetGlobalVariable(string name, float value)
        {
            audioEngine.SetGlobalVariable(name, value);
        }

        #endregion

        #region Music

        /// <summary>
        /// Stops the current music and plays the cues of the playlist in turn, from the first one.
        /// </summary>
        public void ChangeGameMusic(string[] playList)
        {
            if (musicCue != null)
            {
                musicCue.Stop(AudioStopOptions.Immediate);
                musicCue.Dispose();
            }

            this.playList = playList;
            playListIdx = 0;
            PlayMusic();
        }

        private void PlayMusic()
        {
            musicCue = soundBank.GetCue(playList[playListIdx]);
            musicCue.Play();
        }

        #endregion

        /// <summary>
        /// Updates XACT, releases the cues that ended and moves the music to the next cue of the playlist.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            audioEngine.Update();

            foreach (List<Cue> list in cues.Values)
            {
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (list[i].IsStopped)
                    {
                        list[i].Dispose();
                        list.RemoveAt(i);
                    }
                }
            }

            if (musicCue != null && musicCue.IsStopped)
            {
                musicCue.Dispose();
                playListIdx = (playListIdx + 1) % playList.Length;
                PlayMusic();
            }

            base.Update(gameTime);
        }

        /// <summary>
        /// Stops every sound and releases the XACT project.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && audioEngine != null)
            {
                foreach (List<Cue> list in cues.Values)
                {
                    for (int i = 0; i < list.Count; i++)
                        list[i].Dispose();
                }
                cues.Clear();

                if (musicCue != null)
                {
                    musicCue.Dispose();
                    musicCue = null;
                }

                soundBank.Dispose();
                waveBank.Dispose();
                audioEngine.Dispose();
                audioEngine = null;
            }

            base.Dispose(disposing);
        }
    }
}
