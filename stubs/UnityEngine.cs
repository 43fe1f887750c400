// Stand-in for Unity's engine (UnityEngine), which is not on these machines: only the members that
// MenuController uses, enough for the example host to run the menu.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class MonoBehaviour {
		public string name;
	}

	public class GameObject {
		public string name;
		public bool activeSelf = true;
		public GameObject (string name) { this.name = name; }
		public void SetActive (bool value) { activeSelf = value; }
	}

	// Values last between runs: one key=value a line in PlayerPrefs.txt, read on each call.
	public static class PlayerPrefs {
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, int> Read () {
			return !File.Exists (path) ? new Dictionary<string, int> () : File.ReadAllLines (path)
				.Select (line => line.Split ('=')).ToDictionary (pair => pair[0], pair => int.Parse (pair[1]));
		}
		public static bool HasKey (string key) { return Read ().ContainsKey (key); }
		public static int GetInt (string key) { return Read ().GetValueOrDefault (key); }
		public static void SetInt (string key, int value) {
			var values = Read ();
			values[key] = value;
			File.WriteAllLines (path, values.Select (pair => pair.Key + "=" + pair.Value));
		}
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static KeyCode? held;
		public static bool GetKey (KeyCode key) { return held == key; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public class AsyncOperation { }

	public static class Application {
		public static event Action quitting;
		public static AsyncOperation LoadLevelAsync (string name) {
			Console.WriteLine ("loading scene " + name);
			return new AsyncOperation ();
		}
		public static void OpenURL (string url) { Console.WriteLine ("opening " + url); }
		public static void Quit () {
			Console.WriteLine ("quit");
			quitting?.Invoke ();
		}
	}
}
