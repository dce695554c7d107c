/*
 * Handles a click on the timed coin reward. It spawns the coin effect, may advance the count tied
 * to list entry 12, plays a sound and restarts the countdown at 59.
 */
using UnityEngine;

public class getTimeJinBi : MonoBehaviour {
	public timeManager timeLabel;
	public GameObject lingquIcon;
	public GameObject jinbiRoot;
	private GameObject tempObj;
	private int tempShuliang;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick(){
		// Disabling the collider blocks repeat clicks; nothing here turns it back on.
		GetComponent<Collider> ().enabled = false;
		lingquIcon.SetActive (false);
		tempObj = Instantiate (jinbiRoot, transform.position, Quaternion.identity) as GameObject;
		tempObj.transform.parent = transform;
		tempObj.transform.localScale = new Vector3 (0.4526053f, 0.4526053f, tempObj.transform.localScale.z);
		if (utilJiangShi.instance.renwuRoot1List [12].activeSelf || utilJiangShi.instance.renwuRoot2List [12].activeSelf) {
			// Adds 1 to a count split across two parts, the same scheme as the weapon rewards.
			// Both animators get the trigger even if only one entry is active.
			tempShuliang = GameManager.Instance.get13Renwu1 () + GameManager.Instance.get13Renwu2 () + 1;
			GameManager.Instance.set13Renwu1 (Random.Range (0, tempShuliang));
			GameManager.Instance.set13Renwu2 (tempShuliang - GameManager.Instance.get13Renwu1 ());
			utilJiangShi.instance.renwuRoot1List [12].GetComponent<Animator> ().SetTrigger ("play");
			utilJiangShi.instance.renwuRoot2List [12].GetComponent<Animator> ().SetTrigger ("play");
		}
		timeLabel.reinit ();
		timeLabel.startTime = 59;
		soundManager.instance.playGetJinBiSound ();
	}
}
