/*
 * Shows one entry in a level list: its level number, an image for its difficulty group, and its
 * highest score with a medal. Init runs from Awake and finds the two child labels by name.
 * setLevel, setGroup and setHighestScore then fill those labels and switch images on or off.
 * updateScore can be sent to every entry, and only the entry whose group and level both match
 * takes the score.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
    public class OneLevelScript : MonoBehaviour
    {
        public GameObject easyGroupImage;
        public GameObject harderGroupImage;
        public GameObject challengingGroupImage;

        public GameObject bronze;
        public GameObject silver;
        public GameObject gold;
        public GameObject blue_badge;

        private UILabel label_Level;
        private UILabel label_scores;

        private int m_group;
        private int m_level;
        private int m_requiredCoin; // coin required to play level
        private int m_highestScore; // highest score after playing the level
        private bool m_isLocked;

        public void Init()
        {
            // transform.Find looks up the child by name path. If a label child is missing, its
            // field stays null and setLevel or setHighestScore then fails, so both
            // Label_level_name and Label_scores must exist under this object.
            Transform tranlabel_Level = transform.Find("Label_level_name");
            if (tranlabel_Level)
            {
                label_Level = tranlabel_Level.gameObject.GetComponent<UILabel>();
            }

            Transform tranlabel_scores = transform.Find("Label_scores");
            if (tranlabel_scores)
            {
                label_scores = tranlabel_scores.gameObject.GetComponent<UILabel>();
            }
        }

        /// <summary>
        /// For example, an entry for group 2, level 5 takes a score sent for (2, 5) and ignores one
        /// sent for (1, 5).
        /// </summary>
        public void updateScore(int group, int level, int score)
        {
            if(m_group == group && m_level == level)
            {
                setHighestScore(score);
            }
        }

        void Awake()
        {
            Init();
        }

        public void setLevel(int num)
        {
            m_level = num;
            label_Level.text = m_level.ToString();
        }

        public int getLevel()
        {
            return m_level;
        }

        public void setGroup(int num)
        {
            m_group = num;
            showGroupImage();
        }

        /// <summary>
        /// All three images are hidden first so at most one shows. A group outside 1 to 3 leaves
        /// all three hidden.
        /// </summary>
        private void showGroupImage()
        {
            easyGroupImage.SetActive(false);
            harderGroupImage.SetActive(false);
            challengingGroupImage.SetActive(false);

            if (m_group == App.Constants.GroupEasy){
                easyGroupImage.SetActive(true);
            }else if(m_group == App.Constants.GroupHard)
            {
                harderGroupImage.SetActive(true);
            } else if (m_group == App.Constants.GroupChallenging)
            {
                challengingGroupImage.SetActive(true);
            }
        }

        public int getGroup()
        {
            return m_group;
        }

        private void hideAllMedals()
        {
            gold.SetActive(false);
            silver.SetActive(false);
            bronze.SetActive(false);
            blue_badge.SetActive(false);
        }

        public void setHighestScore(int score)
        {
            m_highestScore = score;

            string txt = score.ToString();
            label_scores.text = txt;

            // Clearing every medal first stops the medal from an earlier score staying visible
            // next to the new one.
            hideAllMedals();

            // For example, 85 gives gold, 70 to 84 silver, 50 to 69 bronze, and below 50 the blue
            // badge.
            if (score >= App.Constants.GoldMedalScore)
            {
                gold.SetActive(true);
            }else if (score >= App.Constants.SilverMedalScore)
            {
                silver.SetActive(true);
            }else if(score >= App.Constants.BronzeMedalScore)
            {
                bronze.SetActive(true);
            }
            else {
                blue_badge.SetActive(true);
            }
        }


    }
}
