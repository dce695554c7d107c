/*
 * Plays the game's music and one-shot effects, each only while GameManager.Instance.getSoundFlag
 * is true at the moment of the call. The four music tracks are AudioSource fields, and every play
 * method stops all four first, so only one of them runs at a time. Effects are AudioClip fields
 * played at this object's position, so they overlap freely and never interrupt the music. Other
 * scripts reach it through the static instance, as zidanSetup does on each bullet hit.
 */
using UnityEngine;

public class soundManager : MonoBehaviour {
	
	public AudioClip soundEffect;

	public AudioClip xuanZePaoEffect;
	
	public AudioClip paoDanNo1Effect;

	public AudioClip zhongdanNo1Effect;

	public AudioClip paoDanNo2Effect;
	
	public AudioClip zhongdanNo2Effect;

	public AudioClip paoDanNo3Effect;
	
	public AudioClip zhongdanNo3Effect;

	public AudioClip paoDanNo4Effect;
	
	public AudioClip zhongdanNo4Effect;

	public AudioClip paoDanNo5Effect;
	
	public AudioClip zhongdanNo5Effect;

	public AudioClip paoDanNo6Effect;
	
	public AudioClip zhongdanNo6Effect;

	public AudioClip getJinBiEffect;

	public AudioClip levelUpEffect;

	public AudioClip feiTingEffect;

	public AudioClip getJiangLi2Effect;

	public AudioClip getJiangLi3Effect;

	public AudioClip getJiangLi4Effect;

	public AudioClip getJiangLi5Effect;

	public AudioClip getJiangLi6Effect;
	
	public AudioClip meiyouZidanEffect;

	public AudioClip daDaoJiangliEffect;
	
	public AudioSource level1Music;
	
	public AudioSource level2Music;
	
	public AudioSource kuangbaoMusic;
	
	public AudioSource welcomMusic;

	/// <summary>
	/// Set in Awake, which runs before any Start, so other components can call it from their own
	/// Start; each soundManager that wakes overwrites it.
	/// </summary>
	public static soundManager instance;

	/// <summary>
	/// The welcome music starts here when the sound flag is on.
	/// </summary>
	void Start() {
		playWelcomThumeMusic();
	}

	void Awake() {
		instance = this;
	}
	
	void Update() {
	
	}

	/// <summary>
	/// Stops only the welcome track and leaves the other three playing, unlike stopPlayThumeMusic.
	/// </summary>
	internal void stopPlayWelcomThumeMusic() {
		welcomMusic.Stop();
	}
	
	internal void playWelcomThumeMusic() {
		if(checkSoundSetup()) {
			// Stopping all four first keeps tracks from layering, for example when switching from
			// level1Music back to welcomMusic.
			stopPlayThumeMusic();
			welcomMusic.Play();
		}
	}

	/// <summary>
	/// Like the other play methods, does nothing at all while the flag is off, so the previous
	/// track is not stopped either.
	/// </summary>
	internal void playLevel1Music() {
		if(checkSoundSetup()) {
			stopPlayThumeMusic();
			level1Music.Play();
		}
	}
	
	internal void playLevel2Music() {
		if(checkSoundSetup()) {
			stopPlayThumeMusic();
			level2Music.Play();
		}
	}
	
	internal void playKuangBaoMusic() {
		if(checkSoundSetup()) {
			stopPlayThumeMusic();
			kuangbaoMusic.Play();
		}
	}
	
	/// <summary>
	/// Does not check the sound flag, so it silences the music even after sound is turned off; all
	/// four sources must be assigned because each one is stopped unconditionally.
	/// </summary>
	internal void stopPlayThumeMusic() {
		welcomMusic.Stop();
		level1Music.Stop();
		level2Music.Stop();
		kuangbaoMusic.Stop();
	}
	
	internal void playGetJinBiSound() {
		if(checkSoundSetup()) {
			// PlayClipAtPoint creates a temporary AudioSource that removes itself when the clip
			// ends, so repeated calls overlap rather than cut each other off.
			AudioSource.PlayClipAtPoint(getJinBiEffect, transform.position);
		}
	}
	
	//默认炮炮弹声音
	internal void playPaoDanNo4Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(paoDanNo4Effect, transform.position);
		}
	}
	
	//默认子弹碰撞声音
	internal void playZhongDanNo4Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(zhongdanNo4Effect, transform.position);
		}
	}
	
	//”梅花“子弹发射声音
	internal void playPaoDanNo1Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(paoDanNo1Effect, transform.position);
		}
	}
	
	//”麦穗“子弹发射声音
	internal void playPaoDanNo2Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(paoDanNo2Effect, transform.position);
		}
	}
	
	//”导弹“子弹发射声音
	internal void playPaoDanNo3Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(paoDanNo3Effect, transform.position);
		}
	}

	internal void playPaoDanNo5Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(paoDanNo5Effect, transform.position);
		}
	}
	
	internal void playPaoDanNo6Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(paoDanNo6Effect, transform.position);
		}
	}
	
	//”梅花“子弹碰撞声音
	internal void playZhongDanNo1Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(zhongdanNo1Effect, transform.position);
		}
	}

	//"麦穗"子弹碰撞声音
	internal void playZhongDanNo2Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(zhongdanNo2Effect, transform.position);
		}
	}

	//”导弹“子弹碰撞声音
	internal void playZhongDanNo3Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(zhongdanNo3Effect, transform.position);
		}
	}
	
	/// <summary>
	/// zidanSetup calls this when a bullet whose name contains No5 touches a jiangshi or renwu
	/// object.
	/// </summary>
	internal void playZhongDanNo5Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(zhongdanNo5Effect, transform.position);
		}
	}
	
	/// <summary>
	/// zidanSetup calls this only when a No6 bullet meets a biaoji object with the same text after
	/// '-'.
	/// </summary>
	internal void playZhongDanNo6Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(zhongdanNo6Effect, transform.position);
		}
	}

	//点击音效
	internal void playOnclickSound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(soundEffect, transform.position);
		}
	}
	
	//选择炮时的音效
	internal void playXuanZePaoSound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(xuanZePaoEffect, transform.position);
		}
	}
	
	//”升级“音效
	internal void playLevelUpSound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(levelUpEffect, transform.position);
		}
	}

	internal void playFeiTingSound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(feiTingEffect, transform.position);
		}
	}

	internal void playMeiYouZiDanSound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(meiyouZidanEffect, transform.position);
		}
	}

	/// <summary>
	/// The getJiangLi sounds each have their own clip field, numbered from 2 because there is no
	/// getJiangLi1Effect.
	/// </summary>
	internal void playGetJiangLi2Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(getJiangLi2Effect, transform.position);
		}
	}
	
	internal void playGetJiangLi3Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(getJiangLi3Effect, transform.position);
		}
	}
	
	internal void playGetJiangLi4Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(getJiangLi4Effect, transform.position);
		}
	}
	
	internal void playGetJiangLi5Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(getJiangLi5Effect, transform.position);
		}
	}
	
	internal void playGetDadaoJiangLiSound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(daDaoJiangliEffect, transform.position);
		}
	}
	
	internal void playGetJiangLi6Sound() {
		if(checkSoundSetup()) {
			AudioSource.PlayClipAtPoint(getJiangLi6Effect, transform.position);
		}
	}

	//判断音效是否关闭
	private bool checkSoundSetup() {
		// Read fresh on every call, so switching sound off silences the next effect but leaves any
		// track already started still playing.
		return GameManager.Instance.getSoundFlag();
    }
}
