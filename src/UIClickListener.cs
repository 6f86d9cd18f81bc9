/*
 * Runs the main menu. Header buttons switch between the Home, Training and Stables panels. A
 * five-horse stable carousel shows each horse's price and buys it with coins stored under
 * MyTotalCoins, and Play opens track selection with unlock checks. Awake caches every object it
 * needs by name or tag and hides all panels but HomeData, so the other methods depend on those
 * cached references. The selected horse index numVal is shared by the carousel, buy and OK
 * handlers, and the price label text doubles as lock state: "Free" means usable. Ad setup,
 * rewarded video and a rate prompt on every second menu start are wired in here too.
 */
using UnityEngine;
using UnityEngine.UI;
using SelteMex ;

public class UIClickListener : SelteMex.PELDERIXNetworkHandlerDelegate , SelteMex.IuserInIcentivizedCallback {

	public Sprite MusicOnImage;
	public Sprite MusicOffImage;
	private GameObject musicBtn;

	public Sprite trainingLogo;
	public Sprite stablesLogo;
	public Sprite homeLogo;

	private GameObject[] buttons ;
	private GameObject[] scenes ;

	/// <summary>
	/// One entry per carousel horse; numVal indexes it, so all five slots must be assigned.
	/// </summary>
	public GameObject[] stableAnimals = new GameObject[5];
	public GameObject mainMenuData;
	public GameObject homeData;
	public GameObject bar;
	public GameObject raceTrack;
	private GameObject coins;
	private GameObject coinCanvas;

	private GameObject RateUsListener; 
	public GameObject logo;
	
	/// <summary>
	/// Index of the horse shown in the stable, kept in 0..4 by wrap-around in nextClick and
	/// backClick; 0 is the free horse.
	/// </summary>
	private int numVal;
	public GameObject cameraAnimation;

	private GameObject locked;
	private GameObject price;
	
	private GameObject mainMenuMusic;
	private GameObject clickSound;

	private bool buttonClicked;
	public GameObject coinNotEnoughdialogue;
	public GameObject playPreviousTrackDialogue;

	private GameObject Track3;
	private GameObject Track4;
	private GameObject Track5;

	/// <summary>
	/// Persisted count of main-menu starts, used to show the rate prompt on even counts.
	/// </summary>
	private int rateCount;
	

	// Use this for initialization
	void Awake () 
	{
		// GameObject.Find returns only active objects, so every lookup in Awake must run before
		// anything containing its target is deactivated; the lock overlays are found here, before
		// Race is hidden below.
		Track3 = GameObject.Find ("LevelLocked3");
		Track4 = GameObject.Find ("LevelLocked4");
		Track5 = GameObject.Find ("LevelLocked5");
		
		// These dialogs are inspector references, so they can be hidden without a lookup.
		coinNotEnoughdialogue.SetActive(false);
		playPreviousTrackDialogue.SetActive(false);
		locked = GameObject.Find ("Locked");
		locked.SetActive(false);
		price = GameObject.Find ("Price");
		// The carousel starts at horse 0, which is always free.
		price.GetComponent<Text>().text = "Free";
		coins = GameObject.Find ("CoinsCount");
		coinCanvas = GameObject.Find ("HudGameUI");


		coins.SetActive(false);
		coinCanvas.SetActive(false);
		// Reads the stored coin total, defaulting to 0 on first launch.
		coins.GetComponent<Text>().text = PlayerPrefs.GetInt("MyTotalCoins",0).ToString();
		
		// Other classes' static counters are reset on every menu load, so each race starts them
		// from zero.
		HurdleCrossCheck.counter = 0;	
		HurldeCollision.counter = 0;
		
		mainMenuMusic = GameObject.Find ("MainMenuMusic");
		clickSound = GameObject.Find ("Click");
		musicBtn = GameObject.Find ("Music");
		buttons = GameObject.FindGameObjectsWithTag ("HeaderMenuButtons");
		scenes = GameObject.FindGameObjectsWithTag ("Scenes");
		

		// Only HomeData stays visible, making Home the starting panel.
		for (int i =0;i<scenes.Length;i++)
		{
			if(scenes[i].name != "HomeData")
				scenes[i].SetActive(false);
		}

		raceTrack = GameObject.Find ("Race");
		raceTrack.SetActive(false);

		// Ad setup runs only while the SDK reports it is not initialized. The handler is built
		// around this object, whose NetworkCallSuccess and NetworkCallFailure overrides forward
		// the outcome to init.
		if(!MelrovikAds.melrovikAdsSdk_initialized)
		{

			Screen.sleepTimeout  = SleepTimeout.NeverSleep;
		/// add your CALLBACK to MelrovikAds lib ******
				NetworkHandler handler= new NetworkHandler(this) ;
				MelrovikAds.setConfig( false,"com.example.simulator.horserace","Horse Racing Simulator","6", handler);				
				
		}
		
		// Unlike setup, the banner and screen log are requested on every menu load.
		MelrovikAds.getBanner( "MainMenu", MelrovikAds.BannerTopLeftPosition, true);
		MelrovikAds.logScreen("MainMenu");
		
		// Must be cached in Awake, because Start can call hideAllImagesOfMainMenu, which uses it,
		// and Unity runs Awake before Start.
		RateUsListener = GameObject.Find("RateUsListener");

	}




