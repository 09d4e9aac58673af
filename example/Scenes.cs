// The build's scenes, made in code from plain named objects with no art: build index 1 and 2 are the
// menu, named "MainMenu", and index 3 the level. Each object's name is the field and index that holds it.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Index 1 and 2 share the menu build; Engine.LoadLevel looks each index up here, so an index
	/// not added throws.
	/// </summary>
	public static void Register()
	{
		Engine.AddScene(1, "MainMenu", Menu);
		Engine.AddScene(2, "MainMenu", Menu);
		Engine.AddScene(3, "Level", Level);
	}

	/// <summary>
	/// The constructor adds the object to the loaded scene; inactive objects get no Start or Update
	/// until set active.
	/// </summary>
	static GameObject Make(string name, bool active = true)
	{
		GameObject made = new GameObject(name);
		made.SetActive(active);
		return made;
	}

	/// <summary>
	/// Row("Levels", 20, false) makes Levels[0] to Levels[19], all inactive.
	/// </summary>
	static GameObject[] Row(string name, int count, bool active)
	{
		return Enumerable.Range(0, count).Select(i => Make(name + "[" + i + "]", active)).ToArray();
	}

	static void Sounds()
	{
		SoundManager sounds = Make("SoundManager").AddComponent<SoundManager>();
		sounds.m1 = new[] { Make("menu music").AddComponent<AudioSource>() };
		sounds.s1 = new[] { "click", "level complete", "level failed" }.Select(n => Make(n).AddComponent<AudioSource>()).ToArray();
	}

	static void Menu()
	{
		Sounds();
		// On a second menu load this manager destroys itself in Awake, since the first one is kept
		// across loads.
		AdsManager ads = Make("AdsManager").AddComponent<AdsManager>();
		ads.bannerId = "banner-unit";
		ads.nativeLargeId = "native-unit";
		ads.interstitialId = "interstitial-unit";
		GuiManager gui = Make("GuiManager").AddComponent<GuiManager>();
		GameObject[] panel = Row("panel", 8, false);
		panel[0].SetActive(true);
		// The field is looked up among non-public instance fields; GetField gives null if none has
		// that name, and this line then throws.
		typeof(GuiManager).GetField("panel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(gui, panel);
		gui.vehicles = Row("vehicles", 5, false);
		gui.vehiclesnNavBtn = Row("vehiclesnNavBtn", 2, true);
		gui.locks = Row("locks", 7, true);
		gui.vehiclelock = Row("vehiclelock", 4, true);
		gui.TIMELEVELlOCK = Row("TIMELEVELlOCK", 9, true);
		gui.CAREERLEVELlOCK = Row("CAREERLEVELlOCK", 9, true);
		gui.CareerUnlock = Make("CareerUnlock");
		gui.ControlsBoo = new bool[3];
		gui.skipnfive = Make("skipnfive");
		gui.skipcnfive = Make("skipcnfive");
		gui.skipffive = Make("skipffive");
		gui.skipcffive = Make("skipcffive");
		gui.SettingPanel = Make("SettingPanel", false);
		gui.TotalScore = Make("TotalScore").AddComponent<Text>();
		gui.TotalScore1 = Make("TotalScore1").AddComponent<Text>();
		foreach (string tag in new[] { "UIToggle", "SteeringToggle", "AccelroToggle" })
		{
			GameObject toggle = Make(tag);
			toggle.tag = tag;
			toggle.AddComponent<Toggle>();
		}
		gui.fadeInPanel = Make("fadeInPanel", false);
		// Starts inactive and opaque; once active, FadeEffectIn lerps it by deltaTime a frame, so
		// alpha 1 toward a target alpha of 0 falls to about 0.983 after one frame at time scale 1.
		gui.fadeInPanel.AddComponent<Image>().color = new Color(0f, 0f, 0f, 1f);
		gui.fadeInPanel.AddComponent<FadeEffectIn>();
	}

	static void Level()
	{
		Sounds();
		TheCpu cpu = Make("TheCpu").AddComponent<TheCpu>();
		cpu.iPanel = Row("iPanel", 5, false);
		cpu.iPanel[4].SetActive(true);
		cpu.Cars = Row("Cars", 5, false);
		cpu.Camera = Row("Camera", 5, false);
		cpu.Levels = Row("Levels", 20, false);
		cpu.Environment = Row("Environment", 3, false);
		cpu.Pause = Make("Pause", false);
		cpu.LevelComplete = Make("LevelComplete", false);
		// The panel is inactive, so Frame runs its LevelComplete.Start only in the first frame
		// after it is set active.
		cpu.LevelComplete.AddComponent<LevelComplete>();
		cpu.LevelFailed = Make("LevelFailed", false);
		cpu.rateUspanel = Make("rateUspanel", false);
		Make("water").AddComponent<WaterFailed>();
		wingsDamaged wings = Make("wings").AddComponent<wingsDamaged>();
		wings.spawnlocation = Make("blast point").transform;
		wings.whattospawn = new[] { Engine.Asset("blast"), Engine.Asset("smoke") };
		// Checkpoint hides itself on entry, so repeated "enter Checkpoint Player" commands pass
		// checkpoint[0], [1] and so on in turn.
		foreach (GameObject checkpoint in Row("checkpoint", 15, true))
		{
			checkpoint.AddComponent<Checkpoint>();
		}
	}
}
