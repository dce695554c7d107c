/*
 * Tests of the walkers in level 1. Each test drives the game through World's shell commands and
 * timed waits, then inspects the scene: lane child counts, walker positions and rotations,
 * animator triggers, sprite colours, saved counters and labels. A walker's health is in a private
 * field, so it is set and read by reflection. This lets a hit be measured exactly, or lets one hit
 * kill.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class WalkerTests : World {
	/// <summary>
	/// Handle for jiangshiBlood's non-public health field. The same handle works on any walker's
	/// component.
	/// </summary>
	static readonly FieldInfo health = typeof(jiangshiBlood).GetField("bloodZhi", BindingFlags.Instance | BindingFlags.NonPublic);

	/// <summary>
	/// The number of children under the lane object named with this number, meaning the walkers
	/// currently in that lane.
	/// </summary>
	static int Lane(int lane) {
		return Find("chushengdian" + lane).transform.children.Count;
	}

	/// <summary>
	/// Only cloned, active objects with the walker tag count. Uncloned templates in the scene are
	/// left out.
	/// </summary>
	static GameObject[] Walkers() {
		return Engine.All.Where(go => go.tag == "jiangshi" && go.name.EndsWith("(Clone)") && go.activeInHierarchy).ToArray();
	}

	[Fact]
	public void WalkersComeAlongEveryLaneAndWalkTheirWay() {
		Play();
		Do("wait 5.7");
		for (int lane = 1; lane <= 6; lane++) {
			Assert.True(Lane(lane) >= 3, "lane " + lane);
		}
		Assert.All(Walkers(), w => Assert.StartsWith("jiangshi_bailing", w.name));
		int lane5 = Lane(5);
		Do("wait 20");
		Assert.True(Lane(5) > lane5);
		Transform left = Find("chushengdian1").transform.children[0];
		Transform right = Find("chushengdian2").transform.children[0];
		// A right-lane walker is turned 180 degrees about Y. In one frame it moves toward larger
		// x, while a left-lane walker moves toward smaller x.
		Check.Near(Quaternion.Euler(0, 180, 0), right.localRotation);
		float leftX = left.position.x, rightX = right.position.x;
		Engine.Frame();
		Assert.InRange(leftX - left.position.x, 0.029f, 0.041f);
		Assert.InRange(right.position.x - rightX, 0.029f, 0.041f);
		Assert.Contains("play", left.GetComponent<Animator>().triggers);
	}

	[Fact]
	public void TrophiesBringMoreKindsAndVisitorsStopTheLanes() {
		Home();
		// Restart saves this value and reads it back before the level is entered again.
		Game.setJiangBeiShuLiang1(3);
		Restart();
		Do("click start", "click level1", "wait 8");
		Assert.All(Walkers(), w => Assert.True(w.name.StartsWith("jiangshi_bailing") || w.name.StartsWith("jiangshi_haizi"), w.name));
		utilJiangShi.instance.renwuStart = true;
		Do("wait 1.1");
		int count = Walkers().Length;
		Do("wait 10");
		// An equal walker count after setting renwuStart shows that no net spawning happened over
		// the ten seconds.
		Assert.Equal(count, Walkers().Length);
	}

	[Fact]
	public void HitsDealTheDamageOfTheirBulletAndFlashRed() {
		Play();
		Do("wait 2", "press hongxin 1 2", "wait 0.2");
		GameObject walker = Walkers()[0];
		walker.name += "-target";
		// The high health keeps the walker alive through every hit. Each assert checks the total
		// loss: 120 for the first hit, 60 more at level 11, then 300 more.
		health.SetValue(walker.GetComponent<jiangshiBlood>(), 100000);
		Do("hit " + walker.name + " zidanNo1");
		Assert.Equal(100000 - 120, health.GetValue(walker.GetComponent<jiangshiBlood>()));
		Assert.Equal(Color.red, walker.GetComponent<SpriteRenderer>().color);
		Do("wait 0.12");
		Assert.Equal(Color.white, walker.GetComponent<SpriteRenderer>().color);
		Game.setWanJiaLevel(11);
		Do("hit " + walker.name + " zidanNo1");
		Assert.Equal(100000 - 180, health.GetValue(walker.GetComponent<jiangshiBlood>()));
		for (int n = 2; n <= 6; n++) {
			foreach (string part in new string[] { "1", "2" }) {
				// Calls ten non-public setters (items 2 to 6, parts 1 and 2), each given 5.
				typeof(GameManager).GetMethod("setPao" + n + "ShulLiang" + part, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Game, new object[] { 5 });
			}
		}
		Do("hit " + walker.name + " zidanNo1");
		Assert.Equal(100000 - 480, health.GetValue(walker.GetComponent<jiangshiBlood>()));
		Game.setPaoLeiXing(4);
		Do("press hongxin 1 2", "wait 0.2", "hit zidanNo4 " + walker.name, "hit " + walker.name + " zidanNo4");
		// A zidanNo4 contact in either direction leaves health unchanged. Only zidan4Effect takes
		// health, here another 200.
		Assert.Equal(100000 - 480, health.GetValue(walker.GetComponent<jiangshiBlood>()));
		Do("hit " + walker.name + " zidan4Effect");
		Assert.Equal(100000 - 680, health.GetValue(walker.GetComponent<jiangshiBlood>()));
		Do("click feiTingButton", "send feiTing openCollider", "hit " + walker.name + " feiTingPaoCollider", "wait 0.04");
		Assert.DoesNotContain(walker, Engine.All);
	}

	[Fact]
	public void ADeadWalkerShowsWhereItDiedAndCountsForItsTasks() {
		Play();
		Do("wait 6", "press hongxin 1 2", "wait 0.2");
		// First throws if no walker has an active jiangliTu child.
		GameObject walker = Walkers().First(w => w.transform.children.Cast<Transform>().Any(c => c.name.StartsWith("jiangliTu") && c.gameObject.activeSelf));
		walker.name += "-target";
		// 100 health is below the 120 that one zidanNo1 hit deals here, so the walker dies.
		health.SetValue(walker.GetComponent<jiangshiBlood>(), 100);
		Do("hit " + walker.name + " zidanNo1");
		Vector3 place = walker.transform.position;
		Do("wait 0.02");
		Assert.DoesNotContain(walker, Engine.All);
		GameObject dead = Engine.All.First(go => go.name == "deadShow" && go.transform.parent == null);
		Assert.True(dead.activeSelf);
		// x may drift by up to 0.07 from the point of death, but y must match exactly.
		Assert.InRange(dead.transform.position.x - place.x, -0.07f, 0.07f);
		Assert.Equal(place.y, dead.transform.position.y);
		Assert.Contains("getJinBiEffect", AudioSource.played);
		Assert.Equal(1, Game.get1Renwu1() + Game.get1Renwu2());
		Assert.Equal(1, Game.get2Renwu1() + Game.get2Renwu2());
		Do("wait 0.1");
		Assert.Equal("1", Text("L1renwu1Label"));
		Assert.Equal("1", Text("L2renwu2Label"));
		Do("wait 2");
		Assert.DoesNotContain(dead, Engine.All);
	}

	[Fact]
	public void GroundWalkersRiseAfterFourSecondsAndThenPlay() {
		Play();
		// Times count on from the 0.3 s wait inside Play. diShang1 is absent at 3.6 s, tilted at
		// 3.8 s, upright at 4.1 s and triggered to play by 4.6 s.
		Do("wait 3.6");
		Assert.Null(Find("diShang1"));
		Do("wait 0.2");
		Transform rising = Find("diShang1").transform;
		Assert.True(rising.localRotation.x > 0.1f);
		Do("wait 0.3");
		Check.Near(Quaternion.identity, rising.localRotation);
		Do("wait 0.5");
		Assert.Contains("play", rising.GetComponent<Animator>().triggers);
	}
}