	void Start()
	{

		// Global audio is forced to full volume and unpaused each time the menu starts.
		AudioListener.volume =1;
		AudioListener.pause = false;
		Music.playBackgroundMusic(mainMenuMusic);

		// The "music" preference is true when music is muted (see MusicBtnClicked), so the button
		// shows the off sprite.
		if(PlayerPrefsX.GetBool("music"))
		{
			musicBtn.GetComponent<Image>().sprite = MusicOffImage;
		}
		
		MelrovikAds.getInterestitial( "MainMenu", "pictureZone");
		
		// Counts menu starts across sessions. Example: stored 3 becomes 4, which is even, so the
		// prompt shows unless "Rated" is set; the next start, 5, skips it.
		rateCount = PlayerPrefs.GetInt("RateShowSequence",0);
		rateCount++;
		PlayerPrefs.SetInt("RateShowSequence", rateCount);
		if (rateCount%2==0){
			bool rated = PlayerPrefsX.GetBool("Rated");
			print ("rate dialoguw" + rated);
			if(!rated){
				hideAllImagesOfMainMenu();
			}
		}
		

	}



	void Update()
	{
		// On Android the back key arrives as Escape.
		if (Input.GetKeyDown(KeyCode.Escape) && (Application.platform == RuntimePlatform.Android)) {

			// get ad to show on Exit
			MelrovikAds.getExitAd("MainMenu");

		}

	}
	
	/// <summary>
	/// Toggles mute. The "music" preference true means muted; SetNativeSize resizes the button to
	/// the new sprite.
	/// </summary>
	public void MusicBtnClicked()
	{
		if(PlayerPrefsX.GetBool("music")==false)
		{
			Music.playButtonSound(clickSound);
			musicBtn.GetComponent<Image>().sprite = MusicOffImage;
			musicBtn.GetComponent<Image>().SetNativeSize();
			PlayerPrefsX.SetBool("music",true);
			mainMenuMusic.audio.Pause();
		}
		else
		{
			musicBtn.GetComponent<Image>().sprite = MusicOnImage;
			musicBtn.GetComponent<Image>().SetNativeSize();
			PlayerPrefsX.SetBool("music",false);
			mainMenuMusic.audio.Play();
		}
	}
	
