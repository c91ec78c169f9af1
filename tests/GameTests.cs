using UnityEngine;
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
}
