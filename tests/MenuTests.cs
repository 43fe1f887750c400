/*
 * Each test writes stored progress to PlayerPrefs.txt, feeds input lines through Console to
 * Program.Main, then checks the printed "shown:" lines and the file left after the run. Run swaps
 * the process-wide Console streams and rewrites the shared file on every call.
 */
using System;
using System.IO;
using Xunit;

public class MenuTests {
	// Runs the host on a stored progress and input lines: what it prints, and PlayerPrefs.txt after.
	static (string output, string prefs) Run (string prefs, string input) {
		// Writing first, even an empty string, replaces progress left by an earlier run; an empty
		// file has no lines, so PlayerPrefs reads no keys.
		File.WriteAllText ("PlayerPrefs.txt", prefs);
		var output = new StringWriter ();
		Console.SetIn (new StringReader (input));
		Console.SetOut (output);
		Program.Main ();
		// Main returns at end of input, or after the frame in which quitting set its flag.
		return (output.ToString (), File.ReadAllText ("PlayerPrefs.txt"));
	}

	[Fact]
	public void FirstLaunchUnlocksLevelOneAndTankOne () {
		var (output, prefs) = Run ("", "");
		// Start's frame prints one "shown:" line, and each input line prints one more, so empty
		// input gives exactly one.
		Assert.Equal ("shown: menupannel level1Lock level2Lock level3Lock tank2Lock\n", output);
		Assert.Equal ("levelLocked=1\ntankUnlocked=1\n", prefs);
	}

	[Fact]
	public void StoredProgressIsKeptAndOpensItsPadlocks () {
		var (output, prefs) = Run ("levelLocked=3\ntankUnlocked=2\n", "");
		Assert.Equal ("shown: menupannel level3Lock\n", output);
		Assert.Equal ("levelLocked=3\ntankUnlocked=2\n", prefs);
	}

	[Fact]
	public void ButtonsMoveBetweenPanels () {
		var (output, _) = Run ("levelLocked=4\ntankUnlocked=2\n", "palyMethod\ntankselectionMethod 1\nbackButton2\nbackButton\n");
		Assert.Equal ("shown: menupannel\nshown: tankselectionPannel\nshown: levelPanel\nshown: tankselectionPannel\nshown: menupannel\n", output);
	}

	[Fact]
	public void TankTwoNeedsLevelTwo () {
		const string locks = " level1Lock level2Lock level3Lock tank2Lock\n";
		var (output, prefs) = Run ("levelLocked=1\ntankUnlocked=1\n", "palyMethod\ntankselectionMethod 2\ntankselectionMethod x\ntankselectionMethod 1\n");
		// Call prints the exception's message from the bad number, and that frame's Update and
		// Show still run.
		Assert.EndsWith ($"shown: tankselectionPannel{locks}The input string 'x' was not in a correct format.\nshown: tankselectionPannel{locks}shown: levelPanel{locks}", output);
		Assert.Equal ("levelLocked=1\ntankUnlocked=1\n", prefs);
		(output, prefs) = Run ("levelLocked=2\ntankUnlocked=1\n", "palyMethod\ntankselectionMethod 2\n");
		Assert.EndsWith ("shown: levelPanel level2Lock level3Lock\n", output);
		Assert.Equal ("levelLocked=2\ntankUnlocked=2\n", prefs);
	}

	[Fact]
	public void OnlyUnlockedLevelsWithASceneLoad () {
		var (output, prefs) = Run ("levelLocked=2\ntankUnlocked=2\n", "palyMethod\ntankselectionMethod 2\nlevelMethod 3\nlevelMethod 2\n");
		Assert.EndsWith ("3\nshown: levelPanel level2Lock level3Lock\n2\nloading scene level2\nshown: Loadingpannel level2Lock level3Lock\n", output);
		Assert.Equal ("levelLocked=2\ntankUnlocked=2\nCurrentlevel=2\n", prefs);
		(output, prefs) = Run ("levelLocked=5\n", "levelMethod 5\n");
		Assert.Equal ("shown: menupannel\n5\nshown: menupannel\n", output);
		// With no tankUnlocked stored, the value 1 is written during the run.
		Assert.Equal ("levelLocked=5\ntankUnlocked=1\nCurrentlevel=5\n", prefs);
	}

	[Fact]
	public void EscapeAsksBeforeQuitting () {
		var (output, _) = Run ("levelLocked=4\ntankUnlocked=2\n", "Escape\nquitNo\nEscape\nquitYes\nbackButton\n");
		// quitYes prints "quit" and raises quitting, so the loop ends after that frame's Show and
		// backButton is never read.
		Assert.Equal ("shown: menupannel\nshown: quitPanel\nshown: menupannel\nshown: quitPanel\nquit\nshown: quitPanel\n", output);
	}

	[Fact]
	public void StoreButtonsOpenTheirPages () {
		var (output, _) = Run ("", "rateUs\nmoreGames\n");
		Assert.Contains ("opening https://play.google.com/store/apps/details?id=com.example.tankgame&hl=en\n", output);
		Assert.Contains ("opening https://play.google.com/store/search?q=examplestudio&hl=en\n", output);
	}
}
