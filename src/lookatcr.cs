/*
 * Each frame, moves this object toward the target that matches MainMenuManager.BusIndex.
 */
using UnityEngine;

public class lookatcr : MonoBehaviour {
	public Transform targetCube;
	public Transform targetCube1;
	public Transform targetCube2;
	private float speed;
    /// <summary>
    /// Speed in units per second. Multiplied by Time.deltaTime, a frame at 30 fps moves at most 2
    /// units.
    /// </summary>
    private float step = 60f;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        
            // BusIndex values other than 0, 1 and 2 leave the position unchanged.
            if (MainMenuManager.BusIndex == 0)
            {
			transform.position = Vector3.MoveTowards (transform.position, targetCube.position, step * Time.deltaTime);
            }
            if (MainMenuManager.BusIndex == 1)
            {
			transform.position = Vector3.MoveTowards (transform.position, targetCube1.position, step * Time.deltaTime);
        }
            if (MainMenuManager.BusIndex == 2)
            {
			transform.position = Vector3.MoveTowards (transform.position, targetCube2.position, step * Time.deltaTime);
        }
        }
}
