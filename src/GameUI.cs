using UnityEngine;

/// <summary>
/// The screen's mode: Playing while the mission runs, GameOver once GameManager.GameOver is called.
/// </summary>
public class GameUI : MonoBehaviour {
	public enum UIMode { Playing, GameOver }

	public UIMode Mode;
}
