/*
 * Walks this character to one of three transforms once ParkingManager.iscivilianwalk is set. The
 * target is ToVehicle, ToVehicle1 or ToVehicle2, depending on which of a, b or c is active in the
 * hierarchy. While farther than minimumdistance it steps toward the target and turns to face it.
 * On arrival it idles, raises the shared GameManager.gamewin flag, and on odd-numbered levels
 * removes itself.
 */
using UnityEngine;

public class Civilian : MonoBehaviour
{
	Animation anim;
	Vector3 newDir;
	[SerializeField]
	private Transform ToVehicle,ToVehicle1,ToVehicle2;
	private float minimumdistance = 0.5f;

	public GameObject a, b,c;
	// Use this for initialization
	void Start ()
	{
		anim = GetComponent<Animation> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Everything below is gated on the static flag from ParkingManager, so the character
		// stands still until that flag is set.
		if (ParkingManager.iscivilianwalk == true) {
			if (!this.gameObject.activeSelf) {
				this.gameObject.SetActive (true);
			}

			
			// The three blocks are independent ifs, so if more than one of a, b, c were active the
			// character would be pulled toward each of their targets in the same frame.
			if (b.activeInHierarchy) {
				if (Vector3.Distance (transform.position, ToVehicle1.transform.position) >= minimumdistance) {

					newDir = ToVehicle1.transform.position - transform.position;


					// MoveTowards never overshoots, and at 1.5 units per second a target 3 units
					// away is reached in about two seconds.
					transform.position = Vector3.MoveTowards (this.gameObject.transform.position, ToVehicle1.gameObject.transform.position, Time.deltaTime * 1.5f);
					anim.Play ("maleWalk");
					Quaternion toRotation = Quaternion.LookRotation (ToVehicle1.transform.position - transform.position);
					// Slerp with factor deltaTime*5 turns part of the way each frame; the next
					// line then zeroes pitch and roll so only the yaw is kept.
					transform.rotation = Quaternion.Slerp (transform.rotation, toRotation, Time.deltaTime * 5);
					transform.localEulerAngles = new Vector3 (0, transform.localEulerAngles.y, 0);
				} else if (Vector3.Distance (transform.position, ToVehicle1.transform.position) < minimumdistance) {
					anim.Play ("maleIdle");
					// gamewin is set every frame the character stays in range, and GameManager
					// reacts to it in its own Update.
					GameManager.gamewin = true;
					// Odd levels destroy the character on arrival, for example level 3 (3 % 2 =
					// 1); on even levels such as 4 it stays and keeps playing the idle clip.
					if (MainMenuManager.LevelSelected % 2 != 0) {
						Destroy (gameObject);
					}
				}
			}

		
			if (a.activeInHierarchy) {
				if (Vector3.Distance (transform.position, ToVehicle.transform.position) >= minimumdistance) {

					newDir = ToVehicle.transform.position - transform.position;


					transform.position = Vector3.MoveTowards (this.gameObject.transform.position, ToVehicle.gameObject.transform.position, Time.deltaTime * 1.5f);
					anim.Play ("maleWalk");
					Quaternion toRotation = Quaternion.LookRotation (ToVehicle.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp (transform.rotation, toRotation, Time.deltaTime * 5);
					transform.localEulerAngles = new Vector3 (0, transform.localEulerAngles.y, 0);
				} else if (Vector3.Distance (transform.position, ToVehicle.transform.position) < minimumdistance) {
					anim.Play ("maleIdle");
					GameManager.gamewin = true;
					if (MainMenuManager.LevelSelected % 2 != 0) {
						Destroy (gameObject);
					}
				}
			}
			if (c.activeInHierarchy) {
				if (Vector3.Distance (transform.position, ToVehicle2.transform.position) >= minimumdistance) {

					newDir = ToVehicle2.transform.position - transform.position;


					transform.position = Vector3.MoveTowards (this.gameObject.transform.position, ToVehicle2.gameObject.transform.position, Time.deltaTime * 1.5f);
					anim.Play ("maleWalk");
					Quaternion toRotation = Quaternion.LookRotation (ToVehicle2.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp (transform.rotation, toRotation, Time.deltaTime * 5);
					transform.localEulerAngles = new Vector3 (0, transform.localEulerAngles.y, 0);
				} else if (Vector3.Distance (transform.position, ToVehicle2.transform.position) < minimumdistance) {
					anim.Play ("maleIdle");
					GameManager.gamewin = true;
					if (MainMenuManager.LevelSelected % 2 != 0) {
						Destroy (gameObject);
					}
				}
			}
		}
	}
}
