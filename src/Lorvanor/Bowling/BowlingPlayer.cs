/*
 * Drives one bowling throw on a portrait screen. It waits for a press that raycasts onto the ball
 * and turns the release into an angle and a speed. It then launches the ball's Rigidbody with that
 * force, steers it sideways from later drags and pushes it along when it slows. setupNewGame
 * resets the ball, camera and alley objects and schedules startNewGame through vp_Timer; Update
 * accepts no input until that has run. A trigger on this object, entered by an object tagged
 * BowlingBall after a throw, ends the game through OnReachEndTime, and Resume then starts the next
 * one.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Lorvanor.Bowling
{
    public class BowlingPlayer : MonoBehaviour
    {
        /// <summary>
        /// Must carry a CameraSmoothFollowScript; Awake fetches it, and every reset, start and
        /// throw forwards to that script.
        /// </summary>
        public Camera mainCamera;
        private CameraSmoothFollowScript cameraScript;

        public InGameMenu m_inGameMenuScript;
        public Transform m_ball;

        private readonly Vector3 MOVING_DIRECTION = new Vector3(0f, 0f, -1f);
        private readonly Vector3 m_hideBallPos = new Vector3(0, -100, 0);
        private Vector3 m_swipeDir = Vector3.zero;

        /// <summary>
        /// Divides the horizontal span of a swipe before the angle is taken, so a larger factor
        /// makes swipes count as steeper; Awake replaces this 1.5 with 2.
        /// </summary>
        private float m_x_angle_factor = 1.5f;
        private float m_vertAngleConst;
        private int m_ySign = 1;

        //pin system
        private AlleySectionGroup m_alleySectionGroupScript;
        /// <summary>
        /// startAlley must be set before resetGame or startNewGame runs, since both read its Alley
        /// component.
        /// </summary>
        private Transform startLine;
        private Transform startAlley;

        //swipe force
        private Vector2 m_firstTouchPoint;
        private Vector2 m_lastTouchPoint;
        private Vector3 m_vectorForce;
        private float m_totalForce;

        //touch velocity
        private float m_touchVelocity;
        /// <summary>
        /// Time.time stamps taken at press and release; their difference is the flick duration used
        /// for the swipe speed.
        /// </summary>
        private float m_startFlickTime;
        private float m_endFlickTime;
        private float m_totoFlickTime;

        private bool m_isPause;
        private bool m_isTouchBegan;

        /// <summary>
        /// True from throwBall until the next setupNewGame or startNewGame; it switches Update from
        /// aiming to steering.
        /// </summary>
        private bool m_hasThrow;

        /// <summary>
        /// Copied from m_ball in startNewGame, and Hit compares raycast hits against it, so no
        /// press is accepted before the first startNewGame.
        /// </summary>
        private string m_ballObjectName;

        //minimum velocity to apply force to move ball
        private float m_minVelocityConst = 300f;
        /// <summary>
        /// Swipe speeds, in pixels per second, are clamped to 300 to 3000 before they become force.
        /// </summary>
        private float m_maxVelocityConst = 3000f;

        //minimum velocity while in game
        private float m_minInGameVelocilyConst = 20f;

        //force to strengthen ball rolling
        private float m_moreForceToBallConst = 1500f;
        /// <summary>
        /// Base force added to every throw before the speed term.
        /// </summary>
        private float m_forceConst = 200f;

        private Vector3 m_ballMovingDirection = new Vector3(0f,0f,-1f);

        //no action when start angle close this value
        private float m_noActionHorizontalAngleConst = 45f;

        //no action when velocity close this value
        private float m_noActionVelocityConst = 250f;

        //for no action, if doesn't meet this distance, it will be no action
        private float m_noActionDistanceConst = 50f;

        //ball direction moving ratio (yx ratio);
        private float m_yxAngleRatio;

        //direction angle that player wiped
        private float m_angle;

        //when game ready count down by second setup new game
        private float m_setupNewGameTime = 1f;

        private Vector2 m_prevTouchPoint;

        /// <summary>
        /// Multiplier applied to the capped per-frame drag that steers the ball after the throw.
        /// </summary>
        private float m_horizontalForceConst = 10.0f;

        private bool m_autoAddForce = true;

        /// <summary>
        /// Set only by startNewGame; Update ignores all input while this is false.
        /// </summary>
        private bool m_gameReady;

        /// <summary>
        /// Cap, in pixels, on the horizontal drag taken in one frame while steering.
        /// </summary>
        private float m_limitXHorForceConst = 20f;

        private float m_torqueConst = 7.0f;
        private float m_velocityConst = 1.8f;

        private bool m_isGameEnd;

        /// <summary>
        /// The handles let setupNewGame and startNewGame cancel a pending timed call.
        /// </summary>
        private vp_Timer.Handle m_reachEndTimer = new vp_Timer.Handle();
        private vp_Timer.Handle m_startNewGameTimer = new vp_Timer.Handle();
        private vp_Timer.Handle m_startupTimer = new vp_Timer.Handle();

        private Vector3 m_prevWipePoint;

        private AudioSource audioSource;

        /// <summary>
        /// The AudioSource is added on the first enable and kept for later ones.
        /// </summary>
        private void OnEnable()
        {
            if (audioSource == null)
                audioSource = gameObject.AddComponent<AudioSource>();
        }

        private AppManager m_manager;
        private BallManager m_ballManager;
        private LevelManager m_levelManager;
        private PlayerProfile m_playerProfile;

        /// <summary>
        /// The manager singletons must already exist here. The player registers with LevelManager
        /// before any Start runs, and m_yxAngleRatio becomes tan 45°, which is 1.
        /// </summary>
        void Awake()
        {
            m_x_angle_factor = 2f;
            m_ballManager = BallManager.Instance;
            m_manager = AppManager.Instance;
            m_levelManager = LevelManager.Instance;
            m_playerProfile = PlayerProfile.Instance;

            cameraScript = mainCamera.GetComponent<CameraSmoothFollowScript>();
            m_levelManager.setBowlingPlayer(this);

            Screen.orientation = ScreenOrientation.Portrait;

            //yx ratio according to angle
            m_yxAngleRatio = Mathf.Tan(Mathf.Deg2Rad * m_noActionHorizontalAngleConst);
        }

        /// <summary>
        /// Ball options can only change while the ball is still in hand.
        /// </summary>
        public void setBallOption()
        {
            if (!m_hasThrow)
            {
                m_ball.GetComponent<BowlingBall>().setBallOption();
            }
        }

        /// <summary>
        /// Links the ball and the camera to this player, then builds the level last saved in the
        /// player profile.
        /// </summary>
        void Start()
        {
            m_ball.GetComponent<BowlingBall>().SetBowlingScript(this);
            cameraScript.setTarget(m_ball);

            int levelIndex = m_playerProfile.getLastLevelPlayed();
            int groupIndex = m_playerProfile.getLastGroupPlayed();

            m_levelManager.createLevel(groupIndex, levelIndex);
        }

        public void setAlleySectionGroup(AlleySectionGroup sectionGroupScript)
        {
            m_alleySectionGroupScript = sectionGroupScript;
        }

        public void setStartLine(Transform startObj)
        {
            this.startLine = startObj;
        }

        public void setStartAlley(Transform startObj)
        {
            this.startAlley = startObj;
        }

        public void setStartEndPointsForCamera(Vector3 startPoint, Vector3 endPoint)
        {
            cameraScript.setStartEndPoints(new Vector3(0, 0, 1), new Vector3(0, 0, 0));
        }

        public Vector3 getBallMovingDirection()
        {
            return m_ballMovingDirection;
        }

        public void setBallMovingDirection(Vector3 dir)
        {
            m_ballMovingDirection = MOVING_DIRECTION;
            cameraScript.setAlleyDirection(m_ballMovingDirection);
        }

        public void toggleAutoAddForce()
        {
            m_autoAddForce = !m_autoAddForce;
        }

        public void setAutoAddForce(bool flg)
        {
            m_autoAddForce = flg;
        }

        /// <summary>
        /// Order matters: resetGame hides the ball and resets the camera before the timer is armed.
        /// m_gameReady stays false until startNewGame runs m_setupNewGameTime seconds later.
        /// </summary>
        public void setupNewGame()
        {
            AdsManager.Instance.showInititialAd("ContextShowDuringGame");

            m_startupTimer.Cancel();

            m_gameReady = false;
            m_isGameEnd = false;
            resetGame();
            m_isPause = false;
            m_hasThrow = false;

            vp_Timer.In(m_setupNewGameTime, startNewGame, this.m_startNewGameTimer);

            m_alleySectionGroupScript.setupNewGame();
            m_inGameMenuScript.gameReady(true);

            if (PlayerProfile.Instance.needShowHelp())
            {
                m_inGameMenuScript.OpenHelp();
            }

            AdsManager.Instance.hideBannerAd();
        }

        /// <summary>
        /// Leaves the ball hidden and stopped, the touch state cleared, the camera at its saved
        /// pose and the alley objects hidden with their obstacles stopped. It does not reset
        /// m_hasThrow or m_gameReady; callers set those.
        /// </summary>
        void resetGame()
        {
            m_ball.GetComponent<BowlingBall>().Hide();
            m_firstTouchPoint = new Vector2(0, 0);
            m_lastTouchPoint = new Vector2(0, 0);
            m_prevTouchPoint = new Vector2(0, 0);
            m_vectorForce = new Vector3(0, 0, 0);
            cameraScript.setAlleyDirection(startAlley.GetComponent<Alley>().getAlleyDirection());

            m_ball.GetComponent<BowlingBall>().stopBallRolling();
            cameraScript.Reset();
            m_alleySectionGroupScript.HideObjects();
            m_alleySectionGroupScript.StopObstacles();
            m_isTouchBegan = false;
        }

        /// <summary>
        /// A resume after the game has ended starts a fresh game instead of continuing.
        /// </summary>
        public void Resume()
        {
            m_isPause = false;

            if (m_isGameEnd)
            {
                setupNewGame();
            }

            AdsManager.Instance.hideBannerAd();
        }

        //called when reach end point
        void OnReachEndTime()
        {
            resetGame();
            m_ball.GetComponent<BowlingBall>().Hide();

            // If the game is paused when the ball arrives, the sound, the game-over screen and the
            // completion record are skipped, but the game still ends below.
            if (!m_isPause)
            {
                audioSource.volume = SoundManager.Instance.endGameSoundVolume;
                if (SettingManager.Instance.SoundFxOn())
                {
                    audioSource.PlayOneShot(SoundManager.Instance.endGameSound);
                }

                m_inGameMenuScript.ShowGameOver();
                PlayerProfile.Instance.gameCompleted();
            }

            m_isPause = false;
            m_isGameEnd = true;
        }

        public bool ballHasThrown()
        {
            return m_hasThrow;
        }

        /// <summary>
        /// Timer callback that ends the setup delay. It refreshes the alley's start and end points
        /// and clears steering before input is enabled.
        /// </summary>
        protected void startNewGame()
        {
            m_startNewGameTimer.Cancel();
            m_ball.GetComponent<BowlingBall>().StartNew();

            m_ballObjectName = m_ball.name;
            m_hasThrow = false;

            startAlley.GetComponent<Alley>().setStartEndPoints();
            cameraScript.setAlleyDirection(startAlley.GetComponent<Alley>().getAlleyDirection());
            m_swipeDir = Vector3.zero;
            m_gameReady = true;
        }

        public int getNumStrike()
        {
            return m_alleySectionGroupScript.countTotalStrikes();
        }

        public int getFallenPinNum()
        {
            return m_alleySectionGroupScript.countFallenPins();
        }

        public int getPinFallenSoFar()
        {
            return m_alleySectionGroupScript.getPinFallenSoFar();
        }

        public int getTotalPins()
        {
            return m_alleySectionGroupScript.countTotalPins();
        }

        public int getLastAlleyPinFallenSoFar()
        {
            return m_alleySectionGroupScript.getLastAlleyPinFallenSoFar();
        }

        public void Pause(bool flg)
        {
            m_isPause = flg;
        }

        void Update()
        {
            if (m_isPause || !m_gameReady)
                return;

            // In-flight phase, which runs every frame after the throw.
            if (m_manager && m_hasThrow)
            {
                m_swipeDir.x = -Input.acceleration.x;
                m_swipeDir *= Time.deltaTime;

                // While the ball's speed is below 20 and auto force is on, a push of 1500 along
                // m_ballMovingDirection is added each frame so a stalled ball keeps moving.
                if (Mathf.Abs(m_ball.GetComponent<Rigidbody>().velocity.magnitude) < m_minInGameVelocilyConst &&
                    m_autoAddForce)
                {
                    addMoreForce();
                }

                if (m_ball)
                {
                    // Input.mousePosition is read for both mouse and touch, relying on Unity
                    // reporting the first touch as the mouse position.
                    if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || Input.GetMouseButtonDown(0))
                    {
                        m_prevWipePoint = Input.mousePosition;
                    }

                    if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved) || Input.GetMouseButton(0))
                    {
                        var currSwipePoint = (Vector2)Input.mousePosition;
                        int signX = 1;

                        if (currSwipePoint.x < m_prevWipePoint.x)
                        {
                            signX = -1;
                        }

                        // Example: a 35 px drag to the right in one frame is capped to 20, so
                        // AddForce gets (-200, 0, 0). The vector is negated, so on x the ball is
                        // pushed opposite to the drag.
                        m_swipeDir.x = (currSwipePoint.x - m_prevWipePoint.x);

                        if (Mathf.Abs(m_swipeDir.x) > m_limitXHorForceConst)
                        {
                            m_swipeDir.x = m_limitXHorForceConst * signX;
                        }

                        m_ball.GetComponent<Rigidbody>().AddForce(-m_swipeDir * m_horizontalForceConst);

                        m_prevWipePoint = currSwipePoint;
                    }
                }
            }

            // Aim phase: a press starts a swipe only when it lands on the ball.
            if (!m_isTouchBegan && !m_hasThrow)
            {
                if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || Input.GetMouseButtonDown(0))
                {
                    if (!Hit(Input.mousePosition))
                        return;

                    m_firstTouchPoint = Input.mousePosition;
                    m_startFlickTime = Time.time;

                    m_isTouchBegan = true;
                    m_prevTouchPoint = m_firstTouchPoint;
                    return;
                }
            }

            // While the finger or button is held, each frame only records the point and returns,
            // so the release is handled in a later frame.
            if (m_isTouchBegan)
            {
                if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved) || Input.GetMouseButton(0))
                {
                    m_prevTouchPoint = Input.mousePosition;
                    return;
                }
            }

            if (m_isTouchBegan && !m_hasThrow)
            {
                if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended) || Input.GetMouseButtonUp(0))
                {
                    m_lastTouchPoint = Input.mousePosition;

                    // Swipes with less than 50 px of vertical travel are dropped, and aiming
                    // starts over.
                    if (Mathf.Abs(m_lastTouchPoint.y - m_firstTouchPoint.y) < m_noActionDistanceConst)
                    {
                        m_isTouchBegan = false;
                        return;
                    }

                    m_prevTouchPoint = m_lastTouchPoint;
                    m_isTouchBegan = false;

                    if (m_firstTouchPoint == m_lastTouchPoint)
                        return;

                    if (m_lastTouchPoint.x == m_firstTouchPoint.x)
                    {
                        m_angle = 90f;
                    }

                    // Angle from the horizontal, with the x span shrunk by m_x_angle_factor.
                    // Example: press at (100,100) and release at (160,400) give dy 300 and dx 60/2
                    // = 30, so the slope is 10 and the angle is about 84.3°. Equal x values make
                    // the ratio infinite, and Atan then returns 90 (or -90).
                    var slopeRatio = (m_lastTouchPoint.y - m_firstTouchPoint.y) / Mathf.Abs((m_lastTouchPoint.x - m_firstTouchPoint.x) / m_x_angle_factor);

                    m_angle = Mathf.Atan(slopeRatio) * Mathf.Rad2Deg;

                    // Leftward swipes are mirrored past 90, so the same swipe drawn to the left
                    // gives 95.7°.
                    if (m_lastTouchPoint.x < m_firstTouchPoint.x)
                    {
                        m_angle = 90 + (90 - m_angle);
                    }

                    //when it don't meet first angle to 180 - first angle
                    if (m_angle < m_noActionHorizontalAngleConst || m_angle > 90 + m_noActionHorizontalAngleConst)
                    {
                        // Angles outside 45 to 135 degrees, that is sideways or downward swipes,
                        // cancel the swipe.
                        m_isTouchBegan = false;
                        return;
                    }

                    var distance = Vector2.Distance(m_firstTouchPoint, m_lastTouchPoint);

                    m_endFlickTime = Time.time;

                    m_totoFlickTime = m_endFlickTime - m_startFlickTime;

                    // Pixels per second. The example swipe covers about 306 px; if it takes 0.2 s,
                    // the speed is 1530.
                    m_touchVelocity = distance / m_totoFlickTime;

                    //if velocity below this value, ignore it
                    if (m_touchVelocity < m_noActionVelocityConst)
                    {
                        // Speeds under 250 abandon the throw, and speeds from 250 to 300 are
                        // raised to 300.
                        return;
                    }

                    if (m_touchVelocity < m_minVelocityConst)
                    {
                        m_touchVelocity = m_minVelocityConst;
                    }

                    if (m_touchVelocity > m_maxVelocityConst)
                    {
                        m_touchVelocity = m_maxVelocityConst;
                    }

                    // lastAngle mirrors the swipe angle, so x is cos 95.7°, about -0.1, for the
                    // right-leaning example and +0.1 for its left mirror. y and z come from
                    // m_vertAngleConst, with m_ySign choosing the sign of y.
                    var lastAngle = 180f - m_angle;
                    m_vectorForce = new Vector3(Mathf.Cos(Mathf.Deg2Rad * lastAngle),
                        m_ySign * Mathf.Sin(Mathf.Deg2Rad * m_vertAngleConst),
                        -Mathf.Cos(Mathf.Deg2Rad * m_vertAngleConst));

                    // Example: 200 + 1530 × 1.8 = 2954, applied once along m_vectorForce by
                    // addForce.
                    m_totalForce = m_forceConst + m_touchVelocity * m_velocityConst;

                    throwBall();
                }
            }
        }

        void OnTriggerEnter(Collider other)
        {
            // Contacts before a throw are ignored, so a resting or reset ball cannot end the game.
            if (!m_hasThrow)
                return;

            if (other.gameObject.tag == "BowlingBall")
            {
                OnReachEndTime();
            }
        }

        public void addMoreForce()
        {
            m_ball.GetComponent<Rigidbody>().AddForce(m_ballMovingDirection * m_moreForceToBallConst);
        }

        public void addForce()
        {
            m_ball.GetComponent<Rigidbody>().AddForce(m_vectorForce * m_totalForce);
        }

        /// <summary>
        /// Calls stopStartPhysics(false) on the alley group, then makes the ball non-kinematic with
        /// a raised angular-velocity cap so it can spin fast. It applies the launch force, marks
        /// the throw and starts the camera follow.
        /// </summary>
        void throwBall()
        {
            if (m_ball == null)
                return;

            m_alleySectionGroupScript.stopStartPhysics(false);

            m_ball.GetComponent<TrailRenderer>().enabled = true;
            m_ball.GetComponent<Rigidbody>().maxAngularVelocity = 100f;
            m_ball.GetComponent<Rigidbody>().isKinematic = false;
            addForce();
            m_hasThrow = true;

            if (SettingManager.Instance.SoundFxOn())
            {
                audioSource.volume = SoundManager.Instance.throwBallVolume;
                audioSource.PlayOneShot(SoundManager.Instance.throwBall);
            }

            cameraScript.setStarted();
            m_inGameMenuScript.hideIngameButtons();
        }

        /// <summary>
        /// Casts up to 100 units from Camera.main, but only while mainCamera is assigned and
        /// active. A hit counts only when the object's name equals m_ballObjectName.
        /// </summary>
        bool Hit(Vector2 pos)
        {
            if (Camera.main == null)
                return false;

            if (mainCamera && mainCamera.gameObject.activeSelf)
            {
                var ray = Camera.main.ScreenPointToRay(pos);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit, 100f))
                {
                    if (hit.transform.name == m_ballObjectName)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
