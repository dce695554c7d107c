/*
 * Builds the comic and home scenes in code from GameObjects and components. Fields whose names are
 * built from numbers are wired by reflection, the rest directly. Load installs itself as
 * Engine.loadLevel, so one scene can ask for the other by name. Each scene root and the prefab
 * holder start inactive, so nothing under them runs while it is assembled; for a scene, the final
 * SetActive(true) starts everything at once. Small helpers create plain, hidden, tagged, clickable
 * and labelled objects. Pager attaches the tween that scales a page open or shut.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's two scenes, built in code as Unity's scene files would lay them out: each scene is built under an
/// inactive root, wired, then activated. Art is blank placeholders.
/// </summary>
public static class Scenes {
	public static void Load(string name) {
		// Set on every load, so a script that loads a level by name comes back here. An unknown
		// name only prints a message and builds nothing.
		Engine.loadLevel = Load;
		if (name == "manhua") {
			Manhua();
		} else if (name == "home") {
			Home();
		} else {
			Console.WriteLine("no scene named " + name);
		}
	}

	// The comic: four panels slide in one after the other; the last one loads home.
	static void Manhua() {
		GameObject root = Hidden("manhua", null);
		Make("Main Camera", root).AddComponent<Camera>();
		for (int i = 1; i <= 4; i++) {
			// Every panel starts at (10, 0) and is moved by its moveTo script.
			GameObject panel = Make("manhua" + i, root, 10, 0);
			panel.AddComponent<SpriteRenderer>().sprite = Art("manhua" + i);
			moveTo move = panel.AddComponent<moveTo>();
			// Targets by index: 1 goes to (-2, 2), 2 to (2, 2), 3 to (-2, -2) and 4 to (2, -2).
			move.x = i % 2 == 0 ? 2 : -2;
			move.y = i <= 2 ? 2 : -2;
			move.secondTime = 1;
			// Delays are 0.1, 1.6, 3.1 and 4.6 seconds, so with one-second moves each panel
			// arrives before the next starts.
			move.yanshiTime = 0.1f + (i - 1) * 1.5f;
		}
		root.SetActive(true);
	}

	static void Home() {
		GameObject root = Hidden("scene", null);
		// The prefab holder is a separate root that stays inactive, so templates under it never
		// run.
		GameObject prefabs = Hidden("prefabs", null);
		Make("GameManager", root).AddComponent<GameManager>();
		Sound(root);
		utilJiangShi util = Make("util", root).AddComponent<utilJiangShi>();
		GameObject camera = Make("Main Camera", root);
		camera.AddComponent<Camera>();
		camera.AddComponent<shipei>();
		HomePage(root, util);
		GameObject field = Hidden("levelScene", root);
		// Created before Select and Field so that both can place objects under it, and so util has
		// it at once.
		util.levelScene = new GameObject[] { field };
		selectSetup level1 = Select(root, util);
		Field(field, prefabs, util);
		// Set only after Field, because Field is what assigns util.paoBeiShu.
		level1.beishuLabel = util.paoBeiShu;
		// Built last, since homeScene comes from HomePage, showSelect from Select and field from
		// Field.
		util.allScene = new GameObject[] { util.homeScene, util.showSelect, field };
		Stopwatch(root);
		root.SetActive(true);
	}

	static void Sound(GameObject root) {
		GameObject go = Make("soundManager", root);
		soundManager sound = go.AddComponent<soundManager>();
		// Reflection fills every public AudioClip field with a clip named after the field, and
		// every AudioSource field with a child object of that name carrying a source. Fields of
		// any other type are left as they are.
		foreach (FieldInfo f in typeof(soundManager).GetFields()) {
			if (f.FieldType == typeof(AudioClip)) {
				f.SetValue(sound, new AudioClip { name = f.Name });
			} else if (f.FieldType == typeof(AudioSource)) {
				f.SetValue(sound, Make(f.Name, go).AddComponent<AudioSource>());
			}
		}
	}

	static void HomePage(GameObject root, utilJiangShi util) {
		GameObject home = Make("homePage", root);
		util.homeScene = home;
		GameObject start = Button("start", home, 0, 0);
		start.AddComponent<showHome>();
		Label("startLabel", start, "start");
		GameObject soundClosed = Button("soundClosed", home, 3, 3);
		soundClosed.AddComponent<chagenSoundSetup>();
		// Only the open-sound button starts visible; soundFlag keeps the order closed, then open.
		soundClosed.SetActive(false);
		GameObject soundOpen = Button("soundOpen", home, 3, 3);
		soundOpen.AddComponent<chagenSoundSetup>();
		util.soundFlag = new GameObject[] { soundClosed, soundOpen };
		GameObject exit = Button("exit", home, 3, -3);
		exit.AddComponent<exitGame>();
		GameObject paihang = Button("paihang", home, -3, -3);
		paihang.AddComponent<showPaiHang>().paihang = Pager(Make("open_paihang", root), Page("page_paihang", root), true, true);
		// The five home-page buttons, in the order they were made, so util can switch their clicks
		// off together.
		util.homePageCollider = new Collider[] { start.GetComponent<Collider>(), soundClosed.GetComponent<Collider>(),
			soundOpen.GetComponent<Collider>(), exit.GetComponent<Collider>(), paihang.GetComponent<Collider>() };
	}

	// Level select; level 2 is there only from 100 trophies on.
	static selectSetup Select(GameObject root, utilJiangShi util) {
		GameObject select = Hidden("select", root);
		util.showSelect = select;
		Button("home", select, -3, 0).AddComponent<selectSetup>();
		selectSetup level1 = Button("level1", select, 0, 0).AddComponent<selectSetup>();
		GameObject level2 = Button("level2", select, 3, 0);
		level2.AddComponent<selectSetup>();
		// The level 2 button starts hidden. selectButtonSetup on the select page holds it, its
		// hint and its map, both of which start hidden.
		level2.SetActive(false);
		selectButtonSetup lock2 = select.AddComponent<selectButtonSetup>();
		lock2.button = level2;
		lock2.tishi = Hidden("level2Tishi", select, 3, -1);
		lock2.level2 = Hidden("map2", select, 3, 1);
		return level1;
	}

	// The stopwatch and the buttons that drive it.
	static void Stopwatch(GameObject root) {
		// The label sits at (-6, 4) and starts empty; the same object holds the counter that
		// writes to it.
		UILabel label = Label("stopwatch", root, "", -6, 4);
		TimeCounter counter = label.gameObject.AddComponent<TimeCounter>();
		counter.label = label;
		Make("testCounter", root).AddComponent<TestCounter>().counter = counter;
	}

	static void Field(GameObject field, GameObject prefabs, utilJiangShi util) {
		util.level1Back = Hidden("level1Back", field);
		util.level2Back = Hidden("level2Back", field);
		util.beijingTu = new GameObject[] { Hidden("beijing1", field), Hidden("beijing2", field) };
		util.black = Make("black", field).AddComponent<SpriteRenderer>();
		util.black.color = new Color(0, 0, 0, 0);
		Transform[] lanes = new Transform[6];
		for (int i = 0; i < 6; i++) {
			// Lanes 2, 3 and 5 start at x = -7 and the rest at x = 7. Rows go from y = 4 for lane
			// 1 down to y = -1 for lane 6.
			bool rightward = i == 1 || i == 2 || i == 4;
			lanes[i] = Make("chushengdian" + (i + 1), field, rightward ? -7 : 7, 4 - i).transform;
		}
		util.tempRoot1 = lanes[0];
		util.tempRoot2 = lanes[1];
		util.tempRoot3 = lanes[2];
		util.tempRoot4 = lanes[3];
		util.tempRoot5 = lanes[4];
		util.tempRoot6 = lanes[5];
		util.biaojiRoot = Make("biaojiRoot", field).transform;
		util.biaoji = Prefab("icon", prefabs, null);
		util.biaoji.AddComponent<SpriteRenderer>();
		util.biaojiCollider = Prefab("biaojiCollider", prefabs, "biaoji");
		util.biaojiCollider.AddComponent<Collider2D>();
		util.biaojiCollider.AddComponent<eventDeleteObj>();
		util.huanPaoEffect = Prefab("huanPaoEffect", prefabs, null);
		util.paoTuPian = new Sprite[6];
		// Sprites pao1 to pao6, one per round kind, indexed from 0.
		for (int i = 0; i < 6; i++) {
			util.paoTuPian[i] = Art("pao" + (i + 1));
		}

		UILabel shuliangLabel = Prefab("shuliangLabel", prefabs, null).AddComponent<UILabel>();
		UILabel jinBiIn = Prefab("jinBiIn_Label", prefabs, null).AddComponent<UILabel>();
		jinBiIn.gameObject.AddComponent<jinBiLableXiaoShi>();
		GameObject jinbiTiao = Make("jinbiTiao", field, -5, -4);
		jinbiTiao.AddComponent<Collider2D>();
		// The spot, half a unit above the coin bar, that both the bar and the order manager use
		// for incoming coin labels.
		Transform jinBiInChuSheng = Make("jinBiInChuSheng", jinbiTiao, 0, 0.5f).transform;
		showJinBiAdd coinBar = jinbiTiao.AddComponent<showJinBiAdd>();
		coinBar.jinBiInPrefab = jinBiIn;
		coinBar.jinBiInChuSheng1 = jinBiInChuSheng;
		UILabel coins = Label("jinbi", jinbiTiao, "");
		GameObject jinbiRoot = CoinRoot(prefabs, jinbiTiao.transform.position);

		UILabel beishu = Label("beishu", field, "1", 2, -4);
		util.paoBeiShu = beishu;
		util.jinbiXiaoHaoLabel = Label("xiaohao", field, "1", 2, -4.5f);
		util.jiangliPaoMuBiao = Make("jiangliMuBiao", field, 0, 0).transform;
		// Indexed by round number 1 to 6, so index 0 stays null. rounds holds the count labels for
		// rounds 2 to 6 at index n - 2.
		Transform[] chuSheng = new Transform[7];
		util.paoXuanZeKuangAll = new GameObject[6];
		UILabel[] rounds = new UILabel[5];
		for (int n = 1; n <= 6; n++) {
			// Choices xuanPao1 to xuanPao6 sit at x = -6 to -1 along y = -4.5.
			GameObject choice = Button("xuanPao" + n, field, n - 7, -4.5f);
			util.paoXuanZeKuangAll[n - 1] = Hidden("kuang" + n, choice);
			chuSheng[n] = Make("paoChuSheng" + n, choice, 0, 0.5f).transform;
			if (n >= 2) {
				rounds[n - 2] = Label("shuliang" + n, choice, "", 0, -0.3f);
				choice.AddComponent<Collider2D>();
				// Script and field names are built from n, so round 3 gets getJiangLiPao3 with its
				// field paoChuSheng3 and util.pao3Mubiao.
				Component pickup = choice.AddComponent(Script("getJiangLiPao" + n));
				Set(pickup, "shuliangLablePrefab", shuliangLabel);
				Set(pickup, "paoChuSheng" + n, chuSheng[n]);
				Set(util, "pao" + n + "Mubiao", choice.transform);
			}
			// Rounds 4 to 6 start with a grey icon and their collider off, so NGUI sends them no
			// clicks until something turns it on.
			if (n >= 4) {
				Set(util, "kaitongPao" + n, Make("kaitong" + n, choice).AddComponent<Animator>());
				GameObject icon = Make("paoTu" + n, choice);
				icon.AddComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f, 1);
				Set(util, "pao" + n + "Icon", icon);
				Set(util, "pao" + n + "Collider", choice.GetComponent<Collider>());
				choice.GetComponent<Collider>().enabled = false;
			}
		}

		GameObject qiang = Make("qiang", field, 0, -4);
		qiang.AddComponent<SpriteRenderer>().sprite = util.paoTuPian[0];
		qiang.AddComponent<Animator>();
		Transform qiangKou = Make("qiangKou", qiang, 0, 0.8f).transform;
		GameObject dapaoEffect = Make("dapaoEffect", qiang, 0, 0.8f);
		dapaoEffect.AddComponent<Animator>();
		for (int n = 1; n <= 6; n++) {
			// The parent of each kuang object is its choice button, so each choice gets one
			// paoSelect that shares the gun object and the count label prefab.
			paoSelect choose = util.paoXuanZeKuangAll[n - 1].transform.parent.gameObject.AddComponent<paoSelect>();
			choose.pao = qiang;
			choose.paoXuanZeKuang = util.paoXuanZeKuangAll[n - 1];
			choose.shuliangLablePrefab = shuliangLabel;
		}
		initPaoTuPian init = Make("initPao", field).AddComponent<initPaoTuPian>();
		init.pao = qiang.GetComponent<SpriteRenderer>();
		init.paoShuLiangLabels = rounds;
		util.initPao = init;
		// One initPaoTuPian serves util under both fields.
		util.paoShuLiangUpdate = init;

		GameObject level = Make("level", field, -3, 4.5f);
		UISlider levelBar = level.AddComponent<UISlider>();
		level.AddComponent<levelManager>().wanjiaLevel = Label("levelLabel", level, "");
		GameObject jiangBei = Make("jiangbei", field, 3, 4.5f);
		jiangBei.AddComponent<Animator>();
		jiangBei.AddComponent<jiangbeiSetup>().huode = Label("jiangbeiLabel", jiangBei, "");
		util.jiangBei = jiangBei;

		// These are built before the gun, because Rage returns the page the gun needs.
		Pages(field, util, shuliangLabel, chuSheng, init, beishu);
		GameObject kuangbaoPage = Rage(field, util, init);
		Airship(field, jinBiIn, jinBiInChuSheng, jinbiTiao);
		TimedCoins(field, jinbiRoot);

		GameObject shot = Button("hongxin", field, 0, 0);
		util.daZiDanCollider = shot.GetComponent<Collider>();
		hongxin gun = shot.AddComponent<hongxin>();
		gun.qiang = qiang.transform;
		gun.qiangKou = qiangKou;
		gun.dapaoEffect = dapaoEffect;
		gun.levelObj = level;
		gun.kuangbaoPage = kuangbaoPage;
		gun.zidanPrefabs = Bullets(prefabs);

		GameObject multiplier = Button("huanBeiShu", field, 2, -3.5f);
		huanBeiShu change = multiplier.AddComponent<huanBeiShu>();
		change.beishuLabel = beishu;
		change.initPaoTuPian = init;
		change.beishuAnimator = multiplier.AddComponent<Animator>();
		change.duoBeiTiShi = Pager(Make("open_duoBei", field), Page("page_duoBei", field), true, true);

		GameObject[] walkers = new GameObject[5];
		string[] kinds = { "jiangshi_bailing", "jiangshi_haizi", "jiangshi_jackson", "jiangshi_gege", "jiangshi_huangshang" };
		for (int i = 0; i < 5; i++) {
			// Only the last kind, jiangshi_huangshang, gets four hit animators.
			walkers[i] = Walker(kinds[i], prefabs, i == 4);
		}
		util.jiangshis = walkers;
		// Spawner for walkers from util.jiangshis, which must already be filled at this point.
		Make("chuSheng", field).AddComponent<jiangshiChuSheng>();
		Visitors(field, prefabs, util, coins, jinbiRoot);
		Tasks(field, util);
		Tutorial(field, util);
		Borders(field);

		// Two hidden animators are placed at x = -1 and x = 1 under it.
		GameObject rising = Make("diShangJiangShi", field, 0, 2);
		rising.AddComponent<diShangJiangShi>();
		for (int i = 1; i <= 2; i++) {
			Hidden("diShang" + i, rising, i * 2 - 3, 0).AddComponent<Animator>();
		}
		GameObject particles = Make("particles", field);
		particles.AddComponent<ParticleSystem>();
		particles.AddComponent<Renderer>();
		particles.AddComponent<SetParticleSortingLayer>().sortingLayerName = "effect";
		Button("paotai", field, 5, -4).AddComponent<rotateTo>();
		Make("goal", field).AddComponent<goalMoveTo>();
	}

	// Pop-up pages: buying rounds and coins, level-up, the gift chest, the big reward, pause.
	static void Pages(GameObject field, utilJiangShi util, UILabel shuliangLabel, Transform[] chuSheng, initPaoTuPian init, UILabel beishu) {
		GameObject buyRounds = Page("page_gouMaiPao", field);
		showMaiPaoSetup entries = buyRounds.AddComponent<showMaiPaoSetup>();
		entries.paoInfos = new GameObject[5];
		for (int n = 2; n <= 6; n++) {
			GameObject entry = Make("paoInfo" + n, buyRounds);
			entries.paoInfos[n - 2] = entry;
			foreach (string amount in new string[] { "-20ge", "-200ge" }) {
				// Buttons are named by round and amount, such as "2-20ge" and "2-200ge". Every one
				// shares the same five spawn points.
				addPaoShuLiang buy = Button(n + amount, entry, 0, 0).AddComponent<addPaoShuLiang>();
				buy.shuliangLablePrefab = shuliangLabel;
				buy.paoChuSheng2 = chuSheng[2];
				buy.paoChuSheng3 = chuSheng[3];
				buy.paoChuSheng4 = chuSheng[4];
				buy.paoChuSheng5 = chuSheng[5];
				buy.paoChuSheng6 = chuSheng[6];
			}
		}
		util.gouMaiPaoPage = Pager(Make("open_gouMaiPao", field), buyRounds, true, true);

		GameObject buyCoins = Page("page_jinBiGouMai", field);
		foreach (string amount in new string[] { "5000", "20000", "40000" }) {
			Button("jinbi-" + amount, buyCoins, 0, 0).AddComponent<RMBToJinBi>();
		}
		util.jinBiGouMaiPaoPage = Pager(Make("open_jinBiGouMai", field), buyCoins, true, true);
		// The button that opens the coin page; it is separate from the page's own Pager.
		Button("gouMaiJinBi", field, -5, -3.5f).AddComponent<showGouMaiJinBi>();

		GameObject levelUp = Hidden("page_shengji", field);
		// The level-up page is Hidden, not Page, so its close button is built here and also gets
		// closeLevelUp.
		GameObject levelUpClose = Button("page_shengji_close", levelUp, 0, -1);
		Pager(levelUpClose, levelUp, false, false);
		levelUpClose.AddComponent<closeLevelUp>();
		GameObject levelUpOpen = Make("open_shengji", field);
		util.shengjiPage = Pager(levelUpOpen, levelUp, true, true);
		levelJiangLiJinBi reward = levelUpOpen.AddComponent<levelJiangLiJinBi>();
		reward.jinBiShuLiang = Label("shengjiJinbi", levelUp, "");
		reward.nowLevel = Label("shengjiLevel", levelUp, "");

		GameObject chest = Page("page_baoxiang", field);
		Button("baoxiang", chest, 0, 0).AddComponent<getBaoXiang>();
		util.baoxiangPage = Pager(Make("open_baoxiang", field), chest, true, true);
		Button("baoxiangButton", field, 5, 3).AddComponent<openScalePage>();

		GameObject bigReward = Hidden("page_dadao", field);
		Label("dadaoJinbi", bigReward, "").gameObject.AddComponent<getDadaoJinbi>();
		util.openDadaojiangli = Pager(Make("open_dadao", field), bigReward, true, true);
		// Opening and closing the big reward use two separate Pager objects on the same page, both
		// leaving shooting on.
		util.closeDadaojiangli = Pager(Make("close_dadao", field), bigReward, false, true);

		GameObject pause = Hidden("page_zanting", field);
		Button("zanting", field, 6, 4.5f).AddComponent<zantingManager>().zantingPage = Pager(Make("open_zanting", field), pause, true, true);
		GameObject home = Button("InGamePause_Dialog_UI_2", pause, 0, -1);
		home.AddComponent<showHome>();
		foreach (GameObject resume in new GameObject[] { Button("jixu", pause, 0, 0), home }) {
			// Both resume and the home button close the pause page, and each also gets a
			// zantingManager.
			Pager(resume, pause, false, false);
			resume.AddComponent<zantingManager>();
		}
	}

	static GameObject Rage(GameObject field, utilJiangShi util, initPaoTuPian init) {
		util.KBSetup = Make("kuangbaoEffect", field).AddComponent<Animator>();
		GameObject page = Hidden("page_kuangBao", field);
		// The page carries a closing tween on itself as well as the opening one built on
		// open_kuangBao.
		Pager(page, page, false, true);
		kuangbaoSetup rage = page.AddComponent<kuangbaoSetup>();
		rage.kuangbaoPage = Pager(Make("open_kuangBao", field), page, true, true);
		rage.initPaoTuPian = init;
		rage.dalibao = util.baoxiangPage;
		openkuangBao button = Button("kuangbao", field, 5, -3).AddComponent<openkuangBao>();
		button.obj_kuangbao = page;
		button.slider = Make("kuangbaoSlider", button.gameObject).AddComponent<UISlider>();
		return page;
	}

	static void Airship(GameObject field, UILabel jinBiIn, Transform jinBiInChuSheng, GameObject jinbiTiao) {
		GameObject ship = Hidden("feiTing", field, 0, 3);
		feiTingSetup setup = ship.AddComponent<feiTingSetup>();
		setup.zadan = Hidden("zadan", ship);
		GameObject shot = Make("feiTingPaoCollider", ship);
		shot.tag = "feiTingPao";
		setup.feiTingPaoCollider2D = shot.AddComponent<Collider2D>();
		// The airship's shot collider starts off and is tagged "feiTingPao".
		setup.feiTingPaoCollider2D.enabled = false;
		setup.obj_feiting = ship;
		GameObject cannon = Make("feiTingPao", ship, 0, -0.5f);
		cannon.AddComponent<Animator>();
		cannon.AddComponent<feiTingPaoSetup>();
		openFeiTing button = Button("feiTingButton", field, 6, -3).AddComponent<openFeiTing>();
		button.obj_feiting = ship;
		button.slider = Make("feiTingSlider", button.gameObject).AddComponent<UISlider>();
		orderManager orders = Make("orderManager", field).AddComponent<orderManager>();
		orders.jinBiInPrefab = jinBiIn;
		orders.jinBiInChuSheng1 = jinBiInChuSheng;
		orders.jinBiTiaoRoot = jinbiTiao;
		// The order manager reuses the coin label prefab and spawn point from the coin bar, and
		// holds the airship button.
		orders.openFeiTing = button;
	}

	// The countdown to the timed coin bonus and the button that claims it.
	static void TimedCoins(GameObject field, GameObject jinbiRoot) {
		GameObject claim = Button("getTimeJinBi", field, -6, 3);
		// The claim button starts unclickable. The countdown, starting at 59, holds the same
		// collider and the hidden lingqu icon, which getTimeJinBi also references.
		claim.GetComponent<Collider>().enabled = false;
		timeManager countdown = Label("daojishi", field, "", -6, 3.5f).gameObject.AddComponent<timeManager>();
		countdown.startTime = 59;
		countdown.getjinbiIcon = Hidden("lingqu", claim);
		countdown.collider = claim.GetComponent<Collider>();
		getTimeJinBi bonus = claim.AddComponent<getTimeJinBi>();
		bonus.timeLabel = countdown;
		bonus.lingquIcon = countdown.getjinbiIcon;
		bonus.jinbiRoot = jinbiRoot;
	}

	// A coin reward: its label shows the amount, the coin flies to the coin bar.
	static GameObject CoinRoot(GameObject prefabs, Vector3 coinBar) {
		GameObject root = Prefab("jinbiRoot", prefabs, null);
		getJinBiRootSetup setup = root.AddComponent<getJinBiRootSetup>();
		setup.huodeJinbiLable = Label("huodeJinbi", root, "");
		setup.huodeJinbiLable.gameObject.AddComponent<jinBiLableXiaoShi>();
		GameObject coin = Make("jinbiObj", root);
		coin.tag = "jinbi";
		coin.AddComponent<Collider2D>();
		jinbiEffectSetup fly = coin.AddComponent<jinbiEffectSetup>();
		// Only x and y of the passed position are used as the coin's flight target, reached in
		// half a second.
		fly.x = coinBar.x;
		fly.y = coinBar.y;
		fly.time = 0.5f;
		fly.jinbiEffect = Hidden("jinbiGuang", coin);
		setup.jinbiObj = coin;
		return root;
	}

	static Rigidbody2D[] Bullets(GameObject prefabs) {
		GameObject effect3 = Prefab("zidan3Effect", prefabs, null);
		// Effects 5 and 6 are made active with a collider, while effect 3 is a plain, untagged
		// object. All six bullets share these three.
		GameObject effect5 = Effect("zidan5Effect", prefabs, true);
		GameObject effect6 = Effect("zidan6Effect", prefabs, true);
		Rigidbody2D[] bullets = new Rigidbody2D[6];
		for (int n = 1; n <= 6; n++) {
			GameObject bullet = Prefab("zidanNo" + n, prefabs, "zidan");
			bullet.AddComponent<Collider2D>();
			bullets[n - 1] = bullet.AddComponent<Rigidbody2D>();
			zidanSetup setup = bullet.AddComponent<zidanSetup>();
			// Bullet 4 gets its own inactive hurting effect as a child; the others get a hidden
			// plain child named after their number.
			setup.zidanEffect = n == 4 ? Effect("zidan4Effect", bullet, false) : Hidden("zidan" + n + "Effect", bullet);
			setup.zidan3Effect = effect3;
			setup.zidan5Effect = effect5;
			setup.zidan6Effect = effect6;
		}
		return bullets;
	}

	// An effect that hurts walkers for a moment.
	static GameObject Effect(string name, GameObject parent, bool active) {
		GameObject effect = Prefab(name, parent, "zidan");
		effect.AddComponent<Collider2D>();
		effect.AddComponent<eventDeleteObj>();
		effect.SetActive(active);
		return effect;
	}

	// A walker, with its hit animators, the place it shows when it dies, and the reward cannon it may carry there.
	static GameObject Walker(string name, GameObject parent, bool fourTags) {
		// Tagged "jiangshi" so other scripts can tell walkers apart by tag.
		GameObject walker = Prefab(name, parent, "jiangshi");
		walker.AddComponent<SpriteRenderer>();
		walker.AddComponent<Animator>();
		walker.AddComponent<Collider2D>();
		jiangshiBlood blood = walker.AddComponent<jiangshiBlood>();
		blood.tag1 = Make("tag1", walker).AddComponent<Animator>().gameObject;
		if (fourTags) {
			blood.tag2 = Make("tag2", walker).AddComponent<Animator>().gameObject;
			blood.tag3 = Make("tag3", walker).AddComponent<Animator>().gameObject;
			blood.tag4 = Make("tag4", walker).AddComponent<Animator>().gameObject;
		}
		blood.tempFangXiang = new Transform[] { Make("fangxiang", walker).transform };
		blood.deadShow = Hidden("deadShow", walker);
		blood.jiangliPaos = new GameObject[5];
		blood.jiangliPaoIcon = new GameObject[5];
		for (int n = 2; n <= 6; n++) {
			// The reward cannons for rounds 2 to 6 are stored at index n - 2. Each is tagged "pao"
			// + n and given the pao + n + Setup script with time 0.5.
			GameObject pao = Hidden("jiangliPao" + n, blood.deadShow);
			pao.tag = "pao" + n;
			pao.AddComponent<Collider2D>();
			Set(pao.AddComponent(Script("pao" + n + "Setup")), "time", 0.5f);
			blood.jiangliPaos[n - 2] = pao;
			blood.jiangliPaoIcon[n - 2] = Hidden("jiangliTu" + n, walker);
		}
		blood.effectBlue = Hidden("effectBlue", walker);
		return walker;
	}

	static void Visitors(GameObject field, GameObject prefabs, utilJiangShi util, UILabel coins, GameObject jinbiRoot) {
		gameUpdate update = Make("gameUpdate", field).AddComponent<gameUpdate>();
		update.jinbiLabel = coins;
		util.renwuDilong_Chusheng = Make("renwuDilong_Chusheng", field, 7, 0.5f);
		util.renwuDaBo_Chusheng = Make("renwuDaBo_Chusheng", field, 7, 0.5f);
		util.renwuDadao_Chusheng = Make("renwuDadao_Chusheng", field, -7, 0.5f);
		foreach (string hint in new string[] { "dilongTishi", "daBoTishi", "dadaoTishi", "huangDiTishi", "taijianTishi", "guanLaoyeTishi", "feilongTishi" }) {
			// Each hint name is also a field name on util, filled with an Animator through Set.
			Set(util, hint, Make(hint, field).AddComponent<Animator>());
		}
		update.dilong = Prefab("dilong", prefabs, "renwu");
		update.daBo = Prefab("daBo", prefabs, "renwu");
		foreach (GameObject big in new GameObject[] { update.dilong, update.daBo }) {
			big.AddComponent<Collider2D>();
			// Both big visitors share one renwuDilongSetup type and the same coin reward template.
			big.AddComponent<renwuDilongSetup>().jinbiRoot = jinbiRoot;
		}
		update.dadao = Group("renwu_dadao", prefabs);
		update.xiaobing = Group("renwu_xiaobing", prefabs);
		update.huangdi = Group("renwu_huangdi", prefabs);
	}

	// A visitor leading walkers who stand still; it goes when they are all killed.
	static GameObject Group(string name, GameObject prefabs) {
		GameObject group = Prefab(name, prefabs, "renwu");
		group.AddComponent<Collider2D>();
		group.AddComponent<renwuDadaoSetup>();
		for (int i = 0; i < 2; i++) {
			// Two plain walkers, each with a single hit animator, stand at local x = 0 and x = 1
			// under the visitor.
			Walker("renwu_jiangshi", group, false).transform.localPosition = new Vector3(i, 0, 0);
		}
		return group;
	}

	// Two lists of 17 panels: entry i holds task i + 1, entry 16 is a plain panel.
	static void Tasks(GameObject field, utilJiangShi util) {
		util.rentuRootSetup = Make("renwuRoot", field).AddComponent<renwuRootSetup>();
		util.renwuRoot1List = new GameObject[17];
		util.renwuRoot2List = new GameObject[17];
		for (int list = 1; list <= 2; list++) {
			GameObject[] panels = list == 1 ? util.renwuRoot1List : util.renwuRoot2List;
			for (int i = 0; i < 17; i++) {
				// Panels are named L1renwu1 to L2renwu17 and placed at x = -2 for list 1 and x = 2
				// for list 2.
				GameObject panel = Hidden("L" + list + "renwu" + (i + 1), field, list * 4 - 6, 3.5f);
				panel.AddComponent<Animator>();
				if (i < 16) {
					// The task script renwu + (i + 1) + Setup gets a label named after the panel
					// in its huode field.
					Set(panel.AddComponent(Script("renwu" + (i + 1) + "Setup")), "huode", Label(panel.name + "Label", panel, ""));
				}
				panels[i] = panel;
			}
		}
	}

	static void Tutorial(GameObject field, utilJiangShi util) {
		util.yindao_mubiao = Hidden("yindao_mubiao", field);
		// Only the target and weapon-change hints get scripts; the other three are bare hidden
		// objects.
		util.yindao_mubiao.AddComponent<yindao_gongji>();
		util.yindao_huanpao = Hidden("yindao_huanpao", field);
		util.yindao_huanpao.AddComponent<yindao_huanpao>();
		util.yindao_beishu = Hidden("yindao_beishu", field);
		util.yindao_queding = Hidden("yindao_queding", field);
		util.yindao_jiangbei = Hidden("yindao_jiangbei", field);
		Make("yindao", field).AddComponent<yindaoSetup>().mubiao = util.yindao_mubiao;
	}

	// The field's edges: bullets, walkers and missiles go there, and so do visitors.
	static void Borders(GameObject field) {
		foreach (string name in new string[] { "borderLeft", "borderRight", "borderTop" }) {
			GameObject border = Make(name, field);
			border.AddComponent<Collider2D>();
			// Each of the three edges carries both cleanup scripts, one for shots and one for
			// visitors.
			border.AddComponent<xiaochuzidan>();
			border.AddComponent<xiaochuRenwu>();
		}
	}

	static GameObject Make(string name, GameObject parent, float x = 0, float y = 0) {
		GameObject go = new GameObject(name);
		if (parent != null) {
			// Parenting comes before the local position, so x and y are relative to the parent; a
			// null parent leaves a scene root.
			go.transform.parent = parent.transform;
		}
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static GameObject Hidden(string name, GameObject parent, float x = 0, float y = 0) {
		GameObject go = Make(name, parent, x, y);
		// Deactivated after parenting, so the object stays off even when its parent is later
		// activated.
		go.SetActive(false);
		return go;
	}

	// Prefabs are kept under an inactive holder, so they never run themselves.
	static GameObject Prefab(string name, GameObject parent, string tag) {
		GameObject go = Make(name, parent);
		if (tag != null) {
			// A null tag leaves the object's default tag.
			go.tag = tag;
		}
		return go;
	}

	// A clickable object: NGUI sends clicks and presses only to objects with an enabled collider.
	static GameObject Button(string name, GameObject parent, float x, float y) {
		GameObject go = Make(name, parent, x, y);
		// Every button gets a Collider so that Shell's click and press can reach it.
		go.AddComponent<Collider>();
		return go;
	}

	static UILabel Label(string name, GameObject parent, string text, float x = 0, float y = 0) {
		UILabel label = Make(name, parent, x, y).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	// A hidden page with a close button that stops shooting while the page shows.
	static GameObject Page(string name, GameObject parent) {
		GameObject page = Hidden(name, parent);
		// The close button sits one unit below the page center.
		Pager(Button(name + "_close", page, 0, -1), page, false, false);
		return page;
	}

	static scalePageTween Pager(GameObject on, GameObject page, bool isOpen, bool canShoot) {
		scalePageTween tween = on.AddComponent<scalePageTween>();
		tween.pageGo = page;
		tween.isOpen = isOpen;
		tween.canShoot = canShoot;
		// An opening tween scales its page to 1 and a closing one to 0, both over 0.3 seconds. The
		// tween lives on the object it is put on, not on the page.
		tween.scaleX = isOpen ? 1 : 0;
		tween.scaleY = isOpen ? 1 : 0;
		tween.secondTime = 0.3f;
		return tween;
	}

	static Type Script(string name) {
		// Looks a type up by its bare name in the game's assembly, which finds only types outside
		// any namespace.
		return typeof(GameManager).Assembly.GetType(name);
	}

	static Sprite Art(string name) {
		// A sprite that carries only its name.
		return new Sprite { name = name };
	}

	// Sets a public field named at run time, as the Inspector does.
	static void Set(object target, string field, object value) {
		// Only public instance fields are found; for a name with no such field GetField returns
		// null and the call throws.
		target.GetType().GetField(field).SetValue(target, value);
	}
}
