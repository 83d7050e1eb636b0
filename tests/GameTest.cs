using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the program as ./play does, on fresh saved values, and drives it by typed commands.
public abstract class GameTest {
	static GameTest() {
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "game-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id + ".prefs"));
	}

	protected GameTest() {
		EngineHost.Reset();
		EngineHost.rethrow = true;
		PreviewLabs.PlayerPrefs.DeleteAll();
		GameR.Init();
		GameR.SetGameState(GameState.NONE);
		LevelModeManager.curSelectLevel = 1;
		ZombieQModeManager.curSelectLevel = 1;
		AndroidJavaObject.calls.Clear();
		Commands.Start();
		Commands.Wait(0.1f);
	}

	// Runs typed commands, one a line, and returns what they print.
	protected static string Do(params string[] lines) {
		string output = "";
		foreach (string line in lines) output += Commands.Run(line);
		return output;
	}

	protected static GameObject Find(string name) {
		return Commands.Find(name);
	}

	protected static string Label(string name) {
		return Find(name).GetComponent<UILabel>().text;
	}

	protected static PlayerR Player {
		get { return PlayerRManager.player; }
	}
}
