using UnityEngine;

public class showPaiHang : MonoBehaviour {
	
	public scalePageTween paihang;
	
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	

	}
	
	void OnClick()
	{
		
		soundManager.instance.playOnclickSound();
		
		// Opening and closing follow the scalePageTween settings on that page.
		paihang.OnClick();
	}
}
