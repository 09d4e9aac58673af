/*
 * Runs one level of the game scene. Start reads the saved car and GuiManager.levelnumber,
 * activates the matching car, camera and level objects, and sets the static checkpoint count.
 * Update watches that count and the static failure flags raised by WaterFailed and wingsDamaged,
 * then schedules levelcomplete or levelfailed with Invoke. Those show the result panels, award
 * score and unlock progress through PlayerPrefs, and call ad helpers after a short delay that
 * freeze time. The button handlers Resume, Restart, Home and LoadNextLevel close the panels,
 * restore time and reset the shared flags.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using System;
public class TheCpu : MonoBehaviour {

	/// <summary>
	/// Set before LoadNextLevel loads scene 2; static, so the value outlives this object.
	/// </summary>
	public static bool NextLevel;
	/// <summary>
	/// Instruction pages 0 to 3 are stepped through by InstructionPanel; index 4 is hidden on
	/// levels 2 to 20.
	/// </summary>
	public GameObject[] iPanel;
	/// <summary>
	/// Cars and Camera are paired by index and selected by GuiManager.CarSelected.
	/// </summary>
	public GameObject[] Cars;
	public GameObject[] Camera;
	/// <summary>
	/// Entry n-1 is the level object for level number n, from 1 to 20.
	/// </summary>
	public GameObject[] Levels;
	public GameObject Pause;
	public GameObject LevelComplete;
	public GameObject LevelFailed;
	public GameObject[] Environment;
	/// <summary>
	/// Reward for the current level, set in levelcomplete and added to totalscore by SaveCoin.
	/// </summary>
	public int score;
	/// <summary>
	/// Copy of the "totalscore" PlayerPrefs value, reloaded in Start and after each save.
	/// </summary>
	public int totalscore;
	/// <summary>
	/// Public static and set per level in Start; Update finishes the level once it is 0 or below.
	/// </summary>
	public static int checkpoint;
	/// <summary>
	/// True while a pause, fail or complete panel is up; Resume, Restart, Home and LoadNextLevel
	/// clear it.
	/// </summary>
	public static bool Panels;
	public GameObject rateUspanel;
	/// <summary>
	/// One-shot guards: adbool lets the complete ad run once per scene load, and adbolf does the
	/// same for the fail ad.
	/// </summary>
	public bool adbool;                       		
	/// <summary>
	/// Stops the rate-us panel from reopening if levelcomplete runs twice in one scene.
	/// </summary>
	bool ratehide;
	public bool adbolf;
	/// <summary>
	/// Makes SaveCoin add the reward at most once per scene load.
	/// </summary>
	bool scoremax;
	bool levelcompleted;
	void Start () {
		adbool=true;
		adbolf=true;
		ratehide=true;
		scoremax=true;
		GuiManager.CarSelected = PlayerPrefs.GetInt ("car");		

		if(totalscore>=0){
			totalscore =PlayerPrefs.GetInt ("totalscore");
		}
		// Static flags survive a scene reload, so they are cleared here before the level starts.
		Panels = false;
		wingsDamaged.LevelfailedHit = false;
		Environment [0].SetActive (true);
		Environment [1].SetActive (true);
		Environment [2].SetActive (true);



		// Only values 0 to 4 activate a car and camera; any other saved value leaves both
		// inactive.
		if (GuiManager.CarSelected == 0) {
			Cars [0].SetActive (true);
			Camera [0].SetActive (true);
		} else if (GuiManager.CarSelected == 1) {
			Cars [1].SetActive (true);
			Camera [1].SetActive (true);
		} else if (GuiManager.CarSelected == 2) {
			Cars [2].SetActive (true);
			Camera [2].SetActive (true);
		} else if (GuiManager.CarSelected == 3) {
			Cars [3].SetActive (true);
			Camera [3].SetActive (true);
		} else if (GuiManager.CarSelected == 4) {
			Cars [4].SetActive (true);
			Camera [4].SetActive (true);
		}

		
		// Each branch activates Levels[n-1] and sets the checkpoint count; level 9, for example,
		// needs 11. Level 1 instead opens the first instruction page and holds timeScale at 0
		// until InstructionPanel finishes. A level number outside 1 to 20 activates no level and
		// leaves checkpoint at its previous static value.
		if(GuiManager.levelnumber==1){
			Levels [0].SetActive (true);
			checkpoint = 4;
			iPanel[0].SetActive(true);
			Time.timeScale=0;
		}
		else if(GuiManager.levelnumber==2){
			Levels [1].SetActive (true);
			checkpoint = 4;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==3){
			Levels [2].SetActive (true);
			checkpoint = 5;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==4){
			Levels [3].SetActive (true);
			checkpoint = 6;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==5){
			Levels [4].SetActive (true);
			checkpoint = 5;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==6){
			Levels [5].SetActive (true);
			checkpoint = 6;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==7){
			Levels [6].SetActive (true);
			checkpoint = 7;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==8){
			Levels [7].SetActive (true);
			checkpoint = 8;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==9){
			Levels [8].SetActive (true);
			checkpoint = 11;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==10){
			Levels [9].SetActive (true);
			checkpoint = 15;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==11){
			Levels [10].SetActive (true);
			checkpoint = 3;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==12){
			Levels [11].SetActive (true);
			checkpoint = 4;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==13){
			Levels [12].SetActive (true);
			checkpoint = 4;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==14){
			Levels [13].SetActive (true);
			checkpoint = 5;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==15){
			Levels [14].SetActive (true);
			checkpoint = 4;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==16){
			Levels [15].SetActive (true);
			checkpoint = 6;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==17){
			Levels [16].SetActive (true);
			checkpoint = 7;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==18){
			Levels [17].SetActive (true);
			checkpoint = 8;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==19){
			Levels [18].SetActive (true);
			checkpoint = 10;
			iPanel[4].SetActive(false);
		}
		else if(GuiManager.levelnumber==20){
			Levels [19].SetActive (true);
			checkpoint =12;
			iPanel[4].SetActive(false);
		}
		// Hides the banner and destroys the large native ad as play begins.
		AdsManager.Instance.HideBanner(); 
		AdsManager.Instance.Nativealargedestroy();
	}
	/// <summary>
	/// Advances one page per call from iPanel[0] to iPanel[3]; the call on the last page hides it
	/// and iPanel[4] and sets timeScale back to 1. With no page active it does nothing.
	/// </summary>
	public void InstructionPanel(){
		if (iPanel [0].activeSelf) {
			iPanel[0].SetActive(false);
			iPanel[1].SetActive(true);
		}
		else if(iPanel[1].activeSelf){
			iPanel[1].SetActive(false);
			iPanel[2].SetActive(true);
		}
		else if(iPanel[2].activeSelf){
			iPanel[2].SetActive(false);
			iPanel[3].SetActive(true);
		}
		else if(iPanel[3].activeSelf){
			iPanel[3].SetActive(false);
			iPanel[4].SetActive(false);
			Time.timeScale=1;
		}
	}
	public void pause(){

		Panels=true;
		Pause.SetActive (true);	
		// Invoke runs on scaled time, so the ad fires after 0.25 s of play; Pause_Ad then sets
		// timeScale to 0.
		Invoke("Pause_Ad", 0.25f);
	}
	public void levelfailed(){
		Panels=true;
		LevelFailed.SetActive (true);	
		WaterFailed.LevelFails = false;
		// Each water contact or building hit calls this. The flag limits the fail ad to one per
		// scene load.
		if(adbolf)
		{
			Invoke("fail_Ad", 0.25f);
			adbolf=false;
		}
	}
	/// <summary>
	/// Closes the rate-us panel and shows the complete panel; levelcomplete also calls it directly
	/// when no prompt is due. Time is set back to 1 so the 0.25 s Invoke can elapse before
	/// Complete_Ad freezes it again.
	/// </summary>
	public void RateUshide(){
		Time.timeScale = 1f;
		rateUspanel.SetActive(false);
		LevelComplete.SetActive (true);
		if (adbool) {
			Invoke ("Complete_Ad", 0.25f);
			adbool=false;
		}
	}
	/// <summary>
	/// Works like RateUshide, but also opens the store page and stores RateUs = 1, which stops
	/// levelcomplete from prompting again.
	/// </summary>
	public void RateUsShow(){
		Time.timeScale = 1f;
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
		rateUspanel.SetActive(false);
		LevelComplete.SetActive (true);
		if (adbool)
		{
			Invoke("Complete_Ad", 0.25f);
			adbool=false;
		}
		PlayerPrefs.SetInt ("RateUs", 1);
	}
	public void levelcomplete(){
		SoundManager.Instance.s1 [1].Play();
		Panels = true;

		// The prompt appears only on level 2 and only while RateUs is 0; otherwise the complete
		// panel comes up at once. While the prompt is up, timeScale is 0 and the complete ad waits
		// for RateUshide or RateUsShow.
		if(PlayerPrefs.GetInt ("RateUs",0)==0){

			if(GuiManager.levelnumber==2){
				if(ratehide){
					rateUspanel.SetActive(true);
					Time.timeScale = 0f;
					ratehide=false;
				}
			}
			else{
				RateUshide();
			}
			
		}
		else{
			RateUshide();
		}
		print ("sdasdasda");
		WaterFailed.LevelFails = false;




		// Sets the reward and writes the unlock key for the next level; level 10 writes "career"
		// instead, and level 20 writes no key.
		if (GuiManager.levelnumber == 1) {
			score = 500;
			PlayerPrefs.SetInt("unlock2level",2);
		} else if (GuiManager.levelnumber == 2) {
			score = 800;
			PlayerPrefs.SetInt("unlock3level",3);
		} else if (GuiManager.levelnumber == 3) {
			score = 1000;
			PlayerPrefs.SetInt("unlock4level",4);
		} else if (GuiManager.levelnumber == 4) {
			score = 1200;
			PlayerPrefs.SetInt("unlock5level",5);
		} else if (GuiManager.levelnumber == 5) {
			score = 1400;
			PlayerPrefs.SetInt("unlock6level",6);
		} else if (GuiManager.levelnumber == 6) {
			score = 1600;
			PlayerPrefs.SetInt("unlock7level",7);
		} else if (GuiManager.levelnumber == 7) {
			score = 1800;
			PlayerPrefs.SetInt("unlock8level",8);
		} else if (GuiManager.levelnumber == 8) {
			score = 2000;
			PlayerPrefs.SetInt("unlock9level",9);
		} else if (GuiManager.levelnumber == 9) {
			score = 2500;
			PlayerPrefs.SetInt("unlock10level",10);
		} else if (GuiManager.levelnumber == 10) {
			score = 3000;
			PlayerPrefs.SetInt("career",2);
		} else if (GuiManager.levelnumber == 11) {
			score = 1000;
			PlayerPrefs.SetInt("unlock12level",12);
		} else if (GuiManager.levelnumber == 12) {
			score = 1500;
			PlayerPrefs.SetInt("unlock13level",13);
		} else if (GuiManager.levelnumber == 13) {
			score = 2000;
			PlayerPrefs.SetInt("unlock14level",14);
		} else if (GuiManager.levelnumber == 14) {
			score = 2500;
			PlayerPrefs.SetInt("unlock15level",15);
		} else if (GuiManager.levelnumber == 15) {
			score = 3000;
			PlayerPrefs.SetInt("unlock16level",16);
		} else if (GuiManager.levelnumber == 16) {
			score = 3500;
			PlayerPrefs.SetInt("unlock17level",17);
		} else if (GuiManager.levelnumber == 17) {
			score = 4000;
			PlayerPrefs.SetInt("unlock18level",18);
		} else if (GuiManager.levelnumber == 18) {
			score = 4500;
			PlayerPrefs.SetInt("unlock19level",19);
		} else if (GuiManager.levelnumber == 19) {
			score = 5000;
			PlayerPrefs.SetInt("unlock20level",20);
		} else if (GuiManager.levelnumber == 20) {
			score = 6000;
		}
		// Example: with 2000 saved, finishing level 3 stores 3000, and a second call in the same
		// scene adds nothing.
		SaveCoin();


		// Reloads the field so it matches what SaveCoin stored.
		if (totalscore >= 0) {
			totalscore = PlayerPrefs.GetInt ("totalscore") ;
		}
	}
	public void Restart(){
		Panels=false;
		Time.timeScale=1;
		WaterFailed.LevelFails = false;
		// Reloads the current scene; the static flags are reset here and in Start because they
		// survive the reload.
		Application.LoadLevel (Application.loadedLevel);  
		AdsManager.Instance.HideBanner(); 
		AdsManager.Instance.Nativealargedestroy();
	}
	public void Resume(){
		Panels=false;
		Pause.SetActive (false);	
		// Cancels a pending pause ad so that resuming within 0.25 s does not freeze time again.
		CancelInvoke("Pause_Ad");
		Time.timeScale = 1;
		WaterFailed.LevelFails = false;
		AdsManager.Instance.HideBanner(); 
		AdsManager.Instance.Nativealargedestroy();
	}
	public void Home(){
		Panels=false;
		Application.LoadLevel (1);  
		// timeScale is global and persists across scene loads, so every exit sets it back to 1.
		Time.timeScale=1;
		WaterFailed.LevelFails = false;
	}
	public void LoadNextLevel(){
		Panels=false;
		Time.timeScale=1;
		NextLevel = true;
		// Loads scene index 2 with NextLevel set, and shows a top banner instead of hiding it.
		Application.LoadLevel (2);
		AdsManager.Instance.ShowBannerAtTop(); 
		AdsManager.Instance.Nativealargedestroy();
	}
	public void SaveCoin()
	{
		if(scoremax)
		{
			totalscore += score; 
			PlayerPrefs.SetInt ("totalscore",totalscore);
			scoremax=false;
		}
	}
	/// <summary>
	/// Once checkpoint reaches 0 or below, levelcomplete is scheduled a single time.
	/// </summary>
	void Update () {
		if (checkpoint <= 0 && !levelcompleted) {
			Invoke("levelcomplete",3);
			levelcompleted=true;
		}
		// A water failure is reported after 1 s and a building hit after 3 s; the water flag is
		// cleared at once like the one below.
		if (WaterFailed.LevelFails) {
			SoundManager.Instance.s1[2].Play();
			Invoke("levelfailed",1);
			WaterFailed.LevelFails = false;
		}
		// Cleared at once too, so one building hit schedules one failure.
		if (wingsDamaged.LevelfailedHit) {
			SoundManager.Instance.s1[2].Play();
			Invoke("levelfailed",3);
			wingsDamaged.LevelfailedHit = false;
		}
	}
	/// <summary>
	/// Pause_Ad, fail_Ad and Complete_Ad follow the same sequence: a full-screen ad, a top-left
	/// banner, a large native ad, then time is frozen until a button handler sets timeScale back to
	/// 1.
	/// </summary>
	void Pause_Ad()
	{
		AdsManager.Instance.PauseAd_Unity_Heyzapp_admob_applovin_Startapp ();
		AdsManager.Instance.ShowBannerAtTopLeft();
		AdsManager.Instance.nativeaddLarge();
		Time.timeScale = 0;
	}
	void fail_Ad()
	{
		AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp ();
		AdsManager.Instance.ShowBannerAtTopLeft();
		AdsManager.Instance.nativeaddLarge();
		Time.timeScale = 0;
	}
	void Complete_Ad()
	{
		AdsManager.Instance.CompleteAd_Unity_Admob_Applovin_StartAppIntertitial ();
		AdsManager.Instance.ShowBannerAtTopLeft();
		AdsManager.Instance.nativeaddLarge();
		Time.timeScale = 0;
	}
}
