/*
 * Counts the displayed total of jiangbei up to the stored total and unlocks pao types at
 * thresholds. getShuLiang sets the value directly after 0.2 s; until then Update counts up from 0.
 */
using UnityEngine;

public class jiangbeiSetup : MonoBehaviour {
	public UILabel huode;
	int tempShuLiang;

	// Use this for initialization
	void Start () {
		Invoke ("getShuLiang",0.2f);
	}
	
	// Update is called once per frame
	void Update () {
		// Rises by one per frame until it reaches the stored total.
		if (tempShuLiang < GameManager.Instance.getJiangBeiShuLiang1 () + GameManager.Instance.getJiangBeiShuLiang2 ()) {
			tempShuLiang++;
			huode.text = tempShuLiang + "";
		}

		// At 20, 12 and 7 the pao6, pao5 and pao4 icons are whitened and their colliders enabled
		// on every such frame. The unlock animation plays only while the GameManager flag is still
		// false.
		if (tempShuLiang >= 20) {
			if (GameManager.Instance.getNewPao6 () == false) {
				utilJiangShi.instance.kaitongPao6.SetTrigger ("play");
				GameManager.Instance.setNewPao6 (true);
			}
			utilJiangShi.instance.pao6Icon.GetComponent<SpriteRenderer> ().color = Color.white;
			utilJiangShi.instance.pao6Collider.enabled = true;
		}

		if (tempShuLiang >= 12) {
			if (GameManager.Instance.getNewPao5 () == false) {
				utilJiangShi.instance.kaitongPao5.SetTrigger ("play");
				GameManager.Instance.setNewPao5 (true);
			}
			utilJiangShi.instance.pao5Icon.GetComponent<SpriteRenderer> ().color = Color.white;
			utilJiangShi.instance.pao5Collider.enabled = true;
		}

		if (tempShuLiang >= 7) {
			if (GameManager.Instance.getNewPao4 () == false) {
				utilJiangShi.instance.kaitongPao4.SetTrigger ("play");
				GameManager.Instance.setNewPao4 (true);
			}
			utilJiangShi.instance.pao4Icon.GetComponent<SpriteRenderer> ().color = Color.white;
			utilJiangShi.instance.pao4Collider.enabled = true;
		}

	}

	void getShuLiang() {
		tempShuLiang = GameManager.Instance.getJiangBeiShuLiang1 () + GameManager.Instance.getJiangBeiShuLiang2 ();
		huode.text = tempShuLiang + "";
	}
}
