/*
 * Counts up the shown progress one per fixed step toward the stored two-part total. At 50 it
 * zeroes both parts, adds 4 trophies as a random split and plays the trophy animation. It then
 * hides itself, zeroes task 15's first part, activates entry 14 of renwuRoot2List and records 14
 * as the current index.
 */
using UnityEngine;

public class renwu11Setup : MonoBehaviour
{
	public UILabel huode;

	private int tempShuLiang;

	private int tempIndex;

	private void Start()
	{
	}

	private void FixedUpdate()
	{
		if (tempShuLiang < GameManager.Instance.get11Renwu1() + GameManager.Instance.get11Renwu2())
		{
			tempShuLiang++;
			huode.text = tempShuLiang + string.Empty;
		}
		if (tempShuLiang >= 50)
		{
			GameManager.Instance.set11Renwu1(0);
			GameManager.Instance.set11Renwu2(0);
			tempShuLiang = 0;
			int jiangBeiShuLiang = GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() + 4;
			GameManager.Instance.setJiangBeiShuLiang1(Random.Range(0, jiangBeiShuLiang));
			GameManager.Instance.setJiangBeiShuLiang2(jiangBeiShuLiang - GameManager.Instance.getJiangBeiShuLiang1());
			utilJiangShi.instance.jiangBei.GetComponent<Animator>().SetTrigger("play");
			gameObject.SetActive(false);
			GameManager.Instance.set15Renwu1(0);
			utilJiangShi.instance.renwuRoot2List[14].SetActive(true);
			GameManager.Instance.setRenwuRoot2(14);
		}
	}

	private void OnEnable()
	{
		Invoke("getShuLiang", 0.05f);
	}

	private void getShuLiang()
	{
		// When get14Renwu1 is not -1, enabling this object zeroes its progress before the count is
		// read.
		if (GameManager.Instance.get14Renwu1() != -1)
		{
			GameManager.Instance.set11Renwu1(0);
			GameManager.Instance.set11Renwu2(0);
		}
		tempShuLiang = GameManager.Instance.get11Renwu1() + GameManager.Instance.get11Renwu2();
		huode.text = tempShuLiang + string.Empty;
	}
}
