/*
 * Shows the Locked sprite when the stored LevelsUnlocked count is below this button's LevelNumber,
 * for example level 5 with 4 unlocked.
 */
using UnityEngine;
using UnityEngine.UI;
public class Levels : MonoBehaviour {
	public int LevelNumber;
	public Sprite Locked;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("LevelsUnlocked") < LevelNumber) {
			gameObject.GetComponent<Image> ().sprite = Locked;
		}
	}
}
