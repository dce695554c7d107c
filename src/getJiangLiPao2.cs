/*
 * Awards 1–4 extra uses of the second weapon when a collider tagged pao2 enters this trigger. It
 * then shows a floating "+n" label and re-initialises the weapon setup after 0.1 s.
 */
using UnityEngine;

public class getJiangLiPao2 : MonoBehaviour {
	public UILabel shuliangLablePrefab;
	public Transform paoChuSheng2;
	private int tempShuLiang;
	private GameObject tempObj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D obj){
		if (obj.tag == "pao2") {
			int randomNum = Random.Range (1, 5);
			soundManager.instance.playGetJiangLi2Sound ();
			// The count is stored in two parts: total = both parts + roll. Part 1 becomes a random
			// 0..total-1 and part 2 gets the rest, so 3+4+2=9 may save 5 and 4.
			int tempShuLiang = GameManager.Instance.getPao2ShulLiang1 () + GameManager.Instance.getPao2ShulLiang2 () + randomNum;
			GameManager.Instance.setPao2ShulLiang1 (Random.Range (0, tempShuLiang));
			GameManager.Instance.setPao2ShulLiang2 (tempShuLiang - GameManager.Instance.getPao2ShulLiang1 ());
			shuliangLablePrefab.text = "+" + randomNum;
			tempObj = Instantiate (shuliangLablePrefab.gameObject, paoChuSheng2.position, Quaternion.identity) as GameObject;
			tempObj.transform.parent = paoChuSheng2.transform;
			tempObj.transform.localScale = new Vector3 (0.5688473f, 0.5688473f, tempObj.transform.localScale.z);
			Invoke ("reInitpao",0.1f);
		}
	}

	void reInitpao(){
		utilJiangShi.instance.initPao.init ();
	}
}
