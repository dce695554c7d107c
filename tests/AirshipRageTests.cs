/*
 * Drives the airship and rage features end to end. Each test seeds saved values through Game and
 * reloads the scene. It then gives Do scripted clicks, waits, sends and presses, and checks the
 * objects, label texts, slider values, animator triggers and audio that result. Timings count game
 * seconds from the step before.
 */
using UnityEngine;
using Xunit;

public class AirshipRageTests : World {
	// Shows the task of the given list 2 index from the start, as a player past the first tasks has it.
	void PlayWithTask(int index) {
		Home();
		Game.setJiangBeiShuLiang1(3);
		Game.setRenwuRoot2(index);
		Replay();
	}

	static bool Playing(string music) {
		return Any(music).GetComponent<AudioSource>().isPlaying;
	}

	[Fact]
	public void TheAirshipLaunchesThenCoolsDownAndItsEventsRun() {
		PlayWithTask(14);
		Game.set15Renwu1(0);
		Do("click feiTingButton", "wait 1");
		Assert.True(Any("feiTing").activeSelf);
		Assert.Equal(2, Game.getfeiTing());
		Check.Near(0.9f, Find("feiTingSlider").GetComponent<UISlider>().sliderValue);
		Assert.Equal(1, Game.get15Renwu1() + Game.get15Renwu2());
		// A second click during the cooldown must leave the count at 2.
		Do("click feiTingButton");
		Assert.Equal(2, Game.getfeiTing());
		Do("send feiTing openZaDan", "send feiTing openCollider", "send feiTing playFeiTingSound", "send feiTingPao openSound");
		Assert.NotNull(Find("zadan"));
		Assert.True(Any("feiTingPaoCollider").GetComponent<Collider2D>().enabled);
		Assert.Contains("feiTingEffect", AudioSource.played);
		Assert.Contains("zhongdanNo6Effect", AudioSource.played);
		// The collider turned on by openCollider must be off again 0.22 seconds later.
		Do("wait 0.22");
		Assert.False(Any("feiTingPaoCollider").GetComponent<Collider2D>().enabled);
		Assert.Contains("play", Find("feiTingPao").GetComponent<Animator>().triggers);
		// zadan, created by openZaDan, must be gone after a further 3.8 seconds, about 4.02
		// seconds in all.
		Do("wait 3.8");
		Assert.Null(Find("zadan"));
	}

	[Fact]
	public void RageTakesNoRoundsAndEndsWithTheGiftPage() {
		PlayWithTask(5);
		Game.set6Renwu1(0);
		Game.setPaoLeiXing(2);
		Do("click kuangbao", "wait 0.1");
		Assert.NotNull(Find("page_kuangBao"));
		Assert.Contains("play", Find("kuangbaoEffect").GetComponent<Animator>().triggers);
		Assert.Equal("0", Text("xiaohao"));
		Assert.Equal(1, Game.get6Renwu1() + Game.get6Renwu2());
		Check.Near(0.999f, Find("kuangbaoSlider").GetComponent<UISlider>().sliderValue);
		Do("press hongxin 1 2", "wait 0.2");
		Assert.NotNull(Find("zidanNo2(Clone)"));
		Assert.Equal(50, Game.getPao2ShulLiang1() + Game.getPao2ShulLiang2());
		Assert.Equal(20000, Game.getJinBi1() + Game.getJinBi2());
		Do("click kuangbao");
		Assert.Equal(1, Game.get6Renwu1() + Game.get6Renwu2());
		Do("send page_kuangBao openKuangBaoMusic");
		Assert.True(Playing("kuangbaoMusic"));
		Assert.False(Playing("level1Music"));
		Do("send page_kuangBao closeKuangBaoMusic");
		Assert.True(Playing("level1Music"));
		// Counting the earlier 0.1 and 0.2 waits, the page is still shown 14.3 seconds after the
		// click and is gone by 14.4. The gift page follows one 0.1-second wait later, when xiaohao
		// reads 5.
		Do("wait 14");
		Assert.NotNull(Find("page_kuangBao"));
		Do("wait 0.1");
		Assert.Null(Find("page_kuangBao"));
		Assert.Null(Find("page_baoxiang"));
		Do("wait 0.1");
		Assert.Equal("5", Text("xiaohao"));
		Assert.NotNull(Find("page_baoxiang"));
	}

	[Fact]
	public void AfterRageOnLevelTwoItsMusicComesBack() {
		Home();
		Game.setJiangBeiShuLiang1(100);
		Restart();
		Do("click start", "wait 0.1", "click level2", "wait 0.3", "click kuangbao", "send page_kuangBao openKuangBaoMusic", "send page_kuangBao closeKuangBaoMusic");
		Assert.True(Playing("level2Music"));
		Assert.False(Playing("kuangbaoMusic"));
	}
}
