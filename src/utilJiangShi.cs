/*
 * Holds the scene references and tuning tables for one round, and switches the home, selection and
 * level screens on and off. Start fills beishus, speed and allBloods in code, overriding inspector
 * values, then shows a random background and sets the sound button from the saved flag. Other
 * scripts reach it through the static instance; zantingManager fades black, and the yindao scripts
 * toggle the yindao_ objects. Level and experience live in GameManager, and this class only turns
 * them into a bar fraction and triggers the level-up reward.
 */
using UnityEngine;

//控制一局游戏里所有东西初始化的类
public class utilJiangShi : MonoBehaviour {

	//临时存储子弹的地方
	public Transform tempRoot1;
	
	public Transform tempRoot2;
	
	public Transform tempRoot3;
	
	public Transform tempRoot4;
	
	public Transform tempRoot5;
	
	public Transform tempRoot6;
	
	//僵尸数组
	public GameObject[] jiangshis;
	
	//随机僵尸移动速度数组
	public float[] speed;
	
	//选择炮时的框框
	public GameObject[] paoXuanZeKuangAll;

	//图标
	public Sprite[] paoTuPian;

	//标记
	public GameObject biaoji;
	
	public GameObject biaojiCollider;
	
	public Transform biaojiRoot;

	//换炮时的炫光动画
	public GameObject huanPaoEffect;

	//换炮时的弹窗
	public scalePageTween gouMaiPaoPage;

	//使用金币换炮时的弹窗
	public scalePageTween jinBiGouMaiPaoPage;

	//升级时的弹窗
	public scalePageTween shengjiPage;
	
	public Collider daZiDanCollider;
	
	//回到首页图标
	public Collider[] homePageCollider;
	
	//弹窗使用后制止使用标记
	public bool pageWaiting;

	//刷新炮提示
    public initPaoTuPian paoShuLiangUpdate;
	
	//使用金币换炮数量
	public UILabel jinbiXiaoHaoLabel;
	
	//奖励点击获取倍数
	public UILabel paoBeiShu;
	
	public int[] beishus;
	
	//基本升级奖励
	public int baseLevelJingyan;
	
	//主界面黑色背景
	public SpriteRenderer black;
	
	public GameObject homeScene;
	
	public GameObject showSelect;
	
	public GameObject[] levelScene;
	
	//关卡背景
	public GameObject level1Back;
	
	public GameObject level2Back;
	
	public GameObject[] allScene;
	
	//开宝箱图标
	public scalePageTween baoxiangPage;
	
	//炮图片初始化调用
	public initPaoTuPian initPao;
	
	public GameObject[] soundFlag;

	//根据子弹伤害传入数字来设定伤害程度
	public int[] allBloods;
	
	//背景图片
	public GameObject[] beijingTu;
	
	//触发狂暴模式
	public Animator KBSetup;


	public Transform jiangliPaoMuBiao;
	
	public Transform pao2Mubiao;

	public Transform pao3Mubiao;
	
	public Transform pao4Mubiao;

	public Transform pao5Mubiao;

	public Transform pao6Mubiao;

	public GameObject jiangBei;

	//任务计数器
	public renwuRootSetup rentuRootSetup;

	public GameObject[] renwuRoot1List;

	public GameObject[] renwuRoot2List;

	public bool renwuStart;

	public GameObject renwuDilong_Chusheng;

	public GameObject renwuDaBo_Chusheng;

	public GameObject renwuDadao_Chusheng;

	public Animator dilongTishi;

	public Animator daBoTishi;

	public Animator dadaoTishi;

	public Animator huangDiTishi;

	public Animator taijianTishi;

	public Animator guanLaoyeTishi;

	public Animator feilongTishi;

	public Animator kaitongPao4;

	public GameObject pao4Icon;

	public Collider pao4Collider;

	public Animator kaitongPao5;

	public GameObject pao5Icon;

	public Collider pao5Collider;

	public Animator kaitongPao6;

	public GameObject pao6Icon;

	public Collider pao6Collider;

	//随机大到奖励弹窗
	public scalePageTween openDadaojiangli;

	public scalePageTween closeDadaojiangli;






	public GameObject yindao_mubiao;

	public GameObject yindao_huanpao;

	public GameObject yindao_beishu;

	public GameObject yindao_queding;

	public GameObject yindao_jiangbei;
	

	
	
	public static utilJiangShi instance;
	
