using UnityEngine;

public class tyre : MonoBehaviour {
	float speed = 100f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about local X at 100 degrees per second, independent of frame rate.
		transform.Rotate (new Vector3 (speed * Time.deltaTime, 0, 0));
	}
}
