using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Session
{
	[Fact]
	public void ALevelStartsWithTheChosenCarAndItsCheckpoints()
	{
		// Car 3 shows Cars[3] and Camera[3]; level 9 shows Levels[8], the row being counted from
		// 0.
		PlayerPrefs.SetInt("car", 3);
		StartLevel(9);
		Assert.Equal("3", Shown("Cars"));
		Assert.Equal("3", Shown("Camera"));
		Assert.Equal("8", Shown("Levels"));
		Assert.Equal("0 1 2", Shown("Environment"));
		Assert.Equal(11, TheCpu.checkpoint);
		Assert.Equal("", Shown("iPanel"));
	}

	[Fact]
	public void TheTutorialTurnsItsPagesWithTimeStoppedUntilTheLast()
	{
		StartLevel(1);
		// While a page is up the time scale is 0, so Frame adds no game time and no Invoke call
		// falls due.
		for (int page = 0; page < 4; page++)
		{
			Assert.Equal(page + " 4", Shown("iPanel"));
			Assert.Equal(0f, Time.timeScale);
			Play("click TheCpu InstructionPanel");
		}
		Assert.Equal("", Shown("iPanel"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PassingEveryCheckpointCompletesTheLevelOnce()
	{
		PlayerPrefs.SetInt("totalscore", 500);
		StartLevel(3);
		PassCheckpoints(4);
		Assert.False(Active("LevelComplete"));
		// 2.9 s is round(2.9 × 60) = 174 frames; the level-complete sound comes after those frames
		// and by 3.4 s.
		string output = Play("enter Checkpoint Player", "wait 2.9");
		Assert.False(Active("LevelComplete"));
		output += Play("wait 0.5");
		Assert.Equal(1, Count(output, "sound: level complete"));
		output += Play("click TheCpu levelcomplete");
		Assert.True(Active("LevelComplete"));
		Assert.False(Active("rateUspanel"));
		Assert.StartsWith("sound: level complete", output);
		// Completing level 3 from 500 saved points gives 1500, so it adds 1000.
		Assert.Equal(1500, Saved("totalscore"));
		Assert.Equal(4, Saved("unlock4level"));
		Assert.Equal(1, Count(output, "ad: interstitial shown"));
	}

	[Fact]
	public void HomeOpensTheMissionsAfterACompletedLevelAndTheMainMenuAfterAFailedOne()
	{
		StartLevel(3);
		PassCheckpoints(5);
		// Application.LoadLevel only sets the pending level, which Frame loads at its end, so a
		// wait is needed before the menu is there.
		Play("click TheCpu Home", "wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("2", Shown("panel"));
		Play("click GuiManager levelmanager Level3", "wait 4.1", "enter WaterFailed Player", "wait 1.5", "click TheCpu Home", "wait 0.1");
		// No level-complete panel came up in the failed run, so ALevelCom stays false and the menu
		// opens on panel[0].
		Assert.Equal("0", Shown("panel"));
	}

	[Fact]
	public void TheRatePromptComesOnlyOnLevelTwoUntilRated()
	{
		StartLevel(2);
		PassCheckpoints(4);
		Assert.True(Active("rateUspanel"));
		Assert.False(Active("LevelComplete"));
		Assert.Equal(0f, Time.timeScale);
		Play("click TheCpu RateUshide");
		Assert.False(Active("rateUspanel"));
		Assert.True(Active("LevelComplete"));
		Play("click TheCpu Restart", "wait 0.1");
		PassCheckpoints(4);
		string output = Play("click TheCpu RateUsShow");
		Assert.Contains("open page: https://play.google.com/store/apps/details?id=com.example.game\n", output);
		Assert.True(Active("LevelComplete"));
		Assert.Equal(1, Saved("RateUs"));
		Play("click TheCpu Restart", "wait 0.1");
		PassCheckpoints(4);
		Assert.False(Active("rateUspanel"));
		Assert.True(Active("LevelComplete"));
	}

	[Fact]
	public void LevelTenOpensTheCareerAndLevelTwentyUnlocksNothing()
	{
		StartLevel(10);
		Play("click TheCpu levelcomplete");
		Assert.Equal(2, Saved("career"));
		Assert.Equal(3000, Saved("totalscore"));
		// DeleteAll empties the prefs and rewrites the file, so level 20 starts from 0 points and
		// gives 6000.
		PlayerPrefs.DeleteAll();
		StartLevel(20);
		Play("click TheCpu levelcomplete");
		Assert.Equal(6000, Saved("totalscore"));
		Assert.Equal(0, Saved("career"));
		// Range(2, 20) covers unlock2level to unlock21level.
		Assert.All(Enumerable.Range(2, 20), level => Assert.Equal(0, Saved("unlock" + level + "level")));
	}

	[Fact]
	public void WaterFailsTheLevelWithOneFailAd()
	{
		StartLevel(4);
		string output = Play("enter WaterFailed Player", "wait 0.9");
		Assert.StartsWith("sound: level failed", output);
		Assert.False(Active("LevelFailed"));
		// LevelFailed comes up between 0.9 and 2.9 s after the water.
		output = Play("wait 2");
		Assert.True(Active("LevelFailed"));
		Assert.Equal(1, Count(output, "ad: interstitial shown"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void ABuildingHitBlastsAndFailsTheLevelWithOneFailAd()
	{
		StartLevel(4);
		string output = Play("enter wingsDamaged Building", "wait 3.5");
		Assert.True(Active("blast(Clone)") && Active("smoke(Clone)"));
		Assert.True(Active("LevelFailed"));
		Assert.Contains("sound: level failed", output);
		Assert.Equal(1, Count(output, "ad: interstitial shown"));
		Assert.Equal("", Play("wait 1"));
	}

	[Fact]
	public void ALevelAfterABuildingHitStaysInPlay()
	{
		StartLevel(4);
		// Engine.LoadLevel drops Invoke calls whose object was not kept, so a failure scheduled
		// before Restart cannot fire in the reloaded level.
		Play("enter wingsDamaged Building", "wait 3.5", "click TheCpu Restart", "wait 5.5");
		Assert.False(Active("LevelFailed"));
	}

	[Fact]
	public void PauseStopsTimeAfterItsAdAndResumeGoesOn()
	{
		StartLevel(4);
		string output = Play("click TheCpu pause", "wait 0.5");
		Assert.True(Active("Pause"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("ad: interstitial shown", output);
		output = Play("click TheCpu Resume", "wait 0.5");
		Assert.False(Active("Pause"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("ad: banner hidden", output);
		Play("click TheCpu pause", "wait 0.1", "click TheCpu Resume", "wait 0.5");
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void RestartPlaysTheLevelAnewAndNextLevelOpensTheVehicles()
	{
		StartLevel(4);
		// Restart rebuilds the scene, so checkpoint[0] is active again and the count is back at 6.
		Play("enter Checkpoint Player", "click TheCpu Restart", "wait 0.1");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(6, TheCpu.checkpoint);
		Assert.True(Active("checkpoint[0]"));
		Play("click TheCpu LoadNextLevel", "wait 0.1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal("1 2 7", Shown("panel"));
		Assert.Equal("0", Shown("vehicles"));
		Assert.False(TheCpu.NextLevel);
	}
}
