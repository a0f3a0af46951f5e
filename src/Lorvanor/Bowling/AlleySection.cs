/*
 * Manages one section of an alley: its pin set, its child Alley components and two optional
 * obstacle containers found by child name. Awake caches these references, and Start hides the pins
 * and obstacles when m_hideObstacle is set. The section shows them again when a collider tagged
 * BowlingBall enters its trigger. Scoring queries and physics toggles go straight to the PinSet,
 * and the parent group calls the setters to pass the player and menu scripts down.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
    public class AlleySection : MonoBehaviour
    {
        [SerializeField] public PinSet m_pinSet;

        [HideInInspector] public int pinColorIdx = 0;
        [HideInInspector] public string pinColorName;
        [HideInInspector] public Alley m_alley;
        [HideInInspector] public bool m_hideObstacle = false;
        [HideInInspector] public Transform m_staticObstacle;
        [HideInInspector] public Transform m_dynamicObstacle;

        private void Awake()
        {
            updateMembers();
        }

        // Start is called before the first frame update
        void Start()
        {

            if (m_hideObstacle)
            {
                stopObstacle();
                hideObjects();
            }
        }

        /// <summary>
        /// Re-resolves the cached references. transform.Find with a plain name searches only direct
        /// children, so the obstacle containers must be immediate children named StaticObstacles
        /// and DynamicObstacles; otherwise the fields stay null and the obstacle methods skip them.
        /// </summary>
        public void updateMembers()
        {
            m_alley = GetComponentInChildren<Alley>();

            m_staticObstacle = transform.Find("StaticObstacles");
            m_dynamicObstacle = transform.Find("DynamicObstacles");
            m_pinSet = GetComponentInChildren<PinSet>();
        }

        /// <summary>
        /// Passes the player script to every Alley under this section, then to the pin set, so
        /// m_pinSet must already be resolved.
        /// </summary>
        public void setBowlingScriptToChildren(BowlingPlayer script)
        {
            Alley[] alleys = GetComponentsInChildren<Alley>();
            for (int i = 0; i < alleys.Length; i++)
            {
                alleys[i].setBowlingScript(script);
            }

            m_pinSet.setBowlingScript(script);
        }

        /// <summary>
        /// Resets a container only when it exists and carries an ObstaclesGroup component.
        /// </summary>
        public void ResetObstacles()
        {

            if (m_staticObstacle != null && m_staticObstacle.GetComponent<ObstaclesGroup>() != null)
            {
                m_staticObstacle.GetComponent<ObstaclesGroup>().Reset();
            }
            if (m_dynamicObstacle != null && m_dynamicObstacle.GetComponent<ObstaclesGroup>() != null)
            {
                m_dynamicObstacle.GetComponent<ObstaclesGroup>().Reset();
            }
        }

        public void startObstacle()
        {
            if (m_staticObstacle != null)
            {
                m_staticObstacle.gameObject.SetActive(true);
            }
            if (m_dynamicObstacle != null)
            {
                m_dynamicObstacle.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Does nothing unless m_hideObstacle is set, so sections that never hide keep their
        /// obstacles active.
        /// </summary>
        public void stopObstacle()
        {
            if (m_hideObstacle)
            {
                if (m_staticObstacle != null)
                {
                    m_staticObstacle.gameObject.SetActive(false);
                }
                if (m_dynamicObstacle != null)
                {
                    m_dynamicObstacle.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Only sections with m_hideObstacle are revealed here; the others were never hidden.
        /// </summary>
        private void OnTriggerEnter(Collider other)
        {
            if (other.gameObject.CompareTag("BowlingBall"))
            {
                if(m_hideObstacle)
                {
                    startObstacle();
                    showObjects();
                }
            }
        }

        /// <summary>
        /// Like stopObstacle, this does nothing unless m_hideObstacle is true; in that case it
        /// deactivates the pin set GameObject as well as the obstacles.
        /// </summary>
        public void hideObjects()
        {
            if (m_hideObstacle)
            {
                if (m_pinSet != null)
                {
                    m_pinSet.gameObject.SetActive(false);
                }
                stopObstacle();
            }
        }

        /// <summary>
        /// Runs regardless of m_hideObstacle and activates the pin set and both obstacle
        /// containers.
        /// </summary>
        public void showObjects()
        {
            m_pinSet.gameObject.SetActive(true);
            startObstacle();
        }

        public void setIngameMenuScriptToChildren(InGameMenu script)
        {
            m_pinSet.setIngameMenuScript(script);
        }

        /// <summary>
        /// These getters forward to PinSet without caching, so each call reflects the pin set's
        /// current state.
        /// </summary>
        public int getStrikes()
        {
            return m_pinSet.countStrike();
        }

        public int getPinFalling()
        {
            return m_pinSet.getPinFalling();
        }

        public int getPinFallenSoFar()
        {
            return m_pinSet.getPinFallenSoFar();
        }

        public int getTotalPins()
        {
            return m_pinSet.getTotalPins();
        }

        public void stopStartPhysics(bool isStop)
        {
            m_pinSet.stopStartPhysics(isStop);
        }

        /// <summary>
        /// Creates the new frame first and applies pinColorName to the pin set afterwards.
        /// </summary>
        public void CreateBowlingSet()
        {
            m_pinSet.CreateNewFrame();
            m_pinSet.SetPinColorName(pinColorName);
        }
    }
}
