/*
 * Follows the yindao steps. A shot moves it to 2, xuanPao2 to 3, huanBeiShu to 4, closing the
 * level-up page to 5, and a later shot to 6. Each step swaps which yindao object is shown, and
 * after Replay the first hint stays gone.
 */
using UnityEngine;
using Xunit;

public class TutorialTests : World {
	[Fact]
	public void ANewPlayerIsLedThroughShootingChangingTheCannonTheMultiplierAndTrophies() {
		Play();
		Assert.NotNull(Find("yindao_mubiao"));
		Do("press hongxin 1 2", "wait 0.2");
		Assert.Equal(2, Game.getYindao());
		Assert.Null(Find("yindao_mubiao"));
		Assert.NotNull(Find("yindao_huanpao"));
		Do("click xuanPao2");
		Assert.Equal(3, Game.getYindao());
		Assert.Null(Find("yindao_huanpao"));
		Assert.NotNull(Find("yindao_beishu"));
		Do("click huanBeiShu", "wait 0.3");
		Assert.Equal(4, Game.getYindao());
		Assert.Null(Find("yindao_beishu"));
		Assert.NotNull(Find("yindao_queding"));
		// A shot at step 4 leaves it at 4; only closing the level-up page moves it on.
		Do("click page_duoBei_close", "wait 0.2", "press hongxin 1 2", "wait 0.2");
		Assert.Equal(4, Game.getYindao());
		Game.setWanJiaJingyan(2100);
		Do("press hongxin 1 2", "wait 0.2", "click page_shengji_close", "wait 0.2");
		Assert.Equal(5, Game.getYindao());
		Assert.Null(Find("yindao_queding"));
		Assert.NotNull(Find("yindao_jiangbei"));
		Do("press hongxin 1 2", "wait 0.2");
		Assert.Equal(6, Game.getYindao());
		Assert.Null(Find("yindao_jiangbei"));
		Replay();
		Assert.Null(Find("yindao_mubiao"));
	}
}
