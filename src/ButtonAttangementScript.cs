using UnityEngine;

public class ButtonAttangementScript : MonoBehaviour
{
    public GameObject[] buttons;

    public int[] Ys;
    public int[] Xs;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
