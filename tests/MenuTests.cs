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

	[Fact]
	public void SoundSettingIsSavedAndAppliedToMenuAndCameraAudio()
	{
		var cameraAudio = cameraaudio.Instance.came1.GetComponent<AudioSource>();
		Do("click MainMenu MenuBtn soundoff", "click CameraAudio camaudio");
		Assert.Equal(0, PlayerPrefs.GetInt("soundenable"));
		Assert.Equal(0f, Obj("MainMenu").GetComponent<AudioSource>().volume);
		Assert.False(cameraAudio.enabled);
		Do("click MainMenu MenuBtn soundon", "click CameraAudio camaudio");
		Assert.Equal(1f, Obj("MainMenu").GetComponent<AudioSource>().volume);
		Assert.True(cameraAudio.enabled);
	}
}
