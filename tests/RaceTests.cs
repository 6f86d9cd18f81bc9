/*
 * Drives the game with scripted command lists and checks its text output and the prefs file it
 * writes. Race builds the three-command preamble that picks a track and starts play, and Laps adds
 * waypoint moves. Each test joins these with its own moves, waits and show commands, then runs
 * them through Game.Play or Game.PlayWith. Tests that check saved values first create a prefs file
 * with Game.Prefs, pass it to PlayWith, and read it back with File.ReadAllText after the run. Many
 * tests check an object twice: once as a full line in the output and once through Game.Shown.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

// The race scenes, and the rules they rest on.
public class RaceTests
{
	/// <summary>
	/// The eight points trace a square loop with corners at 0 and 120 on x and z, going up z first
	/// and ending back at the origin. One pass therefore covers the whole loop, and the lap tests
	/// depend on that.
	/// </summary>
	static readonly string[] Waypoints = { "0 0 60", "0 0 120", "60 0 120", "120 0 120", "120 0 60", "120 0 0", "60 0 0", "0 0 0" };

	// The intro ends and the race starts on the given track.
	static string[] Race(string track, params string[] commands)
	{
		// Concat keeps order, so the track is chosen, the follow camera starts and the race begins
		// before any test command runs. That matches the sequence the intro test spells out by
		// hand.
		return new[] { "UIEventListener trackClicked " + track, "GameStartingScript enableSmoothFollowAndStartGame", "DialoguesEventListener startGame" }.Concat(commands).ToArray();
	}

	// The Player placed on each waypoint in turn, a frame each.
	static IEnumerable<string> Laps(int count)
	{
		// Repeat and SelectMany flatten count copies of the array, then turn each point into a
		// move followed by a 0.02 wait. Laps(1) yields 16 commands, Laps(3) yields 48, and a count
		// of zero yields none.
		return Enumerable.Repeat(Waypoints, count).SelectMany(lap => lap).SelectMany(point => new[] { "move Player " + point, "wait 0.02" });
	}

	[Fact]
	public void IntroIdlesThenTheRaceStarts()
	{
		// The intro is driven step by step with waits, showing PlayerHorse and GameStart after
		// each stage.
		string output = Game.Play("UIEventListener trackClicked GamePlay", "wait 1.1", "show PlayerHorse", "show GameStart",
			"GameStartingScript enableSmoothFollowAndStartGame", "wait 1", "show PlayerHorse", "show GameStart", "DialoguesEventListener playTimeSound",
			"DialoguesEventListener startGame", "wait 1", "show Player", "show GunSound", "show TimeSound", "show Crowd", "show Music");
		// No command may go unrouted, and no exception text may appear anywhere in the run.
		Assert.DoesNotContain("has no receiver", output);
		Assert.DoesNotContain("Exception", output);
		Assert.Contains("PlayerHorse: active, tag 0, at (0, 0, 0), animation Idle02", output);
		Assert.Contains("animation Idle02", Game.Shown(output, "PlayerHorse"));
		Assert.Contains("GameStart: inactive", output);
		Assert.Contains("GameStart: active", output);
		// After a second of racing, the Player has left the origin, ranks first and has its sound
		// playing.
		Assert.Contains("at (0, 0, 20.4), text \"1st\", audio playing", Game.Shown(output, "Player"));
		foreach (string sound in new[] { "GunSound", "TimeSound", "Crowd", "Music" })
			Assert.Contains("audio playing", Game.Shown(output, sound));
	}

	[Fact]
	public void MutedRaceStaysSilent()
	{
		// A music value of 1 in prefs keeps every listed source stopped, even after an explicit
		// enableAllSounds.
		string output = Game.PlayWith(Game.Prefs("int music 1"), Race("GamePlay", "Music enableAllSounds", "show Player", "show Crowd", "show Music", "show GunSound"));
		foreach (string name in new[] { "Player", "Crowd", "Music", "GunSound" })
			Assert.Contains("audio stopped", Game.Shown(output, name));
	}

	[Fact]
	public void PauseStopsTimeAndSoundUntilResumed()
	{
		// Pause is clicked twice in a row before a single resume.
		string output = Game.Play(Race("GamePlay", "wait 1", "DialoguesEventListener pauseClicked", "DialoguesEventListener pauseClicked", "show PauseMenu", "show Music", "wait 1", "show Player",
			"DialoguesEventListener resumeClicked", "show PauseMenu", "show Music", "wait 1", "show Player"));
		// Exactly one ad line is allowed, so the second pause click must not request another
		// interstitial.
		Assert.Single(output.Split('\n'), line => line == "MelrovikAds: interstitial pictureZone on Pause");
		Assert.Contains("PauseMenu: active", output);
		Assert.Contains("Music: active, tag Untagged, at (0, 0, 0), audio paused", output);
		// While paused for a second, the Player is still at the position it reached before the
		// pause.
		Assert.Contains("Player: active, tag Player, at (0, 0, 20.4)", output);
		Assert.Contains("inactive", Game.Shown(output, "PauseMenu"));
		Assert.Contains("audio playing", Game.Shown(output, "Music"));
		// After resume and another second, the Player must have moved on from that position.
		Assert.DoesNotContain("at (0, 0, 20.4)", Game.Shown(output, "Player"));
	}

	[Fact]
	public void RestartAndHomeResetTotalsAndCounters()
	{
		string prefs = Game.Prefs();
		// The restart is followed by startGame and another two seconds. CoinsCount must then read
		// 0, and home must bring the track menu back.
		string output = Game.PlayWith(prefs, Race("GamePlay", "wait 2", "move Player 0 0 88", "wait 0.1", "show HurdlesMissed", "DialoguesEventListener restartClicked",
			"DialoguesEventListener startGame", "wait 2", "show HurdlesMissed", "show CoinsCount", "DialoguesEventListener homeClicked", "show UIEventListener"));
		Assert.Contains("HurdlesMissed: active, tag Untagged, at (0, 0, 0), text \"1\"", output);
		Assert.Contains("text \"1\"", Game.Shown(output, "HurdlesMissed"));
		Assert.Contains("text \"0\"", Game.Shown(output, "CoinsCount"));
		Assert.Contains("UIEventListener: active", output);
		// Going home must zero both saved totals in the prefs file.
		Assert.Contains("int TotalCalculation 0", File.ReadAllText(prefs));
		Assert.Contains("int CoinsCount 0", File.ReadAllText(prefs));
	}

	[Fact]
	public void NextLevelFollowsTheChainUnlessLocked()
	{
		string prefs = Game.Prefs();
		// The first nextClicked puts the Player back at the origin. After the Player is moved to 5
		// 0 5, the second nextClicked leaves it there.
		string output = Game.PlayWith(prefs, Race("GamePlay", "wait 2", "DialoguesEventListener nextClicked", "show Player", "move Player 0 0 30", "wait 0.02", "show HurdlesMissed",
			"move Player 5 0 5", "DialoguesEventListener nextClicked", "show Player"));
		Assert.Contains("Player: active, tag Player, at (0, 0, 0)", output);
		Assert.Contains("text \"1\"", Game.Shown(output, "HurdlesMissed"));
		Assert.Contains("at (5, 0, 5)", Game.Shown(output, "Player"));
		// After GamePlay, the saved next scene is scene2.
		Assert.Contains("string Scene scene2", File.ReadAllText(prefs));
	}

	[Fact]
	public void NextLevelAfterScene5IsGamePlay()
	{
		string prefs = Game.Prefs("int Scene5Unlocked 1");
		// With Scene5Unlocked set, next from scene5 wraps around to GamePlay.
		Game.PlayWith(prefs, Race("scene5", "DialoguesEventListener nextClicked"));
		Assert.Contains("string Scene GamePlay", File.ReadAllText(prefs));
	}

	[Fact]
	public void LapsPositionAndWrongWay()
	{
		// Turning 180 degrees shows WrongDirection and turning back hides it. The lap counter
		// starts at 1, and one Laps(1) pass raises it to 2.
		string output = Game.Play(Race("GamePlay", "turn Player 180", "wait 0.02", "show WrongDirection", "turn Player 180", "wait 0.02", "show WrongDirection", "show Laps")
			.Concat(Laps(1)).Concat(new[] { "show Laps", "show Player" }).ToArray());
		Assert.Contains("WrongDirection: active", output);
		Assert.Contains("WrongDirection: inactive", output);
		Assert.Contains("Laps: active, tag Untagged, at (0, 0, 0), text \"1\"", output);
		Assert.Contains("text \"2\"", Game.Shown(output, "Laps"));
		Assert.Contains("text \"1st\"", Game.Shown(output, "Player"));
	}

	[Fact]
	public void RankingCountsWaypointsThenDistance()
	{
		// Opponent1 at z 55 is ahead of Opponent2 at z 45, and both are ahead of the Player,
		// giving the order 1st, 2nd, 3rd.
		string output = Game.Play(Race("GamePlay", "move Opponent1 0 0 55", "move Opponent2 0 0 45", "wait 0.1", "show Player", "show Opponent1", "show Opponent2"));
		Assert.Contains("text \"3rd\"", Game.Shown(output, "Player"));
		Assert.Contains("text \"1st\"", Game.Shown(output, "Opponent1"));
		Assert.Contains("text \"2nd\"", Game.Shown(output, "Opponent2"));
	}

	[Fact]
	public void HurdlesHitClearedAndJumped()
	{
		// Two seconds of straight racing runs into a hurdle. The result is one miss, no cross, and
		// the Stick tagged Hit.
		string output = Game.Play(Race("GamePlay", "wait 2", "show HurdlesMissed", "show HurdlesCrossed", "show Stick", "show Player", "show HurdleCollide",
			"move Opponent1 0 0 25", "wait 0.1", "show Opponent1", "wait 1", "show Opponent1"));
		Assert.Contains("text \"1\"", Game.Shown(output, "HurdlesMissed"));
		Assert.Contains("text \"0\"", Game.Shown(output, "HurdlesCrossed"));
		Assert.Contains("Stick: active, tag Hit", output);
		Assert.Contains("at (0, 0, 35.1)", Game.Shown(output, "Player"));
		Assert.Contains("audio playing", Game.Shown(output, "HurdleCollide"));
		Assert.Contains("animation Jump", output);
		// Opponent1, placed at z 25, shows a Jump first and then galloping a second later.
		Assert.Contains("animation Gallop", Game.Shown(output, "Opponent1"));
		// A fresh run starting at x 8, z 20 must count a crossed hurdle and no miss.
		output = Game.Play(Race("GamePlay", "move Player 8 0 20", "wait 1", "show HurdlesCrossed", "show HurdlesMissed"));
		Assert.Contains("text \"1\"", Game.Shown(output, "HurdlesCrossed"));
		Assert.Contains("text \"0\"", Game.Shown(output, "HurdlesMissed"));
	}

	[Fact]
	public void CoinsCountAndScoreWhileHudSpins()
	{
		string prefs = Game.Prefs();
		// Reaching z 88 collects Coin1. The count becomes 1, the coin animation plays and an
		// effect clone spawns.
		string output = Game.PlayWith(prefs, Race("GamePlay", "move Player 0 0 88", "wait 0.1", "show CoinsCount", "show Coin1", "show ComboRipEffect(Clone)",
			"wait 1", "show Coin1", "show HudCoin", "show Windmill", "show Coin2"));
		Assert.Contains("text \"1\"", Game.Shown(output, "CoinsCount"));
		Assert.Contains("animation CoinAnimation", Game.Shown(output, "Coin1"));
		Assert.Contains("ComboRipEffect(Clone): active, tag Untagged, at (0, -2, 0)", output);
		// A second later Coin1 is gone, so showing it must print the no-such-object error.
		Assert.Contains("error: show Coin1: no such object", output);
		foreach (string spinner in new[] { "HudCoin", "Windmill", "Coin2" })
			Assert.Contains("facing", Game.Shown(output, spinner));
		// One coin on GamePlay adds 40 to the saved TotalCalculation.
		Assert.Contains("int TotalCalculation 40", File.ReadAllText(prefs));
	}

	[Fact]
	public void CoinScoreFollowsTheTrack()
	{
		string prefs = Game.Prefs("int Scene3Unlocked 1");
		Game.PlayWith(prefs, Race("scene3", "move Player 0 0 88", "wait 0.1", "move Player 90 0 120", "wait 0.1"));
		// On scene3 the same z 88 position plus a second position bring the total to 200, so the
		// value depends on the track.
		Assert.Contains("int TotalCalculation 200", File.ReadAllText(prefs));
	}

	[Fact]
	public void RaceEndShowsFinalScreenAndPaysTheScore()
	{
		string prefs = Game.Prefs("int MyTotalCoins 1000");
		// One coin is collected, then two laps are run and FinalScreen must still be inactive. The
		// third lap brings it up.
		string output = Game.PlayWith(prefs, Race("GamePlay", "move Player 0 0 88", "wait 0.1").Concat(Laps(2)).Concat(new[] { "show FinalScreen" }).Concat(Laps(1))
			.Concat(new[] { "show FinalScreen", "show FinalPosition", "show FinalCoins", "show FinalObstacles", "show GameWin", "DialoguesEventListener homeClicked", "show CoinsCount" }).ToArray());
		Assert.Contains("FinalScreen: inactive", output);
		Assert.Contains("FinalScreen: active", output);
		Assert.Contains("MelrovikAds: interstitial pictureZone on GamePlay", output);
		Assert.Contains("text \"1\"", Game.Shown(output, "FinalPosition"));
		Assert.Contains("text \"40\"", Game.Shown(output, "FinalCoins"));
		Assert.Contains("text \"0\"", Game.Shown(output, "FinalObstacles"));
		Assert.Contains("audio playing", Game.Shown(output, "GameWin"));
		// The payout adds the score to the saved coins: 1000 plus 40 gives 1040, both on the HUD
		// and in prefs.
		Assert.Contains("text \"1040\"", Game.Shown(output, "CoinsCount"));
		Assert.Contains("int MyTotalCoins 1040", File.ReadAllText(prefs));
	}

	[Fact]
	public void FinishingScene2UnlocksScene3WithTheOtherAdZone()
	{
		// With AdCount at 1, finishing three laps of scene2 uses the GamePlay1 ad zone.
		// Afterwards, choosing scene3 from the menu must be logged.
		string output = Game.PlayWith(Game.Prefs("int AdCount 1"), Race("scene2").Concat(Laps(3)).Concat(new[] { "DialoguesEventListener homeClicked", "UIEventListener trackClicked scene3" }).ToArray());
		Assert.Contains("MelrovikAds: interstitial pictureZone on GamePlay1", output);
		Assert.Contains("MelrovikAds: screen scene3 logged", output);
	}

	[Fact]
	public void Scene3EndsAfterTwoLaps()
	{
		string prefs = Game.Prefs("int Scene3Unlocked 1");
		// Two laps are enough to end scene3, and finishing it saves Scene4Unlocked.
		string output = Game.PlayWith(prefs, Race("scene3").Concat(Laps(2)).Concat(new[] { "show FinalScreen" }).ToArray());
		Assert.Contains("FinalScreen: active", output);
		Assert.Contains("int Scene4Unlocked 1", File.ReadAllText(prefs));
	}

	[Fact]
	public void MusicPausesAndPlaysAgainWhatWasPlaying()
	{
		// disableAllSounds stops the Crowd, and enableAllSounds resumes the Crowd and the Player.
		// HurdleCollide stays stopped because it was not playing before.
		string output = Game.Play(Race("GamePlay", "Music disableAllSounds", "show Crowd", "show Player", "Music enableAllSounds", "show Crowd", "show Player", "show HurdleCollide"));
		Assert.Contains("Crowd: active, tag Untagged, at (0, 0, 0), audio stopped", output);
		Assert.Contains("audio playing", Game.Shown(output, "Crowd"));
		Assert.Contains("audio playing", Game.Shown(output, "Player"));
		Assert.Contains("audio stopped", Game.Shown(output, "HurdleCollide"));
	}
}