	/// <summary>
	/// tag is matched against button names. The matching button is shrunk to 0.9 to mark it
	/// selected and its panel is shown while the others are hidden; every other button is reset to
	/// full scale. A name that matches no button only resets scales.
	/// </summary>
	public void scaleButton(string tag)
	{
		Music.playButtonSound(clickSound);
		for (int i =0;i<buttons.Length;i++)
		{
			GameObject g = buttons[i];
			if((g.name) == tag)
			{
				g.transform.localScale = new Vector3(0.9f,0.9f,0.9f);
				switch(tag)
				{
				case "Training":
					cameraAnimation.GetComponent<MoveTowardsHome>().trainingMovement();
					
					coins.SetActive(false);
					coinCanvas.SetActive(false);
					
					logo.GetComponent<Image>().sprite = trainingLogo;
					for(int j=0;j<scenes.Length;j++)
					{
						if((scenes[j].name) == "TrainingData")
						{
							scenes[j].SetActive(true);
						}
						else
							scenes[j].SetActive(false);
					}
					
					break;
				// Entering Stables hides the horse last viewed and restarts the carousel at free
				// horse 0. The coin HUD is shown only on this tab.
				case "Stables":
					
					stableAnimals[numVal].SetActive(false);
					numVal=0;
					price.GetComponent<Text>().text = "Free";
					locked.SetActive(false);
					stableAnimals[numVal].SetActive(true);
					cameraAnimation.GetComponent<MoveTowardsHome>().stableMovement();
					
					logo.GetComponent<Image>().sprite = stablesLogo;
					for(int j=0;j<scenes.Length;j++)
					{
						if((scenes[j].name) == "StableData")
						{
							scenes[j].SetActive(true);
						}
						else
							scenes[j].SetActive(false);
					}
					coins.SetActive(true);
					coinCanvas.SetActive(true);
					
					break;
				case "Home":
					
					coins.SetActive(false);
					coinCanvas.SetActive(false);
					cameraAnimation.GetComponent<MoveTowardsHome>().homeMovement();
					logo.GetComponent<Image>().sprite = homeLogo;
					for(int j=0;j<scenes.Length;j++)
					{
						if((scenes[j].name) == "HomeData")
						{
							scenes[j].SetActive(true);
						}
						else
							scenes[j].SetActive(false);
					}
					break;
				default:
					break;
				}
			}
			else
				g.transform.localScale = new Vector3(1,1,1);
		}
	}
	
	/// <summary>
	/// Moves to the next horse, wrapping from 4 back to 0.
	/// </summary>
	public void nextClick()
	{
		Music.playButtonSound(clickSound);
		stableAnimals[numVal].SetActive(false);
		numVal++;
		if(numVal==5)
			numVal = 0;
		// Price table: horses 1 to 4 cost 10000, 18000, 25000 and 35000 until their "HorseN" flag
		// is set by buyClicked, after which they show "Free". buyClicked parses this label, so the
		// amounts must stay numeric and match backClick's table.
		switch(numVal)
		{
		case 0:
			price.GetComponent<Text>().text = "Free";
			locked.SetActive(false);
			break;
		case 1:
			if(PlayerPrefsX.GetBool("Horse1")== true)
			{
				price.GetComponent<Text>().text = "Free";
				locked.SetActive(false);
			}
			else
			{
			price.GetComponent<Text>().text = "10000";
			locked.SetActive(true);
			}
			break;
		case 2:
			if(PlayerPrefsX.GetBool("Horse2")== true)
			{
				price.GetComponent<Text>().text = "Free";
				locked.SetActive(false);
			}
			else
			{
				price.GetComponent<Text>().text = "18000";
				locked.SetActive(true);
			}
			break;
		case 3:
			if(PlayerPrefsX.GetBool("Horse3")== true)
			{
				price.GetComponent<Text>().text = "Free";
				locked.SetActive(false);
			}
			else
			{
			price.GetComponent<Text>().text = "25000";
			locked.SetActive(true);
			}
			break;
		case 4:
			if(PlayerPrefsX.GetBool("Horse4") == true)
			{
				price.GetComponent<Text>().text = "Free";
				locked.SetActive(false);
			}
			else
			{
			price.GetComponent<Text>().text = "35000";
			locked.SetActive(true);
			}
			break;
		default:
			break;
		}
		// The new horse is shown only after price and lock are updated, and the camera script is
		// then told the new index.
		stableAnimals[numVal].SetActive(true);
		cameraAnimation.GetComponent<MoveTowardsHome>().nextMovement(numVal);
		cameraAnimation.GetComponent<MoveTowardsHome>().currentSpeed = 2;
		cameraAnimation.GetComponent<MoveTowardsHome>().i = 4;

	}
	
	
	public void backClick()
	{
		Music.playButtonSound(clickSound);
		if (price.GetComponent<Text>().text != "Free")
		{
			locked.SetActive(true);
		}
		else
			locked.SetActive(false);
		
		stableAnimals[numVal].SetActive(false);
		// Steps back with wrap-around: from 0, numVal becomes -1 and is reset to 4.
		numVal--;
		if(numVal==-1)
		{
			numVal = 4;
		}
		// Same price table as nextClick; keep both in sync.
		switch(numVal)
		{
		case 0:
			price.GetComponent<Text>().text = "Free";
			locked.SetActive(false);
			break;
		case 1:
			if(PlayerPrefsX.GetBool("Horse1")== true)
			{
				price.GetComponent<Text>().text = "Free";
				locked.SetActive(false);
			}
			else
			{
				price.GetComponent<Text>().text = "10000";
				locked.SetActive(true);
			}
			break;
		case 2:
			if(PlayerPrefsX.GetBool("Horse2")== true)
			{
				price.GetComponent<Text>().text = "Free";
				locked.SetActive(false);
			}
			else
			{
				price.GetComponent<Text>().text = "18000";
				locked.SetActive(true);
			}
			break;
		case 3:
			if(PlayerPrefsX.GetBool("Horse3")== true)
			{
				price.GetComponent<Text>().text = "Free";
				locked.SetActive(false);
			}
			else
			{
				price.GetComponent<Text>().text = "25000";
				locked.SetActive(true);
			}
			break;
		case 4:
			if(PlayerPrefsX.GetBool("Horse4") == true)
			{
				price.GetComponent<Text>().text = "Free";
				locked.SetActive(false);
			}
			else
			{
				price.GetComponent<Text>().text = "35000";
				locked.SetActive(true);
			}
			break;
		default:
			break;
		}
		stableAnimals[numVal].SetActive(true);
		cameraAnimation.GetComponent<MoveTowardsHome>().backMovement(numVal);
		cameraAnimation.GetComponent<MoveTowardsHome>().currentSpeed = 2;
		cameraAnimation.GetComponent<MoveTowardsHome>().i = 4;
	}
	
	
	/// <summary>
	/// Replaces the menu with the track-selection view. Tracks 1 and 2 have no lock overlay to
	/// remove; tracks 3 to 5 lose theirs once their unlock preference equals 1. okClicked also
	/// calls this.
	/// </summary>
	public void playClicked()
	{
		Music.playButtonSound(clickSound);
		for (int i =0;i<buttons.Length;i++)
		{
			buttons[i].SetActive(false);
		}
		mainMenuData.SetActive(false);
		raceTrack.SetActive(true);
		
		//when i click on play button in main menu 
		if(PlayerPrefs.GetInt("Scene3Unlocked") == 1)
		{
			Track3.SetActive(false);

		}
		if(PlayerPrefs.GetInt("Scene4Unlocked") == 1)
		{
			Track4.SetActive(false);

		}
		if(PlayerPrefs.GetInt("Scene5Unlocked") == 1)
		{
			Track5.SetActive(false);

		}
		
		coinCanvas.SetActive(false);
	}
	
