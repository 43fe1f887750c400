using UnityEngine;
using System.Collections;

public class MenuController : MonoBehaviour {

	public GameObject levelPanel;
	public GameObject tankselectionPannel;
	public GameObject quitPanel;
	public GameObject[] levellocked;
	public GameObject[] tankLock;
	public GameObject Loadingpannel;

	public GameObject menupannel;
	public UISprite[] levels;
	public UISprite[] tankSprite;

	private int currentScreen = 1;

	/// <summary>
	/// A missing key is seeded with 1, so on first run level 1 and tank 1 are available, while a
	/// stored value is kept as it is.
	/// </summary>
	void Start () {

		currentScreen=1;


				if (PlayerPrefs.HasKey ("levelLocked")) {
						PlayerPrefs.SetInt ("levelLocked", PlayerPrefs.GetInt ("levelLocked"));
				} else {
						PlayerPrefs.SetInt ("levelLocked", 1);			
				}
				if (PlayerPrefs.HasKey ("tankUnlocked")) {
						PlayerPrefs.SetInt ("tankUnlocked", PlayerPrefs.GetInt ("tankUnlocked"));
				} else {
						PlayerPrefs.SetInt ("tankUnlocked", 1);
				}

				// Overlay i is hidden once levelLocked exceeds i+1; with levelLocked 2, overlay 0
				// hides and overlays 1 and 2 stay shown. The tank lock uses the same test that
				// tankselectionMethod applies to tank 2.
				levellocked [0].SetActive (PlayerPrefs.GetInt ("levelLocked") > 1 ? false : true);
				levellocked [1].SetActive (PlayerPrefs.GetInt ("levelLocked") > 2 ? false : true);
				levellocked [2].SetActive (PlayerPrefs.GetInt ("levelLocked") > 3 ? false : true);
				tankLock [0].SetActive (PlayerPrefs.GetInt ("levelLocked") > 1 ? false : true);

		}

		void Update() {
				// GetKey is true on every frame the key is held, so the quit panel is re-shown
				// each frame until release.
				if (Input.GetKey (KeyCode.Escape)) {
						quitPanel.SetActive (true);
						menupannel.SetActive (false);
				}
		}

		public void palyMethod () {
				tankselectionPannel.SetActive (true);
				menupannel.SetActive (false);
		}
	public void tankselectionMethod () {
		// The pressed button's object name must be a whole number, or int.Parse throws. Tank 2 is
		// accepted only after level 2 is reached; any other id, or a locked tank, leaves the
		// panels unchanged.
		int tankId=int.Parse(UIButton.current.name);
		if (tankId == 1) {
			PlayerPrefs.SetInt ("tankUnlocked", 1);
			levelPanel.SetActive (true);
			tankselectionPannel.SetActive (false);
		}
		if (tankId == 2 && PlayerPrefs.GetInt("levelLocked") > 1) {
			PlayerPrefs.SetInt ("tankUnlocked", 2);
			levelPanel.SetActive (true);
			tankselectionPannel.SetActive (false);				
		}



	} 
		public void levelMethod() {
				// Levels above the stored levelLocked value are ignored: with levelLocked 2,
				// pressing button "3" does nothing. Only levels 1 to 4 map to a scene named
				// levelN; other numbers are saved as Currentlevel but load nothing.
				int level = int.Parse (UIButton.current.name);
				Debug.Log (level);

				if (level <= PlayerPrefs.GetInt ("levelLocked")) {
						PlayerPrefs.SetInt ("Currentlevel", level);

						if (PlayerPrefs.GetInt ("Currentlevel") == 1) {
								Application.LoadLevelAsync ("level1");
								levelPanel.SetActive (false);
								Loadingpannel.SetActive (true);
						}
						
						if (PlayerPrefs.GetInt ("Currentlevel") == 2) {
								Application.LoadLevelAsync ("level2");
								levelPanel.SetActive (false);
								Loadingpannel.SetActive (true);
						}
						if (PlayerPrefs.GetInt ("Currentlevel") == 3) {
								Application.LoadLevelAsync ("level3");
								levelPanel.SetActive (false);
								Loadingpannel.SetActive (true);
						}
						if (PlayerPrefs.GetInt ("Currentlevel") == 4) {
								Application.LoadLevelAsync ("level4");
								levelPanel.SetActive (false);
								Loadingpannel.SetActive (true);
						}



				
				
				}
		}
	
		public void quitYes() {		
				Application.Quit ();	
		}
		public void quitNo () {					
				menupannel.SetActive (true);
				quitPanel.SetActive (false);
		}

		/// <summary>
		/// Starts loading scene level1 in the background, shows the loading panel, then waits until
		/// loading completes.
		/// </summary>
		IEnumerator Load()
		{

				
				AsyncOperation async=Application.LoadLevelAsync("level1");
				Loadingpannel.SetActive(true);

				yield return async;
		}
		/// <summary>
		/// Opens the game's store page.
		/// </summary>
		public void rateUs() {
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tankgame&hl=en");
		}
		public void moreGames() {
				Application.OpenURL("https://play.google.com/store/search?q=examplestudio&hl=en");
		}

		/// <summary>
		/// Steps back one panel, from tank selection to the menu; backButton2 steps back from level
		/// selection to tank selection.
		/// </summary>
		public void backButton() {
				menupannel.SetActive (true);
				tankselectionPannel.SetActive (false);
		}

		public void backButton2() {
				levelPanel.SetActive (false);
				tankselectionPannel.SetActive (true);
		}

	}
