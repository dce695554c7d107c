using UnityEngine;

public class yindao_huanpao : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// This step does nothing when called.
	/// </summary>
	internal void nextYindao() {
	}
}
