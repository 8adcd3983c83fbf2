/*
 * Activates one of nine mission objects when the scene starts, picking it by the saved integer
 * "Mission" preference. Each value from 1 to 9 maps to the field with the same number. Objects
 * that are not selected keep whatever active state the scene gave them.
 */
using UnityEngine;

public class MissionManager : MonoBehaviour {

    public GameObject Mission1;
    public GameObject Mission2;
    public GameObject Mission3;
    public GameObject Mission4;
    public GameObject Mission5;
    public GameObject Mission6;
    public GameObject Mission7;
    public GameObject Mission8;
    public GameObject Mission9;
	void Start () {
        // The preference is read again for each comparison. A missing key gives 0, and any value
        // outside 1 to 9 activates nothing.
        if (PlayerPrefs.GetInt("Mission") == 1)
        {
            Mission1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Mission") == 2)
        {
            Mission2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Mission") == 3)
        {
            Mission3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Mission") == 4)
        {
            Mission4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Mission") == 5)
        {
            Mission5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Mission") == 6)
        {
            Mission6.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Mission") == 7)
        {
            Mission7.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Mission") == 8)
        {
            Mission8.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Mission") == 9)
        {
            Mission9.SetActive(true);
        }
    }
	

	
	/// <summary>
	/// Does nothing each frame; all the work happens once in Start.
	/// </summary>
	void Update () {
	
	}
}
