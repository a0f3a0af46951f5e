/*
 * Holds inspector settings for an alley group: a generator object, a prefab path, create and hide
 * flags and an active section group index starting at 1; Start does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Lorvanor.Bowling
{
	public class AlleyGroupManager : MonoBehaviour
	{
		[SerializeField] public GameObject m_alleyGroupGenerator;

        [HideInInspector] public string m_prefabPath;
		[HideInInspector] public bool m_createPrefab = false;
		[HideInInspector] public bool m_hideObjects = true;
		[HideInInspector] public int m_activeSectionGroup = 1;

        void Start()
		{
			
		}
	}
}
