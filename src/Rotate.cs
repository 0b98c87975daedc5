/*
 * Spins the object around its X axis every frame and toggles its Light intensity between 0 and 8,
 * making it flash.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {
    public bool lightoff;
    public bool lighton = true;
    	// Use this for initialization
	void Start () {
	
	}
	
    void Update () {
	
        transform.Rotate(1000, 0, 0);
        if (gameObject.GetComponent<Light>().intensity == 0)
        {
            gameObject.GetComponent<Light>().intensity = 8;
        }
        else
        {
            gameObject.GetComponent<Light>().intensity = 0;
        }
	}

    
}
