using UnityEngine;

namespace Lorvanor.Bowling
{
	/// <summary>
	/// StartupScript declares a field of this type and uses nothing of it.
	/// </summary>
	public class MyChartboostScript : MonoBehaviour
	{
	}
}
