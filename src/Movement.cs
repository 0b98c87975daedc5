/*
 * Moves the object through waypoints pointa to pointd while Ismoving is set. Each frame it turns
 * toward the current target with Slerp and steps toward it at speed units per second. The flags pA
 * to pD mark the current target, and at most one of them is true at a time. Reaching a point
 * advances the flag. At point a, the generalMovement, generateEnemy and CartoFinishpoint modes
 * decide whether the object pauses, places the level's enemy through GenEnemy, or goes on;
 * ResumeMovement and GenEnemy both run on Invoke timers.
 */
using UnityEngine;

public class Movement : MonoBehaviour {

    private static Movement instance;
	public GameObject pointa, pointb, pointc, pointd;
	/// <summary>
	/// pA starts true, so pointa is the first target. After point d all four flags are false and
	/// the object stops moving.
	/// </summary>
	bool pA = true, pB = false, pC = false, pD = false;
	/// <summary>
	/// smooth scales the Slerp turn rate; speed is the MoveTowards distance per second.
	/// </summary>
	public float smooth = 2f;
	public float speed;
	public bool CartoFinishpoint;
	public bool generalMovement;
	public bool AddCalledmover;
	public bool generateEnemy;

    //if your car is moving
	public bool Ismoving;
	public bool Foxy;

	public Material[] mats;

	public static Movement Instance{ get { return instance; }}

	void Awake()
	{
		instance = this;
	}
	void Start()
	{

		AddCalledmover = false;
        if (Ismoving)
        {
            pA = true;
        }
	}
	void Update()
	{
			if (Ismoving) {
				// positoin a
				if (pA) {
					var targetRotation = Quaternion.LookRotation (pointa.transform.position - transform.position, Vector3.up);
					transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * smooth);
					transform.position = Vector3.MoveTowards (transform.position, pointa.transform.position, Time.deltaTime * speed);
				}
				// position b

                //as above
				else if (pB) {
					var targetRotation = Quaternion.LookRotation (pointb.transform.position - transform.position, Vector3.up);
					transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * smooth);
					transform.position = Vector3.MoveTowards (transform.position, pointb.transform.position, Time.deltaTime * speed);
				} else if (pC) {
					var targetRotation = Quaternion.LookRotation (pointc.transform.position - transform.position, Vector3.up);
					transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * smooth);
					transform.position = Vector3.MoveTowards (transform.position, pointc.transform.position, Time.deltaTime * speed);
				} else if (pD) {
					var targetRotation = Quaternion.LookRotation (pointd.transform.position - transform.position, Vector3.up);
					transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * smooth);
					transform.position = Vector3.MoveTowards (transform.position, pointd.transform.position, Time.deltaTime * speed);



				}

				// A point counts as reached when x and z are each within 1 unit of it. y is
				// ignored, so a point above or below the path still counts.
				if (pA) {
					if (transform.position.x <= pointa.transform.position.x + 1) {
						if (transform.position.x >= pointa.transform.position.x - 1) {
							if (transform.position.z <= pointa.transform.position.z + 1) {
								if (transform.position.z >= pointa.transform.position.z - 1) {
									if (generalMovement) {
										// With Foxy set, the object halts at point a for 5
										// seconds, then ResumeMovement sets pB so it heads for
										// point b.
										if (Foxy) {
											pB = false;
											pA = false;
											pC = false;
											pD = false;
											StopTyre = true;
											Invoke ("ResumeMovement", 5f);
										} else 
											pB = true;
										pA = false;
										pC = false;
										pD = false;
									} else if (generateEnemy) {
									// Stops here and, 1.5 seconds later, moves the level's enemy
									// to this spot and activates it.
									Invoke("GenEnemy",1.5f);
										pB = false;
										pA = false;
										pC = false;
										pD = false;
										StopTyre = true;

									} else if (CartoFinishpoint) {
										pB = true;
										pA = false;
										pC = false;
										pD = false;
									}
								}
							}
						}
					}
				}

			

            // when reach point b change to c

				if (pB && transform.position.x <= pointb.transform.position.x + 1) {
					if (transform.position.x >= pointb.transform.position.x - 1) {
						if (transform.position.z <= pointb.transform.position.z + 1) {
							if (transform.position.z >= pointb.transform.position.z - 1) {
								pB = false;
								pA = false;
								pC = true;
								pD = false;
							}
						}
					}
				}

            // reach c go d

				if (pC && transform.position.x <= pointc.transform.position.x + 1) {
					if (transform.position.x >= pointc.transform.position.x - 1) {
						if (transform.position.z <= pointc.transform.position.z + 1) {
							if (transform.position.z >= pointc.transform.position.z - 1) {
								pB = false;
								pA = false;
								pC = false;
								pD = true;
							}
						}
					}
				}

            // point d

				if (pD && transform.position.x <= pointd.transform.position.x + 1) {
					if (transform.position.x >= pointd.transform.position.x - 1) {
						if (transform.position.z <= pointd.transform.position.z + 1) {
							if (transform.position.z >= pointd.transform.position.z - 1) {
								if (CartoFinishpoint) {
									// Set once on reaching point d in CartoFinishpoint mode; this
									// file never reads it.
									if (AddCalledmover == false) {
										AddCalledmover = true;
                                    }
								} 
							

							

								pB = false;
								pC = false;
								pD = false;
							}
						}
					}
				}
			}
		
	}

	/// <summary>
	/// Set true at each stop at point a and cleared by ResumeMovement; this file never reads it.
	/// </summary>
	public bool StopTyre;

	//Brings the level's enemy into play where the vehicle stopped
	public void GenEnemy()
	{
		levelManager.Instance.Enem.transform.position = transform.position;
		levelManager.Instance.Enem.SetActive (true);
	}

	public void ResumeMovement()
	{
		StopTyre = false;
		pB = true;
	}
	public void CarOutofControl()
	{
		// Adds an offset to the forward vector, which turns the facing. speed is set to 0, so
		// MoveTowards stops changing the position.
		gameObject.transform.forward += new Vector3 (20, 0, 50);
		speed = 0;
	}
}
