/*
 * Walks both task chains to their ends and checks the trophy count-up that unlocks cannons 4 to 6.
 * SetCount writes a task's first count part through the private setNRenwu1 method. Trophies sums
 * the two stored trophy parts.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TaskTests : World {
	void SetCount(int task, int count) {
		typeof(GameManager).GetMethod("set" + task + "Renwu1", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Game, new object[] { count });
	}

	int Trophies {
		get { return Game.getJiangBeiShuLiang1() + Game.getJiangBeiShuLiang2(); }
	}

	[Fact]
	public void ANewPlayerGetsTasksOneAndTwoAndLaterPlayersTheirSavedOnes() {
		Play();
		Assert.NotNull(Find("L1renwu1"));
		Assert.NotNull(Find("L2renwu2"));
		Assert.Equal(0, Game.getRenwuRoot1());
		Assert.Equal(1, Game.getRenwuRoot2());
		Game.setJiangBeiShuLiang1(3);
		Game.setRenwuRoot1(3);
		Game.setRenwuRoot2(2);
		Replay();
		Assert.NotNull(Find("L1renwu4"));
		Assert.NotNull(Find("L2renwu3"));
		Assert.Null(Find("L1renwu1"));
		Assert.Null(Find("L2renwu2"));
	}

	[Fact]
	public void EachTaskCountsToItsGoalPaysTrophiesAndHandsOnToTheNext() {
		Play();
		// list1 and list2 give each chain's task order, with the first task repeated so that
		// chain[i + 1] exists at i = 7. goals is indexed by task number.
		int[] list1 = { 1, 4, 5, 7, 10, 12, 13, 16, 1 };
		int[] list2 = { 2, 3, 6, 8, 9, 11, 15, 14, 2 };
		int[] goals = { 0, 50, 50, 50, 50, 50, 5, 50, 50, 50, 50, 50, 50, 5, 0, 4, 0 };
		Game.set1Renwu1(20);
		Do("wait 0.2");
		Assert.Equal("10", Text("L1renwu1Label"));
		foreach (int[] chain in new int[][] { list1, list2 }) {
			int list = chain == list1 ? 1 : 2;
			for (int i = 0; i < 8; i++) {
				int task = chain[i], before = Trophies;
				Assert.NotNull(Find("L" + list + "renwu" + task));
				// Task 14 completes at player level 25 and task 16 at 300000 coins. Every other
				// task completes when its count reaches goals[task].
				if (task == 14) {
					Game.setWanJiaLevel(25);
				} else if (task == 16) {
					Game.setJinBi1(300000);
				} else {
					SetCount(task, goals[task]);
				}
				Do("wait 1.2");
				// Level and coins are put back after every task so they cannot complete a later
				// one.
				Game.setWanJiaLevel(1);
				Game.setJinBi1(10000);
				Assert.Null(Find("L" + list + "renwu" + task));
				Assert.NotNull(Find("L" + list + "renwu" + chain[i + 1]));
				// A list's saved root is the next task's number minus one.
				Assert.Equal(chain[i + 1] - 1, list == 1 ? Game.getRenwuRoot1() : Game.getRenwuRoot2());
				Assert.True(Trophies > before, "task " + task);
			}
		}
		// Completing all 16 tasks yields 77 trophies, and the jiangbei animator receives 16
		// triggers.
		Assert.Equal(43 + 34, Trophies);
		Assert.Equal(16, Find("jiangbei").GetComponent<Animator>().triggers.Count);
	}

	[Fact]
	public void TrophiesCountUpAndUnlockCannonsFourFiveAndSix() {
		Play();
		Assert.False(Find("xuanPao4").GetComponent<Collider>().enabled);
		// 12 + 8 = 20 trophies. The label reads 1 after 0.02 s and 13 by 0.26 s, when cannon 5 is
		// open but 6 is not yet. It reaches 20 by 0.46 s.
		Game.setJiangBeiShuLiang1(12);
		Game.setJiangBeiShuLiang2(8);
		Do("wait 0.02");
		Assert.Equal("1", Text("jiangbeiLabel"));
		Do("wait 0.24");
		Assert.Equal("13", Text("jiangbeiLabel"));
		Assert.True(Find("xuanPao5").GetComponent<Collider>().enabled);
		Assert.False(Find("xuanPao6").GetComponent<Collider>().enabled);
		Do("wait 0.2");
		Assert.Equal("20", Text("jiangbeiLabel"));
		// Each unlock fires kaitongN exactly once, turns paoTuN white and enables xuanPaoN.
		for (int n = 4; n <= 6; n++) {
			Assert.Single(Find("kaitong" + n).GetComponent<Animator>().triggers);
			Assert.Equal(Color.white, Find("paoTu" + n).GetComponent<SpriteRenderer>().color);
			Assert.True(Find("xuanPao" + n).GetComponent<Collider>().enabled);
		}
		Replay();
		Assert.Equal("20", Text("jiangbeiLabel"));
		// After Replay the full count shows at once, and the unlock animation does not play again.
		Assert.Empty(Find("kaitong6").GetComponent<Animator>().triggers);
		Assert.True(Find("xuanPao6").GetComponent<Collider>().enabled);
	}
}
