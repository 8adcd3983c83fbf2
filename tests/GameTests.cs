/*
 * Runs the example's Main with the words a user would type and checks what it printed, the stored
 * PlayerPrefs and Application.loadedLevelName afterwards. Run captures the console around Main,
 * and SceneLines keeps the one line Frame prints per frame, which starts with "[".
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: the engine's state is static.
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance per test, so every test starts with empty PlayerPrefs.
	/// </summary>
	public GameTests() { PlayerPrefs.DeleteAll(); }

	/// <summary>Runs the example with the words a user types and returns what it printed.</summary>
	static string[] Run(params string[] words)
	{
		var output = new StringWriter();
		TextWriter console = Console.Out;
		// The finally restores the console even when Main throws, so later output is not lost.
		Console.SetOut(output);
		try { Program.Main(words); }
		finally { Console.SetOut(console); }
		return output.ToString().Split('\n');
	}

	static string[] SceneLines(string[] output) { return output.Where(line => line.StartsWith("[")).ToArray(); }

	[Fact]
	public void ChoosePlane_ShowsPlane2First_NextAndBackWrap()
	{
		string[] lines = SceneLines(Run("Mainmenu", "Next", "Next", "Back", "Back"));
		// Five lines: one after loading, then one per command; a line with neither Plane=1 nor
		// Plane=2 counts as 3.
		Assert.Equal(new[] { 2, 3, 1, 3, 2 }, lines.Select(line => line.Contains("Plane=1") ? 1 : line.Contains("Plane=2") ? 2 : 3));
		// lines[2] follows the second Next, where plane1 is the only active child.
		Assert.Contains("ChooseAircraft plane1;", lines[2]);
	}

	[Fact]
	public void MainMenu_PlayAndQuickPlay()
	{
		Run("Mainmenu", "Play");
		Assert.Equal("MissionSelect", Application.loadedLevelName);
		string[] lines = SceneLines(Run("Mainmenu", "QuickPlay"));
		Assert.Equal("QuickPlay", Application.loadedLevelName);
		Assert.Equal(30, PlayerPrefs.GetInt("Mission"));
		// Mission=30 in the prefs part does not match, since "=" follows the name; only an active
		// object such as Mission30 would.
		Assert.DoesNotMatch(@"Mission\d", lines.Last());
	}

	[Fact]
	public void ShowReward_RunsTheCallbacks_AndStoresVideo2()
	{
		string[] output = Run("Mainmenu", "ShowReward");
		Assert.Contains("video=1;", SceneLines(output)[0]);
		Assert.True(Array.IndexOf(output, "Video shown") < Array.IndexOf(output, "Video closed"));
		Assert.Equal(2, PlayerPrefs.GetInt("video"));
	}

	[Fact]
	public void Consent_OnlyWhenResultGdprSdkIs1()
	{
		PlayerPrefs.SetInt("result_gdpr_sdk", 1);
		// Types 3 is INTERSTITIAL 1 OR REWARDED_VIDEO 2.
		Assert.Contains("Appodeal.initialize types 3, consent True", Run("Mainmenu"));
		PlayerPrefs.DeleteAll();
		Assert.Contains("Appodeal.initialize types 3, consent False", Run("Mainmenu"));
	}

	[Fact]
	public void MissionButton_LoadsMission_AndStoresN()
	{
		string[] lines = SceneLines(Run("MissionSelect", "m7"));
		Assert.Equal("Mission", Application.loadedLevelName);
		Assert.Equal(7, PlayerPrefs.GetInt("Mission"));
		// The spaces make Mission7 a whole active name, not Mission70.
		Assert.Contains(" Mission7 ", lines.Last());
	}

	[Fact]
	public void MissionScene_ActivatesTheStoredMissionAndPlane_OrNone()
	{
		PlayerPrefs.SetInt("Plane", 1);
		PlayerPrefs.SetInt("Mission", 4);
		Assert.Contains("active: CharacterManager plane1 MissionManager Mission4 GameManager", SceneLines(Run("Mission"))[0]);
		PlayerPrefs.DeleteAll();
		Assert.Contains("active: CharacterManager MissionManager GameManager", SceneLines(Run("Mission"))[0]);
	}

	[Fact]
	public void AddScore_ClearsTheMissionAtItsTarget_HighscoreNeverFalls()
	{
		string[] lines = SceneLines(Run("MissionSelect", "m1", "AddScore:50", "AddScore:50"));
		// lines[1] is the Mission scene loaded in m1's frame; lines[2] follows the first AddScore,
		// which passes 50.
		Assert.Contains("[Mission] ", lines[2]);
		Assert.Contains("GameManager.Score=50 GameManager.Killed=1", lines[2]);
		Assert.Equal("MissionAccomplished", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("highscore"));

		// A higher stored highscore must survive the second run unlowered.
		PlayerPrefs.SetInt("highscore", 5);
		Run("MissionSelect", "m1", "AddScore:50", "AddScore:50");
		Assert.Equal("MissionAccomplished", Application.loadedLevelName);
		Assert.Equal(5, PlayerPrefs.GetInt("highscore"));
	}

	[Fact]
	public void GameOver_SetsGameUIMode_AndDoesNothingWithoutGameUI()
	{
		Assert.EndsWith("GameUI.Mode=GameOver", SceneLines(Run("Mission", "GameOver")).Last());
		Run("MissionAccomplished");
		// Passes only if this call throws nothing with no GameUI loaded.
		new GameObject("GameManager").AddComponent<GameManager>().GameOver();
	}

	[Fact]
	public void TargetLocked_PlaysTheTargetClipOnceAt07()
	{
		Assert.Single(Run("Mission", "targetlocked"), line => line == "PlayOneShot target at 0.7");
	}

	[Fact]
	public void DogfightMenu_EachButtonLoadsItsScene_AClickElsewhereNothing()
	{
		// The buttons sit at x 640, half of Screen.width 1280; the click at 100,100 hits none, so
		// Dogfight stays loaded.
		foreach (var (click, level) in new[] { ("click:640,330", "Classic"), ("click:640,430", "Modern"), ("click:640,530", "Mainmenu"), ("click:100,100", "Dogfight") })
		{
			Run("Dogfight", click);
			Assert.Equal(level, Application.loadedLevelName);
		}
	}
}