	/// <summary>
	/// The per-race coin count is cleared before any scene loads, because rotateCoin increments it
	/// during the race. The stored "Scene" name picks its per-coin multiplier.
	/// </summary>
	public void trackClicked(string trackName)
	{
		Music.playButtonSound(clickSound);
		
		PlayerPrefs.SetInt("CoinsCount",0);
		switch(trackName)
		{
		case "GamePlay":
			PlayerPrefs.SetString("Scene", trackName);
			MelrovikAds.logScreen(trackName);
			Application.LoadLevel(trackName);
			
			break;
		case "scene2":
			
			PlayerPrefs.SetString("Scene", trackName);
			MelrovikAds.logScreen(trackName);
			Application.LoadLevel(trackName);
			
			break;
		case "scene3":
			if(PlayerPrefs.GetInt("Scene3Unlocked") == 1)
			{
				PlayerPrefs.SetString("Scene", trackName);
				MelrovikAds.logScreen(trackName);
				Application.LoadLevel(trackName);
			}
			else
			{
				// A locked track places the "play previous track" dialog 70 units below that
				// track's lock overlay and animates it; the other three locked cases do the same
				// for their own overlays.
				playPreviousTrackDialogue.SetActive(true);
				playPreviousTrackDialogue.transform.position = new Vector3(Track3.transform.position.x,Track3.transform.position.y-70f,Track3.transform.position.z);
				playPreviousTrackDialogue.animation.Play();
			}
			break;
		case "scene4":
			
			if(PlayerPrefs.GetInt("Scene4Unlocked") == 1)
			{
				PlayerPrefs.SetString("Scene", trackName);
				MelrovikAds.logScreen(trackName);
				Application.LoadLevel(trackName);
			}
			else
			{
				playPreviousTrackDialogue.SetActive(true);
				playPreviousTrackDialogue.transform.position = new Vector3(Track4.transform.position.x,Track4.transform.position.y-70f,Track4.transform.position.z);
				playPreviousTrackDialogue.animation.Play();
			}
			break;
		case "scene5":
			
			if(PlayerPrefs.GetInt("Scene5Unlocked")  == 1)
			{
				PlayerPrefs.SetString("Scene", trackName);
				MelrovikAds.logScreen(trackName);
				Application.LoadLevel(trackName);
			}
			else
			{
				playPreviousTrackDialogue.SetActive(true);
				playPreviousTrackDialogue.transform.position = new Vector3(Track5.transform.position.x,Track5.transform.position.y-70f,Track5.transform.position.z);
				playPreviousTrackDialogue.animation.Play();
			}
			break;
		// An unknown track name does nothing beyond the click sound and the coin reset.
		default:
			break;
		}
	}

