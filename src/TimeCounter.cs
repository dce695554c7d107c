/*
 * Measures the seconds between StartCount and FinishCount, minus the time spent paused, and shows
 * them on a UILabel each frame while not paused. A default DateTime marks start, finish and pause
 * as unset, and Reset returns all three to it.
 */
using System;
using UnityEngine;

public class TimeCounter : MonoBehaviour {
	private DateTime startTime;
	private double pausedSeconds;
	private DateTime finishedTime;

	private DateTime pausedTime;

	#region Unity Editor Variables
	public UILabel label;
	public bool countOnStart;
	#endregion

	#region 单件对象
	private static TimeCounter myInstance;
	public static TimeCounter Instance {
		get {
			if (myInstance == null) {
				myInstance = FindObjectOfType (typeof(TimeCounter)) as TimeCounter;
			}

			return myInstance;
		}
	}		
	#endregion

	// Use this for initialization
	void Awake () {
		Reset();
	}

	void Start() {
		if (countOnStart) {
			StartCount ();
		}
	}

	private void Reset() {
		this.startTime = new DateTime ();
		this.pausedSeconds = 0;
		this.finishedTime = new DateTime ();
		this.pausedTime = new DateTime ();
	}

	void Update() {
		// Runs every frame: holding the Pause key pauses the count, and letting it go resumes it; a
		// pause from the buttons or the context menu lasts until ContinueCount.
		if (Input.GetKey (KeyCode.Pause)) {
			PauseCount ();
		} else if (Input.GetKeyUp (KeyCode.Pause)) {
			ContinueCount ();
		}

		if (this.label == null) {
			return;
		}

		// The label refreshes only while not paused, so it freezes during a pause.
		if (this.pausedTime == new DateTime ()) {
			UpdateLabel ();
		}
	}

	private void UpdateLabel() {
		label.text = GetTimeSpanString () + "\"";
	}

	public void StartCount() {
		Reset ();
		this.startTime = DateTime.Now;
	}

	public void FinishCount() {
		this.finishedTime = DateTime.Now;
		UpdateLabel ();
	}

	[ContextMenu("pause")]
	public void PauseCount() {
		// Only the first call sets the pause start; repeated calls during a pause keep it.
		if (this.pausedTime == new DateTime ()) {
			this.pausedTime = DateTime.Now;
		}
	}

	[ContextMenu("continue")]
	public void ContinueCount() {
		if (this.pausedTime != new DateTime ()) {
			// Adds this pause's length: paused at second 5 and continued at second 8 adds 3.
			this.pausedSeconds += (DateTime.Now - this.pausedTime).TotalSeconds;
			this.pausedTime = new DateTime ();
		}
	}
		
	public float GetTimeSpan() {
		// Returns 0 before StartCount; until FinishCount, the end time is now.
		if (this.startTime == new DateTime ()) {
			return 0;
		}

		DateTime endTime = new DateTime ();
		if (this.finishedTime == new DateTime ()) {
			endTime = DateTime.Now;
		} else {
			endTime = this.finishedTime;
		}

		// Start at second 0, finish at second 90 and 20 paused seconds give 90 - 20 = 70.
		return (float)((endTime - this.startTime).TotalSeconds - pausedSeconds);
	}

	public string GetTimeSpanString () {
		return string.Format("{0:0.000}", this.GetTimeSpan ());
	}
}
