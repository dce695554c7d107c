/*
 * Reward for the sixth weapon: a pao6-tagged collider adds a 1–4 roll to its two-part count, shows
 * a scaled "+n" label at paoChuSheng6 and resets the weapon setup after 0.1 s.
 */
using UnityEngine;

public class getJiangLiPao6 : MonoBehaviour {
	public UILabel shuliangLablePrefab;
	public Transform paoChuSheng6;
	private GameObject tempObj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D obj){
		if (obj.tag == "pao6") {
			int randomNum = Random.Range (1, 5);
			soundManager.instance.playGetJiangLi6Sound ();
			int tempShuLiang = GameManager.Instance.getPao6ShulLiang1 () + GameManager.Instance.getPao6ShulLiang2 () + randomNum;
			GameManager.Instance.setPao6ShulLiang1 (Random.Range (0, tempShuLiang));
			GameManager.Instance.setPao6ShulLiang2 (tempShuLiang - GameManager.Instance.getPao6ShulLiang1 ());
			shuliangLablePrefab.text = "+" + randomNum;
			tempObj = Instantiate (shuliangLablePrefab.gameObject, paoChuSheng6.position, Quaternion.identity) as GameObject;
			tempObj.transform.parent = paoChuSheng6.transform;
			tempObj.transform.localScale = new Vector3 (0.5688473f, 0.5688473f, tempObj.transform.localScale.z);
			// reInitpao is called by name through Invoke, so renaming it stops the reset without a
			// compile error.
			Invoke ("reInitpao",0.1f);
		}
	}

	void reInitpao(){
		utilJiangShi.instance.initPao.init ();
	}
}
