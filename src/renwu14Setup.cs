/*
 * Progress counter that completes at a count of 1. It then clears both parts, adds 5 trophies as a
 * random split and plays the trophy animation. Next it hides itself, activates entry 1 of
 * renwuRoot2List and saves 1.
 */
using UnityEngine;

public class renwu14Setup : MonoBehaviour
{
	public UILabel huode;

	private int tempShuLiang;

	private int tempIndex;

	private void Start()
	{
	}

	private void FixedUpdate()
	{
		if (tempShuLiang < GameManager.Instance.get14Renwu1() + GameManager.Instance.get14Renwu2())
		{
			tempShuLiang++;
			huode.text = tempShuLiang + string.Empty;
		}
		// While the player level equals 25, each fixed step sets the first part to 1 and plays
		// both index 13 animations. The next step raises the count to 1 and completes the task.
		if (GameManager.Instance.getWanJiaLevel() == 25)
		{
			GameManager.Instance.set14Renwu1(1);
			utilJiangShi.instance.renwuRoot1List[13].GetComponent<Animator>().SetTrigger("play");
			utilJiangShi.instance.renwuRoot2List[13].GetComponent<Animator>().SetTrigger("play");
		}
		if (tempShuLiang >= 1)
		{
			GameManager.Instance.set14Renwu1(0);
			GameManager.Instance.set14Renwu2(0);
			tempShuLiang = 0;
			int jiangBeiShuLiang = GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() + 5;
			GameManager.Instance.setJiangBeiShuLiang1(Random.Range(0, jiangBeiShuLiang));
			GameManager.Instance.setJiangBeiShuLiang2(jiangBeiShuLiang - GameManager.Instance.getJiangBeiShuLiang1());
			utilJiangShi.instance.jiangBei.GetComponent<Animator>().SetTrigger("play");
			gameObject.SetActive(false);
			utilJiangShi.instance.renwuRoot2List[1].SetActive(true);
			GameManager.Instance.setRenwuRoot2(1);
		}
	}

	private void OnEnable()
	{
		Invoke("getShuLiang", 0.05f);
	}

	private void getShuLiang()
	{
		// Unlike the other task counters, enabling this one never resets its progress.
		tempShuLiang = GameManager.Instance.get14Renwu1() + GameManager.Instance.get14Renwu2();
		huode.text = tempShuLiang + string.Empty;
	}
}
