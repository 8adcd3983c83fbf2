/*
 * Draws a centered menu on each GUI pass: it applies the optional skin, shows the logo, then
 * offers three buttons that each load a named scene.
 */
using UnityEngine;

public class Dogfight : MonoBehaviour {
	public GUISkin skin;
	public Texture2D Logo;

	void Start () {
	}

	void Update () {
	}

	public void OnGUI () {
		if (skin) {
			GUI.skin = skin;
		}

		// Centers the logo horizontally, so on a 1280-wide screen a 400-wide logo starts at x 440.
		GUI.DrawTexture(new Rect(Screen.width/2-Logo.width/2, Screen.height/2-270, Logo.width, Logo.height), Logo);           //Header

		// Buttons are 360 wide, centered, and stacked 100 pixels apart, starting 70 below screen
		// center.
		if (GUI.Button (new Rect (Screen.width/2-180, (Screen.height/ 2) - 120 + 50,360,80), "F4u Corsair")) {               //Level1 Button
			Application.LoadLevel("Classic");											//Loading Sceen
		}

		if (GUI.Button (new Rect (Screen.width/2-180, (Screen.height/ 2) - 120 + 150,360,80), "F-16 Jet")) {					//Level2 Button
			Application.LoadLevel("Modern");											//Loading Sceen
		}
		
		if (GUI.Button (new Rect (Screen.width/2-180, (Screen.height/ 2) - 120 + 250,360,80), "BACK")) {						//BACK Button
			Application.LoadLevel("Mainmenu");											//Loading Sceen
		}

		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(0, Screen.height - 90, Screen.width, 50), "");
	}
}
