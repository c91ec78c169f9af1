using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void OpeningStartsAtLevelOneWithScoreAndBanner()
	{
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal("0", Obj("ScoreText").GetComponent<Text>().text);
		Assert.True(AdsManager.Instance.bannerShown);
	}
}
