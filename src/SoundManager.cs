using UnityEngine;

public class SoundManager : MonoBehaviour {

	private static SoundManager instance;
	public static SoundManager Instance{ get { return instance; }}

	//Music: m1[0] the menu's, m1[1] the game's
	public AudioSource[] m1;
	//Effects: s1[0] the button click, s1[5] the briefing typing
	public AudioSource[] s1;

	void Awake()
	{
		instance = this;
	}

	public void onButtonClick()
	{
		s1[0].Play ();
	}

	public void MenuSounds()
	{
		m1[1].Stop ();
		m1[0].Play ();
	}

	public void GameStart_resume()
	{
		m1[0].Stop ();
		m1[1].Play ();
	}

	public void GameOver_complete_pause()
	{
		m1[1].Pause ();
	}
}
