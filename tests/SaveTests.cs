using UnityEngine;
using Xunit;

public class SaveTests : World {
	[Fact]
	public void FirstStartWritesDefaultsAndLaterStartsKeepProgress() {
		Home();
		Assert.Equal(10000, Game.getJinBi1());
		Assert.Equal(10000, Game.getJinBi2());
		Assert.Equal(20000, Game.getJinBiInt());
		Assert.Equal(1, Game.getPaoLeiXing());
		Assert.Equal(50, Game.getPao2ShulLiang1() + Game.getPao2ShulLiang2());
		Assert.Equal(50, Game.getPao6ShulLiang1() + Game.getPao6ShulLiang2());
		Assert.Equal(1, Game.getWanJiaLevel());
		Assert.Equal(3, Game.getfeiTing());
		Assert.Equal(-1, Game.getYindao());
		Assert.Equal(0, Game.get2Renwu1());
		Assert.Equal(-1, Game.get3Renwu1());
		Assert.Equal(-1, Game.get16Renwu1());
		Game.setJinBi1(123);
		Game.setPaoLeiXing(4);
		Restart();
		Assert.Equal(123, Game.getJinBi1());
		Assert.Equal(4, Game.getPaoLeiXing());
		Assert.Equal(20000, Game.getJinBiInt());
	}

	[Fact]
	public void HighScoresKeepTheBestAndSurviveARestart() {
		Home();
		Assert.True(Game.SaveGameScore(3, 12.5f));
		Assert.False(Game.SaveGameScore(3, 2f));
		Assert.Equal("12.500", Game.GetHighScoreString(3));
		Assert.Equal("-1.000", Game.GetHighScoreString(4));
		Restart();
		Assert.Equal("12.500", Game.GetHighScoreString(3));
		Assert.Equal("-1.000", Game.GetHighScoreString(4));
	}
}
