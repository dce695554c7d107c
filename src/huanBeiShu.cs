/*
 * Shows and changes the firing multiplier. Start fills the label after 0.2 s. A click either
 * cycles the multiplier and refreshes the cost, or shows duoBeiTiShi, depending on which level
 * background is active.
 */
using UnityEngine;

public class huanBeiShu : MonoBehaviour {
    public UILabel beishuLabel;
    public initPaoTuPian initPaoTuPian;
    public Animator beishuAnimator;
    public scalePageTween duoBeiTiShi;

	// Use this for initialization
	void Start () {
        Invoke("initPaoBeiShu", 0.2f);
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Yindao step 3 moves to 4. With level2Back active, qieHuangBeiShu changes the type, the label
	/// shows the new beishus entry and initPaoTuPian.init recomputes the cost.
	/// </summary>
	void OnClick() {
		if (GameManager.Instance.getYindao () == 3) {
			utilJiangShi.instance.yindao_beishu.SetActive (false);
			utilJiangShi.instance.yindao_queding.SetActive (true);
			GameManager.Instance.setYindao (4);
		}

        soundManager.instance.playOnclickSound();
        beishuAnimator.SetTrigger("play");
        if (utilJiangShi.instance.level2Back.activeSelf == true)
        {
            utilJiangShi.instance.qieHuangBeiShu();
            beishuLabel.text = utilJiangShi.instance.beishus[GameManager.Instance.getBeiShuType()] + "";
            this.initPaoTuPian.init();
        }
		else if(utilJiangShi.instance.level1Back.activeSelf == true)
        {
           duoBeiTiShi.OnClick();
        }
	}

	void initPaoBeiShu() {
		beishuLabel.text = utilJiangShi.instance.beishus[GameManager.Instance.getBeiShuType()] + "";
	}
}
