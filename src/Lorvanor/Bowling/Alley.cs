/*
 * An alley segment reads the positions of its start_point and end_point children in Start and,
 * when an object tagged BowlingBall enters its trigger, hands the start-to-end vector to the
 * BowlingPlayer set through setBowlingScript.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
	public class Alley : MonoBehaviour {
		public Transform m_alleyBase;
		private Vector3 direction;
		private Vector3 start_point;
		private Vector3 end_point;

		private BowlingPlayer bowlingScript;
		// Use this for initialization
		void Start () {
			start_point = this.transform.Find ("start_point").transform.position;
			end_point = this.transform.Find ("end_point").transform.position;
			// Not normalized: the vector's length equals the distance between the two points.
			direction = end_point - start_point;
		}

		public void setMaterial(Material mat){
			if (null != m_alleyBase) {
				m_alleyBase.GetComponent<Renderer> ().sharedMaterial = mat;
			}
		}

		public void setBowlingScript(BowlingPlayer script){
			bowlingScript = script;

		}

		public void setStartEndPoints(){
			bowlingScript.setStartEndPointsForCamera (start_point, end_point);
		}

		public Vector3 getAlleyDirection(){
			return direction;
		}

		void OnTriggerEnter(Collider other){
			if (other.gameObject.CompareTag ("BowlingBall")) {
				bowlingScript.setBallMovingDirection (direction);
			}
		}
	}
}