	/// <summary>
	/// Undoes playClicked. The coin HUD comes back only when the Stables panel is still active,
	/// since that is the only panel showing it.
	/// </summary>
	public void backPressedInTrack()
	{
		Music.playButtonSound(clickSound);
		
			for (int i =0;i<buttons.Length;i++)
			{
				buttons[i].SetActive(true);
			}
			mainMenuData.SetActive(true);
			raceTrack.SetActive(false);

			for(int j=0;j<scenes.Length;j++)
			{
				if((scenes[j].name) == "StableData"&& scenes[j].activeInHierarchy == true)
				{
					coinCanvas.SetActive(true);
				}
					
			}
		
	}
	
	public void fbClicked()
	{
		Music.playButtonSound(clickSound);
		Application.OpenURL("https://www.facebook.com/examplegamestudio");
	}
	
	/// <summary>
	/// "Free" covers both horse 0 and any bought horse. The camera script's j value is saved under
	/// "Horse" before going to track selection; a priced horse gets the not-enough-coins dialog
	/// instead.
	/// </summary>
	public void okClicked()
	{
		Music.playButtonSound(clickSound);		
		if(price.GetComponent<Text>().text == "Free")
		{
			PlayerPrefs.SetInt("Horse", cameraAnimation.GetComponent<MoveTowardsHome>().j);
			playClicked();
		}
		else{
			coinNotEnoughdialogue.SetActive(true);
			coinNotEnoughdialogue.animation.Play();
		}
	}
		
	public void showAllImagesOfMainMenu()
	{
		homeData.SetActive(true);
		bar.SetActive(true);
		logo.SetActive(true);
		for(int i=0;i<buttons.Length;i++)
		{	
			buttons[i].SetActive(true);
		}
		RateUsListener.GetComponent<RateUsEventListener>().hideRateUs();
	}
	
	/// <summary>
	/// Start uses this to clear the menu for the rate prompt; showAllImagesOfMainMenu reverses it
	/// and hides the prompt.
	/// </summary>
	public void hideAllImagesOfMainMenu()
	{
		homeData.SetActive(false);
		logo.SetActive(false);
		bar.SetActive(false);
		for(int i=0;i<buttons.Length;i++)
		{	
			buttons[i].SetActive(false);
		}
		RateUsListener.GetComponent<RateUsEventListener>().showRateUs();
	}
	
	void OnApplicationQuit()
	{
		Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");
		
		MelrovikAds.onApplicationQuit();
	}

	/// <summary>
	/// Ads are initialized on both outcomes, with null data when the network call fails.
	/// </summary>
	public override  void  NetworkCallFailure(string errorMsg)
	{	
		MelrovikAds.init(null);
	}
	public override  void  NetworkCallSuccess(string data)
	{
		MelrovikAds.init(data);
	}
	/// <summary>
	/// This object is passed as the reward listener, so the grant goes through incentivizeUsers.
	/// </summary>
	public void watchVideo()
	{
		MelrovikAds.logScreen("WatchVideo");
		Music.playButtonSound(clickSound);
		MelrovikAds.showRewardedVideo (this);
	}
	
	
	/// <summary>
	/// Adds a flat 500 coins and refreshes the label. Example: 1200 stored becomes 1700. A missing
	/// key reads as 0.
	/// </summary>
	public void incentivizeUsers()
	{
		int coinCount = PlayerPrefs.GetInt("MyTotalCoins") + 500 ;
		PlayerPrefs.SetInt("MyTotalCoins",coinCount);
		coins.GetComponent<Text>().text = PlayerPrefs.GetInt("MyTotalCoins",0).ToString();
	}

