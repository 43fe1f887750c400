// Stand-in for the NGUI widgets that MenuController uses; NGUI is not on these machines.
using UnityEngine;

public class UIButton : MonoBehaviour {
	public static UIButton current; // the button being tapped
}

public class UISprite : MonoBehaviour { }
