/*
 * Runs the main-menu interface. Start reads saved progress from PlayerPrefs to hide lock overlays
 * and pick which panels open, inspector-wired button handlers switch entries of the panel array on
 * and off while calling the sound and ad singletons, and Update steps the vehicle preview whenever
 * the static index VN changes. VN and VN2 are the shared state: handlers change VN, and Update
 * shows the matching vehicle, then copies VN into VN2 so that work happens once per change.
 * Vehicle purchases deduct from the saved total score and write unlock keys that Start checks on
 * the next load. Level buttons store the chosen level in a static field and load another scene
 * after a delay.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

/*-----------------
  GUI MANAGER
-------------------
 * This script manages the user interface in the game.
*/

public class GuiManager : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake, so other scripts can reach this menu through Instance; if two of these
	/// objects exist, the one whose Awake ran last is the one returned.
	/// </summary>
	private static GuiManager instance = null;
	public static GuiManager Instance {
		get {
			return instance;
		}
	}

	/// <summary>
	/// Indexed directly from 0 to 7 throughout, so the inspector array needs at least eight
	/// entries, and their order decides what each handler shows.
	/// </summary>
	[SerializeField]
	private GameObject[] panel;

	/// <summary>
	/// Update shows vehicles[VN - 1] for VN 1 to 5 and hides the rest, so at least five entries are
	/// needed.
	/// </summary>
	public GameObject[] vehicles;
	/// <summary>
	/// Update hides index 0 at the first vehicle (VN 1), hides index 1 at the last (VN 5), and
	/// shows both in between.
	/// </summary>
	public GameObject[] vehiclesnNavBtn;
	
	/// <summary>
	/// Static, so the value outlives scene loads. Values 1 to 5 pick a vehicle, vehiclebackbtn sets
	/// 0, and SwipeRight has no upper cap; values outside 1 to 5 match no Update branch, so the
	/// preview stays as it was.
	/// </summary>
	public static int VN;
	/// <summary>
	/// The VN value Update last applied; -1 matches no VN, so it forces the next Update to redraw
	/// the current vehicle.
	/// </summary>
	private int VN2 = -1;
	
	public GameObject fadeInPanel;
	/// <summary>
	/// Update counts this down only while it is 1.5 or less. The default of 10 and the reset value
	/// of 3 are both above that, so the countdown stays idle until a swipe sets it to 1.5.
	/// </summary>
	public float timeDelay = 10f;

	public static GameObject[] ControlsToggleBtn;
	/// <summary>
	/// Entries 0 to 2 correspond to saved "Control" values 1 to 3; Control() turns on the toggle
	/// for the first true entry.
	/// </summary>
	public bool[] ControlsBoo;
	
	/// <summary>
	/// Static, so the level chosen in levelmanager is still held after NextLevelDelay loads another
	/// scene.
	/// </summary>
	public static int levelnumber;
	/// <summary>
	/// Indexed up to 6 by Start, so at least seven entries are needed; indexes 0 to 3 are also
	/// cleared by the purchase methods.
	/// </summary>
	public GameObject[] locks;
	
	public GameObject[] vehiclelock;
	
	
	/// <summary>
	/// Holds 1 to 4 from LevelSelection, which also saves the same number under "car".
	/// </summary>
	public static int CarSelected;
	
	/// <summary>
	/// Mirrors the saved "totalscore" and is refreshed after each successful purchase.
	/// </summary>
	public int totalscore;
	
	public Text TotalScore;
	public Text TotalScore1;
	
	/// <summary>
	/// Start hides entry i when "unlock{i+2}level" has reached i+2; for example, unlock4level at 4
	/// hides entry 2.
	/// </summary>
	public GameObject[] TIMELEVELlOCK;
	/// <summary>
	/// Start hides entry i when "unlock{i+12}level" has reached i+12; for example, unlock15level at
	/// 15 hides entry 3.
	/// </summary>
	public GameObject[] CAREERLEVELlOCK;
	
	public GameObject CareerUnlock;
	
	// skip levels
	
	public GameObject skipnfive,skipcnfive,skipffive,skipcffive,SettingPanel;
	/// <summary>
	/// Awake runs before any Start, so other objects can use Instance in their own Start.
	/// </summary>
	void Awake(){
		instance = this;
	}
	void Start(){
	
		// Exactly one of each pair of skip objects is shown: a saved value of 5 or more shows
		// skipnfive, and anything lower, including a missing key read as 0, shows skipffive.
		if( PlayerPrefs.GetInt("unlock5level") >= 5)
		{
			skipnfive.SetActive(true);
			skipffive.SetActive(false);
		}
		else
		{
			skipnfive.SetActive(false);
			skipffive.SetActive(true);
		}
		// The same swap as above, with the threshold at 15 for the second pair.
		if( PlayerPrefs.GetInt("unlock15level") >= 15)
		{
			skipcnfive.SetActive(true);
			skipcffive.SetActive(false);
		}
		else
		{
			skipcnfive.SetActive(false);
			skipcffive.SetActive(true);
		}
		
		// sounds
		SoundManager.Instance.m1[0].Play();
		
		// set score
		
		if(totalscore >=0)
		{	
			// The field and both labels are loaded from the saved total; a missing key reads as 0.
			totalscore = PlayerPrefs.GetInt("totalscore");
			
		TotalScore.text = PlayerPrefs.GetInt("totalscore").ToString();
		TotalScore1.text = PlayerPrefs.GetInt("totalscore").ToString();
		}
		// Each threshold equals the level number in the key, so a lock clears only once that
		// level's saved value has reached it.
		if(PlayerPrefs.GetInt("unlock2level",0) >= 2)
		{
			
			TIMELEVELlOCK[0].SetActive(false);
			}
			if(PlayerPrefs.GetInt("unlock3level",0) >= 3)
		{
			
			TIMELEVELlOCK[1].SetActive(false);
			}
			if(PlayerPrefs.GetInt("unlock4level",0) >= 4)
		{
			
			TIMELEVELlOCK[2].SetActive(false);
			}
			if(PlayerPrefs.GetInt("unlock5level",0) >= 5)
		{
			
			TIMELEVELlOCK[3].SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("unlock6level",0) >= 6)
		{
			
			TIMELEVELlOCK[4].SetActive(false);
			}if(PlayerPrefs.GetInt("unlock7level",0) >= 7)
		{
			
			TIMELEVELlOCK[5].SetActive(false);
			}
			if(PlayerPrefs.GetInt("unlock8level",0) >= 8)
		{
			
			TIMELEVELlOCK[6].SetActive(false);
			}
			if(PlayerPrefs.GetInt("unlock9level",0) >= 9)
		{
			
			TIMELEVELlOCK[7].SetActive(false);
			}
			if(PlayerPrefs.GetInt("unlock10level",0) >= 10)
		{
			
			TIMELEVELlOCK[8].SetActive(false);
			}
		
		// career mode
		   
		if(PlayerPrefs.GetInt("career",0) >= 2)
		{
			
			// A saved "career" value of 2 or more hides the CareerUnlock overlay.
			CareerUnlock.SetActive(false);
			}
			
			// The career level locks are offset by 12: entry 0 is unlocked by unlock12level, and
			// entry 8 by unlock20level.
			if(PlayerPrefs.GetInt("unlock12level",0) >= 12)
			{
				
					CAREERLEVELlOCK[0].SetActive(false);
				}
			if(PlayerPrefs.GetInt("unlock13level",0) >= 13)
			{
				
					CAREERLEVELlOCK[1].SetActive(false);
					}
			if(PlayerPrefs.GetInt("unlock14level",0) >= 14)
			{
				
					CAREERLEVELlOCK[2].SetActive(false);
					}
			if(PlayerPrefs.GetInt("unlock15level",0) >= 15)
			{
				
					CAREERLEVELlOCK[3].SetActive(false);
					}
			
			if(PlayerPrefs.GetInt("unlock16level",0) >= 16)
			{
				
					CAREERLEVELlOCK[4].SetActive(false);
					}
			if(PlayerPrefs.GetInt("unlock17level",0) >= 17)
			{
				
					CAREERLEVELlOCK[5].SetActive(false);
					}
			if(PlayerPrefs.GetInt("unlock18level",0) >= 18)
			{
				
					CAREERLEVELlOCK[6].SetActive(false);
					}
			if(PlayerPrefs.GetInt("unlock19level",0) >= 19)
			{
				
					CAREERLEVELlOCK[7].SetActive(false);
					}
					if(PlayerPrefs.GetInt("unlock20level",0) >= 20)
			{
				
					CAREERLEVELlOCK[8].SetActive(false);
					}
		// setselectonvehicle
		if(PlayerPrefs.GetInt("GreenUnlock",0) >=4 || PlayerPrefs.GetInt("car")== 1)
		{
			// A vehicle lock clears either when it has been bought or when the saved "car" choice
			// is that vehicle. The thresholds 4, 3, 2 and 1 are exactly the values GreenUnlock,
			// WhiteUnlock, RedUnlock and OrangeUnlock write.
			locks[0].SetActive(false);
			}

		if(PlayerPrefs.GetInt("WhiteUnlock",0) >= 3 || PlayerPrefs.GetInt("car")== 2)
		{
			locks[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("RedUnlock",0) >= 2 || PlayerPrefs.GetInt("car")== 3)
		{
			locks[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("OrangeUnlock",0) >= 1 || PlayerPrefs.GetInt("car")== 4)
		{
			locks[3].SetActive(false);
		}
		
		// VN is reset to 1 on every scene start; because VN2 starts at -1, the first MainMenu
		// Update shows vehicles[0].
		VN = 1;
		print (VN);
		
		// A static flag set elsewhere; clearing it here means it opens panel[2] only on the first
		// menu load after it is set.
		if(LevelComplete.ALevelCom)
		{
			
			panel[0].SetActive(false);
			panel[1].SetActive(false);
			panel[2].SetActive(true);
			panel[3].SetActive(false);
			panel[4].SetActive(false);
			panel[5].SetActive(false);
			panel[6].SetActive(false);
			panel[7].SetActive(false);
			
			LevelComplete.ALevelCom = false;
			}
		
		// These keys clear locks[0..3] a second way and also hide vehiclelock[0..3]; keys 6 to 8
		// clear only locks[4..6].
		if(PlayerPrefs.GetInt("level2lock",0) >= 2)
		{
			locks[0].SetActive(false);
			vehiclelock[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("level3lock",0) >= 3)
		{
			locks[1].SetActive(false);
			vehiclelock[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("level4lock",0) >= 4)
		{
			locks[2].SetActive(false);
			vehiclelock[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("level5lock",0) >= 5)
		{
			locks[3].SetActive(false);
			vehiclelock[3].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("level6lock",0) >= 6)
		{
			locks[4].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("level7lock",0) >= 7)
		{
			locks[5].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("level8lock",0) >= 8)
		{
			locks[6].SetActive(false);
		}
		
		
		
		// -1 is SleepTimeout.NeverSleep, which keeps the screen from dimming while the menu is
		// open.
		Screen.sleepTimeout = -1;
		
		// A saved value of 1, 2 or 3 sets one flag; any other value, including a missing key read
		// as 0, leaves the inspector values untouched.
		if(PlayerPrefs.GetInt("Control",0) == 1)
		{
			ControlsBoo[0] = true;
			}
		else if(PlayerPrefs.GetInt("Control",0) == 2)
		{
			ControlsBoo[1]=true;
		}
		else if (PlayerPrefs.GetInt("Control",0) == 3)
		{
			ControlsBoo[2]=true;
			}
		
		// This check runs after the ALevelCom block, so if both flags are set, this block's
		// settings win for the panels both of them touch (panel[1] and panel[7] end up shown).
		if(TheCpu.NextLevel)
		{
			TheCpu.NextLevel = false;
			VN = 1;
			
			panel[1].SetActive(true);
			panel[7].SetActive(true);
			panel[0].SetActive(false);
			panel[3].SetActive(false);
			panel[2].SetActive(true);
			panel[4].SetActive(false);
			panel[5].SetActive(false);
			panel[6].SetActive(false);
			
			AdsManager.Instance.ShowBannerAtTop();
			AdsManager.Instance.Nativealargedestroy();
			
			}
			else
			{
				// Without the flag, the menu opens with the top-left banner and the large native
				// ad.
				AdsManager.Instance.ShowBannerAtTopLeft();
				AdsManager.Instance.nativeaddLarge();
			}
		
	
	}
	
	/// <summary>
	/// Dispatches on the string each button passes in; a name that matches no branch only plays the
	/// click sound.
	/// </summary>
	public void mainMenubtn(string btnname) {
		
		//sound
		SoundManager.Instance.s1[0].Play();
		if (btnname == "PlayStoryMode") {
			
			// Only the story path resets VN; PlayFreeMode leaves the static VN as it is, so Update
			// keeps showing whichever vehicle VN already holds.
			VN = 1;
			
			panel[1].SetActive(true);
			panel[7].SetActive(true);
			panel[0].SetActive(false);
			
			AdsManager.Instance.ShowBannerAtTop();
			AdsManager.Instance.Nativealargedestroy();
			
			
		}
		else if (btnname == "PlayFreeMode") {

			panel[1].SetActive(true);
			panel[7].SetActive(true);
			panel[0].SetActive(false);
		}
		else if (btnname == "Settings") {
			
			
			panel[1].SetActive(false);
			panel[7].SetActive(false);
			panel[0].SetActive(false);
			panel[3].SetActive(true);
		}
		else if (btnname == "Exit") {
			
			
			panel[1].SetActive(false);
			panel[7].SetActive(false);
			panel[0].SetActive(false);
			panel[3].SetActive(false);
			panel[4].SetActive(true);
		}
		
	}
	
	
	
	
	/// <summary>
	/// A swipe changes VN, hides panel[1] and shows the fade panel. Setting timeDelay to 1.5 starts
	/// the Update countdown, which at 60 frames per second reaches 0 after about 90 frames and then
	/// brings panel[1] and panel[7] back.
	/// </summary>
	public void Vehicleselection(string btnname) {
		
		// sound
		SoundManager.Instance.s1[0].Play();
		if(btnname == "SwipeRight")
		{
			
			VN++;
			
			fadeInPanel.SetActive(true);
			panel[1].SetActive(false);
			
			print (VN);
			timeDelay = 1.5f;
			}
		else if(btnname == "SwipeLeft")
		{
			
			// SwipeLeft stops at 0, but SwipeRight is not capped, so repeated right swipes can
			// push VN past 5.
			if(VN > 0)
			  {
				VN --;
				
			     }
			
			fadeInPanel.SetActive(true);
			panel[1].SetActive(false);
			
			print (VN);
			timeDelay = 1.5f;
			}
		else if(btnname == "Settings"){
			
			
			panel[1].SetActive(false);
			panel[7].SetActive(false);
			panel[0].SetActive(false);
			panel[3].SetActive(true);
		}
		
						  
		
	}
	
	
	
	
	
	/// <summary>
	/// VN and VN2 are both set to 0, and no Update branch handles 0, so the vehicles hidden below
	/// stay hidden until a later handler sets VN to 1 to 5.
	/// </summary>
	public void vehiclebackbtn(string btnname) {
		
		SoundManager.Instance.s1[0].Play();
		
		VN = 0;
		
		VN2 = VN;
		print (VN);
		
		
		panel[0].SetActive(true);
		panel[1].SetActive(false);
		panel[7].SetActive(false);
		panel[2].SetActive(false);
		
		vehicles[0].SetActive(false);
		vehicles[1].SetActive(false);
		vehicles[2].SetActive(false);
		vehicles[3].SetActive(false);
		
		vehicles[4].SetActive(false);
		
		AdsManager.Instance.ShowBannerAtTopLeft();
		AdsManager.Instance.nativeaddLarge();
		
	}


	
	/// <summary>
	/// Shows panel[5] immediately, then CarrerDelay swaps it for panel[2] after 4 seconds.
	/// </summary>
	public void LevelPlay() {
		
		SoundManager.Instance.s1[0].Play();
		
			panel[0].SetActive(false);
		panel[1].SetActive(false);
		panel[3].SetActive(false);
		panel[4].SetActive(false);
		panel[5].SetActive(true);
		panel[6].SetActive(false);
		panel[7].SetActive(false);
		
		// Invoke finds the method by its string name, so renaming CarrerDelay stops this call
		// without any compile error.
		Invoke("CarrerDelay",4f);
		AdsManager.Instance.ShowBannerAtTopLeft();
		
		AdsManager.Instance.nativeaddLarge();
		AdsManager.Instance.ShowInterstitial();
		
			}
			
			/// <summary>
			/// Ends the delay that LevelPlay started: panel[2] replaces panel[5], and the ads
			/// switch to the top banner.
			/// </summary>
			private void CarrerDelay()
			{
				
				
			panel[2].SetActive(true);
			panel[5].SetActive(false);
			
			AdsManager.Instance.ShowBannerAtTop();
			AdsManager.Instance.Nativealargedestroy();
			}
		
	/// <summary>
	/// Records the chosen vehicle both in the static CarSelected and under the saved "car" key,
	/// which Start reads to clear that vehicle's lock; an unknown name changes neither.
	/// </summary>
	public void LevelSelection(string btnname) {
		
		SoundManager.Instance.s1[0].Play();
		
		if(btnname == "GreenSelected")
		{
			CarSelected = 1;
			PlayerPrefs.SetInt("car",1);
			}
		else if(btnname == "WhiteSelected")
		{
			CarSelected = 2;
			PlayerPrefs.SetInt("car",2);
			}
		else if(btnname == "RedSelected")
		{
			CarSelected = 3;
			PlayerPrefs.SetInt("car",3);
			}
		else if(btnname == "OrangeSelected")
		{
			CarSelected = 4;
			PlayerPrefs.SetInt("car",4);
			}
		
	}

	public void Levelbackbtn() {
		SoundManager.Instance.s1[0].Play();
		
		// Missionbackbtn hid every vehicle: a reset VN2 makes Update show vehicle VN again.
		VN2 = -1;
		panel[0].SetActive(false);
		panel[1].SetActive(true);
		panel[2].SetActive(false);
		panel[3].SetActive(false);
		panel[4].SetActive(false);
		panel[5].SetActive(false);
		panel[6].SetActive(false);
		panel[7].SetActive(true);
		
		AdsManager.Instance.ShowBannerAtTop();
		}

	/// <summary>
	/// VN2 is left equal to VN here, so Update does not bring any vehicle back while panel[2] is
	/// up.
	/// </summary>
	public void Missionbackbtn() {
		
		SoundManager.Instance.s1[0].Play();
		
		panel[0].SetActive(false);
		panel[1].SetActive(false);
		panel[2].SetActive(true);
		panel[3].SetActive(false);
		panel[4].SetActive(false);
		panel[5].SetActive(false);
		panel[6].SetActive(false);
		panel[7].SetActive(false);
		vehicles[0].SetActive(false);
		vehicles[1].SetActive(false);
		vehicles[2].SetActive(false);
		vehicles[3].SetActive(false);
		vehicles[4].SetActive(false);
		}
	
	public void TimeTrial() {
		
		SoundManager.Instance.s1[0].Play();
		
		panel[0].SetActive(false);
		panel[1].SetActive(false);
		panel[2].SetActive(false);
		panel[3].SetActive(true);
		panel[4].SetActive(false);
		panel[5].SetActive(false);
		panel[6].SetActive(false);
		panel[7].SetActive(false);
		
		AdsManager.Instance.ShowBannerAtTop();
		
		AdsManager.Instance.Nativealargedestroy();
		}
	public void CareerLevel() {
		SoundManager.Instance.s1[0].Play();
		
		panel[0].SetActive(false);
		panel[1].SetActive(false);
		panel[2].SetActive(false);
		panel[3].SetActive(false);
		panel[4].SetActive(true);
		panel[5].SetActive(false);
		panel[6].SetActive(false);
		panel[7].SetActive(false);
		
		AdsManager.Instance.ShowBannerAtTop();
		AdsManager.Instance.Nativealargedestroy();
		
		}
	
	/// <summary>
	/// Opens the quit confirmation on panel[6]; ExitYes then quits, and ExitNo returns to panel[0].
	/// </summary>
	public void Exit() {
		
		SoundManager.Instance.s1[0].Play();
		panel[0].SetActive(false);
		panel[1].SetActive(false);
		panel[7].SetActive(false);
		panel[2].SetActive(false);
		panel[3].SetActive(false);
		panel[4].SetActive(false);
		panel[5].SetActive(false);
		panel[6].SetActive(true);
		
		AdsManager.Instance.Quit_ad();
		
		AdsManager.Instance.ShowBannerAtTopLeft();
		
		AdsManager.Instance.nativeaddLarge();
		
		}
	
	public void ExitYes() {
		SoundManager.Instance.s1[0].Play();
		
		// Application.Quit has no effect in the editor; it ends only a built player.
		Application.Quit ();
		
		}
	
	public void ExitNo() {
		SoundManager.Instance.s1[0].Play();
		
		panel[0].SetActive(true);
		panel[1].SetActive(false);
		panel[7].SetActive(false);
		panel[2].SetActive(false);
		panel[3].SetActive(false);
		panel[4].SetActive(false);
		panel[5].SetActive(false);
		panel[6].SetActive(false);
		
		AdsManager.Instance.ShowBannerAtTopLeft();
		AdsManager.Instance.nativeaddLarge();
		
		}
	
	
	/// <summary>
	/// panel[4] is activated before the tag lookups because FindGameObjectWithTag returns only
	/// active objects.
	/// </summary>
	public void Control(string btnname){
		
		panel[0].SetActive(false);
		panel[1].SetActive(false);
		panel[7].SetActive(false);
		panel[2].SetActive(false);
		panel[3].SetActive(false);
		panel[4].SetActive(true);
				
				// Only the first true flag is applied, and each branch needs an active object
				// carrying its tag with a Toggle on it.
				if(ControlsBoo[0])
				{
					GameObject.FindGameObjectWithTag("UIToggle").GetComponent<Toggle>().isOn = true;
					
				}
				else if(ControlsBoo[1])
				{
					GameObject.FindGameObjectWithTag("SteeringToggle").GetComponent<Toggle>().isOn = true;
				}
				else if(ControlsBoo[2])
				{
					GameObject.FindGameObjectWithTag("AccelroToggle").GetComponent<Toggle>().isOn = true;
				}

		}
	/// <summary>
	/// Returns from the controls panel to panel[3].
	/// </summary>
	public void ControlsExitBtn(string btnname){
		panel[0].SetActive(false);
		panel[1].SetActive(false);
		panel[7].SetActive(false);
		panel[2].SetActive(false);
		panel[3].SetActive(true);
		panel[4].SetActive(false);
		}
	/// <summary>
	/// Returns from settings to panel[0].
	/// </summary>
	public void SettingsExitBtn(string btnname){
		panel[0].SetActive(true);
		panel[1].SetActive(false);
		panel[7].SetActive(false);
		panel[2].SetActive(false);
		panel[3].SetActive(false);
		panel[4].SetActive(false);
	}
	/// <summary>
	/// Each recognised name sets levelnumber from 1 to 20, shows panel[5], schedules NextLevelDelay
	/// after 4 seconds and calls the ads. The names are all different, so at most one branch runs
	/// even though the chain mixes if with else if, and an unknown name only plays the click.
	/// </summary>
	public void levelmanager(string levelname) {
		
		SoundManager.Instance.s1[0].Play();
		
		if(levelname == "Level1")
		{
			levelnumber = 1;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}
		if(levelname == "Level2")
		{
			levelnumber = 2;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}
		if(levelname == "Level3")
		{
			levelnumber = 3;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}
		if(levelname == "Level4")
		{
			levelnumber = 4;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}
		if(levelname == "Level5")
		{
			levelnumber = 5;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}
		if(levelname == "Level6")
		{
			levelnumber = 6;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
		}
		else if(levelname == "Level7")
		{
			levelnumber = 7;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}
		else if(levelname == "Level8")
		{
			levelnumber = 8;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}
		else if(levelname == "Level9")
		{
			levelnumber = 9;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
			AdsManager.Instance.nativeaddLarge();
			}
		else if(levelname == "Level10")
		{
			levelnumber = 10;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}
		// career mode levels
		
		if(levelname == "Level11")
		{
			levelnumber = 11;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}
		if(levelname == "Level12")
		{
			levelnumber = 12;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}
		else if(levelname == "Level13")
		{
			levelnumber = 13;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		    AdsManager.Instance.nativeaddLarge();
			}
		else if(levelname == "Level14")
		{
			levelnumber = 14;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}
		else if(levelname == "Level15")
		{
			levelnumber = 15;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}
		else if(levelname == "Level16")
		{
			levelnumber = 16;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}
		
		if(levelname == "Level17")
		{
			levelnumber = 17;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}
		if(levelname == "Level18")
		{
			levelnumber = 18;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}
		else if(levelname == "Level19")
		{
			levelnumber = 19;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}
		else if(levelname == "Level20")
		{
			levelnumber = 20;
			panel[5].SetActive(true);
			Invoke("NextLevelDelay",4f);
			AdsManager.Instance.ShowInterstitial();
			
			AdsManager.Instance.ShowBannerAtTopLeft();
			
		AdsManager.Instance.nativeaddLarge();
			}

		}
	
	/// <summary>
	/// Loads the scene at build index 3; levelnumber and CarSelected are static, so they survive
	/// the load.
	/// </summary>
	private void NextLevelDelay()
			{
				
				Application.LoadLevel(3);
			
				}
	 
	/// <summary>
	/// Costs 10000 points. For example, a saved total of 25000 becomes 15000 and lock 0 is hidden;
	/// with a total below the cost, only the click plays.
	/// </summary>
	public void GreenUnlock() 
	{
		SoundManager.Instance.s1[0].Play();
		
		int score = PlayerPrefs.GetInt("totalscore");
		
		if(score >= 10000)
		{
			score = score - 10000;
			PlayerPrefs.SetInt("totalscore",score);
			
			totalscore = PlayerPrefs.GetInt("totalscore");
		
		TotalScore.text = PlayerPrefs.GetInt("totalscore").ToString();
		TotalScore1.text = PlayerPrefs.GetInt("totalscore").ToString();
			
			// Writing 4 meets Start's GreenUnlock threshold, so the lock stays cleared on later
			// loads.
			PlayerPrefs.SetInt("GreenUnlock",4);
			
			
			locks[0].SetActive(false);
			}
		}
		
		/// <summary>
		/// Costs 30000 points and writes 3, which is WhiteUnlock's threshold in Start.
		/// </summary>
		public void WhiteUnlock() 
	{
		
		SoundManager.Instance.s1[0].Play();
		
		int score = PlayerPrefs.GetInt("totalscore");
		
		if(score >= 30000)
		{
			score = score - 30000;
			PlayerPrefs.SetInt("totalscore",score);
			
			totalscore = PlayerPrefs.GetInt("totalscore");
		
		TotalScore.text = PlayerPrefs.GetInt("totalscore").ToString();
		TotalScore1.text = PlayerPrefs.GetInt("totalscore").ToString();
			
			PlayerPrefs.SetInt("WhiteUnlock",3);
			
			locks[1].SetActive(false);
			}
		}
		
		/// <summary>
		/// Costs 60000 points and writes 2, which is RedUnlock's threshold in Start.
		/// </summary>
		public void RedUnlock() 
	{
		SoundManager.Instance.s1[0].Play();
		
		int score = PlayerPrefs.GetInt("totalscore");
		
		if(score >= 60000)
		{
			score = score - 60000;
			PlayerPrefs.SetInt("totalscore",score);
			
			totalscore = PlayerPrefs.GetInt("totalscore");
		
		TotalScore.text = PlayerPrefs.GetInt("totalscore").ToString();
		TotalScore1.text = PlayerPrefs.GetInt("totalscore").ToString();
			
			PlayerPrefs.SetInt("RedUnlock",2);
			
			locks[2].SetActive(false);
			}
		}
		
		/// <summary>
		/// Costs 100000 points and writes 1, which is OrangeUnlock's threshold in Start.
		/// </summary>
		public void OrangeUnlock() 
	{
		SoundManager.Instance.s1[0].Play();
		
		int score = PlayerPrefs.GetInt("totalscore");
		
		if(score >= 100000)
		{
			score = score - 100000;
			PlayerPrefs.SetInt("totalscore",score);
			
			totalscore = PlayerPrefs.GetInt("totalscore");
		
		TotalScore.text = PlayerPrefs.GetInt("totalscore").ToString();
		TotalScore1.text = PlayerPrefs.GetInt("totalscore").ToString();
			
			PlayerPrefs.SetInt("OrangeUnlock",1);
			
			locks[3].SetActive(false);
			}
		}
		
		// ad links
		
		public void spider()
		{
				// Each of these three handlers hands a fixed store page address to the platform's
				// URL handler.
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.spiderendless.run");
			}
		public void jahaz()
		{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.city.airplane.pilotflight");
			}
		public void rateus()
		{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.flyingcar.drivingsimulator.fungame");
			}

		
		
		/// <summary>
		/// Handles two independent jobs each frame: the fade countdown after a swipe, and the
		/// vehicle preview in the MainMenu scene.
		/// </summary>
		void Update () { 
		
		
			
			if(timeDelay <= 1.5f)
			{
				// Time.deltaTime is subtracted, so the countdown runs in seconds regardless of
				// frame rate.
				timeDelay -= Time.deltaTime;
				}
				
				if(timeDelay <= 0f)
				{
					fadeInPanel.SetActive(false);
				
				FadeEffectIn.Instance.colorToFadeTo.a = 255f;
						panel[1].SetActive(true);
						panel[7].SetActive(true);
					// Setting 3, which is above 1.5, stops the countdown until the next swipe sets
					// it back to 1.5.
					timeDelay = 3f;
					}
			
			// The vehicle preview updates only while the MainMenu scene is the one loaded.
			if(Application.loadedLevelName ==  "MainMenu")
			{
					
				
				// Each branch records VN2, so it runs once per change of VN.
				if(VN == 1 && VN != VN2)
				{
					
					vehicles[0].SetActive(true);
					vehicles[1].SetActive(false);
					vehicles[2].SetActive(false);
					vehicles[3].SetActive(false);
					vehicles[4].SetActive(false);
					
					vehiclelock[0].SetActive(false);
					vehiclelock[1].SetActive(false);
					vehiclelock[2].SetActive(false);
					vehiclelock[3].SetActive(false);
					
					vehiclesnNavBtn[1].SetActive(true);
					vehiclesnNavBtn[0].SetActive(false);
					
					
					
					VN2 = VN;
				}
				else if(VN == 2 && VN != VN2)
				{
					
					vehicles[0].SetActive(false);
					vehicles[1].SetActive(true);
					vehicles[2].SetActive(false);
					vehicles[3].SetActive(false);
					vehicles[4].SetActive(false);
					
					// vehiclelock[0] is shown unless level2lock holds exactly 2; the other
					// overlays are hidden in the same step, so at most one lock overlay is visible
					// at a time.
					if(PlayerPrefs.GetInt("level2lock",0) != 2)
					{
						vehiclelock[0].SetActive(true);
					}
					vehiclelock[1].SetActive(false);
					vehiclelock[2].SetActive(false);
					vehiclelock[3].SetActive(false);
					
					VN2 = VN;
					
					vehiclesnNavBtn[1].SetActive(true);
					vehiclesnNavBtn[0].SetActive(true);
					
					
				}
				else if(VN == 3 && VN != VN2)
				{
					
					vehicles[0].SetActive(false);
					vehicles[1].SetActive(false);
					vehicles[2].SetActive(true);
					vehicles[3].SetActive(false);
					vehicles[4].SetActive(false);
					
					vehiclelock[0].SetActive(false);
					
					if(PlayerPrefs.GetInt("level3lock",0) != 3)
					{
						vehiclelock[1].SetActive(true);
					}
					
					vehiclelock[2].SetActive(false);
					vehiclelock[3].SetActive(false);
					
					VN2 = VN;
					
					vehiclesnNavBtn[1].SetActive(true);
					vehiclesnNavBtn[0].SetActive(true);
					
					
				}
				else if(VN == 4 && VN != VN2)
				{
					
					vehicles[0].SetActive(false);
					vehicles[1].SetActive(false);
					vehicles[2].SetActive(false);
					vehicles[3].SetActive(true);
					vehicles[4].SetActive(false);
					
					vehiclelock[0].SetActive(false);
					vehiclelock[1].SetActive(false);
					if(PlayerPrefs.GetInt("level4lock",0) != 4)
					{
						vehiclelock[2].SetActive(true);
					}
					
					vehiclelock[3].SetActive(false);
					
					
					VN2 = VN;
					
					vehiclesnNavBtn[1].SetActive(true);
					vehiclesnNavBtn[0].SetActive(true);
				}
				else if(VN == 5 && VN != VN2)
				{
					
					vehicles[0].SetActive(false);
					vehicles[1].SetActive(false);
					vehicles[2].SetActive(false);
					vehicles[3].SetActive(false);
					vehicles[4].SetActive(true);
					
					
					vehiclelock[0].SetActive(false);
					vehiclelock[1].SetActive(false);
					vehiclelock[2].SetActive(false);
					
					if(PlayerPrefs.GetInt("level5lock",0) != 5)
					{
						vehiclelock[3].SetActive(true);
					}
					
					
					VN2 = VN;
					
					// At the last vehicle, navigation button 1 is hidden, so only button 0
					// remains.
					vehiclesnNavBtn[1].SetActive(false);
					vehiclesnNavBtn[0].SetActive(true);
				}
			}
			
			}
			
			/// <summary>
			/// SettingPanel is toggled on its own, separately from the panel array, so opening it
			/// leaves the other panels as they are.
			/// </summary>
			public void SettingssPanel()
			{
				SettingPanel.SetActive(true);
				}
			
			public void BackSetting()
			{
				
				SettingPanel.SetActive(false);
				}
			
			}
