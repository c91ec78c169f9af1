/*
 * Runs one gameplay scene. Awake reads PlayerPrefs and MainMenuManager's static choices to turn on
 * the chosen vehicle, activate one level layout, place the active vehicle transform at that
 * level's spawn point and set the time limit. Update drives the countdown in mode 3, toggles pause
 * with Escape, and reacts to the static gamewin and gameover flags that Civilian and HealthManager
 * set. Win, loss and pause open panels and call AdsManager. Scaled time is slowed to 0.0001 rather
 * than stopped. Running out of time offers a rewarded video: it adds 15 seconds if completed and
 * ends the game otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour, videoAdResponse
{
	[SerializeField]
	private Transform[] points;
	[SerializeField]
	private Vector3[] rotation;
	[SerializeField]
	private Transform rcc,rcc1,rcc2;
	[SerializeField]
	private GameObject[] panels;
	public static bool gameover;
	private bool ispause;
	public static bool isnext;
	[SerializeField]
	private Text _timer;
	/// <summary>
	/// Remaining time in seconds for timed mode; 100 unless a level from 11 to 20 sets a smaller
	/// value in Awake, and raised by 15 each time a rewarded video completes.
	/// </summary>
	private int _targetTimeCount=100;
	public static bool gamewin = false;
	[SerializeField]
	private MeshRenderer carrender;
	[SerializeField]
	private Material[] mat;
	[SerializeField]
	private AudioClip click;
	private AudioSource audioSource;

	[SerializeField]
	private GameObject[] Levels;
	[SerializeField]
	private GameObject level21;
	/// <summary>
	/// Layout index picked once per scene load and used only for levels above 20.
	/// </summary>
	int random;
	public GameObject player1, player2, player3, m1, m2, m3;

	public GameObject a, b, c, cam1, cam2, cam3;

	Coroutine lastRoutine;

	/// <summary>
	/// True while the time-out offer is being handled (countdown running out, video playing or
	/// declined), so timeManager does not reopen panels[4].
	/// </summary>
	bool watchvideo;

	private void Awake(){

		watchvideo = false;
		if (PlayerPrefs.GetInt ("soundenable") == 1)
			GetComponent<AudioSource> ().volume = 1;
		else if (PlayerPrefs.GetInt ("soundenable") == 0)
			GetComponent<AudioSource> ().volume = 0;
		// The stored "playerbus" value 0, 1 or 2 turns on the matching player and m objects; any
		// other value turns on none.
		if (PlayerPrefs.GetInt ("playerbus") == 0) {
			player1.SetActive (true);
			m1.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("playerbus") == 1) {
			player2.SetActive (true);
			m2.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("playerbus") == 2) {
			player3.SetActive (true);
			m3.SetActive (true);
		}

		Time.timeScale= 1f;
		// The upper bound of Random.Range for ints is exclusive, so this is always a valid index
		// into Levels.
		random = Random.Range (0, Levels.Length);
		carrender.material = mat [MainMenuManager.BusIndex];
		audioSource = GetComponent<AudioSource> ();
		if(PlayerPrefs.GetInt("Mode",0) == 3)
		{
			_timer.gameObject.transform.parent.gameObject.SetActive (true);			
		}else{
			_timer.gameObject.transform.parent.gameObject.SetActive (false);			

		}
		Time.timeScale= 1f;
		// These flags are static and would otherwise carry over from the previous scene.
		isnext = false;
		gamewin = false;
		gameover = false;
		// Whichever of a, b, c is active decides which vehicle transform (rcc, rcc1 or rcc2) is
		// placed. For levels 1 to 10 the arrays are indexed by level minus 1. Levels 11 to 20
		// reuse the same ten slots (level minus 11) and also get a time limit. For example, level
		// 14 with a active uses Levels[3] and points[3] and sets 51 seconds.
		if (a.activeInHierarchy) {
			if(MainMenuManager.LevelSelected <= 10)
			{
				Levels[MainMenuManager.LevelSelected-1].SetActive (true);
				rcc.position = points [MainMenuManager.LevelSelected-1].transform.position;
				rcc.rotation = Quaternion.Euler (rotation [MainMenuManager.LevelSelected-1]);
			}
			else if(MainMenuManager.LevelSelected >10 && MainMenuManager.LevelSelected <= 20)
			{
				if(MainMenuManager.LevelSelected == 11)
				{
					_targetTimeCount = 50;
				}else if(MainMenuManager.LevelSelected == 12)
				{
					_targetTimeCount = 47;	
				}else if(MainMenuManager.LevelSelected == 13)
				{
					_targetTimeCount = 45;	
				}else if(MainMenuManager.LevelSelected == 14)
				{
					_targetTimeCount = 51;	
				}else if(MainMenuManager.LevelSelected == 15)
				{
					_targetTimeCount = 49;	
				}else if(MainMenuManager.LevelSelected == 16)
				{
					_targetTimeCount = 45;	
				}else if(MainMenuManager.LevelSelected == 17)
				{
					_targetTimeCount = 48;	
				}else if(MainMenuManager.LevelSelected == 18)
				{
					_targetTimeCount = 58;	
				}else if(MainMenuManager.LevelSelected == 19)
				{
					_targetTimeCount = 44;	
				}else if(MainMenuManager.LevelSelected == 20)
				{
					_targetTimeCount = 65;	
				}

				Levels[MainMenuManager.LevelSelected-11].SetActive (true);
				rcc.position = points [MainMenuManager.LevelSelected-11].transform.position;
				rcc.rotation = Quaternion.Euler (rotation [MainMenuManager.LevelSelected-11]);
			}
			else if(MainMenuManager.LevelSelected > 20)
			{
				Levels[random].SetActive (true);
				// Every level above 20 spawns at slot 5, whichever random layout was chosen.
				rcc.position = points [5].transform.position;
				rcc.rotation = Quaternion.Euler (rotation [5]);
			}
		}

		// Same layout selection as the block above, but for rcc1 and with its own time limits per
		// level.
		if (b.activeInHierarchy) {
			if(MainMenuManager.LevelSelected <= 10)
			{
				Levels[MainMenuManager.LevelSelected-1].SetActive (true);
				rcc1.position = points [MainMenuManager.LevelSelected-1].transform.position;
				rcc1.rotation = Quaternion.Euler (rotation [MainMenuManager.LevelSelected-1]);
			}
			else if(MainMenuManager.LevelSelected >10 && MainMenuManager.LevelSelected <= 20)
			{
				if(MainMenuManager.LevelSelected == 11)
				{
					_targetTimeCount = 50;
				}else if(MainMenuManager.LevelSelected == 12)
				{
					_targetTimeCount = 40;	
				}else if(MainMenuManager.LevelSelected == 13)
				{
					_targetTimeCount = 40;	
				}else if(MainMenuManager.LevelSelected == 14)
				{
					_targetTimeCount = 52;	
				}else if(MainMenuManager.LevelSelected == 15)
				{
					_targetTimeCount = 42;	
				}else if(MainMenuManager.LevelSelected == 16)
				{
					_targetTimeCount = 47;	
				}else if(MainMenuManager.LevelSelected == 17)
				{
					_targetTimeCount = 45;	
				}else if(MainMenuManager.LevelSelected == 18)
				{
					_targetTimeCount = 55;	
				}else if(MainMenuManager.LevelSelected == 19)
				{
					_targetTimeCount = 48;	
				}else if(MainMenuManager.LevelSelected == 20)
				{
					_targetTimeCount = 63;	
				}

				Levels[MainMenuManager.LevelSelected-11].SetActive (true);
				rcc1.position = points [MainMenuManager.LevelSelected-11].transform.position;
				rcc1.rotation = Quaternion.Euler (rotation [MainMenuManager.LevelSelected-11]);
			}
			else if(MainMenuManager.LevelSelected > 20)
			{
				Levels[random].SetActive (true);
				rcc1.position = points [5].transform.position;
				rcc1.rotation = Quaternion.Euler (rotation [5]);
			}
		}
		// Same again for rcc2, with a third set of time limits.
		if (c.activeInHierarchy) {
			if(MainMenuManager.LevelSelected <= 10)
			{
				Levels[MainMenuManager.LevelSelected-1].SetActive (true);
				rcc2.position = points [MainMenuManager.LevelSelected-1].transform.position;
				rcc2.rotation = Quaternion.Euler (rotation [MainMenuManager.LevelSelected-1]);
			}
			else if(MainMenuManager.LevelSelected >10 && MainMenuManager.LevelSelected <= 20)
			{
				if(MainMenuManager.LevelSelected == 11)
				{
					_targetTimeCount = 50;
				}else if(MainMenuManager.LevelSelected == 12)
				{
					_targetTimeCount = 48;	
				}else if(MainMenuManager.LevelSelected == 13)
				{
					_targetTimeCount = 43;	
				}else if(MainMenuManager.LevelSelected == 14)
				{
					_targetTimeCount = 47;	
				}else if(MainMenuManager.LevelSelected == 15)
				{
					_targetTimeCount = 44;	
				}else if(MainMenuManager.LevelSelected == 16)
				{
					_targetTimeCount = 43;	
				}else if(MainMenuManager.LevelSelected == 17)
				{
					_targetTimeCount = 44;	
				}else if(MainMenuManager.LevelSelected == 18)
				{
					_targetTimeCount = 53;	
				}else if(MainMenuManager.LevelSelected == 19)
				{
					_targetTimeCount = 59;	
				}else if(MainMenuManager.LevelSelected == 20)
				{
					_targetTimeCount = 58;	
				}
				Levels[MainMenuManager.LevelSelected-11].SetActive (true);
				rcc2.position = points [MainMenuManager.LevelSelected-11].transform.position;
				rcc2.rotation = Quaternion.Euler (rotation [MainMenuManager.LevelSelected-11]);
			}
			else if(MainMenuManager.LevelSelected > 20)
			{
				Levels[random].SetActive (true);
				rcc2.position = points [5].transform.position;
				rcc2.rotation = Quaternion.Euler (rotation [5]);
			}
		}
	}

	private void Start(){
		// The banner is hidden at the start of play and shown again by the pause, win and loss
		// screens.
		AdsManager.Instance.hideBanner ();
	}
	private void timeManager(){
		if (ispause) {
			return;
		}
		// timeSinceLevelLoad follows scaled time, so it barely advances while timeScale is 0.0001.
		// For example, a 50-second limit after 12.7 seconds gives 50 - 12 = 38.
		int _currentTimeCount = _targetTimeCount - (int)Time.timeSinceLevelLoad;

		if (_currentTimeCount <= 0) {
			
			// At zero, the offer panel opens once. An 8-second real-time countdown starts, and the
			// game is slowed to near standstill while the player decides.
			if (!watchvideo && !panels [4].activeSelf) {
				panels [4].SetActive (true);
				lastRoutine = StartCoroutine (WaitForRealTime (8));
				Time.timeScale = 0.0001f;
			}
		} else {
			_timer.text = getTimePresentation (_currentTimeCount);
		}
	}

	/// <summary>
	/// Formats whole seconds as minutes and two-digit seconds: 75 gives "1:15" and 5 gives "0:05".
	/// </summary>
	private string getTimePresentation(int _currentTime){
		int minutes = _currentTime / 60;
		int seconds = _currentTime % 60;
		return minutes + ":" + seconds.ToString ("00");
	}

	private void Update(){
		// The volume is re-read from PlayerPrefs every frame, so a change made in another screen
		// takes effect immediately.
		if (PlayerPrefs.GetInt ("soundenable") == 1)
			GetComponent<AudioSource> ().volume = 1;
		else
			GetComponent<AudioSource> ().volume = 0;

		if(PlayerPrefs.GetInt("Mode",0) == 3)
		{
			timeManager ();
		}

		// Escape toggles pause only while the round is still in play.
		if (!gameover && !gamewin) {

			if (Input.GetKeyDown (KeyCode.Escape) && !ispause) {
				Pause ();
			} else if (Input.GetKeyDown (KeyCode.Escape) && ispause) {
				Resume ();
			}
		}
		// Invoke is scheduled again every frame while a flag stays set, and it runs on scaled
		// time. GameWin and Gameover guard on their panel already being active, so the extra calls
		// do not reopen it.
		if (gamewin == true) {
			Invoke ("GameWin", 1f);
		}
		if (gameover == true) {
			Invoke ("Gameover", 1f);
		}
	}

	void GameWin(){
		int _levelunlocked = PlayerPrefs.GetInt ("LevelsUnlocked", 0);

		// Level 21 never unlocks anything. Otherwise, only the highest unlocked level advances
		// progress: with 5 unlocked, winning level 5 stores 6 and adds 500 score, while replaying
		// level 3 gives nothing. After the first raise, the stored value no longer equals the
		// selected level, so repeat calls do not add again.
		if (MainMenuManager.LevelSelected != 21) {
			if (MainMenuManager.LevelSelected == _levelunlocked) {
				PlayerPrefs.SetInt ("LevelsUnlocked",_levelunlocked + 1);
				PlayerPrefs.SetInt ("Score",PlayerPrefs.GetInt("Score",0) + 500);
			}
		}
		if (!panels [1].activeSelf) {
			ParkingManager.Instance.fadeimage.SetActive (false);
			panels [1].SetActive (true);
			panels [3].SetActive (false);
			AdsManager.Instance.showBanner ();
			AdsManager.Instance.ShowInterstitail ();
			AdsManager.Instance.showHeyzapApplovin ();
			Time.timeScale = 0.0001f;
		}
	}
	void Gameover(){
		if (!panels [2].activeSelf) {
			panels [2].SetActive (true);
			panels [3].SetActive (false);
			AdsManager.Instance.showBanner ();
			AdsManager.Instance.ShowInterstitail ();
			AdsManager.Instance.showHeyzapApplovin ();
			Time.timeScale = 0.0001f;
		}
	}
	public void Pause(){
		ispause = true;
		panels [3].SetActive (false);
		panels [0].SetActive (true);
		AdsManager.Instance.showBanner ();
		AdsManager.Instance.ShowInterstitail ();
		AdsManager.Instance.showHeyzapApplovin ();
		Time.timeScale = 0.0001f;
	}

	public void Resume(){
		ispause = false;
		panels [3].SetActive (true);
		panels [0].SetActive (false);
		Time.timeScale = 1;
		AdsManager.Instance.hideBanner ();
		}


	public void Restart(){
		// Reloading the active scene reruns Awake, which resets timeScale and the static flags.
		SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
		AdsManager.Instance.hideBanner();
	}
	public void MainMenu(){
		SceneManager.LoadScene (1);
	}
	public void Next(){
		// isnext is static, so it keeps its value through the load of scene 1 for code there to
		// read.
		isnext = true;
		SceneManager.LoadScene (1);
	}

	/// <summary>
	/// Counts on realtimeSinceStartup because scaled time is almost frozen while the offer is
	/// shown. If neither watchbtn nor quitwatch stops this routine within the delay, the round ends
	/// as a loss. The outer loop runs exactly once because of the break.
	/// </summary>
	IEnumerator WaitForRealTime(float delay)
	{
		while (true)
		{
			float pauseEndTime = Time.realtimeSinceStartup + delay;
			while (Time.realtimeSinceStartup < pauseEndTime)
			{
				yield return 0;
			}
			watchvideo = true;
			gameover = true;
			panels [4].SetActive (false);
			Gameover ();

			break;
		}
	}
	/// <summary>
	/// The countdown must be stopped first, or it would end the game while the video plays. Passing
	/// this registers the callbacks below.
	/// </summary>
	public void watchbtn(){
		watchvideo = true;
		StopCoroutine (lastRoutine);
		panels [4].SetActive (false);
		AdsManager.Instance.ShowRewardedUnityADS (this);
	}
	public void onVideoComplete ()
	{
		// For example, a 50-second limit that ran out at 50 seconds becomes 65, giving about 15
		// more seconds. Clearing watchvideo lets the offer appear again when that time runs out.
		_targetTimeCount += 15;
		Time.timeScale = 1;
		watchvideo = false;
	}

	public void onVideoCancelled ()
	{
		gameover = true;
		Gameover ();
	}

	public void onVideoNotReady ()
	{
		gameover = true;
		Gameover ();
	}

	/// <summary>
	/// Declining the offer ends the round at once, the same way the countdown does when it expires.
	/// </summary>
	public void quitwatch(){
		panels [4].SetActive (false);
		StopCoroutine (lastRoutine);
		watchvideo = true;
		gameover = true;
		Gameover ();
	}
}
