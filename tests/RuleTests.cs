using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules, branches and guards that the jobs rest on.
/// </summary>
public class RuleTests : Play
{
	[Fact]
	public void VideoPickFollowsTheWeightsOfReadyNetworks()
	{
		// Each pass forces one of four equal video draws, and shown gives the log line expected
		// for that draw. At draw 1 the count is 2 because shown[1] is the same AppLovin line
		// already logged at draw 0.
		Load();
		AdManager ad = Get<AdManager>("Ad");
		string[] shown = { "[AppLovin] rewarded", "[AppLovin] rewarded", "[Chartboost] rewarded", "[UnityAds] video" };
		for (int draw = 0; draw < 4; draw++)
		{
			Seed(r => r.Next(0, 4) == draw);
			ad.gameObject.SendMessage("ShowVideo");
			Assert.Equal(draw == 1 ? 2 : 1, Count(shown[draw]));
		}
		// With Android off for every video network, the next ShowVideo should log no network line.
		foreach (AdManager.AdInfo info in ad.video)
		{
			info.Android = false;
		}
		ad.gameObject.SendMessage("ShowVideo");
		// The three distinct lines still total 4, so the fifth call showed nothing.
		Assert.Equal(4, shown.Distinct().Sum(Count));
		// Each of the four shows gave exactly one reward, either a fever or a present, and the
		// fifth gave none.
		Assert.Equal(4, Count("Fever start") + Object.FindObjectsOfType<SpriteRenderer>().Count(r => r.name.EndsWith("Present(Clone)")));
	}

	[Fact]
	public void TvCharacterDrawGivesEachOwnedCharacterItsOwnWeight()
	{
		Load("Zukan1=1", "Zukan2=1");
		TvTapPoint tv = Get<TvTapPoint>("TvTapPoint");
		// Character 0 appears once in expected, so it counts as weight 1 here; with weights 3 and
		// 2 the draw has six slots in all.
		tv.adTapInfoList[1].weight = 3;
		tv.adTapInfoList[2].weight = 2;
		string[] expected = { "tv_chara0", "tv_chara1", "tv_chara1", "tv_chara1", "tv_chara2", "tv_chara2" };
		for (int toNum = 0; toNum < 6; toNum++)
		{
			Seed(r => r.Next(0, 6) == toNum);
			tv.gameObject.SendMessage("RandomSetAd");
			Assert.Equal(expected[toNum], tv.GetComponent<SpriteRenderer>().sprite.name);
		}
	}

	[Fact]
	public void RewardDrawFollowsTheCharactersWeightsAndTheInterstitialChance()
	{
		Load("fever=1");
		TvTapPoint tv = Get<TvTapPoint>("TvTapPoint");
		// Without the interstitial flag, a draw of 2 out of 6 gives money, 3 gives a gatya present
		// and 5 starts a fever.
		Seed(r => r.Next(0, 6) == 2);
		tv.CreateRandomCoin(false);
		Assert.True(Exists("MoneyPresent(Clone)"));
		Seed(r => r.Next(0, 6) == 3);
		tv.CreateRandomCoin(false);
		Assert.True(Exists("GatyaPresent(Clone)"));
		Seed(r => r.Next(0, 6) == 5);
		tv.CreateRandomCoin(false);
		Assert.Equal(1, Count("Fever start"));
		// With the interstitial flag, a first draw of 80 out of 100 gives no interstitial present,
		// while 79 and 0 do; the second draw of 1 or 2 out of 5 then picks gatya or money.
		Seed(r => r.Next(0, 100) == 80);
		tv.CreateRandomCoin(true);
		Assert.False(Exists("GatyaPresentInterstitial(Clone)") || Exists("MoneyPresentInterstitial(Clone)"));
		Seed(r => r.Next(0, 100) == 79 && r.Next(0, 5) == 1);
		tv.CreateRandomCoin(true);
		Assert.True(Exists("GatyaPresentInterstitial(Clone)"));
		Seed(r => r.Next(0, 100) == 0 && r.Next(0, 5) == 2);
		tv.CreateRandomCoin(true);
		Assert.True(Exists("MoneyPresentInterstitial(Clone)"));
	}

	[Fact]
	public void InterstitialChanceIsAPercent()
	{
		Load();
		AdManager ad = Get<AdManager>("Ad");
		ad.showInterstitialProb = 20;
		// A draw of 20 against a chance of 20 shows nothing and 19 shows one, so it shows only
		// when the draw is below the chance. A chance of 0 never shows and 100 shows even at 99.
		Seed(r => r.Next(0, 100) == 20);
		ad.gameObject.SendMessage("ShowInterstitial");
		Assert.Equal(0, Count("ShowInterstitial"));
		Seed(r => r.Next(0, 100) == 19);
		ad.gameObject.SendMessage("ShowInterstitial");
		Assert.Equal(1, Count("ShowInterstitial"));
		ad.showInterstitialProb = 0;
		Seed(r => r.Next(0, 100) == 0);
		ad.gameObject.SendMessage("ShowInterstitial");
		Assert.Equal(1, Count("ShowInterstitial"));
		ad.showInterstitialProb = 100;
		Seed(r => r.Next(0, 100) == 99);
		ad.gameObject.SendMessage("ShowInterstitial");
		Assert.Equal(2, Count("ShowInterstitial"));
	}

