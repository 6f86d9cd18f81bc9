// The game's scenes, built in code as loading a scene builds its objects; no art ships, so sprites and
// sounds are named placeholders.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder below makes GameObjects whose constructor adds them to the engine's object list. A
/// scene's objects therefore exist only once Application.LoadLevel runs the builder registered
/// under that name.
/// </summary>
static class Scenes
{
	// In build order: MainMenu is level 0, then the five tracks in one layout.
	public static void Register()
	{
		Application.AddScene("MainMenu", MainMenu);
		// All five track names share the Race builder and load identical layouts. Which track is
		// running is told apart only by stored prefs such as "Scene", which HorseController reads.
		foreach (string name in new[] { "GamePlay", "scene2", "scene3", "scene4", "scene5" })
			Application.AddScene(name, Race);
	}

	/// <summary>
	/// Position is given in world coordinates. The parent is set so that deactivating it hides the
	/// child through activeInHierarchy, and so FindChild can reach the child.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
	{
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, z);
		if (parent != null)
			g.transform.parent = parent.transform;
		return g;
	}

	static GameObject Sound(string name)
	{
		GameObject g = Make(name);
		g.AddComponent<AudioSource>();
		return g;
	}

	static Text Label(string name, GameObject parent = null)
	{
		// Counters read "0" until a script writes a value.
		Text text = Make(name, parent).AddComponent<Text>();
		text.text = "0";
		return text;
	}

	/// <summary>
	/// Every clip lasts one second, so a clip queued behind another starts about a second later.
	/// The object is returned so calls can be chained.
	/// </summary>
	static GameObject Clips(GameObject g, params string[] names)
	{
		Animation animation = g.AddComponent<Animation>();
		foreach (string name in names)
			animation.AddClip(name, 1);
		return g;
	}

	/// <summary>
	/// A sprite carrying only its name, which is what show prints.
	/// </summary>
	static Sprite Art(string name)
	{
		return new Sprite { name = name };
	}

	// A horse with its idle clips and sounds; its tag picks the idle sequence.
	static HorseAnimations Idling(GameObject horse)
	{
		horse.AddComponent<AudioSource>();
		// With one-second clips the idle sequence moves on about once a second. The menu test sees
		// Idle02 at 1.1 s and Idlle a second later for the horse tagged "0".
		Clips(horse, "Idle01", "Idle02", "Idle03", "Idlle");
		HorseAnimations idle = horse.AddComponent<HorseAnimations>();
		idle.snort = new AudioClip { name = "snort" };
		idle.breath = new AudioClip { name = "breath" };
		idle.rub = new AudioClip { name = "rub" };
		return idle;
	}

	static void MainMenu()
	{
		UIClickListener ui = Make("UIEventListener").AddComponent<UIClickListener>();
		Make("RateUsListener").AddComponent<RateUsEventListener>();
		Make("RateMenu");
		ui.mainMenuData = Make("MainMenuData");
		ui.bar = Make("Bar");
		ui.homeLogo = Art("HomeLogo");
		ui.trainingLogo = Art("TrainingLogo");
		ui.stablesLogo = Art("StablesLogo");
		ui.logo = Make("Logo");
		// The logo starts on the home sprite; the tabs swap in the training or stables sprite held
		// in the listener's fields.
		ui.logo.AddComponent<Image>().sprite = ui.homeLogo;
		foreach (string button in new[] { "Training", "Stables", "Home" })
			Make(button, tag: "HeaderMenuButtons");
		// Only HomeData is handed to the listener. TrainingData and StableData are reachable only
		// by name or by the shared Scenes tag.
		ui.homeData = Make("HomeData", tag: "Scenes");
		Make("TrainingData", tag: "Scenes");
		Make("StableData", tag: "Scenes");
		GameObject race = Make("Race");
		for (int i = 3; i <= 5; i++)
			Make("LevelLocked" + i, race, x: 200 * i - 800, y: 100);
		Make("Locked");
		Label("Price");
		Label("CoinsCount");
		Make("HudGameUI");
		Sound("MainMenuMusic");
		Sound("Click");
		ui.MusicOnImage = Art("MusicOn");
		ui.MusicOffImage = Art("MusicOff");
		Make("Music").AddComponent<Image>().sprite = ui.MusicOnImage;
		ui.coinNotEnoughdialogue = Clips(Make("CoinNotEnoughDialogue"), "Popup");
		ui.playPreviousTrackDialogue = Clips(Make("PlayPreviousTrackDialogue"), "Popup");
		ui.cameraAnimation = Make("Main Camera", tag: "MainCamera", y: 2, z: -10);
		ui.cameraAnimation.AddComponent<Camera>();
		MoveTowardsHome move = ui.cameraAnimation.AddComponent<MoveTowardsHome>();
		move.speed = 30;
		move.moveSpeed = 2;
		move.home = Make("HomeView", y: 2, z: -10);
		move.training = Make("TrainingView", x: -40, y: 2, z: -10);
		// Turned -30 degrees about y, this view faces (sin -30°, 0, cos -30°) = (-0.5, 0, 0.866),
		// which show prints as (-0.5, 0, 0.9).
		move.training.transform.rotation = Quaternion.Euler(0, -30, 0);
		GameObject[] views = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// View i at (10i, 2, 22) stands eight units in front of horse i at (10i, 0, 30). For
			// example, view 1 is the (10, 2, 22) the stables test expects after one next click.
			views[i] = Make("StableView" + i, x: 10 * i, y: 2, z: 22);
			ui.stableAnimals[i] = Make("Horse" + i, tag: i.ToString(), x: 10 * i, z: 30);
			Idling(ui.stableAnimals[i]);
			// Only Horse0 starts visible. Each horse's tag, its index as a string, picks its idle
			// sequence.
			ui.stableAnimals[i].SetActive(i == 0);
		}
		move.stable = views[0];
		move.secondStable = views[1];
		move.thirdStable = views[2];
		move.fourthStable = views[3];
		move.fiveStable = views[4];
	}

	// The track: a square loop of side 120 run clockwise from (0, 0, 0), north first.
	static readonly float[,] Waypoints = { { 0, 60 }, { 0, 120 }, { 60, 120 }, { 120, 120 }, { 120, 60 }, { 120, 0 }, { 60, 0 }, { 0, 0 } };

	static void Race()
	{
		Make("DialoguesEventListener").AddComponent<DialoguesEventListener>().pauseMenu = Make("PauseMenu");
		Make("GameStartingScript").AddComponent<GameStartingScript>();
		Sound("Music").AddComponent<Music>();
		Sound("Crowd").AddComponent<audioScriptForAudience>();
		foreach (string sound in new[] { "Click", "GunSound", "TimeSound", "GameWin", "HurdleCollide", "Snorting", "CoinSelect" })
			Sound(sound);
		Make("GameStart");
		Make("WrongDirection");
		Make("coinTarget");
		Make("ParticlePivot");
		Label("CoinsCount");
		Text laps = Label("Laps"), crossed = Label("HurdlesCrossed"), missed = Label("HurdlesMissed");
		Make("HudCoin").AddComponent<HudRotateCoin>();
		Make("Windmill", x: 60, y: 20, z: 60).AddComponent<RotationHelper>();

		PathManager path = Make("Path").AddComponent<PathManager>();
		path.waypoints = new Transform[Waypoints.GetLength(0)];
		for (int i = 0; i < path.waypoints.Length; i++)
			path.waypoints[i] = Make("Waypoint" + i, path.gameObject, x: Waypoints[i, 0], z: Waypoints[i, 1]).transform;

		GameObject player = Make("Player", tag: "Player");
		// The 2 by 2 by 4 box is longest along z, the way the player faces before any turn.
		player.AddComponent<BoxCollider>().size = new Vector3(2, 2, 4);
		player.AddComponent<AudioSource>();
		HorseController horse = player.AddComponent<HorseController>();
		// The horse model is a child tagged "0", so it gets the first idle sequence. Its idle
		// script stays off until HorseController's SetClassEnable turns it on.
		horse.idleClass = Idling(Make("PlayerHorse", player, "0"));
		horse.idleClass.enabled = false;
		Positioner[] racers = new Positioner[5];
		racers[0] = Racer(player, path);
		racers[0].laps = laps;
		for (int i = 1; i < 5; i++)
		{
			// Opponents alternate sides of the start: i = 1 to 4 gives x -4, 8, -12 and 16.
			GameObject opponent = Clips(Make("Opponent" + i, tag: "Opponent", x: i % 2 == 0 ? 4 * i : -4 * i), "Gallop", "Jump");
			opponent.AddComponent<BoxCollider>().size = new Vector3(2, 2, 4);
			racers[i] = Racer(opponent, path);
		}
		// The handler gets all five racers, with the player at index 0.
		Make("PositionHandler").AddComponent<PlayersPositionHandler>().PlayersLocals = racers;
		GameObject camera = Make("Main Camera", tag: "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<SmoothFollowCSharp>().target = player.transform;

		// A hurdle and a coin on each side, clockwise.
		Hurdle(1, 0, 30, 0, 1, crossed, missed);
		// Hurdle 2 lies on the northern side at (30, 120), run east with dx 1, so Across swaps its
		// widths onto z.
		Hurdle(2, 30, 120, 1, 0, crossed, missed);
		Hurdle(3, 120, 90, 0, -1, crossed, missed);
		Hurdle(4, 90, 0, -1, 0, crossed, missed);
		// Each coin sits three quarters along its side, with that side's hurdle a quarter along,
		// all at height 1.
		Coin(1, 0, 90);
		Coin(2, 90, 120);
		Coin(3, 120, 30);
		Coin(4, 30, 0);

		horse.finalScreen = Make("FinalScreen");
		// The three result labels are children of FinalScreen, so hiding it below hides them too.
		horse.finalPosition = Label("FinalPosition", horse.finalScreen);
		horse.finalCoins = Label("FinalCoins", horse.finalScreen);
		horse.finalObstacles = Label("FinalObstacles", horse.finalScreen);
		horse.finalScreen.SetActive(false);
	}

	static Positioner Racer(GameObject horse, PathManager path)
	{
		// Each racer, the player included, gets its own positioner on the shared path and a
		// TextMesh for its place, which show prints as its text.
		Positioner positioner = horse.AddComponent<Positioner>();
		positioner.pathContainer = path;
		positioner.positionText = horse.AddComponent<TextMesh>();
		return positioner;
	}

	// Across the run (dx, dz): a Stick 6 wide, the cross-check 30 wide just past it, and the
	// opponents' jump zone before it.
	static void Hurdle(int n, float x, float z, float dx, float dz, Text crossed, Text missed)
	{
		// The root stands 5 back along the run. For Hurdle(1, 0, 30, 0, 1) it is at (0, 0, 25),
		// its stick at (0, 0, 30) and the cross-check at (0, 0, 32).
		GameObject hurdle = Make("Hurdle" + n, x: x - 5 * dx, z: z - 5 * dz);
		hurdle.AddComponent<BoxCollider>().size = Across(30, 2, dx);
		hurdle.AddComponent<ColliderChecker>();
		GameObject stick = Clips(Make("Stick", hurdle, x: x, z: z), "Fall");
		// Across(6, 1, 0) gives (6, 2, 1): a bar six wide across x and one deep along the run.
		stick.AddComponent<BoxCollider>().size = Across(6, 1, dx);
		stick.AddComponent<HurldeCollision>().hurdlesMissed = missed;
		GameObject check = Make("CrossCheck", hurdle, x: x + 2 * dx, z: z + 2 * dz);
		check.AddComponent<BoxCollider>().size = Across(30, 1, dx);
		check.AddComponent<HurdleCrossCheck>().hurdlesCrossed = crossed;
	}

	static Vector3 Across(float width, float depth, float dx)
	{
		// A dx of 0 means the run goes along z, so the width goes on x; any other dx puts it on z.
		// Height is always 2, so Across(30, 2, 1) = (2, 2, 30).
		return dx == 0 ? new Vector3(width, 2, depth) : new Vector3(depth, 2, width);
	}

	static void Coin(int n, float x, float z)
	{
		GameObject coin = Clips(Make("Coin" + n, x: x, y: 1, z: z), "CoinAnimation");
		coin.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		coin.AddComponent<rotateCoin>();
	}
}
