/*
 * Puts every obstacle under this object back at its starting location, once at Start and again
 * whenever Reset is called.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
    public class ObstaclesGroup : MonoBehaviour
    {
        // Use this for initialization
        void Start()
        {
            Reset();
        }

        public void Reset()
        {
            // Searches this object and its active children only, so obstacles on inactive objects
            // are skipped.
            IObstacle[] alleyObstacles = GetComponentsInChildren<IObstacle>();
            for (int i = 0; i < alleyObstacles.Length; i++)
            {
                alleyObstacles[i].ResetLocation();
            }
        }
    }
}
