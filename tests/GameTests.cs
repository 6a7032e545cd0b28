/*
 * Drives the game through Game.Run and checks the state line it prints: the scene, timeScale and
 * shown objects. Each test gets a new Game, which starts on Menu, and most load Level1 and tap
 * TapToStart first. Input and PlayerPrefs are static, so values set in one test carry into the
 * next unless reset.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static and shared, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {

	readonly Game game = new Game ();

	public GameTests () {
		// Game never resets Input.acceleration, so a tilt left by an earlier test would move the
		// ball.
		game.Run ("tilt 0 0");
	}

	/// <summary>
	/// Returns the state printed after the last command, or null when no commands are given.
	/// </summary>
	string Run (params string[] commands) {
		string state = null;
		foreach (string command in commands)
			state = game.Run (command);
		return state;
	}

	const string Start = "[Level1] timeScale=0 Ball(0.00, 0.00, 0.00) Cylinder Zemin Timer=20/white TapToStart";

	[Fact]
	public void LevelStaysFrozenUntilTheFirstTap () {
		game.Load ("Level1");
		// wait 2 runs 20 frames of 0.1 seconds, but with timeScale 0 each deltaTime is 0, so the
		// ball stays put.
		Assert.Equal (Start, Run ("tilt 0.5 0.5", "wait 2"));
		Assert.Equal ("[Level1] timeScale=1 Ball(-0.50, 0.00, 0.50) Cylinder Zemin Timer=20/white PauseButton", Run ("tap TapToStart"));
	}

	[Fact]
	public void TiltRollsTheBallHeldAtPointSix () {
		game.Load ("Level1");
		Run ("tap TapToStart");
		// The expected positions move the ball ten times the tilt per second, x into z and y into
		// -x, each clamped to 0.6: tilt -0.9, 0.9 moves it by (-6, 0, -6).
		Assert.Contains ("Ball(2.00, 0.00, 3.00)", Run ("tilt 0.3 -0.2", "wait 1"));
		Assert.Contains ("Ball(-4.00, 0.00, -3.00)", Run ("tilt -0.9 0.9", "wait 1"));
		Assert.Contains ("Ball(2.00, 0.00, 3.00)", Run ("tilt 0.6 -0.6", "wait 1"));
	}

	[Fact]
	public void CountdownShowsWholeSecondsTurnsRedAndTimesOut () {
		game.Load ("Level1");
		// The tap's frame plus 45 frames makes 4.6 seconds, so 15.4 remains and shows as 15; six
		// more seconds leave 9.4, shown as 9.
		Assert.Contains ("Timer=15/white", Run ("tap TapToStart", "wait 4.5"));
		Assert.Contains ("Timer=9/red", Run ("wait 6"));
		Assert.Equal ("[Level1] timeScale=0 Ball(0.00, 0.00, 0.00) Cylinder Zemin Timer=0/red SubMenu Play Retry Stages", Run ("wait 10"));
	}

	[Fact]
	public void GoalSavesTheLevelAndLoadsTheNext () {
		// Cleared because another test may already have saved this level.
		PlayerPrefs.SetInt ("SavedLevel1", 0);
		game.Load ("Level1");
		Assert.StartsWith ("[Level2] timeScale=0 ", Run ("tap TapToStart", "touch Cylinder"));
		Assert.Equal (1, PlayerPrefs.GetInt ("SavedLevel1"));
	}

	[Fact]
	public void GroundRestartsTheLevelWithAFullCounter () {
		game.Load ("Level1");
		Assert.Equal (Start, Run ("tap TapToStart", "tilt 0.3 0", "wait 3", "touch Zemin"));
	}

	[Fact]
	public void EscapeGoesToTheMenu () {
		game.Load ("Level1");
		Assert.Equal ("[Menu] timeScale=0 Stages", Run ("tap TapToStart", "tap PauseButton", "escape"));
	}

	[Fact]
	public void PauseAndResume () {
		game.Load ("Level1");
		Assert.Equal ("[Level1] timeScale=0 Ball(0.00, 0.00, 0.00) Cylinder Zemin Timer=19/white SubMenu Play Retry Stages PauseButton",
			Run ("tap TapToStart", "tap PauseButton", "wait 2"));
		// The GUITexture's enabled flag is not part of the state line, so it is read directly.
		GUITexture pause = Player.objects.First (o => o.name == "PauseButton").GetComponent<GUITexture> ();
		Assert.False (pause.enabled);
		Assert.Equal ("[Level1] timeScale=1 Ball(0.00, 0.00, 0.00) Cylinder Zemin Timer=19/white PauseButton", Run ("tap Play"));
		Assert.True (pause.enabled);
		Assert.Contains ("timeScale=0", Run ("tap PauseButton"));
	}

	[Fact]
	public void RetryRestartsTheLevel () {
		game.Load ("Level1");
		Assert.Equal (Start, Run ("tap TapToStart", "tilt 0.3 0", "wait 11", "tap PauseButton", "tap Retry"));
	}

	[Fact]
	public void MenuOpensTheStageScreen () {
		Assert.StartsWith ("[StagesScreen] timeScale=1 LockedLevels Level1 ", Run ("tap Stages"));
	}

	[Fact]
	public void StageScreenShowsTheLevelsThatSavedProgressUnlocks () {
		PlayerPrefs.SetInt ("SavedLevel1", 1);
		PlayerPrefs.SetInt ("SavedLevel2", 1);
		Assert.Contains (" Level1 Level2 LockedLevel3 LockedLevel4 ", Run ("tap Stages"));
	}

	[Fact]
	public void ChoosingAStageUnfreezesTimeAndLoadsIt () {
		game.Load ("Level1");
		Assert.StartsWith ("[StagesScreen] timeScale=1 ", Run ("tap TapToStart", "tap PauseButton", "tap Stages"));
		Assert.StartsWith ("[Level1] ", Run ("tap Level1"));
	}

	[Fact]
	public void ContactWithAnythingButGoalAndGroundChangesNothing () {
		game.Load ("Level1");
		string before = Run ("tap TapToStart");
		Assert.Equal (before, Run ("touch Ball"));
	}

	[Fact]
	public void LockedLevelCannotBeTapped () {
		string before = Run ("tap Stages");
		Assert.Equal ("Level3 is not shown\n" + before, Run ("tap Level3"));
	}
}
