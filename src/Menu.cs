/*
 * Drives the main menu: it shows one MenuComponents panel at a time, cycles a level carousel and a
 * dog carousel through static counters, shows a lock overlay for levels whose PlayerPrefs flag is
 * not set, and loads a level scene after a delay. Start shows panel 0 and arms the one-shot ad
 * flags. Update re-applies carousel visibility and lock state every frame from the static
 * counters, so the button handlers only change counters. To play a level, a Chapter handler first
 * sets LevelSelectionCounter, then LoadingScreen calls GoLevelsButton five seconds later. Ad
 * requests go through AdCallerScriptCombo.Instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour {

	/// <summary>
	/// Panels are toggled by index from the handlers below: 0 by Start and BackToMenu, 1 and 2 by
	/// the social and settings handlers, 3 by StartPlayButton, 4 by GoToLevelSelection, 5 by
	/// LoadingScreen and 6 by ExitOnClick, so the array needs at least seven entries.
	/// </summary>
	public GameObject[] MenuComponents;
	public GameObject[] Levels;
    public GameObject[] sounds;
    /// <summary>
    /// Static, so the level carousel position survives scene reloads. Start does not reset it,
    /// unlike the two counters below. The arrow handlers keep it within 0..Levels.Length-1.
    /// </summary>
    public static int LevelsCounter;
    /// <summary>
    /// Set to 1..15 by the Chapter handlers and read by GoLevelsButton. At 0 no chapter has been
    /// picked and no scene loads.
    /// </summary>
    public static int LevelSelectionCounter;
    public static int DogsCounter;
   public GameObject LevelPlayButton;
    public GameObject LockLevels;
    public GameObject[] Dogs;
    /// <summary>
    /// While true, Update shows the video-unavailable panels; rewardfalse clears it.
    /// </summary>
    public static bool rewardempty;
    public static bool adds;
    /// <summary>
    /// ExitAd and Loadad make their ad calls one-shot: each handler consumes its flag, and only
    /// Start re-arms it.
    /// </summary>
    public static bool ExitAd;
    public static bool Loadad;
   public GameObject VideoNotAvailable;
    public  GameObject VideoNotAvailable2;
    // Use this for initialization
    void Start () {
        rewardempty = false;
        VideoNotAvailable.SetActive(false);
        VideoNotAvailable2.SetActive(false);
        // Only panel 0 starts visible.
        for (int i = 0; i < MenuComponents.Length; i++)
        {
		if(i.Equals(0))
		{
			MenuComponents[i].SetActive(true);
		}
		else
		{
			MenuComponents[i].SetActive(false);
		}
	}
        for (int j = 0; j < Levels.Length; j++)
        {
            if (LevelsCounter.Equals(j))
            {
                Levels[j].SetActive(true);
            }
            else
            {
                Levels[j].SetActive(false);
            }
        }
	// This loop reads DogsCounter before it is reset to 0 below. Update re-syncs the visible dog
	// on the next frame.
	for(int j = 0; j < Dogs.Length; j++)
	{
		if(DogsCounter.Equals(j))
		{
			Dogs[j].SetActive(true);
		}
		else
		{
			Dogs[j].SetActive(false);
		}
	}
	ExitAd = true;
	adds = true;
	Loadad = true;
	// Reset on every Start so an earlier chapter pick or skin index does not carry over.
	// LevelsCounter is left unchanged.
	LevelSelectionCounter = 0;
	DogsCounter = 0;
	}
	
	// Update is called once per frame
	void Update () {
        // Level 0 never shows the lock overlay.
        if (LevelsCounter == 0)
        {
            LockLevels.SetActive(false);
        }
        // For each level k from 1 to 15, the overlay is hidden when PlayerPrefs key DogLevelk is 1
        // and shown otherwise. GetInt returns 0 for a missing key, so LevelsCounter 3 with
        // DogLevel3 never set shows the lock. For counters above 15 the overlay keeps its last
        // state.
        if (PlayerPrefs.GetInt("DogLevel1") == 1
            && LevelsCounter == 1)
        {
            LockLevels.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DogLevel1") != 1
            && LevelsCounter == 1)
        {
            LockLevels.SetActive(true);
        }
        else
		{
		}
		if(PlayerPrefs.GetInt("DogLevel2") == 1
            && LevelsCounter == 2)
        {
            LockLevels.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DogLevel2") != 1
            && LevelsCounter == 2)
        {
            LockLevels.SetActive(true);
        }
        else 
		{
		}
		if(PlayerPrefs.GetInt("DogLevel3") == 1
            && LevelsCounter == 3)
        {
            LockLevels.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DogLevel3") != 1
            && LevelsCounter == 3)
        {
            LockLevels.SetActive(true);
        }
        else 
		{
		}
		if(PlayerPrefs.GetInt("DogLevel4") == 1
            && LevelsCounter == 4)
        {
            LockLevels.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DogLevel4") != 1
            && LevelsCounter == 4)
        {
            LockLevels.SetActive(true);
        }
        else
        {
        }
        if (PlayerPrefs.GetInt("DogLevel5") == 1
            && LevelsCounter == 5)
        {
            LockLevels.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DogLevel5") != 1
            && LevelsCounter == 5)
        {
            LockLevels.SetActive(true);
        }
        else
        {
        }
        if (PlayerPrefs.GetInt("DogLevel6") == 1
            && LevelsCounter == 6)
        {
            LockLevels.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DogLevel6") != 1
            && LevelsCounter == 6)
        {
            LockLevels.SetActive(true);
        }
        else
        {
        }
        if (PlayerPrefs.GetInt("DogLevel7") == 1
            && LevelsCounter == 7)
        {
            LockLevels.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DogLevel7") != 1
            && LevelsCounter == 7)
        {
            LockLevels.SetActive(true);
        }
        else
        {
        }
        if (PlayerPrefs.GetInt("DogLevel8") == 1
            && LevelsCounter == 8)
        {
            LockLevels.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DogLevel8") != 1
            && LevelsCounter == 8)
        {
            LockLevels.SetActive(true);
        }
        else
        {
        }
        if (PlayerPrefs.GetInt("DogLevel9") == 1
            && LevelsCounter == 9)
        {
            LockLevels.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DogLevel9") != 1
            && LevelsCounter == 9)
        {
            LockLevels.SetActive(true);
        }
        else
        {
        }
        if (PlayerPrefs.GetInt("DogLevel10") == 1
            && LevelsCounter == 10)
        {
            LockLevels.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DogLevel10") != 1
            && LevelsCounter == 10)
        {
            LockLevels.SetActive(true);
        }
        else
        {
        }
        if (PlayerPrefs.GetInt("DogLevel11") == 1
            && LevelsCounter == 11)
        {
            LockLevels.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DogLevel11") != 1
            && LevelsCounter == 11)
        {
            LockLevels.SetActive(true);
        }
        else
        {
        }
        if (PlayerPrefs.GetInt("DogLevel12") == 1
            && LevelsCounter == 12)
        {
            LockLevels.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DogLevel12") != 1
            && LevelsCounter == 12)
        {
            LockLevels.SetActive(true);
        }
        else
        {
        }
        if (PlayerPrefs.GetInt("DogLevel13") == 1
            && LevelsCounter == 13)
        {
            LockLevels.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DogLevel13") != 1
            && LevelsCounter == 13)
        {
            LockLevels.SetActive(true);
        }
        else
        {
        }
        if (PlayerPrefs.GetInt("DogLevel14") == 1
            && LevelsCounter == 14)
        {
            LockLevels.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DogLevel14") != 1
            && LevelsCounter == 14)
        {
            LockLevels.SetActive(true);
        }
        else
        {
        }
        if (PlayerPrefs.GetInt("DogLevel15") == 1
            && LevelsCounter == 15)
        {
            LockLevels.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("DogLevel15") != 1
            && LevelsCounter == 15)
        {
            LockLevels.SetActive(true);
        }
        else
        {
        }
        if (rewardempty == true) {
			VideoNotAvailable.SetActive (true);
            VideoNotAvailable2.SetActive(true);
            // rewardfalse runs 3 seconds later, hiding the panels and clearing the flag.
            Invoke("rewardfalse",3f);

		}
        // Re-applied every frame, so the arrow handlers only need to change the counters.
        for (int i = 0; i < Levels.Length; i++)
        {
            if (LevelsCounter.Equals(i))
            {
                Levels[i].SetActive(true);
            }
            else
            {
                Levels[i].SetActive(false);
            }
        }
        for (int i = 0; i < Dogs.Length; i++)
	{
                if (DogsCounter.Equals(i))
                {
                        Dogs[i].SetActive(true);
                 }
                else
                {
                        Dogs[i].SetActive(false);
                }
        }
	}
	public void StartPlayButton (){
		MenuComponents [3].SetActive (true);
		MenuComponents [0].SetActive (false);
		// adds is set true right before the check, so LoadAdCall runs on every press.
		adds = true;
        if(adds == true)
		{
			AdCallerScriptCombo.Instance.LoadAdCall();
			adds = false;
		}
	}
	public void BackToMenu (){
		MenuComponents [0].SetActive (true);
		MenuComponents [3].SetActive (false);
	}
	public void GoToLevelSelection (){
		MenuComponents [4].SetActive (true);
		MenuComponents [3].SetActive (false);
	}
	public void BackToSkinSelection (){
		MenuComponents [4].SetActive (false);
		MenuComponents [3].SetActive (true);
	}
	public void ExitOnClick (){
		MenuComponents [6].SetActive (true);
        // The exit ad is requested only on the first exit prompt after Start.
        if (ExitAd == true)
        {
            AdCallerScriptCombo.Instance.LevelCompleteAdCall();
            ExitAd = false;
        }
		
	}
	public void NoExitOnClick (){
		MenuComponents [6].SetActive (false);
	}
	public void YesExitOnClick (){
		Application.Quit ();
	}
	public void SettingOnClick (){
		MenuComponents [2].SetActive (true);
	}
	public void CloseSettingOnClick (){
		MenuComponents [2].SetActive (false);
	}
	public void SocialkitOnClick (){
		MenuComponents [1].SetActive (true);
	}
	public void CloseSocialkitOnClick (){
		MenuComponents [1].SetActive (false);
	}
	public void LevelLeftButton (){
        // Changing level hides the play button, so a Chapter handler must run again before
        // playing. The counter stops at 0.
        LevelPlayButton.SetActive(false);
        if (LevelsCounter > 0)
		{
			LevelsCounter -=1;
		}
	}

	public void LevelRightButton (){
        LevelPlayButton.SetActive(false);
        // With 15 Levels the counter stops at 14.
        if (LevelsCounter < (Levels.Length-1))
		{
			LevelsCounter +=1;		
		}
	}
	/// <summary>
	/// The skin index stays within 0..Dogs.Length-1, and Update shows the matching Dogs entry.
	/// </summary>
	public void SkinLeftBtn (){
		if(DogsCounter>0)
		{
			DogsCounter -=1;
		}
	}
	public void SkinRightBtn (){
		if (DogsCounter < (Dogs.Length-1))
		{
			DogsCounter +=1;
		}
	}
	/// <summary>
	/// Asynchronously loads scene DogLevelN for N = LevelSelectionCounter from 1 to 15; any other
	/// value loads nothing. LoadingScreen calls it through Invoke.
	/// </summary>
	public void GoLevelsButton()
	{
		if (LevelSelectionCounter == 1){
			SceneManager.LoadSceneAsync ("DogLevel1");
		}
		if(LevelSelectionCounter ==2 ){
			SceneManager.LoadSceneAsync ("DogLevel2");
		}
		if(LevelSelectionCounter == 3){
			SceneManager.LoadSceneAsync ("DogLevel3");
		}
		if(LevelSelectionCounter == 4){
			SceneManager.LoadSceneAsync ("DogLevel4");
		}
		if(LevelSelectionCounter == 5){
			SceneManager.LoadSceneAsync ("DogLevel5");
		}
		if(LevelSelectionCounter == 6){
			SceneManager.LoadSceneAsync ("DogLevel6");
		}
		if(LevelSelectionCounter == 7){
			SceneManager.LoadSceneAsync ("DogLevel7");
		}
		if(LevelSelectionCounter == 8){
			SceneManager.LoadSceneAsync ("DogLevel8");
		}
		if(LevelSelectionCounter == 9){
			SceneManager.LoadSceneAsync ("DogLevel9");
		}
		if(LevelSelectionCounter == 10){
			SceneManager.LoadSceneAsync ("DogLevel10");
		}
		if(LevelSelectionCounter == 11){
			SceneManager.LoadSceneAsync ("DogLevel11");
		}
		if(LevelSelectionCounter == 12){
			SceneManager.LoadSceneAsync ("DogLevel12");
		}
		if(LevelSelectionCounter == 13){
			SceneManager.LoadSceneAsync ("DogLevel13");
		}
		if(LevelSelectionCounter == 14){
			SceneManager.LoadSceneAsync ("DogLevel14");
		}
		if(LevelSelectionCounter == 15){
			SceneManager.LoadSceneAsync ("DogLevel15");
		}
	}
	/// <summary>
	/// Each ChapterN handler records N as the level to load and reveals the play button.
	/// </summary>
	public void Chapter1(){
		LevelSelectionCounter = 1;
        LevelPlayButton.SetActive(true);
    }
	public void Chapter2(){
		LevelSelectionCounter = 2;
        LevelPlayButton.SetActive(true);
    }
	public void Chapter3(){
		LevelSelectionCounter = 3;
        LevelPlayButton.SetActive(true);
    }
	public void Chapter4(){
		LevelSelectionCounter = 4;
        LevelPlayButton.SetActive(true);
    }
	public void Chapter5(){
		LevelSelectionCounter = 5;
        LevelPlayButton.SetActive(true);
    }
	public void Chapter6(){
		LevelSelectionCounter = 6;
        LevelPlayButton.SetActive(true);
    }
	public void Chapter7(){
		LevelSelectionCounter = 7;
        LevelPlayButton.SetActive(true);
    }
	public void Chapter8(){
		LevelSelectionCounter = 8;
        LevelPlayButton.SetActive(true);
    }
	public void Chapter9(){
		LevelSelectionCounter = 9;
        LevelPlayButton.SetActive(true);
    }
	public void Chapter10(){
		LevelSelectionCounter = 10;
        LevelPlayButton.SetActive(true);
    }
	public void Chapter11(){
		LevelSelectionCounter = 11;
        LevelPlayButton.SetActive(true);
    }
	public void Chapter12(){
		LevelSelectionCounter = 12;
        LevelPlayButton.SetActive(true);
    }
	public void Chapter13(){
		LevelSelectionCounter = 13;
        LevelPlayButton.SetActive(true);
    }
	public void Chapter14(){
		LevelSelectionCounter = 14;
        LevelPlayButton.SetActive(true);
    }
	public void Chapter15(){
		LevelSelectionCounter = 15;
        LevelPlayButton.SetActive(true);
    }
	public void LoadingScreen(){
		MenuComponents [5].SetActive (true);
		// GoLevelsButton reads LevelSelectionCounter when it fires 5 seconds later, not now. The
		// load ad below is requested once per Start.
		Invoke ("GoLevelsButton", 5);
        if (Loadad == true)
        {
            AdCallerScriptCombo.Instance.LoadAdCall();
            Loadad = false;
        }
	}
	public void soundon(){
		// AudioListener.volume is global, so this mutes or unmutes all audio. sounds[0] and
		// sounds[1] are toggled as opposite indicators.
		AudioListener.volume = 1;
		sounds [0].SetActive (true);
		sounds [1].SetActive (false);
	}
	public void soundoff(){
		AudioListener.volume = 0;
		sounds [0].SetActive (false);
		sounds [1].SetActive (true);
	}
	public void RewardVideoPlay(){
		// The unavailable panels shown here are hidden by Showoff after 2 seconds.
		VideoNotAvailable.SetActive (true);
        VideoNotAvailable2.SetActive(true);
        StartCoroutine("Showoff");
		// A rewarded ad is requested only while the saved Reward count is below 4; a missing key
		// reads as 0. Otherwise rewardfalse is also scheduled for 3 seconds later.
		if (PlayerPrefs.GetInt ("Reward") < 4) {
			AdCallerScriptCombo.Instance.RewardedAdShowMultiple ();
        } else
		{
                        VideoNotAvailable.SetActive (true);
                        VideoNotAvailable2.SetActive (true);
                        Invoke("rewardfalse", 3f);
		}
	}
	void rewardfalse()
	{
		rewardempty = false;
                VideoNotAvailable.SetActive (false);
                VideoNotAvailable2.SetActive (false);
	}
	/// <summary>
	/// Coroutine started by name from RewardVideoPlay.
	/// </summary>
	IEnumerator Showoff()
	{
		yield return new WaitForSeconds (2);
                VideoNotAvailable.SetActive (false);
		VideoNotAvailable2.SetActive (false);
	}
	/// <summary>
	/// The social and rating handlers open fixed external pages with Application.OpenURL.
	/// </summary>
	public void Fb(){
		Application.OpenURL("https://m.facebook.com/examplestudio/?fref=ts");
	}
	public void Twitter(){
		Application.OpenURL("https://mobile.twitter.com/ExampleStudio");
	}
	public void Insta(){
		Application.OpenURL("https://www.instagram.com/example_studio/?hl=en");
	}
	public void RateUS(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
     }

}