	[Fact]
	public void WebAdStaysHiddenWhileAWindowANoticeOrAFadeIsUp()
	{
		Load("Help=1");
		AdManager ad = Get<AdManager>("Ad");
		IconManager icons = Get<IconManager>("IconManager");
		// Menu, help, popup, a Notice object and an opaque BlackOut each keep the web ad hidden,
		// so only the last call counts as a show.
		icons.SetIsOpenMenu(true);
		ad.EnableWebAd();
		icons.SetIsOpenMenu(false);
		icons.SetIsOptionHelp(true);
		ad.EnableWebAd();
		icons.SetIsOptionHelp(false);
		icons.SetIsPopup(true);
		ad.EnableWebAd();
		icons.SetIsPopup(false);
		GameObject notice = new GameObject("Notice(Clone)");
		ad.EnableWebAd();
		Object.Destroy(notice);
		// Object.Destroy takes effect at the end of the frame, so a frame must pass before the
		// Notice no longer blocks.
		Host.Frame();
		Get<Image>("BlackOut").color = Color.black;
		ad.EnableWebAd();
		Assert.False(Get<SpriteRenderer>("ad_bg").enabled);
		Get<Image>("BlackOut").color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		ad.EnableWebAd();
		Assert.True(Get<SpriteRenderer>("ad_bg").enabled);
		Assert.Equal(1, Count(Web + "show()"));
	}

	[Fact]
	public void AdTimerFinishesUntilItStartsAgainAndTheTvIgnoresTheTitle()
	{
		Load();
		ExecManager exec = Get<ExecManager>("AdExecManager");
		exec.StartExec(1);
		// The timer is not finished at 2.9 seconds but is by 3.1.
		Wait(2.9f);
		Assert.False(exec.IsFinish());
		Wait(0.2f);
		Assert.True(exec.IsFinish());
		// This point on the title screen must not open the TV ad window.
		Tap(-352.0f, 353.5f);
		Assert.False(Exists("AdPopWindow"));
		exec.StartExec(1);
		Assert.False(exec.IsFinish());
	}

	[Fact]
	public void ReviewPromptComesEveryThirdStartUntilTurnedOffAndNoInPlayClosesIt()
	{
		// A count of 1 gives no prompt. At 2 NotShowReview keeps the window closed and the state
		// at MAIN. At 5 it opens, and this tap turns it off.
		Load("ReviewCount=1");
		StartPlay();
		Assert.False(Exists("ReviewWindow(Clone)"));
		Load("ReviewCount=2", "NotShowReview=1");
		StartPlay();
		Assert.False(Exists("ReviewWindow(Clone)"));
		Assert.Equal(GameManager.GAME_STATE.MAIN, Get<GameManager>("GameManager").GetGameState());
		Load("ReviewCount=5");
		StartPlay();
		Tap(150.0f, -100.0f);
		Assert.True(PlayerPrefs.HasKey("NotShowReview"));
		// The popup flag is set and the icon collider disabled first, so the No tap is seen to
		// clear the flag and re-enable the collider.
		Get<GameManager>("GameManager").SetGameState(GameManager.GAME_STATE.MAIN);
		Get<IconManager>("IconManager").SetIsPopup(true);
		Get<BoxCollider2D>("main_icon02").enabled = false;
		Tap(0.0f, -100.0f);
		Assert.False(Exists("ReviewWindow(Clone)"));
		Assert.False(Get<IconManager>("IconManager").GetIsPopup());
		Assert.True(Get<BoxCollider2D>("main_icon02").enabled);
	}

	[Fact]
	public void TrashStopsAtItsMaximumAndIsPutOutAgainOnceOneIsCleaned()
	{
		Load();
		StartPlay();
		// After 12 seconds the trash stops at five, and three seconds after one is cleaned there
		// are five again.
		Wait(12.0f);
		Assert.Equal(5, Object.FindObjectsOfType<Trash>().Length);
		Transform trash = GameObject.Find("Trash(Clone)").transform;
		Tap(trash.position.x, trash.position.y);
		Wait(3.0f);
		Assert.Equal(5, Object.FindObjectsOfType<Trash>().Length);
	}

	[Fact]
	public void HiddenAppliIconAndASecondCaptureDoNothing()
	{
		Load("Zukan81=1");
		// With the Appli icon fully transparent, a tap on its spot must not open a URL.
		Assert.Equal(0.0f, Get<Image>("title_Appli").color.a);
		Tap(200.0f, -400.0f);
		Assert.Equal(0, Count(Native + "postsns.postsns.execByURL("));
		GameObject sns = GameObject.Find("postSNS");
		// A second capture request while one is pending adds no further post-render step.
		sns.SendMessage("TakeScreenShot");
		sns.SendMessage("TakeScreenShot");
		Assert.Equal(1, Count("SetPostRender"));
	}
}
