/*
 * Checks that purchase buttons only record order requests in AndroidJavaObject.calls and never add
 * coins themselves. Orders delivered to orderManager's orderProcess are what credit coins, rounds
 * and feiTing.
 */
using UnityEngine;
using Xunit;

public class PurchaseTests : World {
	int Coins {
		get { return Game.getJinBi1() + Game.getJinBi2(); }
	}

	// The activity's callback after a paid order, which only a test plays.
	static void Paid(string order) {
		// SendMessage reaches orderProcess directly, whereas HostTests shows that the same call
		// made through Do's send command is refused.
		Find("orderManager").SendMessage("orderProcess", order);
	}

	[Fact]
	public void PurchaseButtonsAskTheActivityAndCreditNothing() {
		Play();
		Do("click gouMaiJinBi", "wait 0.3", "click jinbi-5000", "click jinbi-20000", "click jinbi-40000", "wait 1");
		// Each request is the order name followed by " test". Coins stay at 20000 because nothing
		// is paid until the callback arrives.
		Assert.Equal(new string[] { "jinbi5000 test", "jinbi20000 test", "jinbi40000 test" }, AndroidJavaObject.calls);
		Assert.Equal(20000, Coins);
		Assert.Contains("soundEffect", AudioSource.played);
		Do("click page_jinBiGouMai_close", "click baoxiangButton", "wait 0.3", "click baoxiang");
		Assert.Equal("Goulibao test", AndroidJavaObject.calls[3]);
		Game.setfeiTing(0);
		Do("click feiTingButton");
		Assert.Equal("GoufeiTing test", AndroidJavaObject.calls[4]);
		Assert.False(Any("feiTing").activeSelf);
		Assert.Equal(20000, Coins);
	}

	[Fact]
	public void PaidOrdersComeBackThroughTheActivitysCallback() {
		Home();
		// Three trophies plus list 2 root 14 put task 15 on screen, so the feiTing order's count
		// on task 15 can be checked.
		Game.setJiangBeiShuLiang1(3);
		Game.setRenwuRoot2(14);
		Game.set15Renwu1(0);
		Replay();
		Paid("jinbi5000");
		Assert.Equal(25000, Coins);
		GameObject label = Find("jinBiIn_Label(Clone)");
		Assert.Equal("+5000", label.GetComponent<UILabel>().text);
		Assert.Equal("jinbiTiao", label.transform.parent.name);
		// libao adds 10000 coins and 200 rounds to each of cannons 2 and 6: 50 + 200 = 250.
		Paid("libao");
		Assert.Equal(35000, Coins);
		Assert.Equal(250, Game.getPao2ShulLiang1() + Game.getPao2ShulLiang2());
		Assert.Equal(250, Game.getPao6ShulLiang1() + Game.getPao6ShulLiang2());
		Assert.Equal("250", Text("shuliang6"));
		Paid("feiTing");
		Assert.True(Any("feiTing").activeSelf);
		Assert.Equal(1f, Find("feiTingButton").GetComponent<openFeiTing>().tempValue);
		Assert.Equal(1, Game.get15Renwu1() + Game.get15Renwu2());
		Assert.Equal(3, Game.getfeiTing());
		// An unknown order such as jinbi99 changes neither coins nor rounds.
		Paid("jinbi99");
		Assert.Equal(35000, Coins);
		Assert.Equal(250, Game.getPao2ShulLiang1() + Game.getPao2ShulLiang2());
	}
}
