using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Zooms the player's view with the zoom slider: 0 is no zoom, 1 the narrowest view.
/// </summary>
public class zoommanager : MonoBehaviour {

	private static zoommanager instance;
	public static zoommanager Instance{ get { return instance; }}

	public GameObject Slider;
	public float normalView = 60f;
	public float zoomedView = 10f;

	Camera player;

	void Awake()
	{
		instance = this;
	}

	public void GetPlayer()
	{
		player = GameObject.FindWithTag ("Player").GetComponent<Camera> ();
	}

	void Update () {
		if (player != null) {
			player.fieldOfView = normalView - (normalView - zoomedView) * Slider.GetComponent<Scrollbar> ().value;
		}
	}
}
