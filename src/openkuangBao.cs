/*
 * Cooldown button: a click with tempValue at or below zero enables obj_kuangbao, calls its
 * kuangBaoStart and sets tempValue to 1. counter lowers tempValue by 0.001 every 0.1 s, about 100
 * seconds in all, and mirrors it on the slider.
 */
using UnityEngine;

public class openkuangBao : MonoBehaviour
{
	public GameObject obj_kuangbao;

	public UISlider slider;

	public float tempValue;

	private int tempShuLiang;

	private void Start()
	{
		InvokeRepeating("counter", 0.1f, 0.1f);
	}

	private void Update()
	{
	}

	internal void OnClick()
	{
		soundManager.instance.playOnclickSound();
		if (tempValue <= 0f)
		{
			obj_kuangbao.SetActive(true);
			obj_kuangbao.GetComponent<kuangbaoSetup>().kuangBaoStart();
			// Task 6 counts this use only while its entry is active in either list; the new total
			// is split at random across two stored parts.
			if (utilJiangShi.instance.renwuRoot1List[5].activeSelf || utilJiangShi.instance.renwuRoot2List[5].activeSelf)
			{
				tempShuLiang = GameManager.Instance.get6Renwu1() + GameManager.Instance.get6Renwu2() + 1;
				GameManager.Instance.set6Renwu1(Random.Range(0, tempShuLiang));
				GameManager.Instance.set6Renwu2(tempShuLiang - GameManager.Instance.get6Renwu1());
				utilJiangShi.instance.renwuRoot1List[5].GetComponent<Animator>().SetTrigger("play");
				utilJiangShi.instance.renwuRoot2List[5].GetComponent<Animator>().SetTrigger("play");
			}
			tempValue = 1f;
		}
	}

	private void counter()
	{
		if (tempValue > 0f)
		{
			tempValue -= 0.001f;
		}
		slider.sliderValue = tempValue;
	}
}
