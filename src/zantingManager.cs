/*
 * Pauses and resumes the game behind a fade of utilJiangShi.instance.black. An instance with
 * zantingPage set pauses, and one without it resumes.
 */
using UnityEngine;

public class zantingManager : MonoBehaviour {

	public scalePageTween zantingPage;
	
	bool open;

	bool close;

	float tempValue;

	void Start () {
		open = false;
		close = false;
		tempValue = 0;
	}

	//黑色背景颜色渐变方法
	void FixedUpdate () {

		if(open) {
			// Starts again from 0 if an earlier fade left 0.5, then adds 0.05 per fixed step until
			// alpha reaches 0.5, about ten steps.
			if(tempValue >= 0.5f) {
				tempValue = 0;
			}
			tempValue += 0.05f;
			utilJiangShi.instance.black.color = new Vector4(0, 0, 0, tempValue);
			if(tempValue >= 0.5f) {
				open = false;
			}
		}
		else if(close) {
			tempValue -= 0.05f;
			utilJiangShi.instance.black.color = new Vector4(0, 0, 0, tempValue);
			if(tempValue <= 0) {
				close = false;
			}
		}
	}

	private void OnClick() {
		if(zantingPage != null) {
			zantingPage.OnClick();
			open = true;
			Invoke("zantingNow", 0.2f);
		}
		else {
			Time.timeScale = 1;
			close = true;
			gameObject.GetComponent<scalePageTween>().OnClick();
		}
	}

	void zantingNow() {
		Time.timeScale = 0;
	}
}
