/*
 * Provides callbacks that show the zadan object for 4 seconds, enable a 2D collider for 0.2
 * seconds, or play a sound. Each activation is paired with an Invoke that undoes it.
 */
using UnityEngine;

public class feiTingSetup : MonoBehaviour {

	public GameObject zadan;
	
	public Collider2D feiTingPaoCollider2D;
	
	public GameObject obj_feiting;
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	
	
	void playFeiTingSound(){
		
		soundManager.instance.playFeiTingSound();
		
		
		
		
		
	}
	
	void openZaDan(){
		zadan.SetActive(true);
		// Calling this again within 4 seconds queues a second closeZaDan, so the earlier one hides
		// the object before the later call's 4 seconds have passed.
		Invoke("closeZaDan", 4f);
		
	}
	
	void closeZaDan(){
		zadan.SetActive(false);
	}
	
	void openCollider(){
		
		feiTingPaoCollider2D.enabled = true;
		Invoke("closeCollider", 0.2f);
	}
	
	void closeCollider(){
		                      
		feiTingPaoCollider2D.enabled = false;
	}
}
