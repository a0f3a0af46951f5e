/*
 * Drives one tile in a ball-style picker, showing the ball's material and mesh, the remaining-uses
 * count, a lock and a tick mark. setBall fills the tile from BallManager and the available count.
 * OnClick selects the tile, or shows a network error when offline, or asks for a video when the
 * Ball Styles purchase is missing and no uses remain. Selecting clears the other tiles through the
 * parent SetupBallSelection, stores the index in BallManager and refreshes the player's ball.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Lorvanor.Bowling
{
    public class BallSelection : MonoBehaviour
    {
        public Transform ball;
        public GameObject m_tickMark;
        public GameObject m_lock;
        public UILabel m_ballNameUI;
        public UILabel m_availableNumber;

        private SetupBallSelection m_setupBallSelection;
        private string m_ballName;
        private int m_idx;

        private bool m_isSelected = false;
        private BowlingPlayer m_player;
        private CommonMenu m_commonMenu;

        private const string DefaultFreeBallText = "";

        private void Awake()
        {
            // The parent picker must exist, because setupSelection calls uncheckAll on it.
            m_setupBallSelection = GetComponentInParent<SetupBallSelection>();
        }

        public void setBall(int idx, string name, int availableNum)
        {
            m_idx = idx;
            m_ballName = name;

            setAvailableBall(availableNum);
            BallOption ballOption = BallManager.Instance.getBallOptAtIdx(m_idx);
            ball.GetComponent<Renderer>().sharedMaterial = ballOption.m_mat;

            ball.GetComponent<MeshFilter>().sharedMesh = ballOption.m_effect.transform.GetComponent<MeshFilter>().sharedMesh;
        }

        
       public string getName()
        {
            return m_ballName;
        }

        /// <summary>
        /// With the Ball Styles purchase, the count is hidden and the lock removed. Otherwise the
        /// count shows as text such as X 3, except on the default free style, which shows nothing.
        /// </summary>
        private void setAvailableBall(int availableNum)
        {
            if (MyIAPScript.Instance.hasOwned("Ball Styles"))
            {
                //hide text
                m_availableNumber.text = string.Empty;
                updateLock(availableNum);
                return;
            }
            string idStr = "X " + availableNum;
            if (m_idx == App.Constants.DefaultFreeBallStyle)
            {
                m_availableNumber.text = string.Empty;
            }
            else
            {
                m_availableNumber.text = idStr;
            }

            updateLock(availableNum);


            // Reached only without the purchase: a tile with zero uses left is deselected.
            if (availableNum == 0)
            {
                setSelected(false);
            }
        }

        private void updateLock(int availableNum)
        {
            if (MyIAPScript.Instance.hasOwned("Ball Styles"))
            {
                m_lock.SetActive(false);
                return;
            }
            // Unlocked when uses remain or for the default free style. For example, 0 uses on any
            // other style shows the lock.
            if ((availableNum > 0) || (m_idx == App.Constants.DefaultFreeBallStyle))
            {
                m_lock.SetActive(false);
            }
            else
            {
                m_lock.SetActive(true);
            }
        }

        public void updateInfo(int availableNum)
        {
            setAvailableBall(availableNum);
            Debug.Log("updateInfo :" + m_ballName + " - " + availableNum);
            updateLock(availableNum);
        }

        public void setSelected(bool flg)
        {
            m_isSelected = flg;
            m_tickMark.SetActive(m_isSelected);
        }

        public void setSceneObjects(BowlingPlayer player, CommonMenu commonMenu)
        {
            m_player = player;
            m_commonMenu = commonMenu;
        }

        /// <summary>
        /// Without the purchase, the default free style returns before toggling, so clicks on it
        /// change nothing. In every other case all other tiles are cleared and this tile's state
        /// flips. A newly selected ball becomes BallManager's current index and is applied to the
        /// player when one has been set.
        /// </summary>
        private void setupSelection()
        {
            if (!MyIAPScript.Instance.hasOwned("Ball Styles") && m_idx == App.Constants.DefaultFreeBallStyle)
            {
                return;
            }
            m_setupBallSelection.uncheckAll(m_idx);
            m_isSelected = !m_isSelected;

            if (m_isSelected)
            {
                BallManager.Instance.setCurrentBallIdx( m_idx);
                m_tickMark.SetActive(m_isSelected);

                if (m_player)
                {
                    m_player.setBallOption();
                }
                }
            else
            {
                m_tickMark.SetActive(m_isSelected);
            }
        }

        public void OnClick()
        {
            //Check if has purchased Ball Style then Just select the ball and 
            if (MyIAPScript.Instance.hasOwned("Ball Styles"))
            {
                setupSelection();
            }
            else
            {
                // Without the purchase, the network is checked first; an offline click opens the
                // error menu and starts a recheck.
                if(!PlayerProfile.Instance.isNetworkAvailable())
                { 
                    m_commonMenu.OnNetworkErrorOpen();
                    PlayerProfile.Instance.checkNetwork();
                    return;
                }

                //Check for ID - if ID == 0 -> need to watch video
                int availableNum = PlayerProfile.Instance.getBallStyleNum(m_ballName);
                // No uses left on a non-free style: PlayerProfile and AdsManager both record which
                // style the video is for before the watch-video menu opens.
                if (availableNum == 0 && m_idx != App.Constants.DefaultFreeBallStyle)
                {
                    PlayerProfile.Instance.setBallStyleVideoWatching(m_ballName);
                    AdsManager.Instance.setBallStyleVideoWatching(m_ballName);
                    m_commonMenu.OnWatchVideoOpen();
                }
                else
                {
                    setupSelection();
                }
            }
        }
    }
}
