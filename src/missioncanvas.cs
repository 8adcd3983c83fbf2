/*
 * Loads the "Mission" scene and records which of nine missions was picked: each private method
 * stores its own number, 1 to 9, under the PlayerPrefs key "Mission". Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;


public class missioncanvas : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// m1 through m9 differ only in the stored integer, so m1 stores 1 and m9 stores 9.
	/// </summary>
	private void m1()
	{
		Application.LoadLevel ("Mission");
		PlayerPrefs.SetInt ("Mission",1);
	}

	private void m2()
	{
		Application.LoadLevel ("Mission");
		PlayerPrefs.SetInt ("Mission",2);
	}

	private void m3()
	{
		Application.LoadLevel ("Mission");
		PlayerPrefs.SetInt ("Mission",3);
	}

	private void m4()
	{
		Application.LoadLevel ("Mission");
		PlayerPrefs.SetInt ("Mission",4);
	}

	private void m5()
	{
		Application.LoadLevel ("Mission");
		PlayerPrefs.SetInt ("Mission",5);
	}

	private void m6()
	{
		Application.LoadLevel ("Mission");
		PlayerPrefs.SetInt ("Mission",6);
	}

	private void m7()
	{
		Application.LoadLevel ("Mission");
		PlayerPrefs.SetInt ("Mission",7);
	}

	private void m8()
	{
		Application.LoadLevel ("Mission");
		PlayerPrefs.SetInt ("Mission",8);
	}

	private void m9()
	{
		Application.LoadLevel ("Mission");
		PlayerPrefs.SetInt ("Mission",9);
	}

}
