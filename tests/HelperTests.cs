/*
 * Exercises the stopwatch, which is driven by gui buttons and the Pause key. Also checks the
 * camera aspect, the particle sorting layer and the turret rotation after Play().
 */
using System;
using System.Threading;
using UnityEngine;
using Xunit;

public class HelperTests : World {
	/// <summary>
	/// Reads the stopwatch as seconds. The regex requires the form 1.234" before the trailing quote
	/// is trimmed. The invariant culture keeps the decimal point parseable on any locale.
	/// </summary>
	static float Seconds() {
		string text = Text("stopwatch");
		Assert.Matches("^[0-9]+\\.[0-9]{3}\"$", text);
		return float.Parse(text.TrimEnd('"'), System.Globalization.CultureInfo.InvariantCulture);
	}

	[Fact]
	public void TheStopwatchCountsHoldsAndFinishes() {
		Home();
		Do("wait 0.1");
		Assert.Equal("0.000\"", Text("stopwatch"));
		Do("gui 开始");
		Thread.Sleep(60);
		Do("wait 0.02");
		Assert.InRange(Seconds(), 0.05f, 5);
		Do("key Pause down", "wait 0.02");
		float held = Seconds();
		Thread.Sleep(200);
		Do("wait 0.02");
		// While Pause is held the reading must not change, even across 200 ms of real time.
		Assert.Equal(held, Seconds());
		Do("key Pause up", "wait 0.02");
		Assert.InRange(Seconds(), held, held + 0.15f);
		Do("gui 暂停", "wait 0.02");
		float paused = Seconds();
		Thread.Sleep(100);
		Do("wait 0.02");
		Assert.Equal(paused, Seconds());
		Do("gui 继续", "gui 结束");
		float finished = Seconds();
		Thread.Sleep(60);
		Do("wait 0.02");
		Assert.Equal(finished, Seconds());
		// A "no button" line in output would mean one of the gui labels was not found.
		Assert.DoesNotContain("no button", output.ToString());
	}

	[Fact]
	public void TheCameraParticlesAndTurretAreSetUp() {
		Play();
		Check.Near(1.78f, Camera.main.aspect);
		Assert.Equal("effect", Find("particles").GetComponent<Renderer>().sortingLayerName);
		Do("press paotai 6 -2", "wait 0.02");
		// The expected z angle is atan2(2, 1) in degrees, about 63.43, minus 90, which gives about
		// -26.57.
		float angle = (float)(Math.Atan2(2, 1) * 180 / Math.PI);
		Check.Near(Quaternion.Euler(0, 0, angle - 90), Find("paotai").transform.localRotation);
	}
}
