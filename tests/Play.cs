using UnityEngine;
using UnityEngine.Advertisements;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game anew: the engine's state and the scripts' flags are static.</summary>
public abstract class Play
{
	protected Play()
	{
		PlayerPrefs.DeleteAll();
		adInitialize.initializeOnce = true;
		AdsManager.Instance = new AdsManager();
		MainMenuManager.LevelSelected = MainMenuManager.BusIndex = 0;
		GameManager.isnext = GameManager.gamewin = GameManager.gameover = false;
		ParkingManager.iscivilianwalk = false;
		Time.timeScale = 1;
		Advertisement.nextResult = ShowResult.Finished;
		Host.Start();
	}

	protected static void Do(params string[] lines)
	{
		foreach (var line in lines)
			Host.Do(line);
	}

	/// <summary>An active object by name, or null.</summary>
	protected static GameObject Obj(string name) => GameObject.Find(name);
}
