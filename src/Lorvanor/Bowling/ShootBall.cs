/*
 * Spawns copies of m_ball at m_headPos and launches them along the tail-to-head vector, destroying
 * each copy after 3 seconds. Start fires once and schedules FireBall through vp_Timer on the
 * shared handle, which OnDestroy cancels.
 */
using UnityEngine;


namespace Lorvanor.Bowling
{
	/// <summary>
	/// Shooting ball for wrecklessBall power 
	/// </summary>
	public class ShootBall : MonoBehaviour {

		// The ball
		public Transform m_ball;
		public Transform m_headPos;
		public Transform m_tailPos;
		public float XSpeed = 12f;
		public float shootingBallInterval;

		private vp_Timer.Handle m_shootBallTimer = new vp_Timer.Handle();
		private GameObject m_newBall;

		private Vector3 direction;

		void Start() {
			FireBall();
			vp_Timer.In(shootingBallInterval, FireBall, m_shootBallTimer);
		}

		void OnDestroy() {
			m_shootBallTimer.Cancel();
		}

		void FireBall() {
			// Shoot a bullet
			direction = m_headPos.position - m_tailPos.position;
			m_newBall = Instantiate(m_ball.gameObject);
			m_newBall.transform.position = m_headPos.position;
			m_newBall.GetComponent<Rigidbody>().velocity = direction * XSpeed;
			// Destroy the bullet after 3 sec
			Destroy(m_newBall, 3);	
			// shootingBallInterval
			vp_Timer.In(shootingBallInterval, FireBall, m_shootBallTimer);
		}
	}
}
