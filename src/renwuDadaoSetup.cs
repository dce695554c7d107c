/*
 * Moves a character right on each physics step and removes it after 36 seconds, or as soon as it
 * has no children left. On start it triggers one of three hint animators chosen by name. While
 * enabled, it sets a shared utilJiangShi flag after 0.1 seconds and clears that flag on disable.
 * Removal plays a reward sound and shows a hint when GameManager's flag is set, and then sets that
 * flag.
 */
using UnityEngine;

public class renwuDadaoSetup : MonoBehaviour {

	// Use this for initialization
	void Start () {

		
		if(gameObject.name.Contains("renwu_huangdi")){
			
			utilJiangShi.instance.huangDiTishi.SetTrigger("play");
		}
		else if(gameObject.name.Contains("renwu_xiaobing")){
			
			utilJiangShi.instance.taijianTishi.SetTrigger("play");
		}
		
		else{
			
			utilJiangShi.instance.dadaoTishi.SetTrigger("play");
		}
		
		Invoke("deleteObj", 36f);
	}

	void FixedUpdate(){
		
		transform.position = new Vector3(transform.position.x + 0.02f, transform.position.y, transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
	
		// The loop returns on the first child it finds, so deleteObj runs only once every child is
		// gone.
		foreach(Transform obj in gameObject.transform){
		
			return;
		}
		
		deleteObj();
	}
	
	void OnEnable(){
		
		Invoke("renwuStart", 0.1f);
		
	}
	
	void OnDisable(){
		
		utilJiangShi.instance.renwuStart = false;
	}
	
	void renwuStart(){
		
		utilJiangShi.instance.renwuStart = true;
		
	}
	
	void deleteObj(){
		if(GameManager.Instance.getDadaoJiangli()){
			
			soundManager.instance.playGetDadaoJiangLiSound();
			utilJiangShi.instance.openDadaoTishi();
		}
		
		Destroy(gameObject);
		GameManager.Instance.setDadaoJiangli(true);
	}
		
	
	
}
