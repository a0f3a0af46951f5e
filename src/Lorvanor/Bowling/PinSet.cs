/*
 * Runs a rack of MAXPINS pins, which it finds as child objects named "pin_1" up to "pin_N". Init
 * collects those children, records each one's rest position in Pins and links each PinScript back
 * to this set. CreateNewFrame re-racks every pin at its recorded spot. CheckPins asks each
 * standing pin to test itself, and each pin that fell calls Reduce, which lowers CountPin.
 * countStrike, getPinFalling and the ball trigger all derive their results from CountPin, so Init
 * must have run before any of them.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
  public class PinSet : MonoBehaviour
  {
    /// <summary>
    /// Number of pins still standing; Reduce lowers it, and CreateNewFrame and CreatePins set it
    /// back to MAXPINS.
    /// </summary>
    public int CountPin = 10;
    public int MAXPINS = 10;
    public float pinWeight = 1;
    /// <summary>
    /// Copied into every pin by CreatePins as its fall threshold.
    /// </summary>
    public Vector3 movedDetected = new Vector3(0.5f, 0.5f, 0.5f);
    public bool continuosDetection;
    public GameObject effectPrefab;

    private AudioClip ballHit;
    private BowlingPlayer bowlingScript;
    private InGameMenu inGameMenu;
    private PinManager pinManager;

    private float startCountingTime;
    private bool isStartCountingTime;
    private bool isNewFrame = false;
    private float startTime;
    private float startNewSetTime;
    private bool firstBallReport = false;

    private bool isHighGraphic = true;
    public float timeForStableAfterItween = 1f;
    private bool isSetStableTime = false;
    private bool isStartup = true;
    private Vector3[] Locs;
    private Transform[] PinRefs;
    /// <summary>
    /// Rest position and standing flag for one pin; array index i belongs to the child named "pin_"
    /// + (i + 1).
    /// </summary>
    private struct pin_struct
    {
      public Vector3 loc;
      public bool isExist;
    };

    private pin_struct[] Pins;
    private float startStableTime;
    internal class Constants
    {
      public const string PrefixPinName = "pin_";
    }
    private int current_mat_idx;
    private bool start_movePinsToDest;
    private float start_movePinsToDestTime;
    private Vector3 originalBaseLoc;
    private bool hasCheckPin;
    private int pin_fallen;
    private AppManager manager;

    void Awake()
    {
      // The arrays are sized from MAXPINS, so it must be set before Awake runs; Init then expects
      // a child for every number from 1 to MAXPINS.
      PinRefs = new Transform[MAXPINS];
      Pins = new pin_struct[MAXPINS];
      CountPin = MAXPINS;
      pinManager = PinManager.Instance;
      manager = AppManager.Instance;
      ballHit = SoundManager.Instance.pinHit;
    }
    void Start()
    {
      Init();
    }
    /// <summary>
    /// On first activation Unity calls OnEnable before Start, so Init runs twice; every later
    /// enable re-reads the rest positions from the pins' current local positions.
    /// </summary>
    void OnEnable()
    {
      Init();
    }
    public void Init()
    {
      startTime = Time.time;
      Locs = new Vector3[MAXPINS];
      for (int i = 0; i < MAXPINS; ++i)
      {
        string strPin = Constants.PrefixPinName + (i + 1);
        // If a child of this name does not exist, the call on the next line throws.
        PinRefs[i] = transform.Find(strPin);
        PinRefs[i].GetComponent<PinScript>().setPinSetScript(this);

        Pins[i].loc = PinRefs[i].localPosition;
        PinScript pin = PinRefs[i].GetComponent<PinScript>();
        if (pin)
        {
          pin.SetPinNumber(i);
          if (effectPrefab)
          {
            pin.setEffect(effectPrefab);
          }
        }
        Pins[i].isExist = true;
      }
    }
    public void setBowlingScript(BowlingPlayer script)
    {
      bowlingScript = script;
    }
    public void setIngameMenuScript(InGameMenu script)
    {
      inGameMenu = script;
    }
    public void TurnOnTrailer(bool flg)
    {
      for (int i = 0; i < MAXPINS; ++i)
      {
        PinRefs[i].GetComponent<TrailRenderer>().enabled = flg;
      }
    }
    /// <summary>
    /// Takes a 1-based pin number: getPinLoc(1) returns the rest position stored at index 0.
    /// </summary>
    public Vector3 getPinLoc(int pin)
    {
      return Pins[pin - 1].loc;
    }
    /// <summary>
    /// Fills the caller's array, which needs at least MAXPINS entries, with 1 for each standing pin
    /// and 0 for each knocked-down pin.
    /// </summary>
    public void GetPinsExist(int[] pins)
    {
      for (int i = 0; i < MAXPINS; ++i)
      {
        if (Pins[i].isExist)
        {
          pins[i] = 1;
        }
        else
        {
          pins[i] = 0;
        }
      }
    }

    public void SetHighGraphic(bool flag)
    {
    }
    /// <summary>
    /// Hides every pin by name, then CreatePins resets and shows them all again through PinRefs.
    /// Clearing hasCheckPin lets the next CheckPins run again.
    /// </summary>
    public void CreateNewFrame()
    {
      for (int i = 0; i < MAXPINS; ++i)
      {
        string strPin = Constants.PrefixPinName + (i + 1);
        Transform pin = transform.Find(strPin);
        if (pin)
        {
          pin.gameObject.SetActive(false);
        }
      }
      CountPin = MAXPINS;
      CreatePins();
      hasCheckPin = false;
      pin_fallen = 0;
    }
    /// <summary>
    /// Snaps only the standing pins back to their rest spot and upright rotation.
    /// </summary>
    public void StablisePins()
    {
      for (int i = 0; i < MAXPINS; ++i)
      {
        if (Pins[i].isExist)
        {
          string strPin = Constants.PrefixPinName + (i + 1);
          Transform pin = transform.Find(strPin);
          if (pin)
          {
            pin.transform.localPosition = Pins[i].loc;
            pin.transform.localRotation = Quaternion.identity;
          }
        }
      }
    }
    public void stopStartPhysics(bool isStop)
    {
      for (int i = 0; i < MAXPINS; ++i)
      {
        if (Pins[i].isExist)
        {
          string strPin = Constants.PrefixPinName + (i + 1);
          Transform pin = transform.Find(strPin);
          if (pin)
          {
            if (isStop)
              pin.transform.GetComponent<Rigidbody>().isKinematic = true;
            else
              pin.transform.GetComponent<Rigidbody>().isKinematic = false;
          }
        }
      }
    }
    /// <summary>
    /// Only the first call after CreateNewFrame does any work, because only CreateNewFrame clears
    /// hasCheckPin. A repeat call therefore leaves CountPin as it is.
    /// </summary>
    public void CheckPins()
    {
      if (hasCheckPin)
        return;
      for (int i = 0; i < MAXPINS; ++i)
      {
        if (Pins[i].isExist)
        {
          PinRefs[i].GetComponent<PinScript>().CheckAndFreezePin();
        }
      }
      hasCheckPin = true;
    }
    public void SetPinColorName(string name)
    {
      for (int i = 0; i < MAXPINS; ++i)
      {
        if (!Pins[i].isExist)
          continue;
        Transform pin = PinRefs[i];
        pinManager.setPinOpt(pin, name);
      }
    }
    public void SetPinColor(int idx)
    {
      for (int i = 0; i < MAXPINS; ++i)
      {
        if (!Pins[i].isExist)
          continue;
        Transform pin = PinRefs[i];
        pinManager.setPinOpt(pin, idx);
      }
    }
    /// <summary>
    /// Relies on PinRefs having been filled by Init. It brings each pin back to its starting state
    /// and marks all of them as standing.
    /// </summary>
    private void CreatePins()
    {
      for (int i = 0; i < MAXPINS; ++i)
      {
        string strPin = Constants.PrefixPinName + (i + 1);
        PinRefs[i].name = strPin;
        PinRefs[i].GetComponent<PinScript>().setPinSetScript(this);
        PinRefs[i].GetComponent<PinScript>().SetPinNumber(i);
        PinRefs[i].GetComponent<PinScript>().ResetVars();
        PinRefs[i].GetComponent<PinScript>().SetOriginalPos(Pins[i].loc);
        PinRefs[i].GetComponent<PinScript>().setAudioClip(ballHit);
        PinRefs[i].GetComponent<PinScript>().setMoveDetected(movedDetected);
        PinRefs[i].localPosition = Pins[i].loc;
        PinRefs[i].localRotation = Quaternion.identity;
        // Continuous collision detection is only switched on here and is never switched back off.
        if (continuosDetection)
        {
          PinRefs[i].GetComponent<Rigidbody>().collisionDetectionMode = CollisionDetectionMode.Continuous;
        }
        PinRefs[i].GetComponent<Rigidbody>().mass = pinWeight;
        Pins[i].isExist = true;
        PinRefs[i].gameObject.SetActive(true);
      }

      CountPin = MAXPINS;
      startStableTime = Time.time;
      isSetStableTime = true;
    }
    public void StartCountingTime()
    {
      isStartCountingTime = true;
      startCountingTime = Time.time;
    }
    public void ballCreated()
    {
    }
    /// <summary>
    /// Returns 1 only when CountPin has reached 0, meaning every pin has fallen; otherwise it
    /// returns 0.
    /// </summary>
    public int countStrike()
    {
      CheckPins();
      if (CountPin == 0)
        return 1;
      return 0;
    }
    public int getTotalPins()
    {
      return MAXPINS;
    }
    /// <summary>
    /// Called by a pin with its 0-based index.
    /// </summary>
    public void Reduce(int pin_number)
    {
      Pins[pin_number].isExist = false;
      CountPin--;
    }
    public int getPinFallenSoFar()
    {
      return pin_fallen;
    }
    /// <summary>
    /// Example: with MAXPINS = 10, three pins fall, so CountPin becomes 7 and the method returns 3.
    /// </summary>
    public int getPinFalling()
    {
      CheckPins();
      pin_fallen = MAXPINS - CountPin;
      return pin_fallen;
    }
    /// <summary>
    /// When the ball enters this trigger, the menu shows a strike if every pin is down, or else the
    /// count. The second getPinFalling call gives the same number as the first, because CheckPins
    /// is already marked as done.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
      if (other.gameObject.tag == "BowlingBall" && inGameMenu)
      {
        int pin = getPinFalling();
        if (pin == MAXPINS)
        {
          inGameMenu.showStrike();
        }
        else
        {
          inGameMenu.showPinCount(getPinFalling());
        }
      }
    }
  }
}
