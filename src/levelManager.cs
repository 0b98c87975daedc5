/*
 * Runs one level's countdown. Start resets the time scale and GUI state and resumes sound. Each
 * frame, Update subtracts elapsed time from Seconds and shows it, and at zero it calls StopTimer,
 * which clamps the timer and triggers game over once, guarded by CallOnce. Instance holds
 * whichever levelManager awoke last.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelManager : MonoBehaviour {
	/// <summary>
	/// Singleton
	/// </summary>
	private static levelManager instance;
	public bool CallOnce;
	public static levelManager Instance
	{
		get {
			return instance;
		}
	}
	public int enemiesNum;
    public float timeforLevel;
  
	void Awake () 
	{ 
		//Singleton
		instance = this;	
	
	}

	public GameObject ActionCamera;
    public GameObject Enem;
    public GameObject bag1;
    public GameObject bag2;
    public Text TimerText;
    public float Minutes;
    public float Seconds;
	// Use this for initialization
	void Start () {
	
		Time.timeScale = 1;
        GUIManager.Instance.timeOver = false;
		// Build index minus two gives the level number, e.g. scene index 3 becomes level 1.
		GUIManager.Instance.CurrentLevel =  Application.loadedLevel - 2;
        GUIManager.Instance.LoadingImg.SetActive(false);
		SoundManager.Instance.GameStart_resume();
		Debug.Log("SOUND PLAY");
	}
	
	// Update is called once per frame
	void Update () {
        Seconds -= Time.deltaTime;
        // The cast truncates, so 4.7 seconds shows as 4.
        GUIManager.Instance.TimeRemianing.text = ScoreManager.Instance.GetTimeString((int)Seconds);
        if (Seconds <= 0)
        {
            StopTimer();
        }
	}

    public void StopTimer()
    {
        Seconds = 0;
        Minutes = 0;
        if (!CallOnce)
        {
            GUIManager.Instance.timeOver = true;
            GUIManager.Instance.GameOver();
            CallOnce = true;
        }
    }

    
}
