/*
 * Starts the level shown by a level button. On click it reads the group and level from the
 * OneLevelScript on this object or a parent and passes them to LevelManager.createLevel. While the
 * button is enabled it shows a bottom banner ad, and it hides the ad when disabled.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
    public class LevelSelection : MonoBehaviour
    {
        public Transform tickMark;
        private LevelManager m_levelManager;
        private OneLevelScript m_oneLevelScript;

        void Awake()
        {
            m_levelManager = LevelManager.Instance;
            m_oneLevelScript = GetComponentInParent<OneLevelScript>();
        }

        void OnEnable()
        {
            AdsManager.Instance.showBannerAdBottom();
        }

        void OnDisable()
        {
            AdsManager.Instance.hideBannerAd();
        }

        public void OnClick()
        {
            int group = m_oneLevelScript.getGroup();
            int level = m_oneLevelScript.getLevel();
            m_levelManager.createLevel(group, level);
        }
    }
}
