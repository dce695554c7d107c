/*
 * Checks three things: the comic scene hands over to home on its own, Play() shows the starting
 * values, and commands Do cannot carry out are reported in output. Such commands must not stop the
 * run or change game state.
 */
using UnityEngine;
using Xunit;

public class HostTests : World {
	[Fact]
	public void TheComicLoadsHomeByItself() {
		Scenes.Load("manhua");
		// homePage is not yet present at 5 seconds, but it is by 6 seconds, and by then manhua4 is
		// gone.
		Do("wait 5");
		Assert.Null(Find("homePage"));
		Do("wait 1");
		Assert.NotNull(Find("homePage"));
		Assert.Null(Find("manhua4"));
	}

	[Fact]
	public void EnteringLevelOneShowsTheFieldWithTheStartingValues() {
		Play();
		Assert.Equal("20000", Text("jinbi"));
		Assert.Equal("50", Text("shuliang2"));
		Assert.Equal("50", Text("shuliang6"));
		Assert.Equal("1", Text("beishu"));
		Assert.Equal("1", Text("xiaohao"));
		Assert.Equal("1", Text("levelLabel"));
		Assert.NotNull(Find("L1renwu1"));
		Assert.NotNull(Find("L2renwu2"));
	}

	[Fact]
	public void CommandsThatCannotBeDoneSayWhyAndTheRunGoesOn() {
		Play();
		// Each command here is malformed or targets something unavailable. The send lines try
		// messages that Do is expected to refuse.
		Do("click nothing", "wait soon", "press hongxin 1", "key Space down", "gui nobutton", "click jinbi");
		Do("send orderManager orderProcess jinbi5000", "send GameManager setJinBi1 5", "send util openSound");
		string said = output.ToString();
		Assert.Contains("no active object named nothing", said);
		Assert.Contains("soon is not a number", said);
		Assert.Contains("a number is missing", said);
		Assert.Contains("key:", said);
		Assert.Contains("no button nobutton", said);
		Assert.Contains("jinbi takes no clicks now", said);
		Assert.Contains("orderProcess comes only from the activity", said);
		Assert.Contains("setJinBi1 is not an animation event", said);
		Assert.Contains("util has no openSound", said);
		// None of the refused commands may change coins or experience: a later shot still takes
		// experience from 0 to exactly 10.
		Assert.Equal(20000, Game.getJinBi1() + Game.getJinBi2());
		Do("press hongxin 1 2", "wait 0.2");
		Assert.Equal(10, Game.getWanJiaJingyan());
	}
}
