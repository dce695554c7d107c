using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts each test on a fresh PlayerPrefs file of its own and an empty engine.
public class World : IDisposable {
	protected readonly string prefsFile = Path.GetTempFileName();

	public World() {
		File.Delete(prefsFile);
		Engine.Clear();
		Engine.errors.Clear();
		AudioSource.played.Clear();
		AndroidJavaObject.calls.Clear();
		Application.quitting = false;
		PlayerPrefs.Open(prefsFile);
	}

	// Everything cleared, the preferences read back from the file.
	protected void Restart() {
		PlayerPrefs.Save();
		Engine.Clear();
		PlayerPrefs.Open(prefsFile);
	}

	public void Dispose() {
		File.Delete(prefsFile);
	}
}
