using UnityEngine;

/// <summary>
/// Handles a click by the object's name. The pause dialog button switches to the welcome music and
/// shows home, and every other button shows the select scene. Both paths disable the shooting
/// collider.
/// </summary>
public class showHome : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

	}
	
	void OnClick()
	{
	
		
		soundManager.instance.playOnclickSound();
		
		if(gameObject.name.Contains("InGamePause_Dialog_UI_2"))
		{
			
			soundManager.instance.stopPlayThumeMusic();
			soundManager.instance.playWelcomThumeMusic();
			
			utilJiangShi.instance.showHome();
			
			utilJiangShi.instance.daZiDanCollider.enabled=false;
		}
		else
		{
		
			utilJiangShi.instance.showSelectScene();
			
			utilJiangShi.instance.daZiDanCollider.enabled=false;
		}
	}
}
