/*
 * Toggles sound on a click. A button whose name contains "Open" turns sound off and stops the
 * theme music, and any other button turns sound on and plays the welcome theme.
 */
using UnityEngine;

public class chagenSoundSetup : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick(){
	
		if(gameObject.name.Contains("Open")){
			
			
			GameManager.Instance.setSoundFlag(false);
			
			soundManager.instance.stopPlayThumeMusic();
			
			utilJiangShi.instance.closeSound();
		}
		else{
			
			
			GameManager.Instance.setSoundFlag(true);
			
			soundManager.instance.playWelcomThumeMusic();

			utilJiangShi.instance.openSound();
		}
	}
}
