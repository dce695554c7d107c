/*
 * Runs a timed mode: kuangBaoStart opens its page, starts the mode in utilJiangShi, resets the
 * spend label and closes the page 14.16 s later. Closing hides this object, refreshes the cannon
 * images and opens the gift page.
 */
using UnityEngine;

public class kuangbaoSetup : MonoBehaviour {

    public scalePageTween kuangbaoPage;

    public initPaoTuPian initPaoTuPian;

    public scalePageTween dalibao;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    internal void kuangBaoStart()
    {
        kuangbaoPage.OnClick();

        utilJiangShi.instance.kuangBaoStart();

        utilJiangShi.instance.jinbiXiaoHaoLabel.text = "0";

        Invoke("closeKuangBaoPage", 14.16f);
    }

    void openKuangBaoMusic()
    {
        soundManager.instance.stopPlayThumeMusic();
        soundManager.instance.playKuangBaoMusic();
    }

    void closeKuangBaoMusic()
    {
        soundManager.instance.stopPlayThumeMusic();
        // Picks the music by which level background is active; if neither is, no music plays after
        // the stop.
        if (utilJiangShi.instance.level1Back.activeSelf)
        {
            soundManager.instance.playLevel1Music();
        }
        else if (utilJiangShi.instance.level2Back.activeSelf)
        {
            soundManager.instance.playLevel2Music();
        }
    }

    void closeKuangBaoPage()
    {
        // Only the page_kuangBao object closes itself; on any other object the timer does nothing.
        if(gameObject.name == "page_kuangBao")
        {
            gameObject.GetComponent<scalePageTween>().OnClick();
            Invoke("closeNow", 0.3f);
        }
    }

    void closeNow()
    {
        gameObject.SetActive(false);
        this.initPaoTuPian.init();
        soundManager.instance.playGetDadaoJiangLiSound();
        dalibao.OnClick();
    }
}
