/*
 * Plays the strike or spare banner. OnShow switches the effect on after 0.5s and scales the
 * graphic up. When that tween completes, it scales down after delayTime and schedules the effect
 * to switch off after effectTime. The finished scale-down also hides the effect. With the
 * defaults, the effect appears at 0.5s, the shrink runs from 2s to 3s and hides the effect, and
 * endEffect fires again at 4s.
 */
using UnityEngine;

public class StrikeSpareScript : MonoBehaviour
{

    public GameObject graphic;
    public GameObject effect;
    public Vector3 scaleToSize;
    public Vector3 scaleDownSize;

    public float scaleToTime = 1.0f;
    public float delayTime = 1.0f;
    public float effectTime = 3.0f;


    /// <summary>
    /// This single handle is passed to both scheduled vp_Timer calls.
    /// </summary>
    vp_Timer.Handle m_Timer = new vp_Timer.Handle();

    // Use this for initialization
    void Start()
    {
    }

    public void OnShow()
    {
        vp_Timer.In(0.5f, new vp_Timer.Callback(startEffect), m_Timer);
        Show();
    }

    private void startEffect()
    {

        if (effect)
            effect.SetActive(true);
    }

    private void endEffect()
    {
        if (effect)
            effect.SetActive(false);
    }

    public void Show()
    {
        iTween.ScaleTo(graphic, iTween.Hash("scale", scaleToSize,
                                               "time", scaleToTime,
                                               "oncompletetarget", gameObject,
                                               "oncomplete", "scaleUpToFunc"));
    }

    private void scaleUpToFunc()
    {
        iTween.ScaleTo(graphic, iTween.Hash("scale", scaleDownSize,
                                               "time", scaleToTime,
                                               "delay", delayTime,
                                               "oncompletetarget", gameObject,
                                               "oncomplete", "scaleDownToFunc"));

        vp_Timer.In(effectTime, new vp_Timer.Callback(endEffect), m_Timer);
    }

    private void scaleDownToFunc()
    {
        if (effect)
            effect.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
