/*
 * Cycles a splineMove through a list of paths. Start assigns the first path. EndPath is a public
 * coroutine that is not started here: it waits delay seconds if positive, advances the index with
 * wrap-around and assigns the next path.
 */
using UnityEngine;
using System.Collections;

public class hoMoveMulti : MonoBehaviour {

	public SWS.PathManager[] pathContainers;
	public SWS.PathManager currentPath;
	public SWS.splineMove moveScript;
	public float delay;
	int currentPathIdx = 0;

    // Use this for initialization
    void Start () {
		moveScript = gameObject.GetComponent<SWS.splineMove>();
      	move();
   	}
	
    public IEnumerator EndPath() {
		if (delay > 0f) {
			yield return new WaitForSeconds(delay);
		}
	  	currentPathIdx++;
	  	// With 3 paths, index 2 becomes 3, which wraps to 0.
	  	if (currentPathIdx >= pathContainers.Length) {
		  	currentPathIdx = 0;
	  	}   
	  	move();
    }
	
	void move() {
		currentPath = pathContainers[currentPathIdx];
		moveScript.SetPath (currentPath);
		
		
	}
	
}
