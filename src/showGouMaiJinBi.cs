using UnityEngine;

public class showGouMaiJinBi : MonoBehaviour {

	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnClick()
	{
		// Forwards the click to the shared coin purchase page's open and close logic.
		utilJiangShi.instance.jinBiGouMaiPaoPage.OnClick();
	}
}
