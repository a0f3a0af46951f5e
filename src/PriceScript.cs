/*
 * Shows the price text passed to setPrice on a label.
 */
using UnityEngine;

public class PriceScript : MonoBehaviour
{
    public UILabel label;
	// Use this for initialization
	void Start () {
    
	}
    public void setPrice(string str)
    {
        label.text = str;
    }

}