	void Start () {
		// instance is assigned here in Start, not in Awake, so it stays null until this
		// component's Start has run.
		instance = this;
		// Eleven multipliers, matching the eleven BeiShuType values 0 to 10 that qieHuangBeiShu
		// cycles through.
		beishus = new int[11] {1, 2, 5, 10, 20, 30, 40, 50, 60, 70, 80};
		baseLevelJingyan = 100;
		speed = new float[2] {0.01f, 0.02f};
		allBloods = new int[10] {10, 20, 50, 70, 500, 600, 1000, 2000, 2000, 2000};

        setupBeijing();
		renwuStart = false;
		// The sound button shown follows the saved sound flag.
		if (!GameManager.Instance.getSoundFlag()) {
			closeSound();
		}
	}

	void Update () {
		
	}
	
	/**
	 * 打到档位奖励提示功能
	 */
	internal void openDadaoTishi() {
		instance.openDadaojiangli.OnClick();
		// Invoke counts scaled time, so while Time.timeScale is 0 the popup's close waits.
		Invoke("closeDadaoTishi", 3);
	}
	
	private void closeDadaoTishi() {
		instance.closeDadaojiangli.OnClick();
	}

	/**
	 * 设置进入狂暴模式
	 */
	internal void kuangBaoStart() {
		KBSetup.SetTrigger("play");
	}

	//关闭炮选择的框框
	internal void closeAllPaoXuanZeKuang() {
		foreach(GameObject go in paoXuanZeKuangAll) {
			go.SetActive(false);
		}
	}

	//切换子弹倍速
	internal void qieHuangBeiShu() {
		// Steps 0, 1 ... 10 and then wraps: a type of 9 becomes 10, and a type of 10 goes back to
		// 0.
		if(GameManager.Instance.getBeiShuType() < 10) {
			GameManager.Instance.addBeiShuType(1);
		}
		else {
			GameManager.Instance.setBeiShuType(0);
		}
	}

	//更新经验条
	internal float getLevelValue() {

		float level = GameManager.Instance.getWanJiaLevel();
		float jingyan = GameManager.Instance.getWanJiaJingyan();
		// The experience needed is baseLevelJingyan plus 2000 per level, so level 2 fills at 4100.
		// Reaching it raises the level by exactly one, resets experience to 0 and drops any
		// excess, pays the levelJiangLiJinBi reward and opens shengjiPage.
		if(jingyan/(baseLevelJingyan + level * 2000) >= 1) {
			GameManager.Instance.addWanJiaLevel(1);
			GameManager.Instance.setWanJiaJingyan(0);
			shengjiPage.gameObject.GetComponent<levelJiangLiJinBi>().addJinbi();
			shengjiPage.OnClick();
		}
		// Read again after a possible level-up, so right after one the result is 0, for example
		// 0/6100 at level 3.
		level = GameManager.Instance.getWanJiaLevel();
        jingyan = GameManager.Instance.getWanJiaJingyan();
        return jingyan/(baseLevelJingyan + level * 2000);
	}

	internal void showHome() {
		// The daZiDanCollider is turned off whenever home or selection shows, and only
		// closeSelectScene turns it back on.
		daZiDanCollider.enabled = false;
		homeScene.SetActive(true);
	}	
	
	internal void showLevel() {
		for(int i = 0; i < levelScene.Length; i++) {
			levelScene[i].SetActive(true);
		}
		homeScene.SetActive(false);
	}
	
	//切换关卡背景(选关界面)
	internal void openLevel1Back() {
		closeAllLevelBack();
		level1Back.SetActive(true);
	}
	
	//切换关卡背景(选关界面)
	internal void openLevel2Back() {
		closeAllLevelBack();
		level2Back.SetActive(true);
	}
	
	//关闭所有关卡背景(选关界面)
	internal void closeAllLevelBack() {
		if(level1Back.activeSelf) {
			level1Back.SetActive(false);
		}
		if(level2Back.activeSelf) {
			level2Back.SetActive(false);
		}
	}

	internal void openSound() {
		// soundFlag holds two objects shown one at a time: index 1 while sound is on, index 0
		// while it is off.
		soundFlag[0].SetActive(false);
		soundFlag[1].SetActive(true);
	}

	internal void closeSound() {
		soundFlag[0].SetActive(true);
		soundFlag[1].SetActive(false);
	}

	//随机背景
	internal void setupBeijing() {
		// Random.Range with int bounds excludes the upper bound, so any index can be picked; the
		// array needs at least one entry.
		beijingTu[Random.Range(0, beijingTu.Length)].SetActive(true);
	}

	internal void showSelectScene() {

		

		homeScene.SetActive(false);
		showSelect.SetActive(true);

		daZiDanCollider.enabled = false;
	}
	
	internal void closeSelectScene() {
		showSelect.SetActive(false);
		daZiDanCollider.enabled = true;
	}

	//关闭所有场景
	internal void closeAllScene() {
		foreach(GameObject go in allScene) {
			if(go.activeSelf) {
				go.SetActive(false);
			}
		}
	}
	

}
