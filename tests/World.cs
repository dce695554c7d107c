using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh PlayerPrefs file of its own and an empty engine, and plays through the host's own
// scenes and commands.
public class World : IDisposable {
	readonly string prefsFile = Path.GetTempFileName();
	protected readonly StringWriter output = new StringWriter();
	protected readonly Shell shell;

	public World() {
		File.Delete(prefsFile);
		Engine.Clear();
		Engine.errors.Clear();
		AudioSource.played.Clear();
		AndroidJavaObject.calls.Clear();
		Input.held.Clear();
		Application.quitting = false;
		PlayerPrefs.Open(prefsFile);
		shell = new Shell(output);
	}

	protected GameManager Game {
		get { return GameManager.Instance; }
	}

	protected void Home() {
		Scenes.Load("home");
		Engine.Frame();
	}

	// Home, level select, then level 1.
	protected void Play() {
		Home();
		Do("click start", "click level1", "wait 0.3");
	}

	// Starts again over the same saved values and enters level 1, as a player who has come that far.
	protected void Replay() {
		Restart();
		Do("click start", "click level1", "wait 0.3");
	}

	protected void Do(params string[] lines) {
		foreach (string line in lines) {
			shell.Do(line);
		}
	}

	// Everything cleared, the preferences read back from the file, home loaded again.
	protected void Restart() {
		PlayerPrefs.Save();
		Engine.Clear();
		PlayerPrefs.Open(prefsFile);
		Home();
	}

	protected static GameObject Find(string name) {
		return Shell.Find(name);
	}

	// Any object, shown or not.
	protected static GameObject Any(string name) {
		return Engine.All.First(go => go.name == name);
	}

	protected static string Text(string name) {
		return Any(name).GetComponent<UILabel>().text;
	}

	public void Dispose() {
		Assert.Empty(Engine.errors);
		File.Delete(prefsFile);
	}
}

public static class Check {
	public static void Near(float expected, float actual) {
		Assert.InRange(actual, expected - 0.001f, expected + 0.001f);
	}

	public static void Near(Vector3 expected, Vector3 actual) {
		Near(expected.x, actual.x);
		Near(expected.y, actual.y);
		Near(expected.z, actual.z);
	}

	public static void Near(Quaternion expected, Quaternion actual) {
		Near(expected.x, actual.x);
		Near(expected.y, actual.y);
		Near(expected.z, actual.z);
		Near(expected.w, actual.w);
	}
}
