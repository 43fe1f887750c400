// The host's part that Unity and NGUI play in the game: builds the menu's objects, runs Start once
// and Update every frame, and taps the buttons named on standard input, one frame a line.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {
	public static void Main () {
		var objects = "menupannel levelPanel tankselectionPannel quitPanel Loadingpannel level1Lock level2Lock level3Lock tank2Lock"
			.Split (' ').Select (name => new GameObject (name)).ToArray ();
		foreach (var panel in objects[1..5])
			panel.SetActive (false);
		var menu = new MenuController {
			menupannel = objects[0], levelPanel = objects[1], tankselectionPannel = objects[2], quitPanel = objects[3],
			Loadingpannel = objects[4], levellocked = objects[5..8], tankLock = objects[8..]
		};
		bool quit = false;
		Action onQuit = () => quit = true;
		Application.quitting += onQuit;
		void Show () => Console.WriteLine ("shown: " + string.Join (" ", objects.Where (o => o.activeSelf).Select (o => o.name)));
		Call (menu, "Start");
		Show ();
		string line;
		while (!quit && (line = Console.ReadLine ()) != null) {
			var words = line.Split (' ');
			Input.held = line == "Escape" ? KeyCode.Escape : null;
			if (Input.held == null) {
				UIButton.current = new UIButton { name = words.ElementAtOrDefault (1) };
				Call (menu, words[0]);
			}
			Call (menu, "Update");
			Show ();
		}
		Application.quitting -= onQuit;
	}

	// Unity reaches Start and Update by reflection, and logs an exception from them and goes on.
	static void Call (MenuController menu, string method) {
		try {
			typeof (MenuController).GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (menu, null);
		} catch (TargetInvocationException e) {
			Console.WriteLine (e.InnerException.Message);
		}
	}
}
