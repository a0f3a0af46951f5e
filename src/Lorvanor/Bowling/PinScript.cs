/*
 * Tracks one bowling pin: it remembers the pin's rest position, plays a hit sound and spawns an
 * effect on contact, and decides whether the pin was knocked down. PinSet gives each pin its
 * owner, number, clip and threshold through the setters, then later calls CheckAndFreezePin. That
 * call freezes the pin's Rigidbody and, if the pin has moved or tilted past the limits, reports
 * its index back through PinSet.Reduce and hides the pin.
 */
using UnityEngine;
namespace Lorvanor.Bowling
{
  public class PinScript : MonoBehaviour
  {
    public bool destroyedAfterCollided;

    private GameObject effectPrefab;
    private float creationTime;
    private bool isCollided;
    private Vector3 originalPos;
    /// <summary>
    /// Per-axis distance limit in local units; a pin whose local position differs from originalPos
    /// by more than this on any one axis counts as fallen.
    /// </summary>
    private Vector3 movedDetected = new Vector3(0.5f, 0.5f, 0.5f);
    private PinSet pinSetScript;
    private AudioClip soundClip;
    private int pin_number;
    private bool hasReduce;
    private AppManager m_manager;

    void Awake()
    {
      creationTime = Time.time;
      originalPos = gameObject.transform.localPosition;
      isCollided = false;
      gameObject.transform.localRotation = Quaternion.identity;
      m_manager = AppManager.Instance;
    }
    public void setEffect(GameObject effect)
    {
      effectPrefab = effect;
    }
    public void setMoveDetected(Vector3 v)
    {
      movedDetected = v;
    }
    public void setAudioClip(AudioClip clip)
    {
      soundClip = clip;
    }
    public void setPinSetScript(PinSet script)
    {
      pinSetScript = script;
    }
    public void SetPinNumber(int num)
    {
      pin_number = num;
    }
    /// <summary>
    /// Reruns Start so that a reused pin begins with a fresh creationTime and cleared isCollided.
    /// </summary>
    public void ResetVars()
    {
      Start();
    }

    void Start()
    {
      creationTime = Time.time;
      isCollided = false;
    }
    public void SetOriginalPos(Vector3 pos)
    {
      originalPos = pos;
    }
    private void ResetPos()
    {
      gameObject.transform.localPosition = originalPos;
      gameObject.transform.localRotation = Quaternion.identity;
    }
    /// <summary>
    /// Freezes the pin before testing, so it stops moving whether it is kept or removed; a fallen
    /// pin is reported once and then deactivated.
    /// </summary>
    public void CheckAndFreezePin()
    {
      gameObject.GetComponent<Rigidbody>().isKinematic = true;
      bool bMove = hasMoved();

      if (bMove)
      {
        pinSetScript.Reduce(pin_number);
        gameObject.SetActive(false);
      }
    }
    private bool hasMoved()
    {
      // Example with the default 0.5 limits: a pin pushed 0.6 along x counts as moved even if it
      // is still upright.
      if (Mathf.Abs(originalPos.x - gameObject.transform.localPosition.x) > movedDetected.x ||
        Mathf.Abs(originalPos.y - gameObject.transform.localPosition.y) > movedDetected.y ||
        Mathf.Abs(originalPos.z - gameObject.transform.localPosition.z) > movedDetected.z)
        return true;
      // Tilt about x or z is tested. Euler angles run 0 to 360, so 355 is a 5 degree lean
      // (standing) and 20 counts as fallen.
      if (Mathf.Abs(gameObject.transform.eulerAngles.z) < 350)
        if (Mathf.Abs(gameObject.transform.eulerAngles.z) > 10)
          return true;
      // Same tilt window for x; rotation about y, a spin in place, is never tested.
      if (Mathf.Abs(gameObject.transform.eulerAngles.x) < 350)
        if (Mathf.Abs(gameObject.transform.eulerAngles.x) > 10)
          return true;

      return false;
    }
    void OnCollisionEnter(Collision collision)
    {
      // Falls back to a scene object named "Manager" when the singleton was not available in
      // Awake.
      if (!m_manager)
      {
        GameObject manager = GameObject.Find("Manager");
        if (manager)
          m_manager = manager.GetComponent<AppManager>();
      }
      if (collision.gameObject.tag == "BowlingPin" ||
          collision.gameObject.tag == "Alley" ||
          collision.gameObject.tag == "BowlingBall")
      {
        if (SettingManager.Instance.SoundFxOn())
        {
          // Volume grows with impact speed: a relative speed of 7 with a pinHitVolume of 1 gives 7
          // / 35 * 1 = 0.2.
          GetComponent<AudioSource>().volume = collision.relativeVelocity.magnitude / 35 * SoundManager.Instance.pinHitVolume;
          GetComponent<AudioSource>().PlayOneShot(soundClip);
        }
        if (effectPrefab)
        {
          Quaternion pinFinalRot = Quaternion.Euler(0, 0, 0);
          // The effect appears at the first contact point, with no rotation.
          Instantiate(effectPrefab, collision.contacts[0].point, pinFinalRot);
        }
      }
    }
  }
}
