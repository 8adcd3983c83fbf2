/*
 * Activates one of three plane objects when the scene starts, chosen by the saved integer "Plane"
 * preference (1 to 3).
 */
using UnityEngine;

public class CharacterManager : MonoBehaviour {
    public GameObject plane1;
    public GameObject plane2;
    public GameObject plane3;
    void Start () {
        // A missing key reads as 0, which matches no branch, so no plane is activated.
        if (PlayerPrefs.GetInt("Plane") == 1)
        {
            plane1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Plane") == 2)
        {
            plane2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Plane") == 3)
        {
            plane3.SetActive(true);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
