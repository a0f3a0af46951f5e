/*
 * Scrolls a scroll view by a fixed amount, DISTANT. It scrolls once at start, then on each button
 * click in the direction set by moveLeft.
 */
using UnityEngine;

public class MoveScrollViewScript : MonoBehaviour
{
    public UIScrollView m_scrollView;
    public bool moveLeft = true;
    public float DISTANT = 2.0f;
    // Use this for initialization
    void Start()
    {
        // The first scroll always uses -DISTANT, whatever moveLeft is set to.
        m_scrollView.Scroll(-DISTANT);
    }

    public void OnButtonClick()
    {
        if (m_scrollView != null)
        {
            if (moveLeft)
            {
                m_scrollView.Scroll(-DISTANT);
            }
            else {
                m_scrollView.Scroll(DISTANT);
            }
        }
    }
}
