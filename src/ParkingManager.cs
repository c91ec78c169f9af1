/*
 * Trigger zone that ends a parking level. While a Bus-tagged collider stays inside, it shows a
 * handbrake prompt. Once any of the three car controllers has a handbrake input of 0.3 or more,
 * one of two things happens. Either it releases the drop objects and the tagged ParkingManager
 * object, or, for odd levels below 20, it marks the game won behind a fade. Levels 10 and 20 also
 * write the PlayerPrefs unlock flags that MainMenuManager reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParkingManager : MonoBehaviour {
	[SerializeField]
	private RCC_CarControllerV3 rcc1;
	[SerializeField]
	private RCC_CarControllerV3 rcc2;
	[SerializeField]
	private RCC_CarControllerV3 rcc3;
	[SerializeField]
	private GameObject handbreak;
	GameObject parkingmanager;
	[SerializeField]
	private GameObject dropenemyforblue;
	[SerializeField]
	private GameObject dropenemyforwhite;
	[SerializeField]
	private GameObject dropenemyforgreen;
	public GameObject handbraketext;
    /// <summary>
    /// Static flag, reset to false in Awake and set true by civilianwalk after the bus parks.
    /// </summary>
    public static bool iscivilianwalk = false;

    public GameObject fadeimage;

    static ParkingManager instance = null;

	public static ParkingManager Instance
	{
		get
		{
			if (instance == null) {
				instance = new ParkingManager ();
			}
			return instance;
		}
	}



	public void completetrue()
	{
		GameManager.gamewin = true;
	}
	/// <summary>
	/// Finds the object tagged ParkingManager while it is still active, then hides it until the bus
	/// parks. FindGameObjectWithTag does not return inactive objects, so this order matters.
	/// </summary>
	void Awake () {
		instance = this;
        fadeimage.SetActive(false);
		handbraketext.SetActive (false);
		handbreak.GetComponent<Animator> ().enabled = false;
		iscivilianwalk = false;
		parkingmanager = GameObject.FindGameObjectWithTag ("ParkingManager");
		parkingmanager.SetActive (false);
	}
	void civilianwalk()
	{
		handbraketext.SetActive (false);
		iscivilianwalk = true;
	}
	/// <summary>
	/// Runs every physics step while a collider stays inside. Each run re-shows the prompt, starts
	/// the handbrake animation and schedules stoptext to hide both 3 seconds later.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Bus") {
			handbraketext.SetActive (true);
			handbreak.GetComponent<Animator> ().enabled = true;
			Invoke ("stoptext", 3f);
		}
		if ((other.gameObject.tag == "Bus" && rcc1.handbrakeInput >= 0.3f) ||
			(other.gameObject.tag == "Bus" && rcc2.handbrakeInput >= 0.3f) ||
			(other.gameObject.tag == "Bus" && rcc3.handbrakeInput >= 0.3f)) {
			// Even levels and levels 20 and above take this branch. LevelSelected 7 fails both
			// tests and falls to the final else, while 21 enters here.
			if (MainMenuManager.LevelSelected % 2 == 0 || MainMenuManager.LevelSelected >= 20) {
				if (MainMenuManager.LevelSelected != 10 && MainMenuManager.LevelSelected != 20) {
					print ("level 1o falseeeeeeeeeeefefrgdgdf");
						handbraketext.SetActive (false);
						if (dropenemyforblue) {
							dropenemyforblue.SetActive (true);
						}
						dropenemyforwhite.SetActive (true);
						dropenemyforgreen.SetActive (true);
						parkingmanager.SetActive (true);
						Invoke ("civilianwalk", 0.3f);
				} else if (MainMenuManager.LevelSelected == 10) {
					print ("level 1o trueeeeeeeeeeeeeeee");
					// Writing 1 tells MainMenuManager.Awake to show the level-10 unlock icon on
					// the next menu visit.
					PlayerPrefs.SetInt ("lock", 1);
						handbraketext.SetActive (false);
						if (dropenemyforblue) {
							dropenemyforblue.SetActive (true);
						}
						dropenemyforwhite.SetActive (true);
						dropenemyforgreen.SetActive (true);
						parkingmanager.SetActive (true);
						Invoke ("civilianwalk", 0.3f);
				} 
				else if (MainMenuManager.LevelSelected == 20) {
					print ("level 222o trueeeeeeeeeeeeeeee");
					PlayerPrefs.SetInt ("lock20", 1);
						handbraketext.SetActive (false);
						if (dropenemyforblue) {
							dropenemyforblue.SetActive (true);
						}
						dropenemyforwhite.SetActive (true);
						dropenemyforgreen.SetActive (true);
						parkingmanager.SetActive (true);
						Invoke ("civilianwalk", 0.3f);
				}
			} else if (MainMenuManager.LevelSelected % 2 != 0 || MainMenuManager.LevelSelected > 20) {
						handbraketext.SetActive (false);
						if (dropenemyforblue) {
							parkingmanager.SetActive (true);
						}
						Invoke ("civilianwalk", 0f);
						Invoke ("completetrue", 3f);
                fadeimage.SetActive(true);
			}
		}
	}
	public void stoptext()
	{
		handbraketext.SetActive (false);
		handbreak.GetComponent<Animator> ().enabled = false;
	}
}
