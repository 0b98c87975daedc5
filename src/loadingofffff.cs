using UnityEngine;

public class loadingofffff : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Invoke finds the method by name, so renaming LoadingOff breaks this delay.
		Invoke("LoadingOff", 0.9f);
	}
	public void LoadingOff()
	{
		GUIManager.Instance.LoadingImg.SetActive(false);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
