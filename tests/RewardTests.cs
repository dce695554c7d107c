/*
 * Covers level-ups from experience, reward cannons dropped by walkers, and the timed coin bonus.
 * Reflection is used to reach the private bloodZhi field and the per-cannon round getters. Waits
 * are timed so that animations are caught partway through.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class RewardTests : World {
	[Fact]
	public void EnoughExperienceRaisesTheLevelPaysAndOpensTheLevelUpPage() {
		Play();
		// 2095 plus the 10 experience from one cannon-1 shot passes the level-1 bar of 2100, so
		// the level becomes 2. Experience ends at 0, so the extra 5 is not carried over. The 1400
		// payout comes on top of the 1-coin shot cost.
		Game.setWanJiaJingyan(2095);
		// At yindao 4, closing the level-up page moves the tutorial on to step 5.
		Game.setYindao(4);
		Do("press hongxin 1 2", "wait 0.3");
		Assert.Equal(2, Game.getWanJiaLevel());
		Assert.Equal(0, Game.getWanJiaJingyan());
		Assert.Equal(20000 - 1 + 1400, Game.getJinBi1() + Game.getJinBi2());
		Assert.Equal("1400", Text("shengjiJinbi"));
		Assert.Equal("2", Text("shengjiLevel"));
		Assert.Equal("2", Text("levelLabel"));
		Assert.NotNull(Find("page_shengji"));
		Assert.Contains("levelUpEffect", AudioSource.played);
		Do("click page_shengji_close", "wait 0.2");
		Assert.Null(Find("page_shengji"));
		Assert.Equal(5, Game.getYindao());
		Assert.NotNull(Find("yindao_jiangbei"));
		Game.setWanJiaJingyan(2050);
		Do("press hongxin 1 2", "wait 0.3");
		// At level 2 the bar is 4100 long, so 2050 + 10 = 2060 gives a bar fill of 2060/4100.
		Check.Near(2060 / 4100f, Find("level").GetComponent<UISlider>().sliderValue);
		// Setting 4100 directly and replaying raises the level to 3 and opens the page with no
		// shot fired.
		Game.setWanJiaJingyan(4100);
		Replay();
		Assert.Equal(3, Game.getWanJiaLevel());
		Assert.NotNull(Find("page_shengji"));
	}

	[Fact]
	public void ARewardCannonFliesToItsCannonAndItsPickupAddsRounds() {
		Play();
		Do("wait 6", "press hongxin 1 2", "wait 0.2");
		// Picks a spawned walker that has an active jiangliTu child and renames it so later
		// commands can target it.
		GameObject walker = Engine.All.First(w => w.name.StartsWith("jiangshi_bailing(Clone)")
			&& w.transform.children.Cast<Transform>().Any(c => c.name.StartsWith("jiangliTu") && c.gameObject.activeSelf));
		walker.name += "-target";
		// Setting the private bloodZhi to 1 lets a single zidanNo1 hit kill the walker.
		typeof(jiangshiBlood).GetField("bloodZhi", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(walker.GetComponent<jiangshiBlood>(), 1);
		Do("hit " + walker.name + " zidanNo1", "wait 0.04");
		GameObject pao = Find("jiangliPao");
		// The cannon number follows the first 10 characters of the name, so jiangliPao3 gives 3.
		int n = int.Parse(pao.name.Substring(10));
		string rounds = "getPao" + n + "ShulLiang";
		// The getPaoNShulLiang1 and 2 getters are private, so they are reached by reflection and
		// summed.
		MethodInfo part1 = typeof(GameManager).GetMethod(rounds + "1", BindingFlags.Instance | BindingFlags.NonPublic);
		MethodInfo part2 = typeof(GameManager).GetMethod(rounds + "2", BindingFlags.Instance | BindingFlags.NonPublic);
		// An ordinary bullet hitting xuanPaoN adds no rounds; only the reward cannon's own object
		// does.
		Do("hit xuanPao" + n + " zidanNo1");
		Assert.Equal(50, (int)part1.Invoke(Game, null) + (int)part2.Invoke(Game, null));
		Do("hit xuanPao" + n + " " + pao.name);
		int added = (int)part1.Invoke(Game, null) + (int)part2.Invoke(Game, null) - 50;
		Assert.InRange(added, 1, 4);
		Assert.Contains("getJiangLi" + n + "Effect", AudioSource.played);
		GameObject label = Find("shuliangLabel(Clone)");
		Assert.Equal("+" + added, label.GetComponent<UILabel>().text);
		Assert.Equal("paoChuSheng" + n, label.transform.parent.name);
		// The label still reads 50 right after the pickup and shows 50 + added 0.1 s later.
		Assert.Equal("50", Text("shuliang" + n));
		Do("wait 0.1");
		Assert.Equal((50 + added) + "", Text("shuliang" + n));
		Do("wait 0.84");
		// By about 0.94 s after the pickup the cannon is near the origin. It then drops below y =
		// -0.5 and is inactive by about 1.54 s.
		Assert.InRange(pao.transform.position.magnitude, 0, 0.5f);
		Do("wait 0.5");
		Assert.True(pao.transform.position.y < -0.5f);
		Do("wait 0.1");
		Assert.False(pao.activeSelf);
	}

	[Fact]
	public void TheTimedCoinBonusCountsDownAndIsClaimedThroughItsCoin() {
		Home();
		Game.setJiangBeiShuLiang1(3);
		Game.setRenwuRoot1(12);
		Game.set13Renwu1(0);
		Replay();
		timeManager countdown = Find("daojishi").GetComponent<timeManager>();
		// Root 12 in list 1 shows task 13. The countdown opens at 0:59 or 0:58.
		Assert.Matches("^0:5[89]$", Text("daojishi"));
		// A startTime of 125 displays as 2:05 or 2:04. Below zero the label empties, lingqu
		// appears and getTimeJinBi's collider turns on.
		countdown.startTime = 125;
		Do("wait 0.02");
		Assert.Matches("^2:0[45]$", Text("daojishi"));
		Assert.Null(Find("lingqu"));
		Assert.False(Any("getTimeJinBi").GetComponent<Collider>().enabled);
		countdown.startTime = -1;
		Do("wait 0.02");
		Assert.Equal("", Text("daojishi"));
		Assert.NotNull(Find("lingqu"));
		int coins = Game.getJinBi1() + Game.getJinBi2();
		Do("click getTimeJinBi", "wait 0.02");
		Assert.False(Find("getTimeJinBi").GetComponent<Collider>().enabled);
		Assert.Null(Find("lingqu"));
		// Claiming resets startTime to 59, turns the collider off again and adds one count to task
		// 13.
		Assert.Equal(59, countdown.startTime);
		Assert.Matches("^0:5[89]$", Text("daojishi"));
		Assert.Equal(1, Game.get13Renwu1() + Game.get13Renwu2());
		Assert.Contains("getJinBiEffect", AudioSource.played);
		GameObject root = Find("jinbiRoot(Clone)");
		Assert.Equal("getTimeJinBi", root.transform.parent.name);
		// The amount is the huodeJinbi text without its first character, between 1 and 29.
		int amount = int.Parse(Find("huodeJinbi").GetComponent<UILabel>().text.Substring(1));
		Assert.InRange(amount, 1, 29);
		// Coins are credited between 0.98 s and 1.02 s after effectStart.
		Do("send jinbiRoot effectStart", "wait 0.98");
		Assert.Equal(coins, Game.getJinBi1() + Game.getJinBi2());
		Do("wait 0.04");
		Assert.Equal(coins + amount, Game.getJinBi1() + Game.getJinBi2());
		Assert.NotNull(Find("jinbiGuang"));
		Do("wait 0.3");
		Assert.True(Find("huodeJinbi").GetComponent<UILabel>().color.a < 1);
		Do("wait 0.3");
		Check.Near(new Vector3(-5, -4, 0), Find("jinbiObj").transform.position);
		// Two hits of jinbiObj on jinbiTiao still create only one jinBiIn_Label.
		Do("hit jinbiTiao jinbiObj", "hit jinbiTiao jinbiObj");
		Assert.Equal("+" + amount, Find("jinBiIn_Label(Clone)").GetComponent<UILabel>().text);
		Assert.Single(Engine.All, go => go.name == "jinBiIn_Label(Clone)");
		Do("wait 2.5");
		Assert.Null(Find("jinbiRoot(Clone)"));
	}
}
