/*
 * Drifts left every physics step and spawns a coin effect as a child whenever a collider tagged
 * zidan enters. Start plays one of two hint animations, chosen by whether the object name contains
 * dilong. The renwuStart flag is raised 0.1 s after enable and cleared on disable.
 */
using UnityEngine;

public class renwuDilongSetup : MonoBehaviour {

	public GameObject jinbiRoot;
	
	void Start () {
	
		if(gameObject.name.Contains("dilong")){
			utilJiangShi.instance.dilongTishi.SetTrigger("play");
		}else{
		
		utilJiangShi.instance.daBoTishi.SetTrigger("play");
		}
	}
	
	GameObject tempObj;
	void FixedUpdate () {
	
		// At Unity's default 0.02 s fixed step, moving 0.02 units per step comes to 1 unit per
		// second.
		transform.position=new Vector3(transform.position.x-0.02f, transform.position.y, transform.position.z);
		
		
	}
	
	
	void OnTriggerEnter2D(Collider2D obj)
	{
		if(obj.tag=="zidan")
		{
			soundManager.instance.playGetJinBiSound();
			
			// Parenting the coin effect to this object makes it drift along with it, and the fixed
			// scale is set after parenting.
			tempObj=Instantiate(jinbiRoot,transform.position,Quaternion.identity)as GameObject;
			tempObj.transform.parent=transform;
			tempObj.transform.localScale=new Vector3(0.5688473f,0.5688473f,tempObj.transform.localScale.z);
		}
	}
	
	void OnEnable(){
		
		Invoke("renwuStart",0.1f);
		
	}
	
	
	
	void OnDisable(){
		utilJiangShi.instance.renwuStart=false;
	}
	
		void renwuStart()
	{
			utilJiangShi.instance.renwuStart=true;
	}
}
