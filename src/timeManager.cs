/*
 * Shows a countdown of startTime seconds in the UILabel on this GameObject, rebuilt every frame
 * from the wall clock. When it runs out, the label goes blank and getjinbiIcon and collider are
 * enabled.
 */
using UnityEngine;

public class timeManager : MonoBehaviour {
	
	private int totalTimeNow;

	private int endTime;

	private int currentTime;

	public int startTime;

	public GameObject getjinbiIcon;
	
	public Collider collider;

	private int second;

	private int minute;

	private string printTime;

	private string stringEndTime;
	
	private int miaoCha;

	private int shengyuTime;

	private System.DateTime nowTime;
	
	private int now;

	private int old;

	private int tempHongXinShuLiang;

	void Start () {
		nowTime = System.DateTime.Now;
	}

	void Update () {
		counter();
	}

	private void counter() {
		// Counts whole seconds since nowTime by wall clock, so the countdown keeps running even
		// while Time.timeScale is 0.
		currentTime = (int)(System.DateTime.Now - nowTime).TotalSeconds;
		second = (startTime - currentTime)%60;
		minute = (startTime - currentTime)/60;
		
		// With startTime 125 and 7 s gone, 118 remain: minute 1, second 58, shown as 1:58. With 5
		// remaining, the :0 branch gives 0:05.
		if(second < 10 && startTime >= currentTime) {
			printTime = ":0";
			stringEndTime = minute + printTime + second;
		} else if (startTime >= currentTime) {
			printTime = ":";
			stringEndTime = minute + printTime + second;
		} else {
			stringEndTime = string.Empty;

			if(getjinbiIcon != null && collider != null) {
				getjinbiIcon.SetActive(true);
				collider.enabled = true;
			}
		}

		gameObject.GetComponent<UILabel>().text = stringEndTime;
	}

	internal void reinit() {
		// Restarts the countdown from the full startTime.
		nowTime = System.DateTime.Now;
	}
}
