// The host's part: loads scene 1, runs frames, and turns typed lines into button clicks, key presses and physics events.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	const float Dt = 1f / 30;
	static readonly string[] prefs = { "LevelsUnlocked", "Score", "playerbus", "Mode", "soundenable", "lock", "lock20" };

	static Host()
	{
		SceneManager.Add(1, "MainMenu", Scenes.Menu);
		SceneManager.Add(2, "Game", Scenes.Game);
	}

	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			try {
				Do(line);
			} catch (Exception e) when (e is NullReferenceException || e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) {
				Console.WriteLine("cannot do that here (is the object's name right, and is it active?)");
			}
	}

	/// <summary>Loads scene 1 and runs its first frame, as the game's start does.</summary>
	public static void Start()
	{
		SceneManager.LoadScene(1);
		Engine.Frame(Dt);
		Engine.Frame(Dt);
	}

	static GameObject Bus() => GameObject.FindGameObjectWithTag("Bus");

	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>Carries out one command line.</summary>
	public static void Do(string line)
	{
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#"))
			return;
		Console.WriteLine("> " + line);
		switch (w[0]) {
		case "click":
			GameObject.Find(w[1]).SendMessage(w[2], w.Length < 4 ? null : int.TryParse(w[3], out var n) ? n : w[3]);
			break;
		case "key":
			Input.Press(Enum.Parse<KeyCode>(w[1]));
			break;
		case "wait":
			Engine.Run(Number(w[1]));
			return;
		case "handbrake":
			Bus().GetComponent<RCC_CarControllerV3>().handbrakeInput = Number(w[1]);
			return;
		case "enter":
		case "stay":
		case "exit":
			GameObject.Find(w[1]).SendMessage("OnTrigger" + char.ToUpper(w[0][0]) + w[0].Substring(1), Bus().GetComponent<Collider>());
			break;
		case "hit":
			Bus().SendMessage("OnCollisionEnter", new Collision { gameObject = GameObject.Find(w[1]), relativeVelocity = new Vector3(0, 0, Number(w[2])) });
			break;
		case "video":
			Advertisement.nextResult = Enum.Parse<ShowResult>(w[1], true);
			return;
		case "show":
			Show();
			return;
		default:
			Console.WriteLine("commands: click OBJECT METHOD [ARG], key NAME, wait SECONDS, handbrake VALUE, enter|stay|exit OBJECT, hit OBJECT SPEED, video finished|skipped|failed, show");
			return;
		}
		Engine.Frame(Dt);
	}

	static void Show()
	{
		var shown = Scenes.built.Where(o => o && o.activeInHierarchy).ToList();
		Console.WriteLine($"scene {SceneManager.GetActiveScene().name}, time scale {Time.timeScale}");
		Console.WriteLine("panels: " + string.Join(", ", shown.Where(o => o.name.EndsWith("Panel")).Select(o => o.name)));
		Console.WriteLine("texts: " + string.Join(", ", shown.Where(o => o.GetComponent<Text>() != null).Select(o => $"{o.name} \"{o.GetComponent<Text>().text}\"")));
		Console.WriteLine("prefs: " + string.Join(", ", prefs.Where(PlayerPrefs.HasKey).Select(k => k + " " + PlayerPrefs.GetInt(k))));
		var bar = Bus()?.GetComponentsInChildren<Transform>().First(t => t.gameObject.name == "HealthBar");
		if (bar != null)
			Console.WriteLine($"{Bus().name} at {Bus().transform.position}, health bar {bar.localScale.x:0.00}");
		Console.WriteLine($"ads: banner {(AdsManager.Instance.bannerShown ? "shown" : "hidden")}, {AdsManager.Instance.shown.Count} shown");
	}
}
