/*
 * Turns on button and level2 and hides tishi once the two getJiangBeiShuLiang counts sum to at
 * least 100; otherwise it only shows tishi.
 */
using UnityEngine;

public class selectButtonSetup : MonoBehaviour {

	public GameObject button;

	public GameObject tishi;

	public GameObject level2;
	
	void Start () {
		if(GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() >= 100) {
			button.SetActive(true);
			tishi.SetActive(false);
			level2.SetActive(true);
		}
		else {
			tishi.SetActive(true);
		}
	}

	void Update () {
		
	}
}
