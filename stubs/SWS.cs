// Stand-in for SWS (Simple Waypoint System): a PathManager holds its waypoints; splineMove moves
// its object along a path's waypoints in turn at its speed, in the frame loop, and at the path's
// end sends the EndPath message to its object (a coroutine there is started).
using UnityEngine;

namespace SWS
{
	public class PathManager : MonoBehaviour
	{
		public Transform[] waypoints = new Transform[0];
	}

	public class splineMove : MonoBehaviour
	{
		public float speed = 5f;
		PathManager m_path;
		int m_next;

		public void SetPath(PathManager newPath)
		{
			m_path = newPath;
			m_next = 0;
			if (m_path.waypoints.Length > 0)
			{
				transform.position = m_path.waypoints[0].position;
				m_next = 1;
			}
		}

		void Update()
		{
			if (m_path == null || m_next <= 0)
				return;
			if (m_next >= m_path.waypoints.Length)
			{
				m_next = 0;
				SendMessage("EndPath");
				return;
			}
			Vector3 target = m_path.waypoints[m_next].position;
			transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
			if (transform.position == target)
				m_next++;
		}
	}
}
