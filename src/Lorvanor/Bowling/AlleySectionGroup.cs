/*
 * Coordinates every AlleySection under this object for one game. It finds the scene's
 * BowlingPlayer and InGameMenu by tag, registers itself, its start line and its start alley with
 * the player, and hands both scripts to each section. Game-wide operations (setting up a new game,
 * toggling physics, counting strikes and pins) fetch the sections again with
 * GetComponentsInChildren and apply the call to each; counts are summed. Ball direction and camera
 * endpoints go to the player.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
    public class AlleySectionGroup : MonoBehaviour
    {
        public BowlingPlayer bowlingScript;
        public InGameMenu ingameMenu;
        public Transform startLine;
        public Transform startAlley;

        private void Awake()
        {
            getMainSceneObjects();
        }

        /// <summary>
        /// Fields already assigned in the inspector are kept, and only null ones are looked up by
        /// the BowlingPlayer and InGameMenu tags. A script that is still missing is only logged
        /// here.
        /// </summary>
        private void getMainSceneObjects()
        {
            if (null == bowlingScript)
            {
                GameObject player = GameObject.FindGameObjectWithTag("BowlingPlayer");
                if (null != player)
                {
                    bowlingScript = player.GetComponent<BowlingPlayer>();
                }
            }

            if (null == ingameMenu)
            {
                GameObject menu = GameObject.FindGameObjectWithTag("InGameMenu");
                if (null != menu)
                {
                    ingameMenu = menu.GetComponent<InGameMenu>();
                }
            }


            if (null == bowlingScript)
            {
                Debug.Log("Cound not find BowlingPlayer script");
            }

            if (null == ingameMenu)
            {
                Debug.Log("Cound not find InGameMenu script");
            }
        }

        // Start is called before the first frame update
        void Start()
        {
            Init();
        }

        /// <summary>
        /// Repeats the lookup so a direct call still resolves the scripts. bowlingScript is used
        /// without a check, so it must be found by now. The player gets this group and both
        /// transforms before the scripts are pushed down to the sections.
        /// </summary>
        public void Init()
        {
            getMainSceneObjects();
            bowlingScript.setAlleySectionGroup(this);
            bowlingScript.setStartLine(startLine);
            bowlingScript.setStartAlley(startAlley);
            
            setBowlingScriptToChildren(bowlingScript);
            setIngameMenuScriptToChildren(ingameMenu);
        }

        /// <summary>
        /// Recreates the pin sets in every section, then stops and resets the obstacles, and
        /// finally hides pins and obstacles. Stopping and hiding only take effect in sections with
        /// m_hideObstacle set.
        /// </summary>
        public void setupNewGame()
        {
            CreateBowlingSets();
            StopObstacles();
            ResetObstacles();
            HideObjects();
        }

        /// <summary>
        /// Sums strikes across sections; for example, sections reporting 1, 0 and 1 give 2.
        /// GetComponentsInChildren also returns a section on this object itself and skips sections
        /// on inactive objects.
        /// </summary>
        public int countTotalStrikes()
        {
            int totalStrick = 0;
            AlleySection[] alleys = GetComponentsInChildren<AlleySection>();
            for (int i = 0; i < alleys.Length; i++)
            {
                totalStrick = totalStrick + alleys[i].getStrikes();
            }

            return totalStrick;
        }

        /// <summary>
        /// Totals each section's getPinFalling value; with no sections the result is 0.
        /// </summary>
        public int countFallenPins()
        {
            int totalFallen = 0;
            AlleySection[] alleys = GetComponentsInChildren<AlleySection>();
            for (int i = 0; i < alleys.Length; i++)
            {
                totalFallen = totalFallen + alleys[i].getPinFalling();
            }

            return totalFallen;
        }

        public int getPinFallenSoFar()
        {
            int fallenSoFar = 0;
            AlleySection[] alleys = GetComponentsInChildren<AlleySection>();
            for (int i = 0; i < alleys.Length; i++)
            {
                fallenSoFar = fallenSoFar + alleys[i].getPinFallenSoFar();
            }

            return fallenSoFar;
        }

        /// <summary>
        /// Reads only the last section in GetComponentsInChildren order, which is this object first
        /// and then its children depth-first. At least one active section must exist; otherwise idx
        /// is -1 and the array access throws.
        /// </summary>
        public int getLastAlleyPinFallenSoFar()
        {
            AlleySection[] alleys = GetComponentsInChildren<AlleySection>();
            int idx = alleys.Length - 1;
            return alleys[idx].getPinFallenSoFar();

        }

        public int countTotalPins()
        {
            int totalPins = 0;
            AlleySection[] alleys = GetComponentsInChildren<AlleySection>();
            for (int i = 0; i < alleys.Length; i++)
            {
                totalPins = totalPins + alleys[i].getTotalPins();
            }

            return totalPins;
        }

        /// <summary>
        /// Passes isStop unchanged to every section's pin set.
        /// </summary>
        public void stopStartPhysics(bool isStop)
        {
            AlleySection[] alleys = GetComponentsInChildren<AlleySection>();
            for (int i = 0; i < alleys.Length; i++)
            {
                alleys[i].stopStartPhysics(isStop);
            }
        }
        public void CreateBowlingSets()
        {
            AlleySection[] alleys = GetComponentsInChildren<AlleySection>();

            for (int i = 0; i < alleys.Length; i++)
            {
                alleys[i].CreateBowlingSet();
            }
        }

        public void HideObjects()
        {
            AlleySection[] alleys = GetComponentsInChildren<AlleySection>();

            for (int i = 0; i < alleys.Length; i++)
            {
                alleys[i].hideObjects();
            }
        }

        public void StopObstacles()
        {
            AlleySection[] alleys = GetComponentsInChildren<AlleySection>();

            for (int i = 0; i < alleys.Length; i++)
            {
                alleys[i].stopObstacle();
            }
        }

        public void ResetObstacles()
        {
            AlleySection[] alleys = GetComponentsInChildren<AlleySection>();

            for (int i = 0; i < alleys.Length; i++)
            {
                alleys[i].ResetObstacles();
            }
        }

        private void setBowlingScriptToChildren(BowlingPlayer script)
        {
            AlleySection[] alleys = GetComponentsInChildren<AlleySection>();
            for (int i = 0; i < alleys.Length; i++)
            {
                alleys[i].setBowlingScriptToChildren(script);
            }
        }

        private void setIngameMenuScriptToChildren(InGameMenu script)
        {
            AlleySection[] alleys = GetComponentsInChildren<AlleySection>();
            for (int i = 0; i < alleys.Length; i++)
            {
                alleys[i].setIngameMenuScriptToChildren(script);
            }
        }

        /// <summary>
        /// Without a player script the direction is logged and dropped instead of forwarded.
        /// </summary>
        public void setBallMovingDirection(Vector3 dir)
        {
            if (bowlingScript == null)
            {
                Debug.Log("No BowlingLongPathScript set");
                return;
            }

            Debug.Log("AlleyGroup::setBallMovingDirection " + dir.ToString());
            bowlingScript.setBallMovingDirection(dir);
        }

        /// <summary>
        /// Forwards both points to the player for its camera; bowlingScript must be set.
        /// </summary>
        public void setStartEndPoints(Vector3 startPoint, Vector3 endPoint)
        {
            bowlingScript.setStartEndPointsForCamera(startPoint, endPoint);
        }

    }
}
