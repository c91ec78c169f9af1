using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : Play
{
	[Fact]
	public void ParkingWithTheHandbrakeWinsLevelOne()
	{
		Do("click MainMenu MenuBtn Play", "click MainMenu MenuBtn Next", "click MainMenu MenuBtn 1", "click MainMenu LevelSelect 1",
			"enter ParkingZone", "stay ParkingZone", "handbrake 1", "stay ParkingZone", "wait 5");
		Assert.NotNull(Obj("WinPanel"));
		Assert.Equal(2, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal(500, PlayerPrefs.GetInt("Score"));
	}

	[Fact]
	public void TimedLevelCountsDownInMinutesAndTwoDigitSeconds()
	{
		Level(11, "3");
		Do("wait 45.1");
		Assert.Equal("0:05", Obj("Timer").GetComponent<Text>().text);
	}

	[Fact]
	public void SkippedVideoEndsTheRoundAsLost()
	{
		Level(11, "3");
		Do("wait 50.1");
		Assert.NotNull(Obj("VideoOfferPanel"));
		Do("video skipped", "click GameManager watchbtn");
		Assert.NotNull(Obj("GameOverPanel"));
		Assert.Null(Obj("VideoOfferPanel"));
	}

	[Fact]
	public void NoPauseOnceTheRoundIsLost()
	{
		Level(1);
		Do("hit Wall 200", "wait 2.1");
		Assert.NotNull(Obj("GameOverPanel"));
		Do("key Escape");
		Assert.Null(Obj("PausePanel"));
		Assert.Equal(0.0001f, Time.timeScale);
	}

	[Fact]
	public void HitsDamageTheBusUntilItIsWreckedAndTheRoundLost()
	{
		Level(1);
		Do("hit Wall 40");
		Assert.Equal(0.8f, Obj("HealthBar").transform.localScale.x, 3);
		Assert.Equal(4f, Obj("Smoke").GetComponent<ParticleSystem>().emissionRate, 3);
		var body = Obj("Body");
		Do("hit Wall 160");
		Assert.Equal(0f, Obj("HealthBar").transform.localScale.x);
		Assert.Null(Obj("Part1"));
		Assert.NotNull(body.GetComponent<Rigidbody>());
		Assert.True(Obj("Sound1").GetComponent<AudioSource>().mute);
		Assert.NotNull(Obj("OilExplosion"));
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
		var wheel = Obj("Wheel1").GetComponent<tyre>();
		Do("enter TrafficStopZone", "wait 1");
		var stopped = car.position;
		Do("exit TrafficStopZone", "wait 2.9");
		Assert.Equal(stopped, car.position);
		Assert.False(wheel.enabled);
		Do("wait 0.2");
		Assert.NotEqual(stopped, car.position);
		Assert.True(wheel.enabled);
	}
}
