using UnityEngine;

public class collision : MonoBehaviour {
	public GameObject maincamera;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter(Collision other)
	{

		// Objects tagged destroy vanish on contact, and maincamera is switched on.
		if (other.gameObject.tag == "destroy") 
		{
			Destroy (other.gameObject);
			maincamera.SetActive (true);
		}
	}
}
