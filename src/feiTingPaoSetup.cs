using UnityEngine;

/// <summary>
/// Fires the airship cannon animation at random.
/// </summary>
public class feiTingPaoSetup : MonoBehaviour {

	
	private bool flag;
	
	// Use this for initialization
	void Start () {
		
		
		flag = true;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		// Passes on about 1 frame in 10, so how often it fires depends on the frame rate.
		if((Random.Range (0,10) == 6) && flag){
			
			flag = true;
			
			gameObject.GetComponent<Animator>().SetTrigger("play");
		}
	}
	
	/// <summary>
	/// Called by name, from an animation event.
	/// </summary>
	void openSound(){
		
		soundManager.instance.playZhongDanNo6Sound();
	}
}
