/*
 * Checks the main menu: the opening state read from PlayerPrefs, mode locks and their new icons,
 * cycling buses, panel steps and quitting, mode and level choice, the sound setting, link buttons
 * and ad setup. Calling Host.Start inside a test restarts the game without the base constructor's
 * reset, so prefs written just before are what the restart reads. Printed captures console output,
 * where quitting and opened links show up.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void OpeningStartsAtLevelOneWithScoreSoundAndBanner()
	{
		// Fresh prefs give level 1 unlocked, a score of 0 and a shown banner.
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal("0", Obj("ScoreText").GetComponent<Text>().text);
		Assert.True(AdsManager.Instance.bannerShown);
		PlayerPrefs.SetInt("soundenable", 1);
		PlayerPrefs.SetInt("Score", 1500);
		Host.Start();
		Assert.Equal(1f, Obj("MainMenu").GetComponent<AudioSource>().volume);
		Assert.Equal("1500", Obj("ScoreText").GetComponent<Text>().text);
	}

	[Fact]
	public void ModesShowTheirNewIconOnceThenStayUnlocked()
	{
		// With no lock pref timed mode is locked and its new icon hidden.
		Assert.True(Built("TimeLock").activeSelf);
		Assert.False(Built("TimeNewIcon").activeSelf);
		PlayerPrefs.SetInt("lock", 1);
		// The first start after lock is set shows the icon, and the next start hides it again.
		Host.Start();
		Assert.True(Built("TimeNewIcon").activeSelf);
		Assert.False(Built("TimeLock").activeSelf);
		Assert.True(Built("FreeLock").activeSelf);
		Host.Start();
		Assert.False(Built("TimeNewIcon").activeSelf);
		Assert.False(Built("TimeLock").activeSelf);
		PlayerPrefs.SetInt("lock20", 1);
		Host.Start();
		Assert.True(Built("FreeNewIcon").activeSelf);
		Assert.False(Built("FreeLock").activeSelf);
	}

	[Fact]
	public void RightAndLeftCycleTheBusesAndTheCameraFollows()
	{
		// Right moves from bus 0 to 1; after a second the camera has reached BusView2, and the
		// locked bus has no play button.
		Do("click MainMenu MenuBtn Play", "click MainMenu MenuBtn Right", "wait 1");
		Assert.Equal(1, MainMenuManager.BusIndex);
		Assert.Null(Obj("MenuBus1"));
		Assert.NotNull(Obj("MenuBus2"));
		Assert.Equal(Obj("BusView2").transform.position, Obj("MenuCamera").transform.position);
		Assert.Null(Obj("PlayButton"));
		Assert.Equal("Unlock After Level5", Obj("BusPriceText").GetComponent<Text>().text);
		// Two more Rights wrap 1 to 2 to 0, and Left wraps 0 back to 2, so there are three buses.
		Do("click MainMenu MenuBtn Right", "click MainMenu MenuBtn Right");
		Assert.Equal(0, MainMenuManager.BusIndex);
		Do("click MainMenu MenuBtn Left");
		Assert.Equal(2, MainMenuManager.BusIndex);
		Assert.Equal("Unlock After Level 10", Obj("BusPriceText").GetComponent<Text>().text);
	}

	[Fact]
	public void ScoreUnlocksTheChosenBus()
	{
		// With a score of 3000, Left wraps to bus 2 and its play button appears.
		PlayerPrefs.SetInt("Score", 3000);
		Do("click MainMenu MenuBtn Play", "click MainMenu MenuBtn Left");
		Assert.NotNull(Obj("PlayButton"));
		Assert.Equal("Unlock After Level 5", Obj("BusPriceText").GetComponent<Text>().text);
	}

	[Fact]
	public void PanelsStepForwardAndBackAndEscapeAsksToQuit()
	{
		// Next saves the chosen bus index, 1, as playerbus.
		Do("click MainMenu MenuBtn Play", "click MainMenu MenuBtn Right", "click MainMenu MenuBtn Next");
		Assert.NotNull(Obj("ModePanel"));
		Assert.Equal(1, PlayerPrefs.GetInt("playerbus"));
		Do("click MainMenu MenuBtn Back");
		Assert.NotNull(Obj("BusPanel"));
		// Escape steps back a panel; on the main panel it opens the quit prompt instead.
		Do("key Escape");
		Assert.NotNull(Obj("MainPanel"));
		Do("key Escape");
		Assert.NotNull(Obj("QuitPanel"));
		Do("click MainMenu MenuBtn No");
		Assert.Null(Obj("QuitPanel"));
		// A second Escape closes the prompt it just opened.
		Do("key Escape", "key Escape");
		Assert.Null(Obj("QuitPanel"));
		Assert.Contains("[quit]", Printed("key Escape", "click MainMenu MenuBtn Yes"));
	}

	[Fact]
	public void ModesOpenTheirLevelsOrStartFreeMode()
	{
		// Button 1 opens the normal level list, while button 3 opens timed levels and saves Mode
		// 3.
		Do("click MainMenu MenuBtn Play", "click MainMenu MenuBtn Next", "click MainMenu MenuBtn 1");
		Assert.NotNull(Obj("LevelPanel"));
		Do("click MainMenu MenuBtn Back", "click MainMenu MenuBtn 3");
		Assert.NotNull(Obj("TimeLevelPanel"));
		Assert.Equal(3, PlayerPrefs.GetInt("Mode"));
		Do("click MainMenu MenuBtn Back", "click MainMenu MenuBtn 2");
		Assert.Equal(21, MainMenuManager.LevelSelected);
		Assert.Equal("Game", Scene);
	}

	[Fact]
	public void OnlyUnlockedLevelsLoadAndLockedOnesShowTheLockedSprite()
	{
		// With only level 1 unlocked, level 2 shows the Locked sprite and clicking it keeps the
		// menu.
		Do("click MainMenu MenuBtn Play", "click MainMenu MenuBtn Next", "click MainMenu MenuBtn 1", "wait 0.1");
		Assert.Equal("Open", Obj("Level1").GetComponent<Image>().sprite.name);
		Assert.Equal("Locked", Obj("Level2").GetComponent<Image>().sprite.name);
		Do("click MainMenu LevelSelect 2");
		Assert.Equal("MainMenu", Scene);
		Do("click MainMenu LevelSelect 1");
		Assert.Equal("Game", Scene);
		Assert.Equal(1, MainMenuManager.LevelSelected);
	}

	[Fact]
	public void SoundSettingIsSavedAndAppliedToMenuAndCameraAudio()
	{
		// The camera's AudioSource is taken up front; camaudio applies the saved setting by
		// enabling or disabling it.
		var cameraAudio = cameraaudio.Instance.came1.GetComponent<AudioSource>();
		Do("click MainMenu MenuBtn soundoff", "click CameraAudio camaudio");
		Assert.Equal(0, PlayerPrefs.GetInt("soundenable"));
		Assert.Equal(0f, Obj("MainMenu").GetComponent<AudioSource>().volume);
		Assert.False(cameraAudio.enabled);
		Do("click MainMenu MenuBtn soundon", "click CameraAudio camaudio");
		Assert.Equal(1f, Obj("MainMenu").GetComponent<AudioSource>().volume);
		Assert.True(cameraAudio.enabled);
	}

	[Fact]
	public void LinksOpenTheirAddresses()
	{
		var printed = Printed("click MainMenu MenuBtn Rateus", "click MainMenu MenuBtn moreapp", "click MainMenu MenuBtn share");
		Assert.Contains("[open URL] https://play.google.com/store/apps/details?id=com.samplestudio", printed);
		Assert.Contains("[open URL] https://play.google.com/store/apps/developer?id=Sample+Studio", printed);
	}

	[Fact]
	public void AdNetworksAreSetUpOnceAndItsButtonsShowAndHideAds()
	{
		// Network ids are registered at startup; once cleared, a second start registers none, so
		// setup runs once.
		Assert.Equal("unity-game-id", AdsManager.Instance.ids["unity"]);
		Assert.Equal("banner-id", AdsManager.Instance.ids["admob banner"]);
		AdsManager.Instance.ids.Clear();
		Host.Start();
		Assert.Empty(AdsManager.Instance.ids);
		// These buttons show the small native and Unity ads and hide the banner.
		Do("click AdInitialize showSmallNativeAd", "click AdInitialize showUnityAD", "click AdInitialize hideAdmobBanner");
		Assert.Contains("small native", AdsManager.Instance.shown);
		Assert.Contains("unity video", AdsManager.Instance.shown);
		Assert.False(AdsManager.Instance.bannerShown);
	}
}
