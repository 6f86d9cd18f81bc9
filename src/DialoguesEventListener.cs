/*
 * Runs a level's pause menu and moves between scenes. Awake turns global audio back on, finds the
 * scene's sound objects by name, starts the background music and hides the pause menu.
 * pauseClicked stops time and audio through StopGameState and shows the menu. resumeClicked undoes
 * this. nextClicked, homeClicked and restartClicked reset the static hurdle counters and load a
 * scene, and the place in the level chain is kept in the "Scene" PlayerPrefs string.
 */
using UnityEngine;

public class DialoguesEventListener : MonoBehaviour {
	
	public GameObject pauseMenu;
	
	
	/// <summary>
	/// This flag stops repeated pause clicks from calling the ad call and StopGameState again.
	/// Resume, home and restart clear it.
	/// </summary>
	private bool isPauseClicked = false;
	
	private GameObject musicInGame;
	
	private GameObject clickSound,gunSound,timeSound;
	
	
	
	private GameObject crowdInGame;
	
	
	
	void Awake() {	
		AudioListener.volume = 1f;
		AudioListener.pause = false; 
		
		// Find returns null when no active object has this exact name, so each lookup needs a
		// matching object in the scene.
		musicInGame = GameObject.Find ("Music");
		crowdInGame = GameObject.Find ("Crowd");
		
		clickSound = GameObject.Find ("Click");
		
		gunSound = GameObject.Find ("GunSound");
		timeSound = GameObject.Find("TimeSound");
		Music.playBackgroundMusic (musicInGame);
		
		// pauseMenu has to be assigned in the Inspector, or this line throws.
		pauseMenu.SetActive(false);
	
	}
	
	
	//pause button clicked in the home
	public void pauseClicked(){
		Music.playButtonSound (clickSound);
		
		if(!isPauseClicked){			
			
			SelteMex.MelrovikAds.getInterestitial("Pause", "pictureZone");

			StopGameState();
			
			isPauseClicked = true;
			pauseMenu.SetActive(true);
		}
	}
	
	public void StopGameState(){
		Debug.Log("Audio Listener disabled");
		AudioListener.volume = 0f;
		AudioListener.pause = true; 
		// timeScale is global, and 0 halts time-scaled updates and physics while UI button
		// callbacks still fire, so the menu keeps working.
		Time.timeScale = 0f;	
		
	}
	
	public void ResumeGameState(){
		Debug.Log("Audio Listener enabled");
		AudioListener.volume = 1f;
		AudioListener.pause = false; 
		Time.timeScale = 1f;	
	}
	
	
	public void nextClicked(){
		Music.playButtonSound (clickSound);
		HurdleCrossCheck.counter = 0;
		HurldeCollision.counter = 0;
		// The chain runs GamePlay, scene2, scene3, scene4, scene5, then back to GamePlay. Moving
		// into scene3 to scene5 needs the matching unlock int to equal 1. For example, "scene2"
		// with Scene3Unlocked at 0 matches no branch, so nothing loads. An unset key reads as an
		// empty string and also loads nothing.
		string scene = PlayerPrefs.GetString("Scene");

		if(scene == "GamePlay")
		{
			// The name is stored before loading so that the next scene's nextClicked reads its own
			// place in the chain.
			PlayerPrefs.SetString("Scene","scene2");
			
			Application.LoadLevel("scene2");			
		}
		else if(scene=="scene2" && PlayerPrefs.GetInt("Scene3Unlocked") == 1)
		{
			PlayerPrefs.SetString("Scene","scene3");
			Application.LoadLevel("scene3");
		}
		else if(scene == "scene3" && PlayerPrefs.GetInt("Scene4Unlocked") == 1)
		{
			PlayerPrefs.SetString("Scene","scene4");
			Application.LoadLevel("scene4");
			
		}
		else if(scene == "scene4" && PlayerPrefs.GetInt("Scene5Unlocked") == 1)
		{
			PlayerPrefs.SetString("Scene","scene5");
			Application.LoadLevel("scene5");
			
		}
		else if(scene == "scene5")
		{
			PlayerPrefs.SetString("Scene","GamePlay");
			Application.LoadLevel("GamePlay");
			
		}


	}
	
	public void resumeClicked(){
		
		Music.playButtonSound (clickSound);
		ResumeGameState();
		pauseMenu.SetActive(false);
		isPauseClicked = false;
		
		
	}
	
	public void homeClicked(){
		
		PlayerPrefs.SetInt("TotalCalculation",0);
		PlayerPrefs.SetInt("CoinsCount",0);

		Music.playButtonSound (clickSound);
		isPauseClicked = false;
		
		Debug.Log("Audio Listener enabled");
		
		// timeScale stays global across loads, so leaving while paused would otherwise bring a
		// frozen clock into the next scene.
		Time.timeScale = 1;
		
		HurdleCrossCheck.counter = 0;
		HurldeCollision.counter = 0;
		Application.LoadLevel("MainMenu");
	}
	
	public void restartClicked(){
		
		PlayerPrefs.SetInt("TotalCalculation",0);
		PlayerPrefs.SetInt("CoinsCount",0);
		Music.playButtonSound (clickSound);
		isPauseClicked = false;
		
		Debug.Log("Audio Listener enabled");
		
		Time.timeScale = 1;
		HurdleCrossCheck.counter = 0;
		HurldeCollision.counter = 0;
		// This reloads the current scene by its build index.
		Application.LoadLevel(Application.loadedLevel);
		
		
	}
	
	
	
	
	public void startGame() {
		
		
		PlayerPrefs.SetInt("TotalCalculation",0);		
		PlayerPrefsX.SetBool ("GameOver", false);		
		PlayerPrefs.SetInt("CoinsCount",0);
		
		Music.playSound (gunSound);
		// SendMessage calls any method with that name on Player's components, and it needs a
		// "Player" object to exist.
		GameObject Player = GameObject.Find ("Player");
		Player.SendMessage ("startGame");
		Player.SendMessage ("setBoolean", PlayerPrefsX.GetBool("music"));
		
	}
	
	
	
	
	
	public void playTimeSound(){
		Music.playSound (timeSound);	
	}
	
}
