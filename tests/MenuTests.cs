/*
 * Each test starts the example host as its own process through Game, with a prefs file in the
 * host's "int" and "string" line format, and types listener messages, key presses, waits and show
 * commands. It then checks the printed lines and, where it matters, the prefs file the host leaves
 * behind. The ad stub and the link opening print a line per call, so asserting on output proves
 * those calls happened. A plain show lists only active objects, so a missing "X: active" line
 * proves X inactive. Game.Shown reads the last show line of a name, which is the state after the
 * whole sequence.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

// The main menu, and the rules it rests on.
public class MenuTests
{
	/// <summary>
	/// The text is escaped, so it is counted literally and not as a pattern.
	/// </summary>
	static int Count(string output, string text)
	{
		return Regex.Matches(output, Regex.Escape(text)).Count;
	}

	[Fact]
	public void StartShowsOnlyHomeWithBalanceAdsAndMusic()
	{
		string output = Game.PlayWith(Game.Prefs("int MyTotalCoins 1200"), "show", "show CoinsCount");
		Assert.Contains("MelrovikAds: config com.example.simulator.horserace", output);
		Assert.Contains("failed: no ad server", output);
		// The stub network handler fails the config call, so init runs with no server config.
		Assert.Contains("MelrovikAds: initialized without a server config", output);
		Assert.Contains("MelrovikAds: banner on MainMenu", output);
		Assert.Contains("MelrovikAds: interstitial pictureZone on MainMenu", output);
		Assert.Contains("MelrovikAds: screen MainMenu logged", output);
		Assert.Contains("HomeData: active", output);
		Assert.DoesNotContain("StableData: active", output);
		Assert.DoesNotContain("Race: active", output);
		Assert.Contains("audio playing", Game.Shown(output, "MainMenuMusic"));
		Assert.Contains("text \"1200\"", Game.Shown(output, "CoinsCount"));
	}

	[Fact]
	public void AdSetupRunsOnceASession()
	{
		// Going to a track and back loads MainMenu twice. The banner line appears twice but the
		// config line once, so setup happens once per process.
		string output = Game.Play("UIEventListener trackClicked GamePlay", "DialoguesEventListener homeClicked", "show UIEventListener");
		Assert.Equal(1, Count(output, "MelrovikAds: config"));
		Assert.Equal(2, Count(output, "MelrovikAds: banner on MainMenu"));
	}

	[Fact]
	public void MusicButtonMutesAndUnmutes()
	{
		string prefs = Game.Prefs();
		string output = Game.PlayWith(prefs, "UIEventListener MusicBtnClicked", "show Music", "show MainMenuMusic");
		Assert.Contains("sprite MusicOff", Game.Shown(output, "Music"));
		Assert.Contains("audio stopped", Game.Shown(output, "MainMenuMusic"));
		// Two runs share one prefs file: the first saves the muted flag as music 1, and the second
		// starts muted.
		Assert.Contains("int music 1", File.ReadAllText(prefs));
		output = Game.PlayWith(prefs, "show Music", "show MainMenuMusic", "UIEventListener MusicBtnClicked", "show Music", "show MainMenuMusic");
		// These match the lines shown before the click, while the Game.Shown checks below read the
		// last lines, taken after unmuting.
		Assert.Contains("sprite MusicOff\n", output);
		Assert.Contains("MainMenuMusic: active, tag Untagged, at (0, 0, 0), audio stopped", output);
		Assert.Contains("sprite MusicOn", Game.Shown(output, "Music"));
		Assert.Contains("audio playing", Game.Shown(output, "MainMenuMusic"));
	}

	[Fact]
	public void HeaderTabsSwitchPanelLogoCoinsAndCamera()
	{
		string output = Game.Play("UIEventListener scaleButton Training", "wait 2", "show TrainingData", "show HomeData", "show Logo", "show Main Camera",
			"UIEventListener scaleButton Stables", "show StableData", "show CoinsCount", "show HudGameUI",
			"UIEventListener scaleButton Home", "show HomeData", "show StableData", "show CoinsCount");
		Assert.Contains("TrainingData: active", output);
		Assert.Contains("HomeData: inactive", output);
		Assert.Contains("sprite TrainingLogo", output);
		// After two seconds the camera faces TrainingView's -30 degree turn: (sin -30°, 0, cos
		// -30°) rounds to (-0.5, 0, 0.9).
		Assert.Contains("facing (-0.5, 0, 0.9)", output);
		Assert.Contains("StableData: active", output);
		Assert.Contains("HudGameUI: active", output);
		Assert.Contains("CoinsCount: active", output);
		// Shown reads the last lines, taken after going back to Home.
		Assert.Contains("active", Game.Shown(output, "HomeData"));
		Assert.Contains("inactive", Game.Shown(output, "StableData"));
		Assert.Contains("inactive", Game.Shown(output, "CoinsCount"));
	}

	[Fact]
	public void StablesWrapAndShowPriceLockHorseAndCamera()
	{
		string output = Game.Play("UIEventListener scaleButton Stables", "UIEventListener nextClick", "show Price", "show Locked", "show Horse0", "show Horse1", "wait 5", "show Main Camera",
			"UIEventListener backClick", "UIEventListener backClick", "show Price", "show Horse4");
		// One next click from Horse0 reaches Horse1, priced 10000 and locked. After five seconds
		// the camera is at StableView1, (10, 2, 22). Two back clicks go to Horse0 and then wrap to
		// Horse4, priced 35000.
		Assert.Contains("Price: active, tag Untagged, at (0, 0, 0), text \"10000\"", output);
		Assert.Contains("Locked: active", output);
		Assert.Contains("Horse0: inactive", output);
		Assert.Contains("Horse1: active", output);
		Assert.Contains("at (10, 2, 22)", Game.Shown(output, "Main Camera"));
		Assert.Contains("text \"35000\"", Game.Shown(output, "Price"));
		Assert.Contains("Horse4: active", output);
	}

	[Fact]
	public void StableHorseIdlesWithItsSounds()
	{
		string output = Game.Play("wait 1.1", "show Horse0", "wait 1", "show Horse0");
		// The idle sequence shows Idle02 at 1.1 s and Idlle a second later. With music 1 in the
		// prefs the animation still runs but the audio stays stopped.
		Assert.Contains("Horse0: active, tag 0, at (0, 0, 30), animation Idle02, audio playing", output);
		Assert.Contains("animation Idlle", Game.Shown(output, "Horse0"));
		output = Game.PlayWith(Game.Prefs("int music 1"), "wait 1.1", "show Horse0");
		Assert.Contains("animation Idle02, audio stopped", output);
	}

	[Fact]
	public void OwnedHorseShowsFreeAndNoLock()
	{
		string output = Game.PlayWith(Game.Prefs("int Horse2 1"), "UIEventListener scaleButton Stables", "UIEventListener nextClick", "UIEventListener nextClick", "show Price", "show Locked");
		// Two next clicks reach Horse2, owned through the prefs, so it shows Free and no lock.
		Assert.Contains("text \"Free\"", Game.Shown(output, "Price"));
		Assert.Contains("inactive", Game.Shown(output, "Locked"));
	}

	[Fact]
	public void BuyingTakesCoinsAndOwnsTheHorse()
	{
		string prefs = Game.Prefs("int MyTotalCoins 10500");
		string output = Game.PlayWith(prefs, "UIEventListener scaleButton Stables", "UIEventListener nextClick", "UIEventListener buyClicked", "show CoinsCount", "show Price", "show Locked", "show CoinNotEnoughDialogue");
		// 10500 less Horse1's 10000 leaves 500, both on screen and in the saved prefs.
		Assert.Contains("text \"500\"", Game.Shown(output, "CoinsCount"));
		Assert.Contains("text \"Free\"", Game.Shown(output, "Price"));
		Assert.Contains("inactive", Game.Shown(output, "Locked"));
		Assert.Contains("inactive", Game.Shown(output, "CoinNotEnoughDialogue"));
		Assert.Contains("int Horse1 1", File.ReadAllText(prefs));
		Assert.Contains("int MyTotalCoins 500", File.ReadAllText(prefs));
	}

	[Fact]
	public void BuyingWithTooFewCoinsShowsTheDialog()
	{
		string prefs = Game.Prefs("int MyTotalCoins 9999");
		string output = Game.PlayWith(prefs, "UIEventListener scaleButton Stables", "UIEventListener nextClick", "UIEventListener buyClicked", "show CoinNotEnoughDialogue", "show Price");
		// 9999 is one coin short, so nothing is bought and no Horse1 key is written.
		Assert.Contains("active, tag Untagged, at (0, 0, 0), animation Popup", Game.Shown(output, "CoinNotEnoughDialogue"));
		Assert.Contains("text \"10000\"", Game.Shown(output, "Price"));
		Assert.DoesNotContain("Horse1", File.ReadAllText(prefs));
	}

	[Fact]
	public void BuyingAnOwnedHorseTakesNothing()
	{
		string output = Game.PlayWith(Game.Prefs("int MyTotalCoins 50000", "int Horse4 1"), "UIEventListener scaleButton Stables", "UIEventListener backClick", "UIEventListener buyClicked", "show CoinsCount", "show CoinNotEnoughDialogue");
		// One back click wraps to Horse4, which is already owned. The 50000 balance stays whole
		// and no dialog shows.
		Assert.Contains("text \"50000\"", Game.Shown(output, "CoinsCount"));
		Assert.Contains("inactive", Game.Shown(output, "CoinNotEnoughDialogue"));
	}

	[Fact]
	public void ChoosingAnOwnedHorseOpensTheTracks()
	{
		string prefs = Game.Prefs();
		// With empty prefs Horse0 counts as owned, so OK opens the tracks and saves it as the
		// chosen horse. Horse1, which is not owned, shows the coin dialog instead.
		string output = Game.PlayWith(prefs, "UIEventListener scaleButton Stables", "UIEventListener okClicked", "show Race", "show MainMenuData", "show Stables");
		Assert.Contains("Race: active", output);
		Assert.Contains("MainMenuData: inactive", output);
		Assert.Contains("Stables: inactive", output);
		Assert.Contains("int Horse 0", File.ReadAllText(prefs));
		output = Game.Play("UIEventListener scaleButton Stables", "UIEventListener nextClick", "UIEventListener okClicked", "show Race", "show CoinNotEnoughDialogue");
		Assert.Contains("Race: inactive", output);
		Assert.Contains("CoinNotEnoughDialogue: active", output);
	}

	[Fact]
	public void TracksLoadWhenOpenAndHintWhenLocked()
	{
		string prefs = Game.Prefs();
		// Track scene3 starts locked: its lock shows at (-200, 100, 0) and the hint pops up at
		// (-200, 30, 0), at the same x. Back returns to the header, and scene2, open by default,
		// loads and is saved as the current scene.
		string output = Game.PlayWith(prefs, "UIEventListener playClicked", "show LevelLocked3", "UIEventListener trackClicked scene3", "show PlayPreviousTrackDialogue",
			"UIEventListener backPressedInTrack", "show Race", "show Home", "UIEventListener trackClicked scene2", "show Player");
		Assert.Contains("LevelLocked3: active, tag Untagged, at (-200, 100, 0)", output);
		Assert.Contains("PlayPreviousTrackDialogue: active, tag Untagged, at (-200, 30, 0), animation Popup", output);
		Assert.Contains("Race: inactive", output);
		Assert.Contains("Home: active", output);
		Assert.Contains("MelrovikAds: screen scene2 logged", output);
		Assert.Contains("Player: active", output);
		Assert.Contains("string Scene scene2", File.ReadAllText(prefs));
	}

	[Fact]
	public void UnlockedTrackLoads()
	{
		// The Scene3Unlocked flag hides lock 3 and lets scene3 load.
		string output = Game.PlayWith(Game.Prefs("int Scene3Unlocked 1"), "UIEventListener playClicked", "show LevelLocked3", "UIEventListener trackClicked scene3", "show Player");
		Assert.Contains("LevelLocked3: inactive", output);
		Assert.Contains("MelrovikAds: screen scene3 logged", output);
		Assert.Contains("Player: active", output);
	}

	[Fact]
	public void RewardedVideoGives500Coins()
	{
		// The ad stub plays the video and calls back at once, so 1200 becomes 1700.
		string output = Game.PlayWith(Game.Prefs("int MyTotalCoins 1200"), "UIEventListener watchVideo", "show CoinsCount");
		Assert.Contains("MelrovikAds: rewarded video played", output);
		Assert.Contains("text \"1700\"", Game.Shown(output, "CoinsCount"));
	}

	[Fact]
	public void RatePromptEverySecondVisitUntilRated()
	{
		string prefs = Game.Prefs("int RateShowSequence 1");
		// With RateShowSequence 1 this run shows the prompt over HomeData. Liking it opens the
		// store page and saves Rated 1, after which the prompt stays away in the next two runs.
		string output = Game.PlayWith(prefs, "show RateMenu", "show HomeData", "RateUsListener likeItClicked", "show RateMenu", "show HomeData");
		Assert.Contains("RateMenu: active", output);
		Assert.Contains("HomeData: inactive", output);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.app", output);
		Assert.Contains("inactive", Game.Shown(output, "RateMenu"));
		Assert.Contains("HomeData: active", Game.Shown(output, "HomeData"));
		Assert.Contains("int Rated 1", File.ReadAllText(prefs));
		Assert.Contains("RateMenu: inactive", Game.PlayWith(prefs, "show RateMenu"));
		Assert.Contains("RateMenu: inactive", Game.PlayWith(prefs, "show RateMenu"));
	}

	[Fact]
	public void RatePromptOtherButtonsReturnWithoutRating()
	{
		string prefs = Game.Prefs("int RateShowSequence 1");
		// Not now hides the prompt and leaves the header buttons showing. The next run shows no
		// prompt and the one after shows it again. Neither not now nor feedback writes Rated.
		string output = Game.PlayWith(prefs, "RateUsListener notNowClicked", "show RateMenu", "show Stables");
		Assert.Contains("RateMenu: inactive", output);
		Assert.Contains("Stables: active", output);
		Assert.Contains("RateMenu: inactive", Game.PlayWith(prefs, "show RateMenu"));
		output = Game.PlayWith(prefs, "show RateMenu", "RateUsListener feedbackClicked", "show RateMenu");
		Assert.Contains("RateMenu: active", output);
		Assert.Contains("inactive", Game.Shown(output, "RateMenu"));
		Assert.DoesNotContain("Rated", File.ReadAllText(prefs));
	}

	[Fact]
	public void LinksOpenTheirAddresses()
	{
		string output = Game.Play("UIEventListener fbClicked", "UIEventListener moreappsCLicked");
		Assert.Contains("OpenURL https://www.facebook.com/examplegamestudio", output);
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Game+Studio", output);
	}

	[Fact]
	public void BackButtonAsksForExitAdAndQuitTellsTheAdLibrary()
	{
		string prefs = Game.Prefs();
		// The Escape key asks for the exit ad. Quit ends the host's loop, and the ad stub's quit
		// line follows. A fresh prefs file ends with RateShowSequence 1, so one visit was counted.
		string output = Game.PlayWith(prefs, "key Escape", "quit");
		Assert.Contains("MelrovikAds: exit ad on MainMenu", output);
		Assert.Contains("MelrovikAds: application quit", output);
		Assert.Contains("int RateShowSequence 1", File.ReadAllText(prefs));
	}
}
