/*
 * Drives the game through the scripted lines of the Play base: each test reaches a level through
 * Level, feeds enter, stay, handbrake, hit, wait, click, key and video lines to Do, and reads the
 * outcome from active objects, PlayerPrefs, the static GameManager flags and Time.timeScale. The
 * base constructor wipes prefs, ad state and static flags and restarts the host, so each test
 * begins at the main menu with one level unlocked and no score. The tests cover spawning, the two
 * ways to win, mode unlocks, the countdown and its video offer, pausing, damage, traffic and the
 * minimap.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : Play
{
	/// <summary>
	/// Obj only finds active objects, so this throws instead of returning text wherever the Timer
	/// is hidden.
	/// </summary>
	static string Timer => Obj("Timer").GetComponent<Text>().text;

	/// <summary>
	/// Entering and staying only shows the handbrake hint; the bus counts as parked once the
	/// handbrake is pulled and a further stay follows.
	/// </summary>
	static void Park() => Do("enter ParkingZone", "stay ParkingZone", "handbrake 1", "stay ParkingZone");

	[Fact]
	public void ChosenBusIsPlacedOnTheLevelsSpawnWithItsLayoutAndColour()
	{
		// One Right click picks the second bus, so only Bus2 may exist, standing on Spawn3 with
		// level 3's heading.
		Level(3, rights: 1);
		Assert.Null(Obj("Bus1"));
		Assert.Null(Obj("Bus3"));
		Assert.Equal(Obj("Spawn3").transform.position, Obj("Bus2").transform.position);
		Assert.Equal(60f, Obj("Bus2").transform.eulerAngles.y, 2);
		Assert.NotNull(Obj("Layout3"));
		Assert.NotNull(Obj("BusCamera2"));
		// Built also finds inactive objects; the body's material follows the chosen bus, here
		// Paint2.
		Assert.Equal("Paint2", Built("Body").GetComponent<MeshRenderer>().material.name);
		// In a level the menu banner is hidden, and a mode-1 level has no timer box.
		Assert.False(AdsManager.Instance.bannerShown);
		Assert.Null(Obj("TimerBox"));
	}

	[Fact]
	public void FreeModeTakesOneLayoutAndTheSixthSpawn()
	{
		// Mode button 2 skips the level panel and loads the game at once, with level 21 selected
		// as MenuTests shows.
		Do("click MainMenu MenuBtn Play", "click MainMenu MenuBtn Next", "click MainMenu MenuBtn 2", "wait 0.1");
		Assert.Equal(Obj("Spawn6").transform.position, Obj("Bus1").transform.position);
		Assert.Equal(150f, Obj("Bus1").transform.eulerAngles.y, 2);
		// Scenes.built holds every layout, active or not; exactly one may be active.
		Assert.Single(Scenes.built.FindAll(o => o.name.StartsWith("Layout") && o.activeSelf));
	}

	[Fact]
	public void TimedLevelsReuseTheLayoutsWithEachBussOwnTimeLimit()
	{
		// Level 12 of timed mode reuses Layout2 and Spawn2, while the 0:40 limit comes from bus 2.
		Level(12, "3", rights: 1);
		Assert.Equal("0:40", Timer);
		Assert.NotNull(Obj("Layout2"));
		Assert.Equal(Obj("Spawn2").transform.position, Obj("Bus2").transform.position);
	}

	[Fact]
	public void ParkingWithTheHandbrakeWinsAnOddLevelThreeSecondsLater()
	{
		Level(1);
		Do("enter ParkingZone", "stay ParkingZone");
		Assert.NotNull(Obj("HandbrakeHint"));
		Do("handbrake 1", "stay ParkingZone");
		Assert.Null(Obj("HandbrakeHint"));
		Assert.NotNull(Obj("FadeImage"));
		// The win panel must appear between 3.8 and 4.1 seconds after parking, once the fade has
		// run.
		Do("wait 3.8");
		Assert.Null(Obj("WinPanel"));
		Do("wait 0.3");
		Assert.NotNull(Obj("WinPanel"));
		Assert.Contains("admob interstitial", AdsManager.Instance.shown);
		// Beating the highest unlocked level raises it from 1 to 2 and adds 500 to Score.
		Assert.Equal(2, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal(500, PlayerPrefs.GetInt("Score"));
	}

	[Fact]
	public void OnEvenLevelsPassengersDropAndWalkToTheDoorToWin()
	{
		Level(2);
		// On level 2 parking drops passengers rather than starting the fade.
		Park();
		Assert.NotNull(Obj("DropPassengersWhite"));
		Assert.Null(Obj("FadeImage"));
		var passenger = Obj("Passenger1").transform;
		var start = Vector3.Distance(passenger.position, Obj("Door").transform.position);
		Do("wait 5");
		// After 5 seconds the passenger must be 6.75 to 7.5 units closer, i.e. walking 1.5 units
		// per second for 4.5 to 5 of them.
		Assert.InRange(start - Vector3.Distance(passenger.position, Obj("Door").transform.position), 1.5f * 4.5f, 1.5f * 5);
		Assert.Null(Obj("WinPanel"));
		Do("wait 6");
		// By 11 seconds it reaches within 0.5 of the door, and only then is the level won.
		Assert.True(Vector3.Distance(passenger.position, Obj("Door").transform.position) < 0.5f);
		Assert.NotNull(Obj("WinPanel"));
	}

	[Fact]
	public void LevelsTenAndTwentyOpenTimedAndFreeMode()
	{
		Level(10);
		Park();
		// Winning level 10 sets lock, which opens timed mode, but leaves lock20 at 0.
		Assert.Equal(1, PlayerPrefs.GetInt("lock"));
		Assert.Equal(0, PlayerPrefs.GetInt("lock20"));
		// Level starts with menu clicks, so the test must first return to the main menu.
		Do("click GameManager MainMenu", "wait 0.1");
		Level(20, "3");
		Park();
		Assert.Equal(1, PlayerPrefs.GetInt("lock20"));
	}

	[Fact]
	public void ReplayingALowerLevelGivesNothing()
	{
		// Level keeps max(1, 3) = 3, so level 1 is below the highest unlocked one.
		PlayerPrefs.SetInt("LevelsUnlocked", 3);
		Level(1);
		Park();
		// 4.2 seconds clears the 4.1-second window the first win test allows.
		Do("wait 4.2");
		Assert.NotNull(Obj("WinPanel"));
		Assert.Equal(3, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal(0, PlayerPrefs.GetInt("Score"));
	}

	[Fact]
	public void TimedLevelCountsDownInMinutesAndTwoDigitSeconds()
	{
		Level(11, "3");
		// 45.1 seconds into level 11 the rest shows as 0:05, with seconds padded to two digits.
		Do("wait 45.1");
		Assert.Equal("0:05", Timer);
	}

	[Fact]
	public void WatchingTheVideoAddsFifteenSeconds()
	{
		Level(11, "3");
		// At 50.1 seconds the time has run out, so the video offer replaces a loss and time nearly
		// stops at 0.0001 instead of 0.
		Do("wait 50.1");
		Assert.NotNull(Obj("VideoOfferPanel"));
		Assert.Equal(0.0001f, Time.timeScale);
		// The base sets the ad result to Finished, so watching adds 15 seconds, restores time and
		// leaves 0:14 a second later.
		Do("click GameManager watchbtn", "wait 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("0:14", Timer);
		Assert.Null(Obj("GameOverPanel"));
	}

	[Fact]
	public void TheOfferEndsTheRoundAfterEightSecondsWithoutAnAnswer()
	{
		Level(11, "3");
		// The unanswered offer is still up at 7.6 seconds and gone by 8.6, replaced by game over.
		Do("wait 50.1", "wait 7.5");
		Assert.NotNull(Obj("VideoOfferPanel"));
		Do("wait 1");
		Assert.Null(Obj("VideoOfferPanel"));
		Assert.NotNull(Obj("GameOverPanel"));
	}

	[Fact]
	public void DecliningOrAVideoNotReadyLosesTheRound()
	{
		Level(11, "3");
		Do("wait 50.1", "click GameManager quitwatch", "wait 0.1");
		Assert.True(GameManager.gameover);
		Assert.NotNull(Obj("GameOverPanel"));
		Assert.Null(Obj("VideoOfferPanel"));
		// Restart clears gameover, and another 50.1 seconds brings the offer back for the
		// failed-video case.
		Do("click GameManager Restart", "wait 50.1");
		Assert.False(GameManager.gameover);
		Do("video failed", "click GameManager watchbtn");
		Assert.True(GameManager.gameover);
		Assert.NotNull(Obj("GameOverPanel"));
	}

	[Fact]
	public void SkippedVideoEndsTheRoundAsLost()
	{
		Level(11, "3");
		// A skipped video counts as declining, not as watching.
		Do("wait 50.1", "video skipped", "click GameManager watchbtn");
		Assert.NotNull(Obj("GameOverPanel"));
		Assert.Null(Obj("VideoOfferPanel"));
	}

	[Fact]
	public void PauseAndResumeByButtonOrEscapeThenRestartAndMainMenu()
	{
		Level(1);
		Do("click GameManager Pause");
		Assert.NotNull(Obj("PausePanel"));
		Assert.Null(Obj("ControlsPanel"));
		Assert.Equal(0.0001f, Time.timeScale);
		// Escape toggles pause, closing the panel and restoring time just as Resume does.
		Do("key Escape");
		Assert.Null(Obj("PausePanel"));
		Assert.Equal(1f, Time.timeScale);
		Do("key Escape", "click GameManager Resume");
		Assert.NotNull(Obj("ControlsPanel"));
		Do("wait 1", "click GameManager Restart");
		Assert.Equal("Game", Scene);
		// A time since level load under 0.1 shows Restart reloaded the scene rather than only
		// resuming.
		Assert.True(Time.timeSinceLevelLoad < 0.1f);
		Do("click GameManager MainMenu");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void NoPauseOnceTheRoundIsLost()
	{
		Level(1);
		// A 200-point hit wrecks the bus at once; the lost panel is up 2.1 seconds later.
		Do("hit Wall 200", "wait 2.1");
		Assert.NotNull(Obj("GameOverPanel"));
		Do("key Escape");
		Assert.Null(Obj("PausePanel"));
		// Escape is ignored after a loss, and time stays slowed.
		Assert.Equal(0.0001f, Time.timeScale);
	}

	[Fact]
	public void NextGoesBackToTheLevelsOfTheModePlayed()
	{
		Level(1);
		// Next returns to the level list for mode 1 but to the mode panel for timed levels.
		Do("click GameManager Next", "wait 0.1");
		Assert.NotNull(Obj("LevelPanel"));
		Level(11, "3");
		Do("click GameManager Next", "wait 0.1");
		Assert.NotNull(Obj("ModePanel"));
	}

	[Fact]
	public void HitsDamageTheBusUntilItIsWreckedAndTheRoundLost()
	{
		Level(1);
		Do("hit Wall 40");
		// A 40-point hit leaves the bar at 0.8 and 160 more empties it, matching 200 health in
		// all.
		Assert.Equal(0.8f, Obj("HealthBar").transform.localScale.x, 3);
		Assert.Equal(4f, Obj("Smoke").GetComponent<ParticleSystem>().emissionRate, 3);
		// The body is held before the wreck so its new Rigidbody can be checked.
		var body = Obj("Body");
		Do("hit Wall 160");
		Assert.Equal(0f, Obj("HealthBar").transform.localScale.x);
		Assert.Null(Obj("Part1"));
		Assert.NotNull(body.GetComponent<Rigidbody>());
		Assert.True(Obj("Sound1").GetComponent<AudioSource>().mute);
		Assert.NotNull(Obj("OilExplosion"));
		Assert.NotEqual(Vector3.zero, Obj("BusCamera1").transform.localPosition);
		// Game over is flagged between 0.9 and 1.1 seconds after the wreck.
		Do("wait 0.9");
		Assert.False(GameManager.gameover);
		Do("wait 0.2");
		Assert.True(GameManager.gameover);
	}

	[Fact]
	public void TrafficCarStopsForTheBusAndMovesOnThreeSecondsAfterItLeaves()
	{
		Level(1);
		var car = Obj("TrafficCar").transform;
		var wheel = Obj("Wheel1");
		var blue = Obj("BlueCarWheel").transform.localRotation;
		var blueBus = Obj("BlueBusWheel").transform.localRotation;
		// Inside the stop zone both blue wheels keep turning while the car halts.
		Do("enter TrafficStopZone", "wait 1");
		Assert.NotEqual(blue, Obj("BlueCarWheel").transform.localRotation);
		Assert.NotEqual(blueBus, Obj("BlueBusWheel").transform.localRotation);
		var stopped = car.position;
		var turned = wheel.transform.localRotation;
		// Once the bus leaves, car and wheel stay still for at least 2.9 seconds and move again by
		// 3.1.
		Do("exit TrafficStopZone", "wait 2.9");
		Assert.Equal(stopped, car.position);
		Assert.Equal(turned, wheel.transform.localRotation);
		Do("wait 0.2");
		Assert.NotEqual(stopped, car.position);
		Assert.NotEqual(turned, wheel.transform.localRotation);
	}

	[Fact]
	public void MiniMapFollowsTheBusHeadingAndPropsAreKnockedAway()
	{
		Level(3);
		Do("wait 0.1");
		// The minimap camera sits on the bus, pitched 60 degrees and turned to the bus's 60-degree
		// heading from Spawn3.
		Assert.Equal(Obj("Bus1").transform.position, Obj("MiniMapCamera").transform.position);
		Assert.Equal(60f, Obj("MiniMapCamera").transform.eulerAngles.x, 2);
		Assert.Equal(60f, Obj("MiniMapCamera").transform.eulerAngles.y, 2);
		// Even a force of 1 removes the cone, while the main camera stays.
		Do("hit Cone 1");
		Assert.Null(Obj("Cone"));
		Assert.NotNull(Obj("MainCamera"));
	}
}
