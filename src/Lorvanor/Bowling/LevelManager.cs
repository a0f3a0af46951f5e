/*
 * Keeps one level manager that builds a playable level from a difficulty group and a level number,
 * and hands that level to the player. Questions about groups, levels and group names go straight
 * to the assigned AlleyGroupGenerator. createLevel builds the new alley section group, destroys
 * the previous one and records the group and level. It then wires the new group into the
 * BowlingPlayer and notifies PlayerProfile and the game services score loader. setBowlingPlayer
 * must be called before the first successful createLevel, because setupNewGame uses that player.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
    public class LevelManager : SingletonPerfect<LevelManager>
    {
        public AlleyGroupGenerator m_groupGenerator;

        /// <summary>
        /// Casts the base singleton's mInstance to this type. The setter lets other code replace
        /// the shared instance.
        /// </summary>
        public static LevelManager Instance
        {
            get
            {
                return (LevelManager)mInstance;
            }
            set {
                mInstance = value;
            }
        }

        private BowlingPlayer m_bowlingScript;
        private AlleySectionGroup m_currentAlleySectionGroup;
        private int m_currentLevel;
        private int m_currentGroup = App.Constants.GroupEasy;
        private PlayerProfile m_playerProfile;

        public void setBowlingPlayer(BowlingPlayer player)
        {
            m_bowlingScript = player;
        }

        void Awake()
        {
            // Keeps this manager alive across scene loads, so the current level and group survive
            // a scene change.
            DontDestroyOnLoad(this);
            m_playerProfile = PlayerProfile.Instance;
        }

        public int getNumberGroups()
        {
            return m_groupGenerator.getNumberGroups();
        }

        public int getNumberLevels(int group)
        {
            return m_groupGenerator.getNumberLevels(group);
        }

        public int getGroupNumFromString(string groupName)
        {
            return m_groupGenerator.getGroupNumFromString(groupName);
        }

        public string getGroupName(int group, int level)
        {
            return m_groupGenerator.getGroupName(group, level);
        }

        /// <summary>
        /// level is 1-based and the generator takes a 0-based index, so level 3 becomes index 2. If
        /// the generator returns null, nothing changes: the old group stays, the stored level and
        /// group keep their values, and neither the profile nor the score loader is called.
        /// </summary>
        public void createLevel(int group, int level)
        {
            bool hideObjects = true;
            AlleySectionGroup alleySectionGroup = m_groupGenerator.CreateSectionGroup(group, level - 1,
                null, hideObjects);

            if(alleySectionGroup != null)
            {
                // destroy the current group 
                if(m_currentAlleySectionGroup != null)
                {
                    // DestroyImmediate removes the old group within this call, before the new
                    // group is initialized.
                    DestroyImmediate(m_currentAlleySectionGroup.gameObject);
                }
                
                m_currentAlleySectionGroup = alleySectionGroup;
                // The stored level is the 1-based value passed in, not the index given to the
                // generator.
                m_currentLevel = level;
                m_currentGroup = group;

                setupNewGame(alleySectionGroup);

                // notify the PlayerProfile
                m_playerProfile.setGroupLevelPlayed(group, level);

                // load top score of current level
                MyGameServicesScript.Instance.LoadLocalUserScore(group, level);
            }
        }

        public int getCurrentLevel()
        {
            return m_currentLevel;
        }

        public int getCurrentGroup()
        {
            return m_currentGroup;
        }

        //-------------------------------------------------------------------
        // Private functions
        //------------------------------------------------------------------

        private void setupNewGame(AlleySectionGroup alleySectionGroup)
        {
            // The group is initialized before it is handed to the player, so the player's
            // setupNewGame sees a ready group.
            alleySectionGroup.Init();
            m_bowlingScript.setAlleySectionGroup(alleySectionGroup);
            m_bowlingScript.setupNewGame();
        }
    }
}
