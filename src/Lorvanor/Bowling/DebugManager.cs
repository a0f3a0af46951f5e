/*
 * Logs messages only when DEBUG_MANAGER is defined; otherwise the calls vanish.
 */
using UnityEngine;

namespace Lorvanor.Bowling {
	public class DebugManager : MonoBehaviour
	{
		
		[System.Diagnostics.Conditional("DEBUG_MANAGER")]
		public static void Print (string Message)
		{
			Debug.Log (Message);
		}
	}
}
