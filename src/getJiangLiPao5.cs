/*
 * Reward for the fifth weapon: a pao5-tagged collider adds 1–4 to its two-part count, spawns a
 * "+n" label under paoChuSheng5 and re-initialises the weapons 0.1 s later.
 */
using UnityEngine;

public class getJiangLiPao5 : MonoBehaviour {
	public UILabel shuliangLablePrefab;
	public Transform paoChuSheng5;
	private GameObject tempObj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D obj){
		if (obj.tag == "pao5") {
			int randomNum = Random.Range (1, 5);
			soundManager.instance.playGetJiangLi5Sound ();
			int tempShuLiang = GameManager.Instance.getPao5ShulLiang1 () + GameManager.Instance.getPao5ShulLiang2 () + randomNum;
			GameManager.Instance.setPao5ShulLiang1 (Random.Range (0, tempShuLiang));
			GameManager.Instance.setPao5ShulLiang2 (tempShuLiang - GameManager.Instance.getPao5ShulLiang1 ());
			shuliangLablePrefab.text = "+" + randomNum;
			tempObj = Instantiate (shuliangLablePrefab.gameObject, paoChuSheng5.position, Quaternion.identity) as GameObject;
			tempObj.transform.parent = paoChuSheng5.transform;
			// The scale is set after parenting, so x and y end at 0.5688473 in the spawn point's
			// local space while z keeps its instantiated value.
			tempObj.transform.localScale = new Vector3 (0.5688473f, 0.5688473f, tempObj.transform.localScale.z);
			Invoke ("reInitpao",0.1f);
		}
	}

	void reInitpao(){
		utilJiangShi.instance.initPao.init ();
	}
}
