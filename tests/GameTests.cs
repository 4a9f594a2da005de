/*
 * Drives the scenes through Program.Act and checks the printed screen and the shared statics. Key
 * and method actions run one quarter-second frame, and "wait S" runs S times four frames, so a
 * load begun at progress 0 opens its scene after four frames. Statics in ECDGlobalVariables,
 * SpawnTraffic and AdsManager persist from one test to the next.
 */
using UnityEngine;
using Xunit;

// The game's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// xUnit builds an instance per test, so this runs before each one: clearing prefs drops unlock
	/// keys left by earlier tests, and Ann is the name the messages below show.
	/// </summary>
	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetString("PlayerName", "Ann");
	}

	[Fact]
	public void ModeSelectionClearsTheModeAndTimeTrialLoadsItsMenu()
	{
		// These are values the mode menu's Start is expected to reset: the flag cleared, volume 0,
		// time scale 1 and the banner hidden.
		ECDGlobalVariables.TimeTrialMoodLevel2 = true;
		Time.timeScale = 0;
		AudioListener.volume = 1;
		AdsManager.SharedObject().ShowBanner();
		Program.Act("scene ModeSelection");
		Assert.False(ECDGlobalVariables.TimeTrialMoodLevel2);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AdsManager.SharedObject().bannerShown);

		// The click's own frame brings progress to 0.25, shown as 25 %; wait 1 then reaches 1 on
		// its third frame and opens TimeTrial.
		Assert.Contains("Text_Progress: shown \"25 %\"", Program.Act("OnTimeTrialButtonClick"));
		Assert.True(GameObject.Find("Sound_Click").GetComponent<AudioSource>().isPlaying);
		Assert.StartsWith("[TimeTrial]", Program.Act("wait 1"));
	}

	/// <summary>
	/// Screen prints the scene name as the script passed it, so the expected casing matters. Open
	/// matches it lowercased, and ObjectiveMode has no case there, so that scene opens empty.
	/// </summary>
	[Theory]
	[InlineData("OnObjectiveButtonClick", "[ObjectiveMode]")]
	[InlineData("OnEndlessButtonClick", "[CCPPLayScene1]")]
	[InlineData("OnBackButtonClick", "[Menu]")]
	[InlineData("Escape", "[Menu]")]
	public void ModeSelectionButtonsLoadTheirScenes(string action, string scene)
	{
		Program.Act("scene ModeSelection");
		Program.Act(action);
		Assert.StartsWith(scene, Program.Act("wait 1"));
		Assert.Equal(action == "OnEndlessButtonClick", ECDGlobalVariables.EndLessMode);
	}

	[Fact]
	public void MenuButtonsTurnKinematicAtMinus310()
	{
		Program.Act("scene ModeSelection");
		Rigidbody2D last = GameObject.Find("TimeTrialButton").GetComponent<Rigidbody2D>();
		// The button sits just above -310 and then at it; each wait 0.25 is one Update.
		GameObject.Find("ObjectiveButton").transform.localPosition = new Vector3(0, -309.9f, 0);
		Program.Act("wait 0.25");
		Assert.False(last.isKinematic);
		GameObject.Find("ObjectiveButton").transform.localPosition = new Vector3(0, -310, 0);
		Program.Act("wait 0.25");
		Assert.True(last.isKinematic);
	}

	[Fact]
	public void TimeTrialMenuShowsLocksAndStartsTheChosenLevel()
	{
		// TML3 at 1 hides Lock3, while TML4 at 2 and an unset TML2, which GetInt reads as 0, leave
		// their locks shown.
		PlayerPrefs.SetInt("TML3", 1);
		PlayerPrefs.SetInt("TML4", 2);
		ECDGlobalVariables.EndLessMode = true;
		string screen = Program.Act("scene TimeTrial");
		Assert.Contains("Lock2: shown", screen);
		Assert.Contains("Lock3: hidden", screen);
		Assert.Contains("Lock4: shown", screen);
		Assert.Contains("ImageMsg: hidden", screen);
		Assert.Contains("back_Button: shown", screen);
		Assert.False(ECDGlobalVariables.EndLessMode);
		Assert.Equal(-1, ECDGlobalVariables.levelcount);

		screen = Program.Act("OnLevel2ButtonClick");
		Assert.Equal(0.3f, GameObject.Find("Bg").transform.rotation.eulerAngles.z, 4);
		Assert.Contains("Hi! Ann, You have to Destroy enemy. Vehicle is not Strong enough, You just have to hit it with 5 bullets", screen);
		Assert.Contains("back_Button: hidden", screen);
		Assert.True(ECDGlobalVariables.TimeTrialMood && ECDGlobalVariables.TimeTrialMoodLevel2);
		Assert.False(ECDGlobalVariables.TimeTrialMoodLevel1 || ECDGlobalVariables.TimeTrialMoodLevel3 || ECDGlobalVariables.TimeTrialMoodLevel4);
		Assert.Equal(2, ECDGlobalVariables.levelcount);

		Assert.Contains("Text_Loading: shown \"25 %\"", Program.Act("OnOkButtonClick"));
		Assert.StartsWith("[CCPPlayScene1]", Program.Act("wait 1"));
		Program.Act("scene TimeTrial");
		// Unlike the async loads above, the scene changes within this single action.
		Assert.StartsWith("[ModeSelection]", Program.Act("OnBackButtonClick"));
	}

	[Theory]
	[InlineData("Escape")]
	[InlineData("OnClickButton")]
	public void HelpGoesBackToTheMenu(string action)
	{
		Program.Act("scene Help");
		Assert.StartsWith("[Menu]", Program.Act(action));
	}

	[Fact]
	public void SpaceTurnsBothBrakeLightsOn()
	{
		Assert.Contains("BrakeLightLeft: hidden", Program.Act("scene CCPPlayScene1"));
		string screen = Program.Act("Space");
		Assert.Contains("BrakeLightLeft: shown", screen);
		Assert.Contains("BrakeLightRight: shown", screen);
	}

	[Fact]
	public void WinningTimeTrialLevel1UnlocksLevel2()
	{
		Program.Act("scene TimeTrial");
		Program.Act("OnLevel1ButtonClick");
		Program.Act("OnOkButtonClick");
		// Level 1 starts at width 3. Damage of 50 keeps it there, 150 in all gives 2, and 300 in
		// all removes the car, leaves an Explosion clone at its z of 40, and hides Lock2 on the
		// next visit.
		Assert.Contains("width 3", Program.Act("wait 1"));
		Assert.Contains("width 3", Program.Act("ReduceHealth 50"));
		Assert.Contains("width 2", Program.Act("ReduceHealth 100"));
		Program.Act("ReduceHealth 100");
		string screen = Program.Act("ReduceHealth 50");
		Assert.Contains("HealthCube: shown, width 1", screen);
		Assert.Contains("Text_Msg: shown \"Congratulations! Ann, Enjoy next Level\"", screen);
		Assert.DoesNotContain("EnemyCar", screen);
		Assert.Equal(40, GameObject.Find("Explosion(Clone)").transform.position.z);
		Assert.True(ECDGlobalVariables.isLevelComplate);
		Assert.Contains("Lock2: hidden", Program.Act("scene TimeTrial"));
	}

	[Theory]
	[InlineData("ObjectiveMoodLevel1", 3)]
	[InlineData("TimeTrialMoodLevel2", 5)]
	[InlineData("ObjectiveMoodLevel3", 8)]
	[InlineData("EndLessMode", 1)]
	[InlineData("TimeTrialMoodLevel4", 10)]
	public void EnemyHealthFollowsTheMode(string flag, int width)
	{
		// ModeSelection's Start is relied on to clear the flags left by earlier tests, so only the
		// flag set by reflection decides the width.
		Program.Act("scene ModeSelection");
		typeof(ECDGlobalVariables).GetField(flag).SetValue(null, true);
		Assert.Contains("width " + width, Program.Act("scene CCPPlayScene1"));
	}

	[Fact]
	public void LevelFlagWinsOverEndlessAndUnlocksItsNextLevel()
	{
		Program.Act("scene ModeSelection");
		// The level flag gives width 8 rather than the endless 1, and 800 damage wins the level
		// and stores OML4 as 1.
		ECDGlobalVariables.EndLessMode = ECDGlobalVariables.ObjectiveMoodLevel3 = true;
		Assert.Contains("width 8", Program.Act("scene CCPPlayScene1"));
		Program.Act("ReduceHealth 800");
		Assert.Equal(1, PlayerPrefs.GetInt("OML4"));
	}

	[Fact]
	public void EndlessEnemyDiesOnceAndCounts()
	{
		Program.Act("scene ModeSelection");
		Program.Act("OnEndlessButtonClick");
		Program.Act("wait 1");
		EnemyCarHealth enemy = GameObject.Find("EnemyCar").GetComponent<EnemyCarHealth>();
		// Two hits with no frame between them still lower the road count only from 5 to 4 and the
		// total by one; the car leaves on the next frame.
		SpawnTraffic.NoOfVehiclesOnRoadenemy = 5;
		int destroyed = ECDGlobalVariables.TotalEnemyDestroyed;
		enemy.ReduceHealth(100);
		enemy.ReduceHealth(100);
		Assert.Equal(4, SpawnTraffic.NoOfVehiclesOnRoadenemy);
		Assert.Equal(destroyed + 1, ECDGlobalVariables.TotalEnemyDestroyed);
		Assert.Contains("Text_Msg: shown \"\"", Program.Act("wait 0.25"));
		Assert.Null(GameObject.Find("EnemyCar"));
	}

	[Fact]
	public void AdsShowBackgroundsThenBannerAndOneInterstitialARun()
	{
		// The shared AdsManager's banner is hidden first. The backgrounds show 2 s after Start,
		// the banner within 3 s more, and a second Menu visit adds no interstitial.
		AdsManager ads = AdsManager.SharedObject();
		ads.HideBanner();
		Program.Act("scene Menu");
		Assert.True(ads.initialized && !ads.logger && !ads.testMode && ads.showBannerAtTop);
		Assert.Equal("ca-app-pub-0000000000000000/0000000001", ads.admobIntertitialID);
		Assert.Contains("BG1: hidden", Program.Act("wait 1.75"));
		string screen = Program.Act("wait 0.25");
		Assert.Contains("BG1: shown", screen);
		Assert.Contains("BG2: shown", screen);
		Assert.False(ads.bannerShown);
		Program.Act("wait 3");
		Assert.True(ads.bannerShown);
		Assert.Equal(1, ads.interstitials);
		Program.Act("scene Menu");
		Program.Act("wait 5");
		Assert.Equal(1, ads.interstitials);
	}
}
