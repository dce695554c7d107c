using UnityEngine;

public class shipei : MonoBehaviour {

	public Camera mainCamera;
	
	// Use this for initialization
	void Start () {
	
		mainCamera=Camera.mainCamera;
		// Forces a 16:9 ratio whatever the screen size.
		mainCamera.aspect=1.78f;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
