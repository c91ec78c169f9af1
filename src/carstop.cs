/*
 * Halts a moving car while a Bus-tagged collider is in its trigger. Entering stops the iMove
 * component and the four wheel-spin scripts, and leaving restarts them 3 seconds later through
 * MoveCar.
 */
using UnityEngine;

public class carstop : MonoBehaviour {
	public GameObject Car1;
	public GameObject fr;
	public GameObject fl;
	public GameObject br;
	public GameObject bl;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Bus") {
			Car1.GetComponent<iMove> ().Stop ();
			fr.GetComponent<tyre> ().enabled = false;
			fl.GetComponent<tyre> ().enabled = false;
			br.GetComponent<tyre> ().enabled = false;
			bl.GetComponent<tyre> ().enabled = false;
		}
	}
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Bus") {
			// Invoke finds MoveCar by its name string, so renaming that method stops the restart.
			Invoke ("MoveCar", 3f);
		}
	}

	void MoveCar()
	{
		Car1.GetComponent<iMove> ().StartMove ();
		fr.GetComponent<tyre> ().enabled = true;
		fl.GetComponent<tyre> ().enabled = true;
		br.GetComponent<tyre> ().enabled = true;
		bl.GetComponent<tyre> ().enabled = true;
	}
}
