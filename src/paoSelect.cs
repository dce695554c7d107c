/*
 * Button for one cannon choice, whose frame name carries the type number. Start shows the frame if
 * it matches the saved type. A click advances the guide from step 2 to 3, hides all frames and
 * plays a swap effect on the cannon. It then saves the type, changes the sprite, recomputes the
 * coin cost label, and finally shows this frame.
 */
using UnityEngine;

public class paoSelect : MonoBehaviour
{
	public GameObject pao;

	public GameObject paoXuanZeKuang;

	public UILabel shuliangLablePrefab;

	private int paoLeiXingTemp;

	private GameObject tempObj;

	private void Start()
	{
		// The saved type becomes text and is searched for in the frame name; for example, type 3
		// matches any name containing "3".
		if (paoXuanZeKuang.name.Contains(GameManager.Instance.getPaoLeiXing() + string.Empty))
		{
			paoXuanZeKuang.SetActive(true);
		}
	}

	private void Update()
	{
	}

	private void OnClick()
	{
		if (GameManager.Instance.getYindao() == 2)
		{
			utilJiangShi.instance.yindao_huanpao.SetActive(false);
			utilJiangShi.instance.yindao_beishu.SetActive(true);
			GameManager.Instance.setYindao(3);
		}
		soundManager.instance.playXuanZePaoSound();
		utilJiangShi.instance.closeAllPaoXuanZeKuang();
		// The effect is parented to the cannon, then given a fixed local scale and offset so it
		// sits on the cannon.
		tempObj = Object.Instantiate(utilJiangShi.instance.huanPaoEffect, pao.transform.position, Quaternion.identity) as GameObject;
		tempObj.transform.parent = pao.transform;
		tempObj.transform.localScale = new Vector3(1.615555f, 1.615555f, 1.615555f);
		tempObj.transform.localPosition = new Vector3(0f, 0.3508412f, -0.1147285f);
		// Digits are tested from 1 to 6 and the first one found wins, so a name such as "kuang12"
		// takes the type 1 branch.
		if (paoXuanZeKuang.name.Contains("1"))
		{
			GameManager.Instance.setPaoLeiXing(1);
			pao.GetComponent<SpriteRenderer>().sprite = utilJiangShi.instance.paoTuPian[0];
			// Cost is a per-type factor (1, 5, 10, 15, 20, 30) times the multiplier label; type 4
			// with multiplier 3 shows 45. int.Parse throws on non-numeric text, which skips the
			// rest, including re-showing the frame.
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = string.Empty + 1 * int.Parse(utilJiangShi.instance.paoBeiShu.text);
		}
		else if (paoXuanZeKuang.name.Contains("2"))
		{
			GameManager.Instance.setPaoLeiXing(2);
			pao.GetComponent<SpriteRenderer>().sprite = utilJiangShi.instance.paoTuPian[1];
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = string.Empty + 5 * int.Parse(utilJiangShi.instance.paoBeiShu.text);
		}
		else if (paoXuanZeKuang.name.Contains("3"))
		{
			GameManager.Instance.setPaoLeiXing(3);
			pao.GetComponent<SpriteRenderer>().sprite = utilJiangShi.instance.paoTuPian[2];
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = string.Empty + 10 * int.Parse(utilJiangShi.instance.paoBeiShu.text);
		}
		else if (paoXuanZeKuang.name.Contains("4"))
		{
			GameManager.Instance.setPaoLeiXing(4);
			pao.GetComponent<SpriteRenderer>().sprite = utilJiangShi.instance.paoTuPian[3];
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = string.Empty + 15 * int.Parse(utilJiangShi.instance.paoBeiShu.text);
		}
		else if (paoXuanZeKuang.name.Contains("5"))
		{
			GameManager.Instance.setPaoLeiXing(5);
			pao.GetComponent<SpriteRenderer>().sprite = utilJiangShi.instance.paoTuPian[4];
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = string.Empty + 20 * int.Parse(utilJiangShi.instance.paoBeiShu.text);
		}
		else if (paoXuanZeKuang.name.Contains("6"))
		{
			GameManager.Instance.setPaoLeiXing(6);
			pao.GetComponent<SpriteRenderer>().sprite = utilJiangShi.instance.paoTuPian[5];
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = string.Empty + 30 * int.Parse(utilJiangShi.instance.paoBeiShu.text);
		}
		paoXuanZeKuang.SetActive(true);
	}
}
