/*
 * Click handler for a timed item. With the slider empty and stock above zero, it spends one,
 * restarts obj_feiting and refills tempValue to 1. counter then lowers tempValue by 0.01 every 0.1
 * s, so the slider drains in about ten seconds. With no stock, it calls GoufeiTing on the current
 * Android activity instead. Clicking while the slider is still draining and stock remains does
 * nothing.
 */
using UnityEngine;

public class openFeiTing : MonoBehaviour
{
	public GameObject obj_feiting;

	public UISlider slider;

	public float tempValue;

	private int tempShuliang;

	private void Start()
	{
		base.InvokeRepeating("counter", 0.1f, 0.1f);
	}

	private void Update()
	{
	}

	internal void OnClick()
	{
		soundManager.instance.playOnclickSound();
		if ((double)this.tempValue <= 0.0 && GameManager.Instance.getfeiTing() > 0)
		{
			// Turning the object off then on makes its enable-time setup run again even if it was
			// already active.
			this.obj_feiting.SetActive(false);
			this.obj_feiting.SetActive(true);
			this.tempValue = 1f;
			GameManager.Instance.reducefeiTing(1);
			if (utilJiangShi.instance.renwuRoot1List[14].activeSelf || utilJiangShi.instance.renwuRoot2List[14].activeSelf)
			{
				// Task 15 progress goes up by one and is stored as a random split: the first part
				// gets Random.Range(0, total), the second gets the rest.
				this.tempShuliang = GameManager.Instance.get15Renwu1() + GameManager.Instance.get15Renwu2() + 1;
				GameManager.Instance.set15Renwu1(Random.Range(0, this.tempShuliang));
				GameManager.Instance.set15Renwu2(this.tempShuliang - GameManager.Instance.get15Renwu1());
				utilJiangShi.instance.renwuRoot1List[14].GetComponent<Animator>().SetTrigger("play");
				utilJiangShi.instance.renwuRoot2List[14].GetComponent<Animator>().SetTrigger("play");
			}
		}
		else if (GameManager.Instance.getfeiTing() <= 0)
		{
			using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					androidJavaObject.Call("GoufeiTing", new object[1]
					{
						"test"
					});
				}
			}
		}
	}

	private void counter()
	{
		if ((double)this.tempValue > 0.0)
		{
			this.tempValue -= 0.01f;
		}
		this.slider.sliderValue = this.tempValue;
	}
}
