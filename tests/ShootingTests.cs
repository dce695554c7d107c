/*
 * Covers firing for each cannon type: aim and bullet velocity, cost and experience, round use, and
 * the shops that open when rounds or coins run out. Also covers cannon 6's paired markers, hit
 * effects and the border objects. Rounds3 sums the two stored parts of cannon 3's round count.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShootingTests : World {
	int Rounds3 {
		get { return Game.getPao3ShulLiang1() + Game.getPao3ShulLiang2(); }
	}

	[Fact]
	public void ATypeOneShotTurnsTheBarrelThenFiresAndPays() {
		Play();
		Do("press hongxin 1 2");
		// hongxin's collider is off from the press until the shot, so a second press cannot fire
		// in between. It is back on by 0.1 s.
		Assert.False(Find("hongxin").GetComponent<Collider>().enabled);
		Do("wait 0.06");
		Assert.Null(Find("zidanNo1"));
		// The barrel aims at atan2(6, 1), about 80.5 degrees, minus 90. The bullet velocity (1.3,
		// 7.8) has the same 1:6 slope.
		float angle = (float)(Math.Atan2(6, 1) * 180 / Math.PI);
		Check.Near(Quaternion.Euler(0, 0, angle - 90), Find("qiang").transform.localRotation);
		Do("wait 0.04");
		GameObject bullet = Find("zidanNo1(Clone)");
		Check.Near(new Vector3(0, -3.2f, 0), bullet.transform.position);
		Check.Near(new Vector3(1.3f, 7.8f, 0), bullet.GetComponent<Rigidbody2D>().velocity);
		// One cannon-1 shot at multiplier 1 costs 1 coin and gives 10 experience, which fills
		// 10/2100 of the level-1 bar. It also moves yindao to 2.
		Assert.Equal(19999, Game.getJinBi1() + Game.getJinBi2());
		Assert.Equal(10, Game.getWanJiaJingyan());
		Check.Near(10 / 2100f, Find("level").GetComponent<UISlider>().sliderValue);
		Assert.True(Find("hongxin").GetComponent<Collider>().enabled);
		Assert.Equal(2, Game.getYindao());
	}

	[Fact]
	public void ARoundOfTypeThreeCostsARoundAndCountsItsTaskWhenShown() {
		Home();
		Game.setJiangBeiShuLiang1(3);
		// Root 2 in list 2 shows task 3, and one shot of cannon 3 counts once toward that task.
		Game.setRenwuRoot2(2);
		Game.set3Renwu1(0);
		Game.setPaoLeiXing(3);
		Replay();
		Do("press hongxin 1 2", "wait 0.3");
		Assert.NotNull(Find("zidanNo3(Clone)"));
		Assert.Equal(49, Rounds3);
		// A cannon-3 shot uses one round, costs 10 coins and gives 55 experience.
		Assert.Equal(55, Game.getWanJiaJingyan());
		Assert.Equal(20000 - 10, Game.getJinBi1() + Game.getJinBi2());
		Assert.Equal(1, Game.get3Renwu1() + Game.get3Renwu2());
		Assert.Equal("1", Text("L2renwu3Label"));
		Assert.Equal("49", Text("shuliang3"));
	}

	[Fact]
	public void WithoutRoundsOrCoinsTheShopsOpen() {
		Play();
		Game.setPaoLeiXing(2);
		Game.setPao2ShulLiang1(0);
		Game.setPao2ShulLiang2(0);
		// With no cannon-2 rounds nothing fires: meiyouZidanEffect plays and page_gouMaiPao opens,
		// and the coins are left untouched.
		Do("press hongxin 1 2", "wait 0.4");
		Assert.Null(Find("zidanNo2(Clone)"));
		Assert.Contains("meiyouZidanEffect", AudioSource.played);
		Assert.NotNull(Find("page_gouMaiPao"));
		Assert.Equal(20000, Game.getJinBi1() + Game.getJinBi2());
		Do("click page_gouMaiPao_close", "wait 0.3");
		Game.setPaoLeiXing(1);
		Game.setJinBi1(0);
		Game.setJinBi2(0);
		// Cannon 1 still fires with zero coins, then opens page_jinBiGouMai. The total stays at 0
		// rather than going below it.
		Do("press hongxin 1 2", "wait 0.4");
		Assert.NotNull(Find("zidanNo1(Clone)"));
		Assert.NotNull(Find("page_jinBiGouMai"));
		Assert.Equal(0, Game.getJinBi1() + Game.getJinBi2());
	}

	[Fact]
	public void TypeSixMarksThePressAndHitsOnlyItsOwnMarker() {
		Play();
		Game.setPaoLeiXing(6);
		Do("press hongxin 1 2", "wait 0.2");
		GameObject first = Find("biaojiCollider");
		// The first marker lands at the press point (1, 2, 0).
		Check.Near(new Vector3(1, 2, 0), first.transform.position);
		Do("press hongxin -1 2", "wait 0.2");
		// After two presses only one icon exists.
		Assert.Single(Engine.All, go => go.name.StartsWith("icon(Clone)"));
		GameObject[] markers = Engine.All.Where(go => go.name.StartsWith("biaojiCollider(Clone)")).ToArray();
		GameObject[] bullets = Engine.All.Where(go => go.name.StartsWith("zidanNo6(Clone)")).ToArray();
		// Each bullet and its marker share the suffix after "-". That suffix is what pairs them.
		Assert.Equal(markers[1].name.Split('-')[1], bullets[1].name.Split('-')[1]);
		// A bullet hitting another bullet's marker does nothing. Hitting its own marker spawns
		// zidan6Effect and removes both objects.
		Do("hit " + bullets[1].name + " " + markers[0].name);
		Assert.Null(Find("zidan6Effect"));
		Do("hit " + bullets[1].name + " " + markers[1].name);
		Assert.NotNull(Find("zidan6Effect(Clone)"));
		Assert.Null(Find(bullets[1].name));
		Assert.Null(Find(markers[1].name));
		Assert.Contains("zhongdanNo6Effect", AudioSource.played);
		// The first marker, never hit, lasts between 8.5 and 9 s more.
		Do("wait 8.5");
		Assert.NotNull(Find(markers[0].name));
		Do("wait 0.5");
		Assert.Null(Find(markers[0].name));
	}

	[Fact]
	public void BulletsHittingAWalkerLeaveTheirEffects() {
		Play();
		Do("wait 2", "press hongxin 1 2", "wait 0.2", "hit zidanNo1 jiangshi");
		Assert.Null(Find("zidanNo1"));
		// On a hit, cannon 1's bullet is removed and its effect is left without a parent. Cannon
		// 3's bullet stays after its hit, and cannon 5's is removed.
		Assert.Null(Find("zidan1Effect").transform.parent);
		Assert.Contains("zhongdanNo1Effect", AudioSource.played);
		Game.setPaoLeiXing(3);
		Do("press hongxin 1 2", "wait 0.2", "hit zidanNo3 jiangshi");
		Assert.NotNull(Find("zidanNo3(Clone)"));
		Assert.NotNull(Find("zidan3Effect(Clone)"));
		Game.setPaoLeiXing(5);
		Do("press hongxin 1 2", "wait 0.2", "hit zidanNo5 jiangshi");
		Assert.Null(Find("zidanNo5"));
		Assert.NotNull(Find("zidan5Effect(Clone)"));
		// With the sound flag off, a hit plays no clip.
		Game.setSoundFlag(false);
		AudioSource.played.Clear();
		Do("hit zidanNo3 jiangshi");
		Assert.Empty(AudioSource.played);
	}

	[Fact]
	public void EffectsSwitchOffAfterAWalkerAndBordersRemoveWhatReachesThem() {
		Play();
		Game.setPaoLeiXing(4);
		Do("wait 2", "press hongxin 1 2", "wait 0.2", "hit zidanNo4 jiangshi", "hit zidan4Effect jiangshi", "wait 0.4");
		// The cannon-4 effect's collider is still on 0.4 s after touching a walker and is off by
		// 0.6 s.
		Collider2D effect = Find("zidan4Effect").GetComponent<Collider2D>();
		Assert.True(effect.enabled);
		Do("wait 0.2");
		Assert.False(effect.enabled);
		GameObject walker = Find("jiangshi");
		// borderTop removes a bullet and borderLeft removes a walker, but feiTingButton survives
		// borderLeft.
		Do("press hongxin 1 2", "wait 0.2", "hit borderTop zidanNo4", "hit borderLeft " + walker.name, "hit borderLeft feiTingButton");
		Assert.Null(Find("zidanNo4"));
		Assert.DoesNotContain(walker, Engine.All);
		Assert.NotNull(Find("feiTingButton"));
	}
}
