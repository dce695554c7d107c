/*
 * Steps the shown count up by one per fixed update toward the two-part total. At 5 it clears both
 * parts, adds 4 trophies split at random and plays the trophy animation. It then hides itself and
 * sets task 16's first part to 0. Finally it activates entry 15 of renwuRoot1List and saves 15.
 */
using UnityEngine;

public class renwu13Setup : MonoBehaviour
{
	public UILabel huode;

	private int tempShuLiang;

	private int tempIndex;

	private void Start()
	{
	}

	private void FixedUpdate()
	{
		if (tempShuLiang < GameManager.Instance.get13Renwu1() + GameManager.Instance.get13Renwu2())
		{
			tempShuLiang++;
			huode.text = tempShuLiang + string.Empty;
		}
		if (tempShuLiang >= 5)
		{
			GameManager.Instance.set13Renwu1(0);
			GameManager.Instance.set13Renwu2(0);
			tempShuLiang = 0;
			int jiangBeiShuLiang = GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() + 4;
			GameManager.Instance.setJiangBeiShuLiang1(Random.Range(0, jiangBeiShuLiang));
			GameManager.Instance.setJiangBeiShuLiang2(jiangBeiShuLiang - GameManager.Instance.getJiangBeiShuLiang1());
			utilJiangShi.instance.jiangBei.GetComponent<Animator>().SetTrigger("play");
			gameObject.SetActive(false);
			// Setting this to 0 makes get16Renwu1 differ from -1, so later enables of tasks 10, 12
			// and 13 wipe their progress.
			GameManager.Instance.set16Renwu1(0);
			utilJiangShi.instance.renwuRoot1List[15].SetActive(true);
			GameManager.Instance.setRenwuRoot1(15);
		}
	}

	private void OnEnable()
	{
		Invoke("getShuLiang", 0.05f);
	}

	private void getShuLiang()
	{
		if (GameManager.Instance.get16Renwu1() != -1)
		{
			GameManager.Instance.set13Renwu1(0);
			GameManager.Instance.set13Renwu2(0);
		}
		tempShuLiang = GameManager.Instance.get13Renwu1() + GameManager.Instance.get13Renwu2();
		huode.text = tempShuLiang + string.Empty;
	}
}
