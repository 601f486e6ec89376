using System.IO;
using System.Xml.Serialization;

using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;

using IxveRix.GameSystem;

namespace IxveRix.GameStates
{
    /// <summary>
    /// Best times per level and per scoreboard (difficulty), the levels reached, and their saving
    /// to and loading from the storage device chosen with GameEngine.StorageDeviceEngine.
    /// </summary>
    public class HighScoresState
    {
        #region Fields

        private const int scoreboardsCount = 2;
        private const string containerName = "ObjectiveMoon3D";
        private const string fileName = "HighScores.xml";

        private LevelData[] levels;
        private int entriesCount;
        private int levelReached;
        private bool loadPending;

        /// <summary>
        /// The scoreboard in use (the difficulty index).
        /// </summary>
        public int EntriesIndex;

        /// <summary>
        /// The player declined a storage device: nothing is written.
        /// </summary>
        public bool DoNotSave;

        /// <summary>
        /// A gamer is signing in: no gamertag to record a score with yet.
        /// </summary>
        public bool signingIn;

        /// <summary>
        /// The level being played or last reached; setting it unlocks every level up to it.
        /// </summary>
        public int LevelReached
        {
            get { return levelReached; }
            set
            {
                levelReached = value;
                for (int i = 0; i <= value; i++)
                    levels[i].Locked = false;
            }
        }

        #endregion

        /// <summary>
        /// Creates empty scoreboards with every level but the first one (after the main menu) locked.
        /// </summary>
        /// <param name="levelCount">Number of levels, the main menu included</param>
        /// <param name="entriesPerLevel">Entries of each scoreboard</param>
        public HighScoresState(int levelCount, int entriesPerLevel)
        {
            entriesCount = entriesPerLevel;
            levels = new LevelData[levelCount];
            for (int i = 0; i < levelCount; i++)
            {
                levels[i] = new LevelData();
                levels[i].Locked = true;
                levels[i].Names = new string[scoreboardsCount][];
                levels[i].Times = new float[scoreboardsCount][];
                for (int j = 0; j < scoreboardsCount; j++)
                {
                    levels[i].Names[j] = new string[entriesPerLevel];
                    levels[i].Times[j] = new float[entriesPerLevel];
                }
            }
            LevelReached = 1;
        }

        /// <summary>
        /// Releases the scoreboards.
        /// </summary>
        public void Dispose()
        {
            levels = null;
        }

        #region Scoreboards

        /// <summary>
        /// The data of a level (its lock).
        /// </summary>
        public LevelData GetLevelData(int level)
        {
            return levels[level];
        }

        /// <summary>
        /// The gamer names of the level's scoreboard in use, one a line.
        /// </summary>
        public string GetCurrentLevelNames(int level)
        {
            string[] names = levels[level].Names[EntriesIndex];
            string text = "";
            for (int i = 0; i < entriesCount && names[i] != null; i++)
                text += names[i] + "\n";
            return text;
        }

        /// <summary>
        /// The times of the level's scoreboard in use, one a line, matching GetCurrentLevelNames.
        /// </summary>
        public string GetCurrentLevelTimes(int level)
        {
            string[] names = levels[level].Names[EntriesIndex];
            float[] times = levels[level].Times[EntriesIndex];
            string text = "";
            for (int i = 0; i < entriesCount && names[i] != null; i++)
                text += times[i].ToString("F2") + "\n";
            return text;
        }

        /// <summary>
        /// The best (most) time left of LevelReached on the scoreboard in use ("--" when there is none).
        /// </summary>
        public string GetCurrentLevelBestTime()
        {
            if (levels[levelReached].Names[EntriesIndex][0] == null)
                return "--";
            return levels[levelReached].Times[EntriesIndex][0].ToString("F2");
        }

        /// <summary>
        /// LevelReached is completed: records the signed-in gamer's time left on the clock, unlocks the next level
        /// (after the last one, the game is completed), then saves the scoreboards.
        /// </summary>
        public void SaveHighScore()
        {
            SignedInGamer gamer = Gamer.SignedInGamers[GameEngine.PlayerIndex];
            if (signingIn || gamer == null)
                return;

            string[] names = levels[levelReached].Names[EntriesIndex];
            float[] times = levels[levelReached].Times[EntriesIndex];
            float time = GameEngine.GameTimer.CurrentTime;

            int idx = 0;
            while (idx < entriesCount && names[idx] != null && times[idx] >= time)
                idx++;
            if (idx < entriesCount)
            {
                for (int i = entriesCount - 1; i > idx; i--)
                {
                    names[i] = names[i - 1];
                    times[i] = times[i - 1];
                }
                names[idx] = gamer.Gamertag;
                times[idx] = time;
            }

            if (levelReached + 1 < levels.Length)
                levels[levelReached + 1].Locked = false;
            else
                GameEngine.GameCompleted = true;

            SaveHighScores();
        }

        #endregion

        #region Storage

        /// <summary>
        /// Writes the scoreboards and locks to the storage device (unless DoNotSave or no device is chosen).
        /// </summary>
        public void SaveHighScores()
        {
            StorageDevice device = GameEngine.StorageDeviceEngine.Device;
            if (DoNotSave || device == null || !device.IsConnected)
                return;

            using (StorageContainer container = device.OpenContainer(containerName))
            using (FileStream stream = File.Create(Path.Combine(container.Path, fileName)))
            {
                new XmlSerializer(typeof(LevelData[])).Serialize(stream, levels);
            }
        }

        /// <summary>
        /// Reads the scoreboards and locks from the storage device; waits for a device when none is chosen yet.
        /// </summary>
        public void LoadHighScores()
        {
            StorageDevice device = GameEngine.StorageDeviceEngine.Device;
            if (device == null || !device.IsConnected)
            {
                loadPending = true;
                return;
            }
            loadPending = false;

            using (StorageContainer container = device.OpenContainer(containerName))
            {
                string path = Path.Combine(container.Path, fileName);
                if (File.Exists(path))
                {
                    using (FileStream stream = File.OpenRead(path))
                    {
                        levels = (LevelData[])new XmlSerializer(typeof(LevelData[])).Deserialize(stream);
                    }
                }
            }
        }

        /// <summary>
        /// The storage device was removed: load again from the next device chosen.
        /// </summary>
        public void StorageDeviceChanged()
        {
            loadPending = true;
        }

        /// <summary>
        /// Per-frame work: a load waiting for a storage device.
        /// </summary>
        public void Update()
        {
            if (loadPending)
                LoadHighScores();
        }

        #endregion
    }
}
