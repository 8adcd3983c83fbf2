using UnityEngine;

/// <summary>
/// Tracks score and kills. The PlayerPrefs key "Mission" picks the current mission, and "highscore"
/// stores the highest unlocked mission.
/// </summary>
public class GameManager : MonoBehaviour {
	public int Score = 0;
	public int Killed = 0;

	public int newLevelProgress;                  //Variable for PlayerPref indexing

	public int oldHighscore;

	void Start () {
		Score = 0;
		Killed = 0;
	}

	/// <summary>
	/// Kill targets by mission: 1-2 need 2, 3-4 need 10, 5 needs 15, 6-7 need 20, 8 needs 10, 9
	/// needs 30. Clearing mission N unlocks N+1. An unset "Mission" reads as 0 and matches no
	/// branch.
	/// </summary>
	void Update () {
		//Move To Succesful Page
		if (PlayerPrefs.GetInt("Mission") == 1 && Killed >= 2) {
			oldHighscore = PlayerPrefs.GetInt("highscore");
			Debug.Log("Eneddwadwa");
			newLevelProgress = 2;
			// The value only ever rises. For example, if highscore is 5 and mission 2 is cleared,
			// the new value is 3 and 5 is kept.
			if(newLevelProgress > oldHighscore){
				PlayerPrefs.SetInt ("highscore", newLevelProgress);
				}
			// Saves before the scene change so the unlock persists even if the game quits on the
			// victory screen.
			PlayerPrefs.Save ();	
			Application.LoadLevel("MissionAccomplished");			//load the win screen 
		}
		//Move To Succesful Page
		if (PlayerPrefs.GetInt("Mission") == 2 && Killed >= 2) {
			oldHighscore = PlayerPrefs.GetInt("highscore");
			Debug.Log("Eneddwadwa");
			newLevelProgress = 3;
			if(newLevelProgress > oldHighscore){
				PlayerPrefs.SetInt ("highscore", newLevelProgress);
			}
			PlayerPrefs.Save ();
			Application.LoadLevel("MissionAccomplished");			//load the win screen 
		}

		//Move To Succesful Page
		if (PlayerPrefs.GetInt("Mission") == 3 && Killed >= 10) {
			oldHighscore = PlayerPrefs.GetInt("highscore");
			Debug.Log("Eneddwadwa");
			newLevelProgress = 4;
			if(newLevelProgress > oldHighscore){
				PlayerPrefs.SetInt ("highscore", newLevelProgress);
				}
			PlayerPrefs.Save ();
			Application.LoadLevel("MissionAccomplished");			//load the win screen 
		}

		//Move To Succesful Page
		if (PlayerPrefs.GetInt("Mission") == 4 && Killed >= 10) {
			oldHighscore = PlayerPrefs.GetInt("highscore");
			Debug.Log("Eneddwadwa");
			newLevelProgress = 5;
			if(newLevelProgress > oldHighscore){
				PlayerPrefs.SetInt ("highscore", newLevelProgress);
				}
			PlayerPrefs.Save ();	
			Application.LoadLevel("MissionAccomplished");			//load the win screen 
		}

		//Move To Succesful Page
		if (PlayerPrefs.GetInt("Mission") == 5 && Killed >= 15) {
			oldHighscore = PlayerPrefs.GetInt("highscore");
			Debug.Log("Eneddwadwa");
			newLevelProgress = 6;
			if(newLevelProgress > oldHighscore){
				PlayerPrefs.SetInt ("highscore", newLevelProgress);
				}
			PlayerPrefs.Save ();	
			Application.LoadLevel("MissionAccomplished");			//load the win screen 
		}
		//Move To Succesful Page
		if (PlayerPrefs.GetInt("Mission") == 6 && Killed >= 20) {
			oldHighscore = PlayerPrefs.GetInt("highscore");
			Debug.Log("Eneddwadwa");
			newLevelProgress = 7;
			if(newLevelProgress > oldHighscore){
				PlayerPrefs.SetInt ("highscore", newLevelProgress);
				}
			PlayerPrefs.Save ();	
			Application.LoadLevel("MissionAccomplished");			//load the win screen 
		}
		//Move To Succesful Page
		if (PlayerPrefs.GetInt("Mission") == 7 && Killed >= 20) {
			oldHighscore = PlayerPrefs.GetInt("highscore");
			Debug.Log("Eneddwadwa");
			newLevelProgress = 8;
			if(newLevelProgress > oldHighscore){
				PlayerPrefs.SetInt ("highscore", newLevelProgress);
				}
			PlayerPrefs.Save ();	
			Application.LoadLevel("MissionAccomplished");			//load the win screen 
		}

		//Move To Succesful Page
		if (PlayerPrefs.GetInt("Mission") == 8 && Killed >= 10) {
			oldHighscore = PlayerPrefs.GetInt("highscore");
			Debug.Log("Eneddwadwa");
			newLevelProgress = 9;
			if(newLevelProgress > oldHighscore){
				PlayerPrefs.SetInt ("highscore", newLevelProgress);
				}
			PlayerPrefs.Save ();
			Application.LoadLevel("MissionAccomplished");			//load the win screen 
		}
		//Move To Succesful Page
		if (PlayerPrefs.GetInt("Mission") == 9 && Killed >= 30) {
			oldHighscore = PlayerPrefs.GetInt("highscore");
			Debug.Log("Eneddwadwa");
			newLevelProgress = 10;
			if(newLevelProgress > oldHighscore){
				PlayerPrefs.SetInt ("highscore", newLevelProgress);
				}
			PlayerPrefs.Save ();	
			Application.LoadLevel("MissionAccomplished");			//load the win screen 
		}
	}

	/// <summary>
	/// Every call counts as one kill, whatever the score amount. Update compares Killed against the
	/// targets.
	/// </summary>
	public void AddScore(int score){
		Score += score;
		Killed += 1;
	}

	private void OnGUI(){
	}

	/// <summary>
	/// Does nothing if no GameUI exists in the scene.
	/// </summary>
	public void GameOver(){
		GameUI gameUI = (GameUI)Object.FindObjectOfType(typeof(GameUI));
		if(gameUI){
			gameUI.Mode = GameUI.UIMode.GameOver;
			}
	}
}
