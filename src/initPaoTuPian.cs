/*
 * Shows the sprite and coin cost for the current pao type and the stock counts for types 2 to 6.
 * init runs 0.24 s after Start and again from huanBeiShu; it writes jinbiXiaoHaoLabel, which
 * hongxin later parses to charge coins.
 */
using UnityEngine;

public class initPaoTuPian : MonoBehaviour {
    public SpriteRenderer pao;
    public UILabel[] paoShuLiangLabels;
    
	int paoType;
	int tempShuliang;
	// Use this for initialization
	void Start () {
		Invoke ("init", 0.24f);
	}
	
	// Update is called once per frame
	void Update () {
	}

	internal void init() {
		paoType = GameManager.Instance.getPaoLeiXing ();
		switch (paoType) {
		case 1:
			pao.sprite = utilJiangShi.instance.paoTuPian [0];
			// The cost is a per-type factor times the integer in paoBeiShu: 1, 5, 10, 15, 20 or
			// 30. Type 4 with "10" gives 150.
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = "" + 1 * int.Parse (utilJiangShi.instance.paoBeiShu.text);
			break;
		case 2:
			pao.sprite = utilJiangShi.instance.paoTuPian [1];
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = "" + 5 * int.Parse (utilJiangShi.instance.paoBeiShu.text);
			break;
		case 3:
			pao.sprite = utilJiangShi.instance.paoTuPian [2];
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = "" + 10 * int.Parse (utilJiangShi.instance.paoBeiShu.text);
			break;
		case 4:
			pao.sprite = utilJiangShi.instance.paoTuPian [3];
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = "" + 15 * int.Parse (utilJiangShi.instance.paoBeiShu.text);
			break;
		case 5:
			pao.sprite = utilJiangShi.instance.paoTuPian [4];
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = "" + 20 * int.Parse (utilJiangShi.instance.paoBeiShu.text);
			break;
		case 6:
			pao.sprite = utilJiangShi.instance.paoTuPian [5];
			utilJiangShi.instance.jinbiXiaoHaoLabel.text = "" + 30 * int.Parse (utilJiangShi.instance.paoBeiShu.text);
			break;
		// An unknown type shows the first sprite but leaves the cost label unchanged.
		default:
			pao.sprite = utilJiangShi.instance.paoTuPian [0];
			break;
		}

		getNowPaoShuLiang ();
	}

	/// <summary>
	/// Label indexes 0 to 4 hold types 2 to 6, padded to two digits: a total of 7 shows "07", and
	/// 12 shows "12".
	/// </summary>
	internal void getNowPaoShuLiang() {
		tempShuliang = GameManager.Instance.getPao2ShulLiang1 () + GameManager.Instance.getPao2ShulLiang2 ();
		if (tempShuliang >= 10) {
			paoShuLiangLabels [0].text = tempShuliang + "";
		} else {
			paoShuLiangLabels [0].text = "0" + tempShuliang;
		}

		tempShuliang = GameManager.Instance.getPao3ShulLiang1 () + GameManager.Instance.getPao3ShulLiang2 ();
		if (tempShuliang >= 10) {
			paoShuLiangLabels [1].text = tempShuliang + "";
		} else {
			paoShuLiangLabels [1].text = "0" + tempShuliang;
		}

		tempShuliang = GameManager.Instance.getPao4ShulLiang1 () + GameManager.Instance.getPao4ShulLiang2 ();
		if (tempShuliang >= 10) {
			paoShuLiangLabels [2].text = tempShuliang + "";
		} else {
			paoShuLiangLabels [2].text = "0" + tempShuliang;
		}

		tempShuliang = GameManager.Instance.getPao5ShulLiang1 () + GameManager.Instance.getPao5ShulLiang2 ();
		if (tempShuliang >= 10) {
			paoShuLiangLabels [3].text = tempShuliang + "";
		} else {
			paoShuLiangLabels [3].text = "0" + tempShuliang;
		}

		tempShuliang = GameManager.Instance.getPao6ShulLiang1 () + GameManager.Instance.getPao6ShulLiang2 ();
		if (tempShuliang >= 10) {
			paoShuLiangLabels [4].text = tempShuliang + "";
		} else {
			paoShuLiangLabels [4].text = "0" + tempShuliang;
		}
	}
}
