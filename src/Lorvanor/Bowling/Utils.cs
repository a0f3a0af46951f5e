using UnityEngine;

namespace Lorvanor.Bowling
{
	public class Utils {

		/*
		 * This function gets the top safe-area inset of the
		 * screen, scaled to a GUI height of 1200.
		 */
		public static float getTopAdjustGUI() {

			int defaultHeight = 1200;
			float topInsert = Screen.safeArea.y;
			// Scales a pixel inset to a 1200-unit GUI height: 132 pixels on a 2400-pixel screen
			// gives 66.
			float topAdjust = topInsert * defaultHeight / Screen.height;
			return topAdjust;
		}

		public static float getBottomAdjustGUI() {
			int defaultHeight = 1200;
			// The gap from safeArea.yMax to Screen.height, scaled the same way.
			float bottomInsert = Screen.height - Screen.safeArea.yMax;
			float bottomAdjust = bottomInsert * defaultHeight / Screen.height; 
			return bottomAdjust;
		}
	}
}