	/// <summary>
	/// Buys the horse at numVal using the price parsed from the label. Example: 12000 coins on
	/// horse 1 at "10000" leaves 2000, sets Horse1, shows "Free" and hides the lock; 8000 coins
	/// shows the dialog. Horse 0 falls to default and does nothing. An already-owned horse (label
	/// "Free") matches neither branch, so nothing happens.
	/// </summary>
	public void buyClicked()
	{
		Music.playButtonSound(clickSound);
		int myCoins=PlayerPrefs.GetInt("MyTotalCoins");
		
		int requiredCoins = 0;
		
		switch(numVal)
		{
		case 1:
			if(price.GetComponent<Text>().text != "Free")
			{
			requiredCoins = int.Parse(price.GetComponent<Text>().text);
				print (requiredCoins);
			}
			if(requiredCoins <= myCoins && PlayerPrefsX.GetBool("Horse1")==false)
			{
				myCoins =myCoins-requiredCoins;
				PlayerPrefs.SetInt("MyTotalCoins",myCoins);
				price.GetComponent<Text>().text = "Free";
				PlayerPrefsX.SetBool("Horse1",true);
				locked.SetActive(false);
				coins.GetComponent<Text>().text = myCoins.ToString();
			}
			else if(price.GetComponent<Text>().text!="Free")
			{
				coinNotEnoughdialogue.SetActive(true);
				coinNotEnoughdialogue.animation.Play();
			}
			break;
		case 2:
			if(price.GetComponent<Text>().text != "Free")
			{
				requiredCoins = int.Parse(price.GetComponent<Text>().text);
				print (requiredCoins);
			}
			if(requiredCoins<=myCoins && PlayerPrefsX.GetBool("Horse2")==false)
			{
				myCoins =myCoins-requiredCoins;
				PlayerPrefs.SetInt("MyTotalCoins",myCoins);
				price.GetComponent<Text>().text = "Free";
				PlayerPrefsX.SetBool("Horse2",true);
				locked.SetActive(false);
				coins.GetComponent<Text>().text = myCoins.ToString();
			}
			else if(price.GetComponent<Text>().text!="Free")
			{
				coinNotEnoughdialogue.SetActive(true);
				coinNotEnoughdialogue.animation.Play();
			}
			break;
		case 3:
			if(price.GetComponent<Text>().text != "Free")
			{
				requiredCoins = int.Parse(price.GetComponent<Text>().text);
				print (requiredCoins);
			}
			if(requiredCoins<=myCoins && PlayerPrefsX.GetBool("Horse3")==false)
			{
				myCoins =myCoins-requiredCoins;
				PlayerPrefs.SetInt("MyTotalCoins",myCoins);
				price.GetComponent<Text>().text = "Free";
				PlayerPrefsX.SetBool("Horse3",true);
				locked.SetActive(false);
				coins.GetComponent<Text>().text = myCoins.ToString();
			}
			else if(price.GetComponent<Text>().text!="Free")
			{
				coinNotEnoughdialogue.SetActive(true);
				coinNotEnoughdialogue.animation.Play();
			}
			break;
		case 4:
			if(price.GetComponent<Text>().text != "Free")
			{
				requiredCoins = int.Parse(price.GetComponent<Text>().text);
				print (requiredCoins);
			}
			if(requiredCoins<=myCoins && PlayerPrefsX.GetBool("Horse4")==false)
			{
				myCoins =myCoins-requiredCoins;
				PlayerPrefs.SetInt("MyTotalCoins",myCoins);
				price.GetComponent<Text>().text = "Free";
				PlayerPrefsX.SetBool("Horse4",true);
				locked.SetActive(false);
				coins.GetComponent<Text>().text = myCoins.ToString();
			}
			else if(price.GetComponent<Text>().text!="Free")
			{
				coinNotEnoughdialogue.SetActive(true);
				coinNotEnoughdialogue.animation.Play();
			}
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Opens the developer's store page.
	/// </summary>
	public void moreappsCLicked()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Game+Studio");
	}
	
	
}
