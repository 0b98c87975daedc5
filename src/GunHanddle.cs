using UnityEngine;

/// <summary>
/// The player's guns: shoots along the player's aim and switches between the guns.
/// </summary>
public class GunHanddle : MonoBehaviour {

	public static GunHanddle instance;

	public GameObject[] guns;
	int currentGun;

	void Awake()
	{
		instance = this;
	}

	//The nearest object on the aim is hit: an enemy goes down, a civilian ends the game, a car
	//goes out of control
	public void Shoot()
	{
		RaycastHit hit;
		if (!Physics.Raycast (transform.position, transform.forward, out hit)) {
			return;
		}
		GameObject target = hit.transform.gameObject;
		if (target.tag == "Enemy") {
			target.SetActive (false);
			levelManager.Instance.enemiesNum--;
			if (levelManager.Instance.enemiesNum == 0) {
				GUIManager.Instance.MissionComplete ();
			}
		} else if (target.tag == "Civilian") {
			GUIManager.Instance.timeOver = false;
			GUIManager.Instance.GameOver ();
		} else if (target.GetComponent<Movement> () != null) {
			//A car under fire swings off and stops
			target.GetComponent<Movement> ().CarOutofControl ();
		}
	}

	public void SwitchGun()
	{
		guns[currentGun].SetActive (false);
		currentGun = (currentGun + 1) % guns.Length;
		guns[currentGun].SetActive (true);
	}
}
