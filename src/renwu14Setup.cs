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
		if (this.tempShuLiang < GameManager.Instance.get14Renwu1() + GameManager.Instance.get14Renwu2())
		{
			this.tempShuLiang++;
			this.huode.text = this.tempShuLiang + string.Empty;
		}
		if (GameManager.Instance.getWanJiaLevel() == 25)
		{
			GameManager.Instance.set14Renwu1(1);
			utilJiangShi.instance.renwuRoot1List[13].GetComponent<Animator>().SetTrigger("play");
			utilJiangShi.instance.renwuRoot2List[13].GetComponent<Animator>().SetTrigger("play");
		}
		if (this.tempShuLiang >= 1)
		{
			GameManager.Instance.set14Renwu1(0);
			GameManager.Instance.set14Renwu2(0);
			this.tempShuLiang = 0;
			int num = GameManager.Instance.getJiangBeiShuLiang1() + GameManager.Instance.getJiangBeiShuLiang2() + 5;
			GameManager.Instance.setJiangBeiShuLiang1(Random.Range(0, num));
			GameManager.Instance.setJiangBeiShuLiang2(num - GameManager.Instance.getJiangBeiShuLiang1());
			utilJiangShi.instance.jiangBei.GetComponent<Animator>().SetTrigger("play");
			base.gameObject.SetActive(false);
			utilJiangShi.instance.renwuRoot2List[1].SetActive(true);
			GameManager.Instance.setRenwuRoot2(1);
		}
	}

	private void OnEnable()
	{
		base.Invoke("getShuLiang", 0.05f);
	}

	private void getShuLiang()
	{
		this.tempShuLiang = GameManager.Instance.get14Renwu1() + GameManager.Instance.get14Renwu2();
		this.huode.text = this.tempShuLiang + string.Empty;
	}
}
