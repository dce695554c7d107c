/*
 * Drives cannon choice, the multiplier button and round purchases with scripted clicks and
 * presses. It checks the results both through Game's getters and through the on-screen labels.
 * Each test sets saved values directly with Game's setters, then calls Restart() or Replay() and
 * asserts the same values again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CannonTests : World {
	[Fact]
	public void ChoosingACannonSavesItAndShowsItsSpriteCostAndFrame() {
		Play();
		Assert.NotNull(Find("kuang1"));
		Do("click xuanPao3");
		Assert.Equal(3, Game.getPaoLeiXing());
		Assert.Equal("pao3", Find("qiang").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("10", Text("xiaohao"));
		Assert.Null(Find("kuang1"));
		Assert.NotNull(Find("kuang3"));
		Assert.Equal("qiang", Find("huanPaoEffect(Clone)").transform.parent.name);
		Assert.Contains("xuanZePaoEffect", AudioSource.played);
		// Cannon 4's round count is stored in two parts, and 3 + 4 is shown after Replay as the
		// two-digit "07". shuliang5 keeps its starting 50.
		Game.setPao4ShulLiang1(3);
		Game.setPao4ShulLiang2(4);
		Replay();
		Assert.NotNull(Find("kuang3"));
		Assert.Equal("pao3", Find("qiang").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("10", Text("xiaohao"));
		Assert.Equal("07", Text("shuliang4"));
		Assert.Equal("50", Text("shuliang5"));
	}

	[Fact]
	public void TheMultiplierTurnsOnLevelTwoOnlyAndLevelOneResetsIt() {
		Home();
		Game.setBeiShuType(3);
		Do("click start", "click level1", "wait 0.3", "click huanBeiShu", "wait 0.3");
		// Entering level1 resets the type set to 3 back to 0. There, huanBeiShu leaves the label
		// at 1 and opens page_duoBei instead of stepping it.
		Assert.Equal(0, Game.getBeiShuType());
		Assert.Equal("1", Text("beishu"));
		Assert.NotNull(Find("page_duoBei"));
		// With 100 trophies, level2 can be entered after the restart, as NavigationTests also
		// relies on.
		Game.setJiangBeiShuLiang1(100);
		Game.setPaoLeiXing(2);
		Restart();
		Do("click start", "wait 0.1", "click level2", "wait 0.3", "click huanBeiShu");
		Assert.Equal("2", Text("beishu"));
		Assert.Equal("10", Text("xiaohao"));
		string[] seen = new string[10];
		for (int i = 0; i < 10; i++) {
			Do("click huanBeiShu");
			seen[i] = Text("beishu");
		}
		// On level 2 the steps run 1, 2, 5, 10 and on up to 80, then wrap to 1. With cannon 2 the
		// cost is 5 per step: 10 at multiplier 2 and 5 at multiplier 1. page_duoBei does not open
		// here.
		Assert.Equal(new string[] { "5", "10", "20", "30", "40", "50", "60", "70", "80", "1" }, seen);
		Assert.Equal("5", Text("xiaohao"));
		Assert.Null(Find("page_duoBei"));
		// Two more clicks reach 5. Going home through the pause page and back into level1 returns
		// the label to 1, so the cost is 5 again.
		Do("click huanBeiShu", "click huanBeiShu", "click zanting", "wait 0.3", "click InGamePause_Dialog_UI_2", "wait 0.2", "click start", "wait 0.1", "click level1", "wait 0.3");
		Assert.Equal("1", Text("beishu"));
		Assert.Equal("5", Text("xiaohao"));
		int coins = Game.getJinBi1() + Game.getJinBi2();
		Do("press hongxin 1 2", "wait 0.2");
		// One cannon-2 shot at multiplier 1 takes exactly 5 coins from the two-part total.
		Assert.Equal(coins - 5, Game.getJinBi1() + Game.getJinBi2());
	}

	[Fact]
	public void RoundsAreBoughtWithCoinsForTheCurrentCannon() {
		Play();
		Game.setPaoLeiXing(2);
		Game.setPao2ShulLiang1(0);
		Game.setPao2ShulLiang2(0);
		Do("press hongxin 1 2", "wait 0.3");
		// Pressing with zero cannon-2 rounds leaves paoInfo2 as the only active paoInfo object.
		Assert.Equal(new string[] { "paoInfo2" }, Engine.All.Where(go => go.name.StartsWith("paoInfo") && go.activeInHierarchy).Select(go => go.name));
		Do("click 2-20ge");
		// 20 rounds cost 100 coins and 200 rounds cost 10000, so 20000 - 100 - 10000 leaves 9900.
		Assert.Equal(20000 - 100, Game.getJinBi1() + Game.getJinBi2());
		Assert.Equal(20, Game.getPao2ShulLiang1() + Game.getPao2ShulLiang2());
		Assert.Equal("20", Text("shuliang2"));
		Assert.Equal("+20", Find("shuliangLabel(Clone)").GetComponent<UILabel>().text);
		Assert.Equal("paoChuSheng2", Find("shuliangLabel(Clone)").transform.parent.name);
		Do("click 2-200ge");
		Assert.Equal(20000 - 10100, Game.getJinBi1() + Game.getJinBi2());
		Assert.Equal(220, Game.getPao2ShulLiang1() + Game.getPao2ShulLiang2());
		Game.setJinBi1(50);
		Game.setJinBi2(0);
		// With only 50 coins the 100-coin purchase is refused: page_jinBiGouMai opens and the
		// count stays 220.
		Do("click 2-20ge", "wait 0.3");
		Assert.NotNull(Find("page_jinBiGouMai"));
		Assert.Equal(220, Game.getPao2ShulLiang1() + Game.getPao2ShulLiang2());
		Game.setJinBi1(20000);
		// Once cannon 1 is chosen, 2-20ge no longer buys cannon-2 rounds or takes coins.
		Do("click xuanPao1", "click 2-20ge");
		Assert.Equal(20000, Game.getJinBi1() + Game.getJinBi2());
		Assert.Equal(220, Game.getPao2ShulLiang1() + Game.getPao2ShulLiang2());
	}
}
