using UnityEngine;

/// <summary>
/// Holds the screen the game is on. It is kept across level loads, so a loaded scene opens in the
/// state that was set before the load.
/// </summary>
public class GameManager : MonoBehaviour {

	private static GameManager instance;
	public static GameManager Instance{ get { return instance; }}

	public enum MainStates { MENU, MISSIONSELECTION, GAME, PAUSE, GAMEOVER, MISSIONCOMPLETE, OPTIONS, QUIT }

	// The game opens in the menu, the first state.
	public MainStates mainstate;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad (gameObject);
	}
}
