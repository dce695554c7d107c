/*
 * Times an object's removal or the shutoff of its collider. Objects whose name contains
 * "biaojiCollider" destroy themselves 9 seconds after start (6 seconds, then 3). Other objects
 * disable their 2D collider half a second after a "jiangshi"-tagged collider enters.
 */
using UnityEngine;

public class eventDeleteObj : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		if(gameObject.name.Contains("biaojiCollider")){
			
			Invoke("deleteObj", 6f);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void deleteObj(){
		
		Invoke("deleteNow", 3f);
	}
	
	void deleteNow(){
		
		Destroy(gameObject);
	}
	
	void OnTriggerEnter2D(Collider2D obj){
		
		if(obj.tag == "jiangshi"){
			
			if(!gameObject.name.Contains("biaojiCollider")){
				
				Invoke("closeEffect", 0.5f);
			}
		}
	}
	
	void closeEffect(){
		
				gameObject.GetComponent<Collider2D>().enabled = false;
	}
}
