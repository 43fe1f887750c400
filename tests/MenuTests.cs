using System;
using System.IO;
using Xunit;

public class MenuTests {
	// Runs the example host on the given stored progress and input lines; returns what it printed and
	// what PlayerPrefs.txt then holds.
	static (string output, string prefs) Run (string prefs, string input) {
		File.WriteAllText ("PlayerPrefs.txt", prefs);
		var output = new StringWriter ();
		Console.SetIn (new StringReader (input));
		Console.SetOut (output);
		Program.Main ();
		return (output.ToString (), File.ReadAllText ("PlayerPrefs.txt"));
	}

	[Fact]
	public void FirstLaunchUnlocksLevelOneAndTankOne () {
		var (output, prefs) = Run ("", "");
		Assert.Equal ("shown: menupannel level1Lock level2Lock level3Lock tank2Lock\n", output);
		Assert.Equal ("levelLocked=1\ntankUnlocked=1\n", prefs);
	}
}
