using UnityEngine;
using UnityEngine.SceneManagement;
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

	/// <summary>From the menu into a level of mode 1 or 3 (unlocked first where needed), with the bus that Right clicks choose.</summary>
	protected static void Level(int level, string mode = "1", int rights = 0)
	{
		PlayerPrefs.SetInt("LevelsUnlocked", System.Math.Max(level, PlayerPrefs.GetInt("LevelsUnlocked")));
		Do("click MainMenu MenuBtn Play");
		for (int i = 0; i < rights; i++)
			Do("click MainMenu MenuBtn Right");
		Do("click MainMenu MenuBtn Next", "click MainMenu MenuBtn " + mode, "click MainMenu LevelSelect " + level, "wait 0.1");
	}

	protected static string Scene => SceneManager.GetActiveScene().name;

	/// <summary>An active object by name, or null.</summary>
	protected static GameObject Obj(string name) => GameObject.Find(name);

	/// <summary>An object of the scene by name, active or not.</summary>
	protected static GameObject Built(string name) => Scenes.built.Find(o => o.name == name);

	/// <summary>What the game prints while the lines are carried out.</summary>
	protected static string Printed(params string[] lines)
	{
		var output = new System.IO.StringWriter();
		var console = System.Console.Out;
		System.Console.SetOut(output);
		try {
			Do(lines);
		} finally {
			System.Console.SetOut(console);
		}
		return output.ToString();
	}
}
