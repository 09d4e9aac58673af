/*
 * Drives the menu through the console player and checks active panels, locks, saved keys and
 * printed output after each command. Session's constructor wipes PlayerPrefs and resets the static
 * flags, so keys set before Open are the only saved state the menu sees when it starts. Open
 * starts the game and then runs commands. Play goes on in the same running game, so later
 * assertions see whatever earlier commands left behind. Shown gives the indices of a row's active
 * members as one spaced string, so an empty string means none of that row is active.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Session
{
	[Fact]
	public void OpeningTheMenuShowsTheSavedScoreAndHidesTheReachedLocks()
	{
		// The keys are written before Open so the menu reads them while it starts up.
		PlayerPrefs.SetInt("totalscore", 1234);
		PlayerPrefs.SetInt("unlock4level", 4);
		PlayerPrefs.SetInt("unlock15level", 15);
		PlayerPrefs.SetInt("career", 2);
		PlayerPrefs.SetInt("WhiteUnlock", 3);
		PlayerPrefs.SetInt("level5lock", 5);
		string output = Open("wait 0.1");
		Assert.Equal("1234", Text("TotalScore"));
		Assert.Equal("1234", Text("TotalScore1"));
		// Each expected row drops one index from a full 0 to 8 row, so the saved unlock keys hide
		// exactly that one lock in each row.
		Assert.Equal("0 1 3 4 5 6 7 8", Shown("TIMELEVELlOCK"));
		Assert.Equal("0 1 2 4 5 6 7 8", Shown("CAREERLEVELlOCK"));
		Assert.False(Active("CareerUnlock"));
		Assert.Equal("0 2 4 5 6", Shown("locks"));
		Assert.True(Active("skipffive") && Active("skipcnfive"));
		Assert.False(Active("skipnfive") || Active("skipcffive"));
		Assert.Equal("0", Shown("panel"));
		// Session sets sleepTimeout to 0, so -1 here can only come from the menu's startup.
		Assert.Equal(-1, Screen.sleepTimeout);
		Assert.Contains("sound: menu music", output);
	}

	[Fact]
	public void MainMenuButtonsOpenTheirPanels()
	{
		// Open runs on every pass, so each button is clicked on a freshly started game and not on
		// the panel left by the previous button.
		foreach ((string button, string panels) in new[] { ("PlayStoryMode", "1 7"), ("PlayFreeMode", "1 7"), ("Settings", "3"), ("Exit", "4") })
		{
			Open("click GuiManager mainMenubtn " + button);
			Assert.Equal(panels, Shown("panel"));
		}
	}

	[Fact]
	public void SwipingRightFadesThenShowsTheNextVehicleWithItsLock()
	{
		// After 1.4 seconds the fade is still on and only panel 7 is active. Another 0.2 seconds,
		// 1.6 in all, ends the fade and brings panel 1 back with the next vehicle.
		Open("wait 0.1", "click GuiManager mainMenubtn PlayStoryMode", "click GuiManager Vehicleselection SwipeRight", "wait 1.4");
		Assert.True(Active("fadeInPanel"));
		Assert.Equal("7", Shown("panel"));
		Play("wait 0.2");
		Assert.False(Active("fadeInPanel"));
		Assert.Equal("1 7", Shown("panel"));
		Assert.Equal("1", Shown("vehicles"));
		Assert.Equal("0", Shown("vehiclelock"));
		Assert.Equal("0 1", Shown("vehiclesnNavBtn"));
		// The back button returns to panel 0 with no vehicle active, which Shown reports as an
		// empty string.
		Play("click GuiManager vehiclebackbtn", "wait 0.1");
		Assert.Equal("0", Shown("panel"));
		Assert.Equal("", Shown("vehicles"));
	}

	[Fact]
	public void SwipingRightLeftRightShowsTheSecondVehicle()
	{
		// Each swipe is followed by 2 seconds, longer than the 1.6 seconds the fade needed above,
		// so every swipe finishes before the next one starts.
		Open("wait 0.1", "click GuiManager mainMenubtn PlayStoryMode", "click GuiManager Vehicleselection SwipeRight", "wait 2", "click GuiManager Vehicleselection SwipeLeft", "wait 2", "click GuiManager Vehicleselection SwipeRight", "wait 2");
		Assert.Equal("1", Shown("vehicles"));
		Assert.Equal("0 1", Shown("vehiclesnNavBtn"));
	}

	[Fact]
	public void ChoosingACarSavesIt()
	{
		Open();
		string[] cars = { "GreenSelected", "WhiteSelected", "RedSelected", "OrangeSelected" };
		// car runs from 1 to 4 while the array uses car - 1, so the saved "car" value is the
		// 1-based position of the button in the array.
		for (int car = 1; car <= 4; car++)
		{
			Play("click GuiManager LevelSelection " + cars[car - 1]);
			Assert.Equal(car, Saved("car"));
		}
	}

	[Fact]
	public void ModeButtonsOpenTheirPanels()
	{
		// At 3.9 seconds panel 5 is still showing, and only by 4.1 seconds has panel 2 replaced
		// it.
		Open("click GuiManager LevelPlay", "wait 3.9");
		Assert.Equal("5", Shown("panel"));
		Play("wait 0.2");
		Assert.Equal("2", Shown("panel"));
		// These clicks run in order on one game, so each back button is checked from the panel
		// that the click before it opened.
		foreach ((string button, string panels) in new[] { ("TimeTrial", "3"), ("Missionbackbtn", "2"), ("CareerLevel", "4"), ("Levelbackbtn", "1 7") })
		{
			Play("click GuiManager " + button);
			Assert.Equal(panels, Shown("panel"));
		}
	}

	[Fact]
	public void BackFromTheMissionsShowsTheChosenVehicleAgain()
	{
		Open("wait 0.1", "click GuiManager mainMenubtn PlayStoryMode", "click GuiManager Vehicleselection SwipeRight", "wait 2", "click GuiManager TimeTrial", "click GuiManager Missionbackbtn", "click GuiManager Levelbackbtn", "wait 0.1");
		Assert.Equal("1", Shown("vehicles"));
	}

	[Fact]
	public void BuyingACarSpendsItsPriceAndOpensItsLock()
	{
		Open();
		foreach ((string car, int price, int index, int marker) in new[] { ("GreenUnlock", 10000, 0, 4), ("WhiteUnlock", 30000, 1, 3), ("RedUnlock", 60000, 2, 2), ("OrangeUnlock", 100000, 3, 1) })
		{
			// The score is set to exactly the price, so a purchase must leave 0. The display
			// assertions show that buying refreshes both score texts from the saved value.
			PlayerPrefs.SetInt("totalscore", price);
			Play("click GuiManager " + car);
			Assert.Equal(0, Saved("totalscore"));
			Assert.Equal("0", Text("TotalScore"));
			Assert.Equal("0", Text("TotalScore1"));
			Assert.False(Active("locks[" + index + "]"));
			Assert.Equal(marker, Saved(car));
		}
	}

	[Fact]
	public void BuyingWithTooLittleScoreChangesNothing()
	{
		PlayerPrefs.SetInt("totalscore", 9999);
		// 9999 is one below the lowest price above, 10000, so all four clicks must fail.
		Open("click GuiManager GreenUnlock", "click GuiManager WhiteUnlock", "click GuiManager RedUnlock", "click GuiManager OrangeUnlock");
		Assert.Equal(9999, Saved("totalscore"));
		Assert.Equal("9999", Text("TotalScore"));
		Assert.Equal("0 1 2 3 4 5 6", Shown("locks"));
		Assert.Equal(0, Saved("GreenUnlock"));
	}

	[Fact]
	public void SettingsAndControlsPanelsOpenAndClose()
	{
		Open("click GuiManager mainMenubtn Settings", "click GuiManager SettingssPanel");
		Assert.True(Active("SettingPanel"));
		Play("click GuiManager BackSetting");
		Assert.False(Active("SettingPanel"));
		Play("click GuiManager Control", "click GuiManager ControlsExitBtn");
		Assert.Equal("3", Shown("panel"));
		Play("click GuiManager SettingsExitBtn");
		Assert.Equal("0", Shown("panel"));
	}

	[Fact]
	public void ControlsOpenWithTheSavedSchemeTurnedOn()
	{
		string[] toggles = { "UIToggle", "SteeringToggle", "AccelroToggle" };
		for (int scheme = 1; scheme <= 3; scheme++)
		{
			PlayerPrefs.SetInt("Control", scheme);
			Open("click GuiManager Control");
			Assert.Equal("4", Shown("panel"));
			// The names of the toggles that are on are joined, so matching a single name proves
			// that exactly one toggle is on.
			Assert.Equal(toggles[scheme - 1], string.Join(" ", toggles.Where(t => Find(t).GetComponent<Toggle>().isOn)));
		}
	}

	[Fact]
	public void ExitAsksFirstAndQuitsOnYes()
	{
		string output = Open("click GuiManager Exit");
		Assert.Equal("6", Shown("panel"));
		Assert.Contains("ad: interstitial shown", output);
		Play("click GuiManager ExitNo");
		Assert.Equal("0", Shown("panel"));
		// EndsWith makes quit the last line printed, after the ExitYes click.
		Assert.EndsWith("\nquit\n", Play("click GuiManager Exit", "click GuiManager ExitYes"));
	}

	[Fact]
	public void LinksOpenTheirStorePages()
	{
		string output = Open("click GuiManager spider", "click GuiManager jahaz", "click GuiManager rateus");
		Assert.Contains("open page: https://play.google.com/store/apps/details?id=com.examplegames.spiderendless.run\n", output);
		Assert.Contains("open page: https://play.google.com/store/apps/details?id=com.examplegames.city.airplane.pilotflight\n", output);
		Assert.Contains("open page: https://play.google.com/store/apps/details?id=com.examplegames.flyingcar.drivingsimulator.fungame\n", output);
	}

	[Fact]
	public void ALevelButtonLoadsTheLevelSceneFourSecondsLater()
	{
		// At 3.9 seconds the loaded scene is still index 1; only after 4.1 seconds in all does it
		// become 3.
		string output = Open("click GuiManager levelmanager Level5", "wait 3.9");
		Assert.Equal(5, GuiManager.levelnumber);
		Assert.True(Active("panel[5]"));
		Assert.Contains("ad: interstitial shown", output);
		Assert.Equal(1, Application.loadedLevel);
		Play("wait 0.2");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void AnUnknownLevelOnlyPlaysTheClick()
	{
		Open("wait 0.1");
		// Play returns only what its own commands printed, so this exact match proves nothing but
		// the click sound was output.
		Assert.Equal("sound: click\n", Play("click GuiManager levelmanager Level21"));
		Play("wait 5");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("0", Shown("panel"));
	}
}
