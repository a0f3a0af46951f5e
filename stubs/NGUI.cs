// Stand-in for the NGUI widgets that the game's scripts use: labels and sprites hold their text
// and colour, a toggle its value, a grid (in a row) or table (in a column) lays out its active
// children in cells, a scroll view moves by its scroll amount, and Localization holds the chosen
// language.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
}

public class UIToggle : MonoBehaviour
{
	public bool value;
}

/// <summary>Lays out its active children left to right in cells.</summary>
public class UIGrid : MonoBehaviour
{
	const float cellWidth = 200f;

	public void Reposition()
	{
		int i = 0;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf)
				continue;
			child.localPosition = new Vector3(i * cellWidth, 0, 0);
			i++;
		}
	}
}

/// <summary>Lays out its active children top to bottom in cells.</summary>
public class UITable : MonoBehaviour
{
	const float cellHeight = 120f;

	public void Reposition()
	{
		int i = 0;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf)
				continue;
			child.localPosition = new Vector3(0, -i * cellHeight, 0);
			i++;
		}
	}
}

public class UIScrollView : MonoBehaviour
{
	const float scrollWheelFactor = 100f;

	public void Scroll(float delta)
	{
		transform.localPosition = transform.localPosition + new Vector3(0, delta * scrollWheelFactor, 0);
	}
}

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
}

public static class NGUITools
{
	/// <summary>The first T on the object or one of its parents.</summary>
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T found = t.GetComponent<T>();
			if (found != null)
				return found;
		}
		return null;
	}
}

public static class Localization
{
	public static string language { get; set; }
}
