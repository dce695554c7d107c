/*
 * Checks the defaults written on first start and their persistence across Restart. Also covers the
 * high score table and MySerializable's saving and loading of short and double properties,
 * including arrays.
 */
using UnityEngine;
using Xunit;

public class SaveTests : World {
	/// <summary>
	/// Gives MySerializable one short, one double and a two-element array of each to round-trip.
	/// </summary>
	public class Record : MySerializable {
		public short small { get; set; }
		public double large { get; set; }
		public short[] smalls { get; set; } = new short[2];
		public double[] larges { get; set; } = new double[2];
	}

	[Fact]
	public void FirstStartWritesDefaultsAndLaterStartsKeepProgress() {
		Home();
		// The coins start as two parts of 10000 each. getJinBiInt starts at 20000 and is still
		// 20000 after Restart, even though getJinBi1 has become 123.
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
		Game.setJinBi1(100);
		Game.addJinBi1(23);
		Game.setPaoLeiXing(4);
		Restart();
		Assert.Equal(123, Game.getJinBi1());
		Assert.Equal(4, Game.getPaoLeiXing());
		Assert.Equal(20000, Game.getJinBiInt());
	}

	[Fact]
	public void HighScoresKeepTheBestAndSurviveARestart() {
		Home();
		// SaveGameScore returns true only when the new score beats the stored one, so 2 is
		// rejected after 12.5. A slot never saved reads -1.000.
		Assert.True(Game.SaveGameScore(3, 12.5f));
		Assert.False(Game.SaveGameScore(3, 2f));
		Assert.Equal("12.500", Game.GetHighScoreString(3));
		Assert.Equal("-1.000", Game.GetHighScoreString(4));
		Restart();
		Assert.Equal("12.500", Game.GetHighScoreString(3));
		Assert.Equal("-1.000", Game.GetHighScoreString(4));
	}

	[Fact]
	public void ShortAndDoublePropertiesAreSavedAndLoaded() {
		// A fresh Record is loaded once before the save. A new Record loaded afterwards must read
		// back every value, including the negative short -4.
		new Record().Load();
		new Record { small = 7, large = 2.5, smalls = new short[] { 3, -4 }, larges = new double[] { 1.5, 0.25 } }.Save();
		Record loaded = new Record();
		loaded.Load();
		Assert.Equal(7, loaded.small);
		Assert.Equal(2.5, loaded.large);
		Assert.Equal(new short[] { 3, -4 }, loaded.smalls);
		Assert.Equal(new double[] { 1.5, 0.25 }, loaded.larges);
	}
}
