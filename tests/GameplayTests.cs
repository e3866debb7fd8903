/*
 * Checks the level script's HUD, timer, checkpoints, panels, ad calls and scene loads. xUnit makes
 * a new instance for each test, so the field initializer gives every test a new level 3 scene with
 * saved values cleared; group is that level's checkpoint group, child 2.
 */
using UnityEngine;
using Xunit;

public class GameplayTests
{
	readonly Scene scene = Play.Level(3);
	gameplay game => scene.game;
	Transform group => game.checkPointLevel.transform.GetChild(2);

	[Fact]
	public void StartingALevelTakesItsRowCheckpointsAndSpawnPoint()
	{
		// Level 3 expects 80 seconds, shown as 01:20, and five checkpoints rather than the
		// inspector's 100 seconds and 3.
		Assert.Equal("01:20", game.timeText.text);
		Assert.Equal("5", game.CheckPointText.text);
		Assert.Equal("0", game.ScoreText.text);
		Assert.True(group.gameObject.active);
		Assert.False(game.checkPointLevel.transform.GetChild(0).gameObject.active);
		// The car is placed on level 3's spawn point, (300, 0, 0).
		Assert.Equal(game.positions[2].transform.position, game.players.transform.position);
		// Starting the level resets the camera exactly once.
		Assert.Equal(1, BikeCamera.instance.resets);
	}

	[Fact]
	public void LevelPast15KeepsTheInspectorsTimeAndCount()
	{
		var past = Play.Level(16).game;
		Assert.Equal("01:40", past.timeText.text);
		Assert.Equal("3", past.CheckPointText.text);
	}

	[Fact]
	public void TimeRunsDownOnlyOnTheGameplayPanelAndFailsAtZero()
	{
		// The text is expected one second behind the timer: it reads 01:19 here, while the check
		// below finds the timer at 78 after these two frames.
		Engine.Frame(1);
		Engine.Frame(1);
		Assert.Equal("01:19", game.timeText.text);
		// With the gameplay panel off, two more frames leave the timer at 78.
		game.GamePlayPannel.SetActive(false);
		Engine.Frame(1);
		Engine.Frame(1);
		Assert.Equal(78, game.timer);
		game.GamePlayPannel.SetActive(true);
		// One second left and a one-second frame bring it to zero, which opens the fail panel and
		// stops time.
		game.timer = 1;
		Engine.Frame(1);
		Assert.True(game.FailPannel.active);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void FailPanelOpensOnceHoweverLongTheTimeStaysAtZero()
	{
		// After the first failing frame timeScale is 0, yet the fail ad must be asked for exactly
		// once over the five frames.
		game.timer = 0;
		for (int i = 0; i < 5; i++)
			Engine.Frame(1);
		Assert.Single(scene.ads.calls, "LevelFailleddd");
	}

	[Fact]
	public void EachCheckpointMovesOnCountsDownAndPaysTheLastWins()
	{
		// Touching point i switches it off and the next one on, and counts down: i = 0 gives "4"
		// and 50 coins, i = 1 gives "3" and 100.
		for (int i = 0; i < 2; i++)
		{
			scene.Touch(group.GetChild(i).gameObject);
			Assert.False(group.GetChild(i).gameObject.active);
			Assert.True(group.GetChild(i + 1).gameObject.active);
			Assert.Equal((4 - i).ToString(), game.CheckPointText.text);
			Assert.Equal((50 * (i + 1)).ToString(), game.ScoreText.text);
			Assert.Equal(50 * (i + 1), PlayerPrefs.GetInt("coins"));
			Assert.Same(game.CheckPointaudiclip, game.audio.lastPlayed);
		}
		Assert.False(game.completePannel.active);
		// The last point brings the coins to 150, switches its own collider off and opens the
		// complete panel.
		scene.Touch(group.GetChild(2).gameObject);
		Assert.Equal(150, PlayerPrefs.GetInt("coins"));
		Assert.False(group.GetChild(2).gameObject.GetComponent<BoxCollider>().enabled);
		Assert.True(game.completePannel.active);
	}

	[Fact]
	public void ColliderWithAnotherTagChangesNothing()
	{
		// The water's tag is "water", not "CheckPoint", so the contact is ignored.
		scene.Touch(scene.water.gameObject);
		Assert.Equal("0", game.ScoreText.text);
		Assert.Equal("5", game.CheckPointText.text);
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		Assert.True(group.GetChild(0).gameObject.active);
	}

	[Fact]
	public void WinningSavesTheLevelShowsAdsAndStopsTheCarCameras()
	{
		game.GameWinPanel();
		// Winning level 3 with nothing saved stores 3.
		Assert.Equal(3, PlayerPrefs.GetInt("level"));
		Assert.True(game.completePannel.active);
		Assert.False(game.GamePlayPannel.active);
		Assert.Contains("LevelCompleteee", scene.ads.calls);
		Assert.False(scene.camera.GetComponent<RCCCarCamera>().enabled);
		Assert.False(scene.camera.GetComponent<RCCCamManager>().enabled);
		// Car 0, the one chosen, is switched off on a win.
		Assert.False(scene.cars.transform.GetChild(0).gameObject.active);
	}

	[Fact]
	public void ReplayingALowerLevelKeepsTheSavedLevel()
	{
		// A saved level of 5 is higher than 3, so winning level 3 leaves it.
		PlayerPrefs.SetInt("level", 5);
		game.GameWinPanel();
		Assert.Equal(5, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void FailPauseAndResumeSwitchPanelsAndTime()
	{
		game.GamePauseButton();
		Assert.True(game.PausePannel.active);
		Assert.False(game.GamePlayPannel.active);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("LevelPauseddd", scene.ads.calls);
		game.resumeButton();
		Assert.False(game.PausePannel.active);
		Assert.True(game.GamePlayPannel.active);
		Assert.Equal(1, Time.timeScale);
		game.GameFailPanel();
		Assert.True(game.FailPannel.active);
		Assert.False(game.GamePlayPannel.active);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("LevelFailleddd", scene.ads.calls);
	}

	[Fact]
	public void PaidPlayerIsAskedNoAdOnWinFailOrPause()
	{
		// removeads set to 1 marks a paid player; neither native ad call may appear.
		PlayerPrefs.SetInt("removeads", 1);
		game.GameWinPanel();
		game.GameFailPanel();
		game.GamePauseButton();
		Assert.DoesNotContain("nativeaddLarge", scene.ads.calls);
		Assert.DoesNotContain("nativeaddsmall", scene.ads.calls);
	}

	[Fact]
	public void RestartMainMenuAndNextLoadTheirScenes()
	{
		// Restart reloads index 2, and emptying the object list removes the tagged camera;
		// NextButton loads 1 with the level select open, and MainMenu loads 0.
		game.Restart();
		Assert.Equal(2, Application.loadedLevel);
		Assert.Null(GameObject.FindGameObjectWithTag("Cam"));
		game.NextButton();
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(mainmenu.levleselect);
		game.MainMenu();
		Assert.Equal(0, Application.loadedLevel);
	}
}
