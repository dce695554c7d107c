/*
 * Raises the shown count by one per fixed step toward the two-part total of task 15, which
 * openFeiTing and orderManager add to. At 4 it clears both parts, adds 10 trophies as a random
 * split and plays the trophy animation. It then hides itself, zeroes task 14's first part,
 * activates entry 13 of renwuRoot2List and saves 13.
 */
using UnityEngine;

public class renwu15Setup : MonoBehaviour
{
	public UILabel huode;

	private int tempShuLiang;

	private int tempIndex;

	private void Start()
	{
	}

	private void FixedUpdate()
	{
		if (tempShuLiang < GameManager.Instance.get15Renwu1() + GameManager.Instance.get15Renwu2())
		{
			tempShuLiang++;
			huode.text = tempShuLiang + string.Empty;
		}
		if (tempShuLiang >= 4)
		{
			GameManager.Instance.set15Renwu1(0);
			GameManager.Instance.set15Renwu2(0);
			tempShuLiang = 0;
			int jiangBeiShuLiang = GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() + 10;
			GameManager.Instance.setJiangBeiShuLiang1(Random.Range(0, jiangBeiShuLiang));
			GameManager.Instance.setJiangBeiShuLiang2(jiangBeiShuLiang - GameManager.Instance.getJiangBeiShuLiang1());
			utilJiangShi.instance.jiangBei.GetComponent<Animator>().SetTrigger("play");
			gameObject.SetActive(false);
			GameManager.Instance.set14Renwu1(0);
			utilJiangShi.instance.renwuRoot2List[13].SetActive(true);
			GameManager.Instance.setRenwuRoot2(13);
		}
	}

	private void OnEnable()
	{
		Invoke("getShuLiang", 0.05f);
	}

	private void getShuLiang()
	{
		// If get14Renwu1 is not -1, each enable sets this task's progress back to zero before
		// reading it.
		if (GameManager.Instance.get14Renwu1() != -1)
		{
			GameManager.Instance.set15Renwu1(0);
			GameManager.Instance.set15Renwu2(0);
		}
		tempShuLiang = GameManager.Instance.get15Renwu1() + GameManager.Instance.get15Renwu2();
		huode.text = tempShuLiang + string.Empty;
	}
}
