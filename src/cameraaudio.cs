/*
 * camaudio turns came1's AudioSource on or off to match the soundenable setting.
 */
using UnityEngine;

public class cameraaudio : MonoBehaviour {
	public GameObject came1;
	static cameraaudio instance = null;

	public static cameraaudio Instance
	{
		get
		{
			if (instance == null) {
				instance = new cameraaudio ();
			}
			return instance;
		}
	}
	// Use this for initialization
	void Start () {
		instance = this;
	}

	// Update is called once per frame
	void Update () {

	}
	public void camaudio()
	{
		// An unset key reads as 0 and disables the audio. Other values leave it unchanged.
		if (PlayerPrefs.GetInt ("soundenable") == 0) {
			came1.GetComponent<AudioSource> ().enabled = false;
		} 
		else if (PlayerPrefs.GetInt ("soundenable") == 1) {
			came1.GetComponent<AudioSource> ().enabled = true;
		}
	}
}
