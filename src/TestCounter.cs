/*
 * Draws four IMGUI buttons stacked 30 pixels apart; they call start, finish, pause and continue on
 * the TimeCounter assigned in the inspector.
 */
using UnityEngine;

public class TestCounter : MonoBehaviour {

	public TimeCounter counter;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnGUI() {
		if (GUI.Button(new Rect(10, 10, 100, 30), "开始")) {
			counter.StartCount ();
		}

		if (GUI.Button(new Rect(10, 40, 100, 30), "结束")) {
			counter.FinishCount ();
		}

		if (GUI.Button(new Rect(10, 70, 100, 30), "暂停")) {
			counter.PauseCount ();
		}

		if (GUI.Button(new Rect(10, 100, 100, 30), "继续")) {
			counter.ContinueCount ();
		}

	}
}
