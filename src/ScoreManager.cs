using UnityEngine;

public class ScoreManager : MonoBehaviour {

	private static ScoreManager instance;
	public static ScoreManager Instance{ get { return instance; }}

	void Awake()
	{
		instance = this;
	}

	//Time left as minutes and seconds, 95 shows as 01:35
	public string GetTimeString(int seconds)
	{
		return string.Format ("{0:00}:{1:00}", seconds / 60, seconds % 60);
	}
}
