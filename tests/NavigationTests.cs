/*
 * Follows the player between home, level select, level 1 and level 2. Also covers the popup pages,
 * the sound toggle, pause and exit. Shooting reads whether hongxin's collider is enabled. Any is
 * used where the object may be inactive, since Find returns null for it there.
 */
using UnityEngine;
using Xunit;

public class NavigationTests : World {
	static bool Shooting {
		get { return Any("hongxin").GetComponent<Collider>().enabled; }
	}

	static bool Playing(string music) {
		return Any(music).GetComponent<AudioSource>().isPlaying;
	}

	[Fact]
	public void PlayersMoveBetweenHomeLevelSelectAndTheLevels() {
		Home();
		Do("click start", "wait 0.1");
		Assert.NotNull(Find("select"));
		Assert.Null(Find("homePage"));
		Assert.False(Shooting);
		// level2 stays inactive and level2Tishi shows until the trophy count reaches 100.
		Assert.False(Any("level2").activeSelf);
		Assert.NotNull(Find("level2Tishi"));
		// A nonzero multiplier type is set so the test can show that entering level1 resets it to
		// 0.
		Game.setBeiShuType(2);
		Do("click level1", "wait 0.1");
		Assert.NotNull(Find("levelScene"));
		Assert.NotNull(Find("level1Back"));
		Assert.Null(Find("select"));
		Assert.Equal(0, Game.getBeiShuType());
		Assert.True(Playing("level1Music"));
		Assert.False(Playing("welcomMusic"));
		Assert.True(Shooting);
		Do("click zanting", "wait 0.1", "click InGamePause_Dialog_UI_2");
		Assert.NotNull(Find("homePage"));
		Assert.True(Playing("welcomMusic"));
		Assert.False(Playing("level1Music"));
		Assert.False(Shooting);
		// 100 trophies unlock level2 after the restart: level2Tishi is gone and map2 appears.
		Game.setJiangBeiShuLiang1(100);
		Restart();
		Do("click start", "wait 0.1");
		Assert.Null(Find("level2Tishi"));
		Assert.NotNull(Find("map2"));
		Do("click level2");
		Assert.NotNull(Find("level2Back"));
		Assert.Null(Find("level1Back"));
		Assert.True(Playing("level2Music"));
		Restart();
		// Going home from the select screen brings back homePage, and hongxin's collider is
		// enabled again there.
		Do("click start", "wait 0.1", "click home");
		Assert.NotNull(Find("homePage"));
		Assert.Null(Find("select"));
		Assert.True(Shooting);
	}

	[Fact]
	public void PagesScaleOpenAndCloseAndStopShootingWhileOpen() {
		Play();
		Do("click baoxiangButton");
		Assert.NotNull(Find("page_baoxiang"));
		Assert.Contains("daDaoJiangliEffect", AudioSource.played);
		Do("wait 0.1");
		Assert.False(Shooting);
		// Forcing the collider back on while the page is open is undone within one short wait, so
		// the page keeps shooting off.
		Any("hongxin").GetComponent<Collider>().enabled = true;
		Do("wait 0.02");
		Assert.False(Shooting);
		// Closing takes longer than 0.12 s and is finished by 0.16 s; at that point the page is
		// gone and shooting returns.
		Do("click page_baoxiang_close", "wait 0.12");
		Assert.NotNull(Find("page_baoxiang"));
		Do("wait 0.04");
		Assert.Null(Find("page_baoxiang"));
		Assert.True(Shooting);
		// Reopening starts from the scale the close left, between 0.1 and 0.9. The page grows
		// within 0.1 s and reaches full size by 0.32 s.
		Transform page = Any("page_baoxiang").transform;
		float shrunk = page.localScale.x;
		Assert.InRange(shrunk, 0.1f, 0.9f);
		Do("click baoxiangButton", "wait 0.1");
		Assert.InRange(page.localScale.x, shrunk + 0.01f, 0.99f);
		Do("wait 0.22");
		Check.Near(new Vector3(1, 1, 1), page.localScale);
		Do("click page_baoxiang_close", "wait 0.2", "click gouMaiJinBi");
		Assert.NotNull(Find("page_jinBiGouMai"));
		Restart();
		AudioSource.played.Clear();
		Do("click paihang", "wait 0.1");
		Assert.NotNull(Find("page_paihang"));
		// Opening paihang plays soundEffect twice. The start button's collider is off until the
		// page closes.
		Assert.Equal(new string[] { "soundEffect", "soundEffect" }, AudioSource.played);
		Assert.False(Find("start").GetComponent<Collider>().enabled);
		Do("click page_paihang_close", "wait 0.2");
		Assert.True(Find("start").GetComponent<Collider>().enabled);
	}

	[Fact]
	public void SoundCanBeTurnedOffAndOnAgain() {
		Home();
		Do("click soundOpen");
		Assert.False(Game.getSoundFlag());
		// Sound off is also written to PlayerPrefs as soundFlag 0, so it holds after Restart.
		Assert.Equal(0, PlayerPrefs.GetInt("soundFlag"));
		Assert.False(Playing("welcomMusic"));
		Assert.NotNull(Find("soundClosed"));
		Assert.Null(Find("soundOpen"));
		AudioSource.played.Clear();
		// With sound off, a whole path into level1 plus a shot plays no clip and no level music.
		Do("click start", "wait 0.1", "click level1", "press hongxin 1 2", "wait 0.2");
		Assert.Empty(AudioSource.played);
		Assert.False(Playing("level1Music"));
		Restart();
		Assert.False(Playing("welcomMusic"));
		Assert.Null(Find("soundOpen"));
		Do("click soundClosed");
		Assert.True(Game.getSoundFlag());
		Assert.True(Playing("welcomMusic"));
		Assert.NotNull(Find("soundOpen"));
		Assert.Null(Find("soundClosed"));
	}

	[Fact]
	public void PauseStopsTimeUntilThePageIsClosed() {
		Play();
		Do("wait 2", "click zanting", "wait 0.1");
		Assert.NotNull(Find("page_zanting"));
		// timeScale is still 1 just after the click. It is 0 by 0.2 s, once black has reached half
		// alpha.
		Assert.Equal(1, Time.timeScale);
		Do("wait 0.1");
		Check.Near(0.5f, Find("black").GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(0, Time.timeScale);
		// While paused, the walker's x and Engine.time both stay frozen through a full second of
		// waiting. After jixu the walker moves left again.
		Transform walker = Find("chushengdian1").transform.children[0];
		float x = walker.position.x;
		double time = Engine.time;
		Do("wait 1");
		Assert.Equal(x, walker.position.x);
		Assert.Equal(time, Engine.time);
		Do("click jixu", "wait 0.2");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Find("black").GetComponent<SpriteRenderer>().color.a <= 0);
		Assert.Null(Find("page_zanting"));
		Assert.True(walker.position.x < x);
	}

	[Fact]
	public void ExitPlaysTheClickAndEndsTheGame() {
		Home();
		Do("click exit");
		Assert.Contains("soundEffect", AudioSource.played);
		// Clicking exit plays the click sound and sets Application.quitting.
		Assert.True(Application.quitting);
	}
}
