using UnityEngine;
using Xunit;

public class SaveTests : World {
	GameManager Start() {
		return new GameObject("GameManager").AddComponent<GameManager>();
	}

	[Fact]
	public void FirstStartWritesDefaultsAndLaterStartsKeepProgress() {
		GameManager game = Start();
		Assert.Equal(10000, game.getJinBi1());
		Assert.Equal(10000, game.getJinBi2());
		Assert.Equal(20000, game.getJinBiInt());
		Assert.Equal(1, game.getPaoLeiXing());
		Assert.Equal(50, game.getPao2ShulLiang1() + game.getPao2ShulLiang2());
		Assert.Equal(50, game.getPao6ShulLiang1() + game.getPao6ShulLiang2());
		Assert.Equal(1, game.getWanJiaLevel());
		Assert.Equal(3, game.getfeiTing());
		Assert.Equal(-1, game.getYindao());
		Assert.Equal(0, game.get2Renwu1());
		Assert.Equal(-1, game.get3Renwu1());
		Assert.Equal(-1, game.get16Renwu1());
		game.setJinBi1(123);
		game.setPaoLeiXing(4);
		Restart();
		game = Start();
		Assert.Equal(123, game.getJinBi1());
		Assert.Equal(4, game.getPaoLeiXing());
		Assert.Equal(20000, game.getJinBiInt());
	}

	[Fact]
	public void HighScoresKeepTheBestAndSurviveARestart() {
		GameManager game = Start();
		Assert.True(game.SaveGameScore(3, 12.5f));
		Assert.False(game.SaveGameScore(3, 2f));
		Assert.Equal("12.500", game.GetHighScoreString(3));
		Assert.Equal("-1.000", game.GetHighScoreString(4));
		Restart();
		game = Start();
		Assert.Equal("12.500", game.GetHighScoreString(3));
		Assert.Equal("-1.000", game.GetHighScoreString(4));
	}
}
