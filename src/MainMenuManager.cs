/*
 * Drives the main menu scene by switching between the indexed panels in menupanel. The player
 * pages through bus models, picks a mode and a level, and then scene 2 is loaded. Progress and
 * settings live in PlayerPrefs keys: soundenable, LevelsUnlocked, Score, Mode, playerbus, and the
 * lock flags that ParkingManager writes after levels 10 and 20. MenuBtn is the one entry point for
 * buttons and the Escape key, and it picks its action from a name string. LevelSelected and
 * BusIndex are static, so gameplay scripts such as ParkingManager and lookatcr can still read them
 * after the scene load.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
public class MainMenuManager : MonoBehaviour {
	[SerializeField]
	private GameObject[] menupanel;
	[SerializeField]
	private AudioClip click;
	AudioSource audioSource;
	[SerializeField]
	private string rateuslink;
	/// <summary>
	/// LevelSelect sets this from the button's number, and MenuBtn("2") fixes it to 21.
	/// </summary>
	public static int LevelSelected;
	/// <summary>
	/// Index into BustTexture of the bus on display. showNext and showPrevious wrap it, and
	/// MenuBtn("Next") saves it as playerbus.
	/// </summary>
	public static int BusIndex;
	[SerializeField]
	private MeshRenderer busrender;
	[SerializeField]
	private GameObject[] BustTexture;
	[SerializeField]
	private GameObject playButton;
	[SerializeField]
	private Text PriceText;
	[SerializeField]
	private GameObject mainCamera;
	[SerializeField]
	private Text Scoretext;
	public GameObject bus;
	public GameObject canvascam;
	public GameObject timelock;
	public GameObject newicontime;
	public GameObject freeformlock;
	public GameObject newiconfreeform;
	bool check;
	public GameObject BusPriceText;
	static MainMenuManager instance = null;
	/// <summary>
	/// Start assigns this scene component to instance, so reads made after Start return it.
	/// </summary>
	public static MainMenuManager Instance
	{
		get
		{
			if (instance == null) {
				instance = new MainMenuManager ();
			}
			return instance;
		}
	}
	void Awake()
	{
		// A lock value of 1 means the level-10 unlock was just earned. The new icon shows once,
		// the lock overlay hides, and the key becomes 5, so later visits hide the lock without the
		// icon. With the key unset, GetInt gives 0 and only the icon is hidden.
		if (PlayerPrefs.GetInt("lock") == 1)
		{
			newicontime.SetActive(true);
			timelock.SetActive(false);
			PlayerPrefs.SetInt("lock", 5);
		}
		else
		{
			newicontime.SetActive(false);
		}

		if (PlayerPrefs.GetInt("lock") == 5)
		{
			timelock.SetActive(false);
		}

		// Same one-shot pattern for lock20, which ParkingManager writes after level 20.
		if (PlayerPrefs.GetInt("lock20") == 1)
		{
			newiconfreeform.SetActive(true);
			freeformlock.SetActive(false);
			PlayerPrefs.SetInt("lock20", 5);
		}
		else
		{
			newiconfreeform.SetActive(false);
		}

		if (PlayerPrefs.GetInt("lock20") == 5)
		{
			freeformlock.SetActive(false);
		}



	}
	void Start () {
		instance = this;
		// A missing soundenable key reads as 0, so sound starts muted until the player turns it
		// on.
		if (PlayerPrefs.GetInt ("soundenable") == 1) {
			gameObject.GetComponent<AudioSource> ().volume = 1f;
		} 
		else if (PlayerPrefs.GetInt ("soundenable") == 0) {
			gameObject.GetComponent<AudioSource> ().volume = 0f;
		}
		// The menu starts on the canvas camera. MenuBtn("Play") swaps to mainCamera for the bus
		// view, and Back swaps it back.
		mainCamera.SetActive (false);
		canvascam.SetActive (true);
		BustTexture [0].SetActive (true);
		BustTexture [1].SetActive (true);
		BustTexture [2].SetActive (true);
		Time.timeScale = 1;
		if (PlayerPrefs.GetInt("removeads",0) == 1)
		{
		}
		if (PlayerPrefs.GetInt ("LevelsUnlocked", 0) >= 20) {
		}
		// Returning with GameManager.isnext set skips the title panel. Levels below 10 open panel
		// 3, and levels 10 and above open panel 2. Level 20 matches the middle branch first.
		if (GameManager.isnext) {
			if (LevelSelected < 10) {
				menupanel [0].SetActive (false);
				menupanel [3].SetActive (true);
			} 
			else if (LevelSelected >= 10 && LevelSelected <= 20) {
				menupanel [0].SetActive (false);
				menupanel [2].SetActive (true);
			} 
			else if (LevelSelected >= 20) {
				menupanel [0].SetActive (false);
				menupanel [2].SetActive (true);
			}
		}
		audioSource = gameObject.GetComponent<AudioSource> ();
		// Seeds LevelsUnlocked to 1 on a fresh install, so LevelSelect(1) passes its check.
		DefaultSetting ();
		Scoretext.text = PlayerPrefs.GetInt ("Score").ToString ();
		AdsManager.Instance.showBanner ();
	}
	void DefaultSetting()
	{
		if (!PlayerPrefs.HasKey ("LevelsUnlocked")) {
			PlayerPrefs.SetInt ("LevelsUnlocked", 1);
		}
	}
	/// <summary>
	/// Escape, which is also the Android back button, is routed to the same Back handling as the
	/// on-screen button.
	/// </summary>
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			MenuBtn ("Back");
		}
	}
	/// <summary>
	/// Moves to the next bus and wraps. With three textures, index 2 becomes 3, which exceeds
	/// Length - 1, so it resets to 0. Every texture is hidden before the selected one is shown.
	/// </summary>
	void showNext()
	{
		BusIndex++;
		if (BusIndex > BustTexture.Length - 1) {
			BusIndex = 0;
		}
		for (int i = 0; i<= BustTexture.Length - 1; i++) {
			BustTexture [i].SetActive (false);
		}
		BustTexture [BusIndex].SetActive (true);
		ShowInfo ();
	}

	/// <summary>
	/// Mirror of showNext: index 0 becomes -1 and wraps to Length - 1.
	/// </summary>
	void showPrevious()
	{
		BusIndex--;
		if (BusIndex < 0) {
			BusIndex = BustTexture.Length - 1;
		}
		for (int i = 0; i<= BustTexture.Length - 1; i++) {
			BustTexture [i].SetActive (false);
		}
		BustTexture [BusIndex].SetActive (true);
		ShowInfo ();
	}

	/// <summary>
	/// Decides whether the shown bus can be played. Index 0 always can. The others can only when
	/// the saved Score reaches that case's threshold (2000, 3000, 4000 or 5000), and the price text
	/// is set either way.
	/// </summary>
	void ShowInfo()
	{
		switch (BusIndex) 
		{
			case 0:
				playButton.SetActive (true);
			    BusPriceText.SetActive(false);
				break;
			case 1:
					if (PlayerPrefs.GetInt ("Score", 0) >= 2000) {
						playButton.SetActive (true);
					BusPriceText.SetActive(true);
						PriceText.text = "Unlock After Level5";
					} else {
						playButton.SetActive (false);
					BusPriceText.SetActive(true);
						PriceText.text = "Unlock After Level5";
					}
				break;
			case 2:
						if (PlayerPrefs.GetInt ("Score", 0) >= 3000) {
							playButton.SetActive (true);
					BusPriceText.SetActive(true);
						PriceText.text = "Unlock After Level 5";
						} else {
							playButton.SetActive (false);
					BusPriceText.SetActive(true);
							PriceText.text = "Unlock After Level 10";
						}
					break;

			case 3:
						if (PlayerPrefs.GetInt ("Score", 0) >= 4000) {
							playButton.SetActive (true);
							PriceText.text = "Cost : 4000";
						} else {
							playButton.SetActive (false);
							PriceText.text = "Cost : 4000";
						}
					break;


			case 4:
						if (PlayerPrefs.GetInt ("Score", 0) >= 5000) {
							playButton.SetActive (true);
							PriceText.text = "Cost : 5000";
						} else {
							playButton.SetActive (false);
							PriceText.text = "Cost : 5000";
						}
				break;
		}
	}

	/// <summary>
	/// Ignores levels above LevelsUnlocked: with LevelsUnlocked 3, LevelSelect(4) does nothing.
	/// Panel 4 is switched on just before scene 2 loads.
	/// </summary>
	public void LevelSelect(int levelnum)
	{
		if (PlayerPrefs.GetInt ("LevelsUnlocked") >= levelnum) 
		{
			audioSource.PlayOneShot (click);
			LevelSelected = levelnum;
			menupanel [4].SetActive (true);
			SceneManager.LoadScene (2);
		}
	}
	public void settingClose()
	{
		menupanel [7].SetActive (false);
		menupanel [0].SetActive (true);
	}
	/// <summary>
	/// Each name is tested by its own if, so only the matching block runs and an unknown name does
	/// nothing.
	/// </summary>
	public void MenuBtn(string btnname)
	{
		if (btnname == "Play") 
		{
			audioSource.PlayOneShot (click);
			menupanel [0].SetActive (false);
			menupanel [7].SetActive (false);
			menupanel [1].SetActive (true);
			mainCamera.SetActive (true);
			canvascam.SetActive (false);
		}
		if (btnname == "Rateus") 
		{
			audioSource.PlayOneShot (click);
			Application.OpenURL (rateuslink);
		}
		if (btnname == "Right") 
		{
			audioSource.PlayOneShot (click);
			showNext ();
		}
		if (btnname == "Left") 
		{
			showPrevious ();
			audioSource.PlayOneShot (click);
		}

		if (btnname == "setting") {
			audioSource.PlayOneShot (click);
			menupanel [7].SetActive (true);
		}
		if (btnname == "soundon") {
			audioSource.PlayOneShot (click);
			PlayerPrefs.SetInt ("soundenable", 1);
			if (PlayerPrefs.GetInt ("soundenable") == 1) {
				gameObject.GetComponent<AudioSource> ().volume = 1f;
				print ("menu soundonnnn");
			}
			menupanel [7].SetActive (false);
			print ("soundon");
		}
		if (btnname == "soundoff") {
			audioSource.PlayOneShot (click);
			PlayerPrefs.SetInt ("soundenable", 0);
			menupanel [7].SetActive (false);
			if (PlayerPrefs.GetInt ("soundenable") == 0) {
				gameObject.GetComponent<AudioSource> ().volume = 0f;
			}

			print ("soundoff");
		}
		// Saves the chosen bus under playerbus and moves from bus selection (panel 1) to mode
		// selection (panel 2).
		if (btnname == "Next") 
		{
			audioSource.PlayOneShot (click);
			PlayerPrefs.SetInt ("playerbus",BusIndex);
			menupanel [1].SetActive (false);
			menupanel [2].SetActive (true);
			AdsManager.Instance.showBanner ();
		}
		if (btnname == "1") 
		{
			audioSource.PlayOneShot (click);
			PlayerPrefs.SetInt ("Mode", 1);
			menupanel [2].SetActive (false);
			menupanel [3].SetActive (true);
		}
		// Mode 2 skips level selection: it fixes LevelSelected to 21 and loads the gameplay scene
		// at once.
		if (btnname == "2") 
		{
			audioSource.PlayOneShot (click);
			PlayerPrefs.SetInt ("Mode", 2);
			LevelSelected = 21;
			menupanel [2].SetActive (false);
			menupanel [4].SetActive (true);
			SceneManager.LoadScene (2);
		}
		if (btnname == "3") 
		{
			audioSource.PlayOneShot (click);
			PlayerPrefs.SetInt ("Mode", 3);
			menupanel [2].SetActive (false);
			menupanel [6].SetActive (true);
		}
		if (btnname == "Yes") 
		{
			audioSource.PlayOneShot (click);
			Application.Quit ();
		}
		if (btnname == "No") 
		{
			audioSource.PlayOneShot (click);
			menupanel [5].SetActive (false);
		}
		if (btnname == "moreapp") 
		{
			audioSource.PlayOneShot (click);
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
		}
		if (btnname == "share") 
		{
			audioSource.PlayOneShot (click);
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.samplestudio.proton.coach.bus.simulator");
		}
		// Back moves one step up the panel chain and checks panels in this order. On panel 0 it
		// toggles the quit dialog (panel 5, answered by Yes or No). Panel 1 returns to 0 with the
		// canvas camera, panel 2 returns to 1 with mainCamera, and panels 3 or 6 return to 2.
		if (btnname == "Back") 
		{
			if (menupanel [0].activeSelf && !menupanel[5].activeSelf) {
				audioSource.PlayOneShot (click);
				menupanel [5].SetActive (true);
				AdsManager.Instance.showBanner ();
				AdsManager.Instance.showHeyzapApplovin ();
			} else if (menupanel [0].activeSelf &&  menupanel[5].activeSelf) {
				audioSource.PlayOneShot (click);
				menupanel [5].SetActive (false);
			}
			else if (menupanel [1].activeSelf) {
				audioSource.PlayOneShot (click);
				menupanel [1].SetActive (false);
				menupanel [0].SetActive (true);
				mainCamera.SetActive (false);
				canvascam.SetActive (true);
			} else if (menupanel [2].activeSelf) {
				audioSource.PlayOneShot (click);
				menupanel [1].SetActive (true);
				menupanel [2].SetActive (false);
				canvascam.SetActive (false);
				mainCamera.SetActive (true);
			} else if (menupanel [3].activeSelf || menupanel[6].activeSelf) {
				audioSource.PlayOneShot (click);
				menupanel [3].SetActive (false);
				menupanel [2].SetActive (true);
				if (menupanel [6].activeSelf) {
					menupanel [6].SetActive (false);
				}
				menupanel [2].SetActive (true);
				AdsManager.Instance.showBanner ();
			}
		}
	}
}
