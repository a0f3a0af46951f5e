/*
 * Follows the ball down the alley along z once setStarted is called, and Reset restores the pose
 * captured on enable. BowlingPlayer supplies the target, the start and end points and the alley
 * direction. setStartEndPoints also stores a line in the x-z plane for the projection helpers
 * below. Update moves the camera only while it is more than distance ahead of the ball in z.
 */
using System.Collections;
using UnityEngine;

namespace Lorvanor.Bowling
{
    public class CameraSmoothFollowScript : MonoBehaviour
    {
        public BowlingPlayer bowlingScript;
        
        [SerializeField]
        private float distance = 10f;

        [SerializeField]
        private float height = 5f;
        
        Transform ball;
        Vector3 origPosition;
        Quaternion origRotation;

        [SerializeField]
        float rotationDamping;

        [SerializeField]
        float heightDamping;

        float targetOriginalRotation_y;

        Vector3 tmpDestCameraLoc;

        Quaternion alleyRotation;
        Quaternion oldAlleyRotation;
        public float waitforRotation = 1f;

        Transform alleyTransform;
        Vector3 alleyDirection;

        Vector3 start_point;
        Vector3 end_point;

        /// <summary>
        /// Line through the start and end points in the x-z plane, as z = slope·x + x0; for a
        /// vertical line, slope is infinity and x0 holds x.
        /// </summary>
        float x0;
        float slope;

        bool m_started;

        /// <summary>
        /// Captures the pose that Reset returns to; it is taken again on every enable.
        /// </summary>
        void OnEnable()
        {
            origPosition = transform.position;
            origRotation = transform.rotation;
        }

        void Start()
        {
            Vector3 vector1 = new Vector3(1f, 0f, 2f);
            Vector3 vector2 = new Vector3(0, 0, 2);

            Vector3 x = Vector3.Project(vector2, vector1);
        }

        public void Reset()
        {
            transform.position = origPosition;
            transform.rotation = origRotation;
            m_started = false;
        }

        public void setStartEndPoints(Vector3 startPoint, Vector3 endPoint)
        {
            start_point = startPoint;
            end_point   = endPoint;

            lineEquation(new Vector2(startPoint.x, startPoint.z), new Vector2(endPoint.x, endPoint.z), out slope, out x0);
        }

        /// <summary>
        /// height is derived from origPosition and start_point, so OnEnable and setStartEndPoints
        /// must run first.
        /// </summary>
        public void setAlleyDirection(Vector3 dir)
        {
            alleyDirection = dir;
            height = origPosition.y - start_point.y;
        }

        /// <summary>
        /// Coroutine that waits waitforRotation seconds of real time, unaffected by Time.timeScale,
        /// before storing the rotation.
        /// </summary>
        public IEnumerator setAlleyAngle(Quaternion rotation)
        {
            yield return new WaitForSecondsRealtime(waitforRotation);

            alleyRotation = rotation;
        }

        public void setTarget(Transform obj)
        {
            ball = obj;
        }

        public void setBallMove()
        {
        }

        /// <summary>
        /// Moves d units from projectedPoint back toward the start point, along the line joining
        /// them.
        /// </summary>
        Vector2 getPointAtDistance(Vector2 projectedPoint, float d)
        {
            Vector2 pos;
            pos.x = start_point.x;
            pos.y = start_point.z;

            var dir = projectedPoint - pos;
            dir.Normalize();

            var newPoint = projectedPoint - d * dir;
            return newPoint;
        }

        public void setStarted()
        {
            m_started = true;
        }

        void Update()
        {
            if (!ball || !m_started)
                return;

            Vector3 dest;
            dest.x = 0;
            dest.z = ball.position.z;
            dest.y = alleyDirection.y + height;

            var currPosCamera = transform.position;

            // Each step is the ball's speed × deltaTime, so the camera closes in at the ball's own
            // pace and stops once it is within distance.
            if (currPosCamera.z - ball.position.z > distance)
            {
                float speed = ball.GetComponent<Rigidbody>().velocity.magnitude * Time.deltaTime;
                transform.position = Vector3.MoveTowards(transform.position, dest, speed);
            }
        }
        

        void lineEquation(Vector2 point1, Vector2 point2, out float slope, out float x0)
        {
            x0 = 0;
            slope = 0;

            // Example: (0,1) and (2,5) give slope 2 and x0 1.
            if (point2.x - point1.x == 0)
            {
                slope = Mathf.Infinity;
                x0 = point1.x;
            }
            else
            {
                slope = (point2.y - point1.y) / (point2.x - point1.x);
                x0 = point1.y - slope * point1.x;
            }
        }

        void perpendicularLineEquation(Vector2 point, float slope, float x0, out float perp_slope, out float perp_x0)
        {
            perp_x0 = 0;
            perp_slope = 0;

            if (slope == 0)
            {
                perp_slope = Mathf.Infinity;
                perp_x0 = point.x;
            }
            else
            {
                perp_slope = -1 / slope;
                perp_x0 = point.y - perp_slope * point.x;
            }
        }

        /// <summary>
        /// Example: slope 1, x0 0 and point (2,0) give a perpendicular with slope -1 and intercept
        /// 2, which meets the line at (1,1). For an infinite slope, the perpendicular slope is -0,
        /// so the first branch handles that case.
        /// </summary>
        void projectPointOnLine(float slope, float x0, Vector2 targetPoint, out Vector2 projectedPoint)
        {
            projectedPoint.x = 0;
            projectedPoint.y = 0;

            float perp_slope;
            float perp_x0;

            perpendicularLineEquation(targetPoint, slope, x0, out perp_slope, out perp_x0);

            if (slope == Mathf.Infinity)
            {
                projectedPoint.x = x0;
                projectedPoint.y = targetPoint.y;
            }
            else if (perp_slope == Mathf.Infinity)
            {
                projectedPoint.x = targetPoint.x;
                projectedPoint.y = x0;
            }
            else
            {
                projectedPoint.x = (perp_x0 - x0) / (slope - perp_slope);
                projectedPoint.y = (slope * projectedPoint.x) + x0;
            }
        }
    }
}
