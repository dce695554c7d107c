using UnityEngine;

/// <summary>
/// Raises enemies out of the ground by turning their children upright, then plays their animation.
/// </summary>
public class diShangJiangShi : MonoBehaviour {

	private float tempInt;
	
	private bool flag;
	// Use this for initialization
	void Start () {
	
		// Start tilt in degrees, brought to 0 in steps of 10.
		tempInt = 90;
		
		// Starts after 4 seconds with ticks every 0.02 s, so 9 steps take about 0.18 s.
		InvokeRepeating("showNow", 4f, 0.02f);
		
		flag = true;
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
	
		

	}
	
	
	void showNow(){
		
		if(tempInt > 0 && flag){
			
			
			tempInt -= 10;
			foreach(Transform obj in gameObject.transform){
		
				obj.gameObject.SetActive(true);
				
				
				obj.transform.localRotation = Quaternion.Euler(tempInt, obj.transform.localEulerAngles.y, obj.transform.localEulerAngles.z);
			}
		
		}
		else{
			
			
			if(flag){
				
				// Cleared at once, so the ticks that follow schedule no second letGo.
				Invoke("letGo", 0.5f);
				flag = false;
			}
		}
	}
	
	void letGo(){
		
		foreach(Transform obj in gameObject.transform){
			
			obj.gameObject.GetComponent<Animator>().SetTrigger("play");
		}
		
		flag = false;
	}
}
