using UnityEngine;

public class loadingofffff : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Invoke finds the method by name, so renaming loadkinfOf breaks this delay.
		Invoke("loadkinfOf", 0.9f);
	}
	public void loadkinfOf()
	{
		GUIManager.Instance.LoadingImg.SetActive(false);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
