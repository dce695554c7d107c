/*
 * Covers the timed visitors: the gift page, the group and the dragon that gameUpdate's timers
 * bring, and how each behaves. Also checks the stepping coin label. PlayFromStepFive sets yindao 5
 * and a trophy count before Replay. Timer sends a gameUpdate timer method directly, and Children
 * counts a spawn root's children.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class VisitorTests : World {
	int Coins {
		get { return Game.getJinBi1() + Game.getJinBi2(); }
	}

	// A player past the tutorial, on level 1.
	void PlayFromStepFive(int trophies) {
		Home();
		Game.setYindao(5);
		Game.setJiangBeiShuLiang1(trophies);
		Replay();
	}

	// One of gameUpdate's timers, due now.
	static void Timer(string method) {
		Find("gameUpdate").SendMessage(method, null);
	}

	static int Children(string root) {
		return Find(root).transform.children.Count;
	}

	[Fact]
	public void TimersBringTheGiftVisitorsAndTheDragon() {
		PlayFromStepFive(0);
		// The gift arrives between 39.6 and 39.8 s, the group between 59.6 and 59.8 s, and the
		// dragon between 179.6 and 179.8 s.
		Do("wait 39.6");
		Assert.DoesNotContain("daDaoJiangliEffect", AudioSource.played);
		Do("wait 0.2");
		Assert.Contains("daDaoJiangliEffect", AudioSource.played);
		Assert.True(Find("page_baoxiang") != null || Find("page_dadao") != null);
		Do("wait 19.8");
		Assert.Equal(0, Children("renwuDadao_Chusheng"));
		Do("wait 0.2");
		Assert.Equal(1, Children("renwuDadao_Chusheng"));
		Do("wait 119.8");
		Assert.Equal(0, Children("renwuDilong_Chusheng"));
		Do("wait 0.2");
		Assert.Equal("dilong(Clone)", Find("renwuDilong_Chusheng").transform.children[0].name);
	}

	[Fact]
	public void DragonsComeFromStepFiveAndBigOnesFromAHundredTrophies() {
		Play();
		Timer("renwu1DilongInit");
		Timer("renwu2DadaoInit");
		// Before yindao 5, neither timer spawns anything.
		Assert.Equal(0, Children("renwuDilong_Chusheng") + Children("renwuDadao_Chusheng"));
		Game.setYindao(5);
		for (int i = 0; i < 20; i++) {
			Timer("renwu1DilongInit");
		}
		Assert.Equal(20, Children("renwuDilong_Chusheng"));
		Assert.Equal(0, Children("renwuDaBo_Chusheng"));
		// At 100 trophies, the renwuDaBo root holds between 1 and 19 after 20 more timer calls.
		Game.setJiangBeiShuLiang1(100);
		for (int i = 0; i < 20; i++) {
			Timer("renwu1DilongInit");
		}
		Assert.InRange(Children("renwuDaBo_Chusheng"), 1, 19);
	}

	[Fact]
	public void TheDragonWalksLeftDropsCoinsWhenHitAndHoldsTheLanes() {
		PlayFromStepFive(0);
		Do("wait 6");
		Timer("renwu1DilongInit");
		Do("wait 0.2");
		Transform dragon = Find("dilong(Clone)").transform;
		Assert.Contains("play", Find("dilongTishi").GetComponent<Animator>().triggers);
		// renwuStart is true while the dragon is out. The dragon moves 1 unit left per second.
		Assert.True(utilJiangShi.instance.renwuStart);
		float x = dragon.position.x;
		Do("wait 1");
		Check.Near(x - 1, dragon.position.x);
		int walkers = Engine.All.Count(go => go.name.StartsWith("jiangshi_"));
		Do("press hongxin 1 2", "wait 0.2", "hit dilong(Clone) zidanNo1", "hit dilong(Clone) zidanNo1");
		// Each hit on the dragon adds one jinbiRoot under it.
		Assert.Equal(2, dragon.Cast<Transform>().Count(c => c.name == "jinbiRoot(Clone)"));
		Assert.Contains("getJinBiEffect", AudioSource.played);
		Do("wait 4");
		// The walker count does not grow while the dragon is out. Once borderLeft removes the
		// dragon, renwuStart turns false and walkers spawn again.
		Assert.Equal(walkers, Engine.All.Count(go => go.name.StartsWith("jiangshi_")));
		Do("hit borderLeft dilong(Clone)", "wait 5");
		Assert.False(utilJiangShi.instance.renwuStart);
		Assert.True(Engine.All.Count(go => go.name.StartsWith("jiangshi_")) > walkers);
	}

	[Fact]
	public void AGroupWhoseWalkersAreKilledGivesTheBigReward() {
		PlayFromStepFive(0);
		Timer("renwu2DadaoInit");
		Do("wait 0.2");
		GameObject group = Find("renwuDadao_Chusheng").transform.children[0].gameObject;
		// The hint to check is chosen by the group's name prefix, with dadaoTishi for any other
		// name.
		string hint = group.name.StartsWith("renwu_huangdi") ? "huangDiTishi" : group.name.StartsWith("renwu_xiaobing") ? "taijianTishi" : "dadaoTishi";
		Assert.Contains("play", Find(hint).GetComponent<Animator>().triggers);
		float x = group.transform.position.x;
		Do("wait 1");
		// The group moves 1 unit right per second. Its first walker has 2000 or 6000 in the
		// private bloodZhi field.
		Check.Near(x + 1, group.transform.position.x);
		Check.Near(new Vector3(0, 0, 0), group.transform.children[0].localPosition);
		object health = typeof(jiangshiBlood).GetField("bloodZhi", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(group.transform.children[0].GetComponent<jiangshiBlood>());
		Assert.Contains(health, new object[] { 2000, 6000 });
		int coins = Coins;
		// After two feiTingPaoCollider hits the whole group is gone.
		Do("click feiTingButton", "send feiTing openCollider", "hit renwu_jiangshi feiTingPaoCollider", "wait 0.02", "hit renwu_jiangshi feiTingPaoCollider", "wait 0.06");
		Assert.DoesNotContain(group, Engine.All);
		Assert.Contains("daDaoJiangliEffect", AudioSource.played);
		Assert.NotNull(Find("page_dadao"));
		int reward = int.Parse(Text("dadaoJinbi"));
		// The reward, from 1000 to 5999, is added to coins at once, and its page is closed by 3.2
		// s.
		Assert.InRange(reward, 1000, 5999);
		Assert.Equal(coins + reward, Coins);
		Do("wait 3.2");
		Assert.Null(Find("page_dadao"));
		Do("wait 7");
		Timer("renwu2DadaoInit");
		coins = Coins;
		// A second group, 7 s later, is also paid.
		Do("wait 0.2", "click feiTingButton", "send feiTing openCollider", "hit renwu_jiangshi feiTingPaoCollider", "wait 0.02", "hit renwu_jiangshi feiTingPaoCollider", "wait 0.06");
		Assert.NotNull(Find("page_dadao"));
		Assert.Equal(coins + int.Parse(Text("dadaoJinbi")), Coins);
	}

	[Fact]
	public void AGroupLeavesAfterThirtySixSecondsAndOneThatReachesTheBorderTakesTheReward() {
		PlayFromStepFive(0);
		Timer("renwu2DadaoInit");
		// A group reaching borderRight is removed without page_dadao and leaves getDadaoJiangli
		// false. A group left alone leaves between 35.8 and 36.1 s and sets it true.
		Do("wait 0.2", "hit borderRight renwu_", "wait 0.1");
		Assert.Equal(0, Children("renwuDadao_Chusheng"));
		Assert.False(Game.getDadaoJiangli());
		Assert.False(utilJiangShi.instance.renwuStart);
		Timer("renwu2DadaoInit");
		Do("wait 35.8");
		Assert.Equal(1, Children("renwuDadao_Chusheng"));
		Do("wait 0.3");
		Assert.Equal(0, Children("renwuDadao_Chusheng"));
		Assert.Null(Find("page_dadao"));
		Assert.True(Game.getDadaoJiangli());
	}

	[Fact]
	public void TheShownCoinTotalStepsToTheCoins() {
		Play();
		Game.setJinBi1(15000);
		Do("wait 0.02");
		// After the coins jump from 20000 to 25000, the label reads 20800 to 21499 after 0.02 s
		// and reaches 25000 within 5 s. On the way down it first reads 23501 to 24200, and once it
		// settles getJinBiInt matches it.
		int shown = int.Parse(Text("jinbi"));
		Assert.InRange(shown, 20800, 21499);
		Do("wait 5");
		Assert.Equal("25000", Text("jinbi"));
		Game.setJinBi1(10000 - 30);
		Do("wait 0.02");
		Assert.InRange(int.Parse(Text("jinbi")), 23501, 24200);
		Do("wait 5");
		Assert.Equal("19970", Text("jinbi"));
		Assert.Equal(19970, Game.getJinBiInt());
	}
}
