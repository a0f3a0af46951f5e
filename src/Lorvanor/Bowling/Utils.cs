using UnityEngine;

namespace Lorvanor.Bowling
{
	public class Utils {

		/*
		 * This function gets the top safe-area inset of the
		 * screen, scaled to a GUI height of 1200.
		 */
		public static float getTopAdjustGUI() {

			int defaultHeight = App.Constants.GUIFixedHeight;
			// The safe area's origin is bottom left, so the top inset is the gap above its yMax.
			float topInset = Screen.height - Screen.safeArea.yMax;
			// Scales a pixel inset to a 1200-unit GUI height: 132 pixels on a 2400-pixel screen
			// gives 66.
			float topAdjust = topInset * defaultHeight / Screen.height;
			return topAdjust;
		}

		public static float getBottomAdjustGUI() {
			int defaultHeight = App.Constants.GUIFixedHeight;
			// The gap below safeArea.y, scaled the same way.
			float bottomInset = Screen.safeArea.y;
			float bottomAdjust = bottomInset * defaultHeight / Screen.height; 
			return bottomAdjust;
		}
	}
}
