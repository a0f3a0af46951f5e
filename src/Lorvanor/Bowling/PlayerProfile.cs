/*
 * Keeps the player's progress for the bowling game in memory and mirrors most of it to
 * PlayerPrefs: per-level best scores, counts of owned ball styles, the last group and level
 * played, and the number of games played. On enable it records the device id, picks the default
 * free ball and subscribes to the online check. In Start it loads the saved data and, when no game
 * has been played yet, turns music and sound on. After each game the game-flow code is expected to
 * call updateScore and gameCompleted; these move the best scores, the ball counts and the
 * interstitial-ad counter forward and raise the static events that listeners use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Lorvanor.Bowling
{
    public class PlayerProfile : SingletonPerfect<PlayerProfile>
    {
        /// <summary>
        /// PlayerPrefs key names, plus the amount passed to updateBallStyleUsed after each game.
        /// </summary>
        private class Constants
        {
            public const string LastLevelPlayed = "LastLevelPlayed";
            public const string LastGroupPlayed = "LastGroupPlayed";
            public const string NumberGamePlayed = "NumberGamePlayed";
            public const int BallUsedReducedNum = 1;
        }

        public static PlayerProfile Instance
        {
            get
            {
                return (PlayerProfile)mInstance;
            }
            set
            {
                mInstance = value;
            }
        }

        int m_coinBalance;
        string m_ballStyleVideoWatching;
        int m_numGameSinceLastShowIntertitialAd;
        string m_id;

        //UserInfo
        bool m_firstInstall;
        /// <summary>
        /// Loaded in Start; isFirstInstall and needShowHelp read it, so they only give the right
        /// answer after loading.
        /// </summary>
        int m_numberGamePlayed;

        /// <summary>
        /// Keys come from formatHighestGroupLevelKey, for example "Highest_2_5" for group 2, level
        /// 5.
        /// </summary>
        private Dictionary<string, int> m_highestScores = new Dictionary<string, int>();
        /// <summary>
        /// Held only in memory and filled from leaderboard results; these values are not written to
        /// PlayerPrefs.
        /// </summary>
        private Dictionary<string, int> m_topGlobalScores = new Dictionary<string, int>();
        /// <summary>
        /// Only the keys matter; the values are always null and act as a set of unlocked level
        /// numbers.
        /// </summary>
        private Dictionary<string, object> m_levelUnlocked = new Dictionary<string, object>();
        private Dictionary<string, int> m_ballStyles = new Dictionary<string, int>();

        public static event Action<int> onBallChanged;
        public static event Action<int, int, int> OnUpdateHighestScore;
        public static event Action<string, int> UpDateInfoBallStyle;
        public int SelectedBallIdx { get; set; }
        int m_lastLevelPlayed = 1;
        int m_lastGroupPlayed = App.Constants.GroupEasy;
        /// <summary>
        /// Starts as true, so isNetworkAvailable reports online until the first check result
        /// arrives.
        /// </summary>
        bool m_internetAvailable = true;
        private void OnEnable()
        {
            m_id = SystemInfo.deviceUniqueIdentifier;
            Debug.Log("device Id: " + m_id);
            SelectedBallIdx = App.Constants.DefaultFreeBallStyle;
            // The handler is removed in OnDisable, so a disabled profile stops receiving results.
            Crosstales.OnlineCheck.OnlineCheck .OnOnlineCheckComplete += OnOnlineCheckComplete;
        }
        public void OnDisable()
        {
            Crosstales.OnlineCheck.OnlineCheck .OnOnlineCheckComplete -= OnOnlineCheckComplete;
        }
        void Start()
        {
            // This depends on LevelManager.Instance already being able to report level counts per
            // group.
            loadHighestScores();
            loadBallStyles();
            loadNumberGamePlayed();
            m_lastLevelPlayed = PlayerPrefs.GetInt(Constants.LastLevelPlayed, 1);
            m_lastGroupPlayed = PlayerPrefs.GetInt(Constants.LastGroupPlayed, App.Constants.GroupEasy);

            // This must run after loadNumberGamePlayed. A saved count of 0 counts as a first
            // install, and then music and sound are switched on and saved through SettingManager.
            if (isFirstInstall())
            {
                SettingManager.Instance.SetMusic(true);
                SettingManager.Instance.SetSoundFx(true);
            }
        }
        private void OnOnlineCheckComplete(bool available, UnityEngine.NetworkReachability networkReachability)
        {
            m_internetAvailable = available;
        }
        public bool isNetworkAvailable()
        {
            return m_internetAvailable;
        }
        public void checkNetwork()
        {
            // This only starts a check; the result arrives later through OnOnlineCheckComplete.
            Crosstales.OnlineCheck.OnlineCheck.Refresh();
        }
        private void loadHighestScores()
        {
            int totalGroup = App.Constants.MaxDifficultyGroup;
            m_highestScores.Clear();
            // Groups and levels are 1-based. Every level in every group gets an entry, and a level
            // with no saved score gets 0.
            for (int i = 1; i <= totalGroup; i++)
            {
                int max = LevelManager.Instance.getNumberLevels(i);
                for (int j = 1; j <= max; j++)
                {
                    string key = formatHighestGroupLevelKey(i, j);
                    int value = PlayerPrefs.GetInt(key, 0);
                    m_highestScores.Add(key, value);
                }
            }
        }
        public bool isFirstInstall()
        {
            return (m_numberGamePlayed == 0);
        }
        public bool needShowHelp()
        {
            return (m_numberGamePlayed < ConfigManager.MinNumberLevelPlayedToShowHelp);
        }
        void loadBallStyles()
        {
            m_ballStyles.Clear();
            // Dictionary.Add throws if two entries in BallStyles produce the same key, so the
            // names must be unique.
            for (int i = 0; i < App.Constants.BallStyles.Length; i++)
            {
                string key = formatBallStyleKey(App.Constants.BallStyles[i]);
                int value = PlayerPrefs.GetInt(key, 0);
                m_ballStyles.Add(key, value);
            }
        }
        /// <summary>
        /// The name is returned unchanged, so a ball's count is stored in PlayerPrefs under the
        /// ball's own name.
        /// </summary>
        public string formatBallStyleKey(string name)
        {
            return name;
        }
        public void setBallStyleVideoWatching(string ballStyle)
        {
            m_ballStyleVideoWatching = ballStyle;
        }
        public string getBallStyleVideoWatching(string ballStyle)
        {
            return m_ballStyleVideoWatching;
        }
        /// <summary>
        /// This sets the count to numBall rather than adding to it, saves it, and reports the new
        /// count to UpDateInfoBallStyle listeners.
        /// </summary>
        public void addBallStyle(string ballName, int numBall)
        {
            string key = formatBallStyleKey(ballName);
            if (m_ballStyles.ContainsKey(key))
            {
                m_ballStyles[key] = numBall;
            }
            else
            {
                m_ballStyles.Add(key, numBall);
            }
            PlayerPrefs.SetInt(key, numBall);
            if (UpDateInfoBallStyle != null) {
                UpDateInfoBallStyle(ballName, numBall);
            }
        }
        /// <summary>
        /// The num argument is not used; the count always drops by one. For example, 1 becomes 0
        /// and is saved. A count of 0 would become -1, so it is clamped to 0 and the current ball
        /// switches back to the default free style. An unknown ball is added with 0.
        /// </summary>
        public void updateBallStyleUsed(string ballName, int num)
        {
            Debug.Log("updateBallStyleUsed " + ballName + ": " + num);
            string key = formatBallStyleKey(ballName);
            int numLeft = 0;
            if (m_ballStyles.ContainsKey(key))
            {
                numLeft = m_ballStyles[key] - 1;
                if (numLeft < 0)
                {
                    numLeft = 0;
                    BallManager.Instance.setCurrentBallIdx(App.Constants.DefaultFreeBallStyle);
                }
                m_ballStyles[key] = numLeft;
            }
            else
            {
                m_ballStyles.Add(key, 0);
            }
            PlayerPrefs.SetInt(key, numLeft);
            if (UpDateInfoBallStyle != null)
            {
                UpDateInfoBallStyle(ballName, numLeft);
            }
        }
        /// <summary>
        /// A ball that has never been loaded or added returns 0.
        /// </summary>
        public int getBallStyleNum(string ballName)
        {
            string key = formatBallStyleKey(ballName);
            int value = 0;
            if (m_ballStyles.TryGetValue(key, out value))
            {
                return value;
            }
            return value;
        }
        public int getLastLevelPlayed()
        {
            return m_lastLevelPlayed;
        }

        public void setLevelPlayed(int level)
        {
            m_lastLevelPlayed = level;
            PlayerPrefs.SetInt(Constants.LastLevelPlayed, level);
        }
        public void loadNumberGamePlayed()
        {
            m_numberGamePlayed = PlayerPrefs.GetInt(Constants.NumberGamePlayed, 0);
        }
        /// <summary>
        /// This only writes PlayerPrefs; updateScore keeps the in-memory count in step before
        /// calling it.
        /// </summary>
        public void setNumberGamePlayed(int num)
        {
            PlayerPrefs.SetInt(Constants.NumberGamePlayed, num);
        }
        public void setGroupPlayed(int group)
        {
            m_lastGroupPlayed = group;
            PlayerPrefs.SetInt(Constants.LastGroupPlayed, group);
        }

        public void setGroupLevelPlayed(int group, int level)
        {
            m_lastGroupPlayed = group;
            PlayerPrefs.SetInt(Constants.LastGroupPlayed, group);

            m_lastLevelPlayed = level;
            PlayerPrefs.SetInt(Constants.LastLevelPlayed, level);
        }
        public string formatHighestGroupLevelKey(int group, int level)
        {
            string key = "Highest_" + group.ToString() + "_" + level.ToString();
            return key;
        }
        public string formatTopPlayerGroupLevelKey(int group, int level)
        {
            string key = "TopPlayer_" + group.ToString() + "_" + level.ToString();
            return key;
        }

        /// <summary>
        /// The leaderboard value replaces the stored best even when it is lower, and it is saved
        /// right away.
        /// </summary>
        public void setHighestScoreFromLeaderboard(string groupName, int level, int score)
        {
            int group = LevelManager.Instance.getGroupNumFromString(groupName);
            string keyHighestScore = formatHighestGroupLevelKey(group, level);
            if (m_highestScores.ContainsKey(keyHighestScore))
            {
                m_highestScores[keyHighestScore] = score;
            }
            else
            {
                m_highestScores.Add(keyHighestScore, score);
            }
            PlayerPrefs.SetInt(keyHighestScore, score);
        }
        public int getHighestScore(int group, int level)
        {
            string keyBestScore = formatHighestGroupLevelKey(group, level);
            int value = 0;
            if (m_highestScores.TryGetValue(keyBestScore, out value))
            {
                return value;
            }
            return value;
        }

        /// <summary>
        /// The group name is turned into a number so the key matches the one getTopPlayerScore
        /// builds.
        /// </summary>
        public void setTopPlayerScoreFromLeaderboard(string groupName, int level, int score)
        {
            int group = LevelManager.Instance.getGroupNumFromString(groupName);
            string keyTopPlayerScore = formatTopPlayerGroupLevelKey(group, level);
            if (m_topGlobalScores.ContainsKey(keyTopPlayerScore))
            {
                m_topGlobalScores[keyTopPlayerScore] = score;
            }
            else
            {
                m_topGlobalScores.Add(keyTopPlayerScore, score);
            }
        }

        public int getTopPlayerScore(int group, int level)
        {
            string keyTopPlayerScore = formatTopPlayerGroupLevelKey(group, level);
            int value = 0;
            if (m_topGlobalScores.TryGetValue(keyTopPlayerScore, out value))
            {
                return value;
            }
            return value;
        }

        public int getLastGroupPlayed()
        {
            return m_lastGroupPlayed;
        }

        public bool isLevelUnlocked(int i)
        {
            string level_str = i.ToString();
            return m_levelUnlocked.ContainsKey(level_str);
        }
        /// <summary>
        /// Add throws if the same level is unlocked twice.
        /// </summary>
        public void setUnlockLevel(int level)
        {
            string level_str = level.ToString();
            m_levelUnlocked.Add(level_str, null);
        }
        public void gameCompleted()
        {
            // The ad counter always goes up, but the ball count only changes when SelectedBallIdx
            // points inside BallStyles.
            m_numGameSinceLastShowIntertitialAd += 1;
            if (SelectedBallIdx < App.Constants.BallStyles.Length)
            {
                string ballUsed = App.Constants.BallStyles[SelectedBallIdx];
                updateBallStyleUsed(ballUsed, Constants.BallUsedReducedNum);
            }
        }
        public void shownInterstitialAd()
        {
            m_numGameSinceLastShowIntertitialAd = 0;
        }
        public bool canShowInstititialAd()
        {
            // This becomes true once the counter reaches the rate. For example, with a rate of 3
            // it turns true after the third gameCompleted and stays true until shownInterstitialAd
            // resets the counter.
            return (m_numGameSinceLastShowIntertitialAd >= ConfigManager.Instance.InterstitialAdGameRate);
        }
        public void updateScore(int group, int level, int score)
        {
            // The games-played count rises before the score is handled, so isFirstInstall turns
            // false after the first call.
            m_numberGamePlayed += 1;
            setNumberGamePlayed(m_numberGamePlayed);
            //Update highest scores
            string key = formatHighestGroupLevelKey(group, level);
            int value = 0;
            if (m_highestScores.TryGetValue(key, out value))
            {
                // Only a strictly higher score replaces the best. For example, with a best of 120,
                // a score of 95 leaves 120 in place.
                if (score > value)
                {
                    m_highestScores.Remove(key);
                    m_highestScores.Add(key, score);
                }
            }
            else
            {
                m_highestScores.Add(key, score);
            }
            // Every entry is rewritten, not just the one that changed.
            saveHighestScore();
            if (OnUpdateHighestScore != null)
            {
                // Listeners get this game's score, which may be lower than the stored best.
                OnUpdateHighestScore(group, level, score);
            }
        }
        void saveHighestScore()
        {
            foreach (KeyValuePair<string, int> kvp in m_highestScores)
            {
                PlayerPrefs.SetInt(kvp.Key, kvp.Value);
            }
        }
        public int getCoin()
        {
            return m_coinBalance;
        }
        public void addCoin(int coin)
        {
            m_coinBalance += coin;
            // onBallChanged carries the new coin balance.
            emitOnBallChanged();
        }

        public void spendCoin(int coin)
        {
            // The balance floors at zero. For example, 30 minus 50 leaves 0.
            m_coinBalance -= coin;
            if (m_coinBalance < 0)
                m_coinBalance = 0;

        }
        void emitOnBallChanged()
        {
            if (onBallChanged != null)
                onBallChanged(m_coinBalance);
        }

    }
}
