/*
 * Runs the aircraft selection screen: Next and Back cycle a selection index through 1 to 3, and
 * Update shows only the matching plane each frame and stores the choice in PlayerPrefs under
 * "Plane". Start initializes Appodeal ads and registers this object for rewarded video callbacks;
 * finishing a video changes the "video" preference from 1 to 2.
 */
using UnityEngine;
using UnityEngine.UI;

using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class ChooseAircraft : MonoBehaviour, IRewardedVideoAdListener {

	public GameObject plane1;
	public GameObject plane2;
	public GameObject plane3;

	private int selectedPlane;

	private string appKey = "YOUR_APPODEAL_APP_KEY";

	void Start() {
		// Plane 2 is the default, so Update shows it on the first frame.
		selectedPlane = 2;
		PlayerPrefs.SetInt("video",1);


		// A missing key reads as 0, so consent is passed to Appodeal as true only when the stored
		// value is exactly 1.
		int result = PlayerPrefs.GetInt ("result_gdpr_sdk", 0);
		Debug.Log ("result_gdpr_sdk: " + result);

		Appodeal.initialize(appKey, Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO, (result == 1));

		Appodeal.setRewardedVideoCallbacks(this);

	}

	/// <summary>
	/// Steps forward 1→2→3→1; any other value is left unchanged.
	/// </summary>
	void Next(){
		if (selectedPlane == 1) {
			selectedPlane = selectedPlane + 1;
			Debug.Log (selectedPlane);
		}
		else if (selectedPlane == 2) {
			selectedPlane = selectedPlane + 1;
			Debug.Log (selectedPlane);
		}
		else if (selectedPlane == 3) {
			selectedPlane = 1;
			Debug.Log (selectedPlane);
		}
	}

	/// <summary>
	/// Steps backward 3→2→1→3.
	/// </summary>
	void Back(){
		if (selectedPlane == 1) {
			selectedPlane = 3;
			Debug.Log (selectedPlane);
		}
		else if (selectedPlane == 2) {
			selectedPlane = 1;
			Debug.Log (selectedPlane);
		}
		else if (selectedPlane == 3) {
			selectedPlane = 2;
			Debug.Log (selectedPlane);
		}
	}

	void Play(){
		Application.LoadLevel ("MissionSelect");
	}

	void QuickPlay(){
		Application.LoadLevel ("QuickPlay");
		PlayerPrefs.SetInt ("Mission", 30);
	}

	public void ShowReward()
	{
		// Shows an ad if either type is cached, passing both type flags combined.
		if(Appodeal.isLoaded(Appodeal.REWARDED_VIDEO) || Appodeal.isLoaded(Appodeal.INTERSTITIAL))
		{
			Appodeal.show(Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO);
		}
	}

	void Update(){

		if (selectedPlane == 1) {
			plane1.SetActive (true);
			plane2.SetActive (false);
			plane3.SetActive (false);
			PlayerPrefs.SetInt ("Plane",1);
		}
		if (selectedPlane == 2) {
			plane1.SetActive (false);
			plane2.SetActive (true);
			plane3.SetActive (false);
			PlayerPrefs.SetInt ("Plane",2);
		}
		if (selectedPlane == 3) {
			plane1.SetActive (false);
			plane2.SetActive (false);
			plane3.SetActive (true);
			PlayerPrefs.SetInt ("Plane",3);
		}
	}


	public void onRewardedVideoLoaded(bool isPrecache)
	{
		print("Video loaded");
	}

	public void onRewardedVideoFailedToLoad()
	{
		print("Video failed");
	}

	public void onRewardedVideoShown()
	{
		print("Video shown");
	}

	public void onRewardedVideoClosed(bool finished)
	{
		print("Video closed");
	}

	public void onRewardedVideoFinished(double amount, string name)
	{
		// Marks the reward as earned; Start resets it to 1 whenever this scene loads.
		PlayerPrefs.SetInt("video",2);
	}
}
