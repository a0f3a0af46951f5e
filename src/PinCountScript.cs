/*
 * Shows how many pins fell. Show writes the count into the group's UILabel and scales the group
 * up. When that tween completes, the group scales back down after delayTime and the effect is
 * hidden. The steps are chained through iTween's oncomplete method names, so renaming
 * scaleUpToFunc or scaleDownToFunc breaks the chain.
 */
using UnityEngine;

public class PinCountScript : MonoBehaviour
{

    public GameObject countGroup;
    public GameObject effect;
    public Vector3 scaleToSize;
    public Vector3 scaleDownSize;

    public float scaleToTime = 1.0f;
    public float delayTime = 1.0f;


    UILabel label;

    // Use this for initialization
    void Start()
    {
        label = countGroup.GetComponentInChildren<UILabel>();
    }

    public void Show(int pin_fallen)
    {
        // Concatenating with an empty string turns the count into text, so 7 becomes "7".
        string num = string.Empty + pin_fallen;
        label.text = num;
        iTween.ScaleTo(countGroup, iTween.Hash("scale", scaleToSize,
                                               "time", scaleToTime,
                                               "oncompletetarget", gameObject,
                                               "oncomplete", "scaleUpToFunc"));
    }

    private void scaleUpToFunc()
    {
        // Both tweens last scaleToTime. With the defaults, the group grows for 1s, waits 1s, then
        // shrinks for 1s.
        iTween.ScaleTo(countGroup, iTween.Hash("scale", scaleDownSize,
                                               "time", scaleToTime,
                                               "delay", delayTime,
                                               "oncompletetarget", gameObject,
                                               "oncomplete", "scaleDownToFunc"));

        if (effect)
            effect.SetActive(false);
    }

    private void scaleDownToFunc()
    {
        if (effect)
            return;
    }
}
