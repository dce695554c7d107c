/*
 * Shows a coin reward of 1–29 times the current multiplier. startNow credits it to the first coin
 * part, and the object destroys itself 4 s after Start.
 */
using UnityEngine;

public class getJinBiRootSetup : MonoBehaviour {

	public UILabel huodeJinbiLable;
	public GameObject jinbiObj;
	private int tempJinBi;
	// Use this for initialization
	void Start () {
		// A roll of 7 with multiplier 10 shows "+70".
		tempJinBi = Random.Range (1, 30) * utilJiangShi.instance.beishus[GameManager.Instance.getBeiShuType()];
		huodeJinbiLable.text = "+" + tempJinBi;
		// A startNow still pending when this destroys the object never runs, so effectStart must
		// come within 3 s of Start.
		Invoke ("deleteOwn", 4.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void effectStart(){
		Invoke ("startNow", 1.0f);
	}

	void startNow(){
		huodeJinbiLable.GetComponent<jinBiLableXiaoShi> ().xiaoshiStart ();
		jinbiObj.GetComponent<jinbiEffectSetup> ().jinbiZhi = tempJinBi;
		GameManager.Instance.setJinBi1 (GameManager.Instance.getJinBi1 () + tempJinBi);
		jinbiObj.GetComponent<jinbiEffectSetup> ().goTOJinBiTiao ();
	}

	void deleteOwn(){
		Destroy (gameObject);
	}
}
