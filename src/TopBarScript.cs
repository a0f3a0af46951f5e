using UnityEngine;
using DG.Tweening;

public class TopBarScript : MonoBehaviour {
	public UILabel levelNum;
	public UILabel pinCount;

	public GameObject[] groups; // in front/back environment
	private float scale = 1.9f;

	private float duration = 0.5f;


	void OnEnable() {
		pinCount.text = "0";
		// Two yoyo loops scale to 1.9 and back, 0.5 s each. Auto-kill is off so setPinCount can
		// restart the tween; the one made on an earlier enable is killed first.
		pinCount.transform.DOKill ();
		pinCount.transform.DOScale(scale, duration).SetLoops (2, LoopType.Yoyo).SetAutoKill (false);
	}

	public void setLevelNum(int num) {
		levelNum.text = num.ToString ();
	}

	public void setGroupNum(int num) {
		for (int i = 0; i < groups.Length; ++i) {
			groups[i].SetActive(false);
		}
		// num is 1-based: 1 shows groups[0] once all groups are hidden.
		groups [num-1].SetActive (true);
	}

	public void setPinCount(int count) {
		pinCount.transform.DORestart (true);
		pinCount.text = count.ToString ();
	}
}
