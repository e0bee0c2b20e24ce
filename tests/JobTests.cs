/*
 * Each test starts a fresh game from a save given as KEY=VALUE lines, drives it with Play's Wait,
 * Tap, Pointer and Seed calls, and checks the outcome in the scene's objects, in PlayerPrefs and
 * in the console lines that the scripts and stubs write. Load starts scene 1, and LoadScene(0)
 * starts the splash. Frames advance by a fixed 1/30 s, so Wait(s) runs about s × 30 frames, and
 * each Tap spends a press frame and a release frame. Count matches line starts, so a prefix such
 * as Native counts every logged call under it.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job of shared/JOBS.md, through the scenes as the example joins them.
/// </summary>
public class JobTests : Play
{
	/// <summary>
	/// LoadScene's Wait(0.05f) runs two frames (time 0 and 0.033, stopping at 0.067).
	/// SceneManager.LoadScene only sets Host.loadScene, so the first frame builds scene 0 at its
	/// end and the second runs its scripts' Start and Update.
	/// </summary>
	[Fact]
	public void SplashPlaysItsSoundAndSwitchesToTheMainScene()
	{
		LoadScene(0);
		Assert.Equal(1, Count("[AudioSource] PlayOneShot GAGEX"));
		Assert.True(Exists("GameManager"));
		Assert.False(Exists("top"));
	}

	[Fact]
	public void TitleFadesItsLogosAndStartsOnATapAboveTheBottom()
	{
		Load();
		Assert.False(Get<Image>("title_ui01").enabled);
		Assert.False(Get<Text>("title_text01").enabled);
		// A press and release at the centre. Wait(0.6f) then runs about 18 more frames, after
		// which the logo must be gone.
		Tap(0.0f, 0.0f);
		Wait(0.6f);
		Assert.False(Exists("title_logo01"));
		Assert.Equal(1, Count("[AudioSource] Play MAIN (loop)"));
		// Tap adds half the 640 × 1136 screen, so this press lands at screen point (420, 268). It
		// must leave Title in place, unlike the centre tap after it.
		Tap(100.0f, -300.0f);
		Assert.True(Exists("Title"));
		Tap(0.0f, 0.0f);
		Assert.Equal(1, Count("[AudioSource] PlayOneShot BUTTON_OK"));
		Assert.True(Exists("HelpWindow(Clone)"));
		Assert.True(Get<IconManager>("IconManager").GetIsOptionHelp());
		Assert.False(Exists("Title"));
		Assert.Equal(GameManager.GAME_STATE.MAIN, Get<GameManager>("GameManager").GetGameState());
	}

	[Fact]
	public void ShareIconsPostACapturedPngAndAppliOpensTheStore()
	{
		Load("Zukan81=1", "Zukan82=1");
		// An empty old.png is put in the folder first, so Single below also checks that only the
		// new capture is left there.
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllText(Path.Combine(Application.persistentDataPath, "old.png"), "");
		Tap(-200.0f, -400.0f);
		Wait(0.2f);
		string png = Directory.GetFiles(Application.persistentDataPath).Single();
		// 137, 80, 78, 71 are the first four bytes of the PNG signature, so the captured file must
		// be a PNG.
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(png).Take(4));
		// AndroidJavaClass logs a call only when it differs from the last call of that class, so
		// each expected count of 1 is the first such call.
		Assert.Equal(1, Count(Native + "postsns.postsns.execLineWithImage(テスト, market://details?id=example.game, " + Application.persistentDataPath + "/" + Path.GetFileName(png) + ")"));
		Tap(-100.0f, -400.0f);
		Wait(0.2f);
		Assert.Equal(1, Count(Native + "postsns.postsns.execTweetWithImage(テスト, market://details?id=example.game, "));
		Tap(0.0f, -400.0f);
		Wait(0.2f);
		Assert.Equal(1, Count(Native + "postsns.postsns.execFacebookWithImage(テスト, , "));
		Tap(200.0f, -400.0f);
		Assert.Equal(1, Count(Native + "postsns.postsns.execByURL(market://details?id=example.game)"));
	}

	[Fact]
	public void ReviewPromptOpensTheStoreOnYesAndStartsPlayOnNo()
	{
		Load("ReviewCount=2");
		StartPlay();
		GameManager game = Get<GameManager>("GameManager");
		Assert.True(Exists("ReviewWindow(Clone)"));
		Assert.Equal(GameManager.GAME_STATE.TITLE, game.GetGameState());
		// The first tap must open the store and save NotShowReview. The later tap at (0, -100)
		// must close the window and move the game to MAIN.
		Tap(-150.0f, -100.0f);
		Assert.Equal(1, Count(Native + "postsns.postsns.execByURL(market://details?id=example.game)"));
		Assert.True(PlayerPrefs.HasKey("NotShowReview"));
		Tap(0.0f, -100.0f);
		Assert.Equal(GameManager.GAME_STATE.MAIN, game.GetGameState());
		Assert.False(Exists("ReviewWindow(Clone)"));
	}

	[Fact]
	public void TrashIsThrownOnAPressOnceAndDestroyedBelowTheScreen()
	{
		Load();
		// About 63 frames, by which a Trash clone must exist under SetColliderGrp.
		Wait(2.1f);
		Transform trash = GameObject.Find("Trash(Clone)").transform;
		Assert.Equal("SetColliderGrp", trash.parent.name);
		// The position is read again before every tap, so each tap follows the trash. The first
		// tap must not play CLEEN yet, and three taps must play it exactly once.
		Tap(trash.position.x, trash.position.y);
		Assert.Equal(0, Count("[AudioSource] PlayOneShot CLEEN"));
		Tap(trash.position.x, trash.position.y);
		Tap(trash.position.x, trash.position.y);
		Assert.Equal(1, Count("[AudioSource] PlayOneShot CLEEN"));
		Assert.Equal(1, PlayerPrefs.GetInt("TapNum"));
		// GetComponent skips destroyed components, and Kill also removes them, so a destroyed
		// collider reads as null.
		Assert.Null(trash.GetComponent<BoxCollider2D>());
		Wait(3.0f);
		// The implicit bool conversion is false once Kill has marked the object destroyed, so this
		// checks that the trash is gone within about 90 frames.
		Assert.False(trash.gameObject);
	}

	[Fact]
	public void TvRollsOutWhenTheTimerEndsAndATapOpensOneAdWindow()
	{
		Load();
		StartPlay();
		Transform tv = GameObject.Find("TvTapPoint").transform;
		// About 75 frames in, the TV must sit at x = -352. About 60 frames later it must have
		// reached (-248.5, 353.5).
		Wait(2.5f);
		Assert.Equal(-352.0f, tv.localPosition.x);
		Wait(2.0f);
		Assert.Equal(new Vector3(-248.5f, 353.5f, 0.0f), tv.localPosition);
		Assert.Equal(1, Count(Web + "hide()"));
		Tap(-248.5f, 353.5f);
		Tap(-248.5f, 353.5f);
		// The second tap must not open another window. FindObjectsOfType gives one SpriteRenderer
		// per GameObject, so Single counts the GameObjects named AdPopWindow.
		Assert.Single(Object.FindObjectsOfType<SpriteRenderer>(), r => r.name == "AdPopWindow");
		Assert.Equal("tv_bg0", Get<SpriteRenderer>("AdPopWindow").sprite.name);
		IconManager icons = Get<IconManager>("IconManager");
		Assert.True(icons.GetIsPopup() && icons.GetIsOpenMenu());
		Assert.Equal(0.5f, Get<SpriteRenderer>("main_icon01").color.a);
		Assert.False(Get<BoxCollider2D>("Trash(Clone)").enabled);
		Assert.Equal(1, Count("[AudioSource] PlayOneShot TV_TAP"));
	}

	[Fact]
	public void RewardedVideoGivesFeverFirstThenAPresent()
	{
		Load();
		GameObject ad = GameObject.Find("Ad");
		// Seed tries seeds 0, 1, 2 … until a fresh System.Random with that seed gives 3 on Next(0,
		// 4). The stub's Random.Range(0, 4) makes that same Next call, so the game's next such
		// draw is 3.
		Seed(r => r.Next(0, 4) == 3);
		ad.SendMessage("ShowVideo");
		Assert.Equal(1, Count("Fever start"));
		Assert.Equal(1, PlayerPrefs.GetInt("fever"));
		// Two draws in order this time: Next(0, 4) below 2, then Next(0, 6) below 3.
		Seed(r => r.Next(0, 4) < 2 && r.Next(0, 6) < 3);
		ad.SendMessage("ShowVideo");
		Assert.Equal(1, Count("[AppLovin] rewarded video shown"));
		Assert.True(Exists("MoneyPresent(Clone)"));
	}

	[Fact]
	public void InterstitialShowsTheNetworkDrawnAndRewardsOnClose()
	{
		Load();
		Get<TvTapPoint>("TvTapPoint").interstitialProb = 100;
		GameObject ad = GameObject.Find("Ad");
		string[] shown = { "[FiveAd] interstitial", "[nend] interstitial", "[i-mobile] interstitial", "AdCrops", "[Chartboost] interstitial" };
		// draws[i] is the forced result of Next(0, 8) for shown[i]: 0 must pick FiveAd, 2 nend, 4
		// i-mobile, 6 AdCrops and 7 Chartboost.
		int[] draws = { 0, 2, 4, 6, 7 };
		for (int i = 0; i < shown.Length; i++)
		{
			Seed(r => r.Next(0, 8) == draws[i]);
			ad.SendMessage("ShowInterstitial", true);
			Assert.Equal(1, Count(shown[i]));
			// Present clones must add up and stop at three: i = 0, 1, 2, 3, 4 expects 1, 2, 3, 3,
			// 3.
			Assert.Equal(System.Math.Min(i + 1, 3), Object.FindObjectsOfType<SpriteRenderer>().Count(r => r.name.EndsWith("PresentInterstitial(Clone)")));
		}
	}

	[Fact]
	public void WebAdShowsAfterEnableReloadsHidesAndIsDeletedOnQuit()
	{
		Load("Help=1");
		AdManager ad = Get<AdManager>("Ad");
		SpriteRenderer backdrop = Get<SpriteRenderer>("ad_bg");
		// Before EnableWebAd, a show must log nothing.
		ad.ShowWebAd();
		Assert.Equal(0, Count(Web + "show()"));
		ad.EnableWebAd();
		Assert.Equal(1, Count(Web + "create(640, 1136)"));
		Assert.True(backdrop.enabled);
		// About 303 frames, past the 10 s mark at which one reload() must be logged.
		Wait(10.1f);
		Assert.Equal(1, Count(Web + "reload()"));
		ad.HideWebAd();
		Assert.False(backdrop.enabled);
		ad.ShowWebAd();
		Assert.Equal(2, Count(Web + "show()"));
		ad.DisableWebAd();
		// After DisableWebAd, a show must add no show() line, so the count stays at 2.
		ad.ShowWebAd();
		Assert.Equal(2, Count(Web + "show()"));
		// Host.Quit calls OnApplicationQuit on every enabled script, and that must delete the web
		// view once.
		Host.Quit();
		Assert.Equal(1, Count(Web + "delete()"));
	}

	[Fact]
	public void AdColonyVideoRewardsOnlyFromAnAvailableZone()
	{
		Load();
		AdColonyManager adColony = Get<AdColonyManager>("AdColony");
		adColony.ShowVideo();
		Assert.Equal(1, Count("[AdColony] video shown in zone adcolony-zone"));
		Assert.Equal(1, Count("Fever start"));
		// With an empty zone and a new Initialize, the next video must be unavailable. The
		// [AdColony] count staying at 1 checks that no second video line appears.
		adColony.Android_ZoneID = "";
		adColony.Initialize();
		adColony.ShowVideo();
		Assert.Equal(1, Count("Video Not Available"));
		Assert.Equal(1, Count("[AdColony]"));
	}

	[Fact]
	public void AnalyticsSessionFollowsLaunchPauseAndResume()
	{
		Load();
		// Host.Pause sends OnApplicationPause with the flag to every enabled script. The [AdBrix]
		// lines must match calls exactly, in order and with no extra line.
		Host.Pause(true);
		Host.Pause(false);
		string[] calls = { "InitPlugin", "startApplication", "startSession", "endSession", "startSession" };
		Assert.Equal(calls.Select(call => "[AdBrix] " + call), Lines().Where(line => line.StartsWith("[AdBrix]")));
	}

	[Fact]
	public void WeekTimerMovesTheDayAndSetsTheCompleteMark()
	{
		// Saves items 1, 8, 15 … 92 (fourteen ids) and Day=6. After about 20 s the day must show
		// day0, and after 20 s more the save must hold Day=1 with the complete mark fully opaque.
		Load(Enumerable.Range(0, 99).Where(id => id % 7 == 1).Select(id => "Zukan" + id + "=1").Append("Day=6").ToArray());
		Wait(20.1f);
		Assert.Equal("day0", Get<SpriteRenderer>("top_ui_info01").sprite.name);
		Assert.Equal(0.0f, Get<SpriteRenderer>("gacha_info08").color.a);
		Wait(20.0f);
		Assert.Equal(1, PlayerPrefs.GetInt("Day"));
		Assert.Equal("day1", Get<SpriteRenderer>("top_ui_info01").sprite.name);
		Assert.Equal(1.0f, Get<SpriteRenderer>("gacha_info08").color.a);
	}

	[Fact]
	public void LetterIconOpensTheFirstUnreadLetterOnlyInPlayWithNoPopup()
	{
		Load("Zukan81=1", "Zukan82=1", "Help=1");
		// Before StartPlay, a tap on the letter icon must open nothing.
		Tap(250.0f, 450.0f);
		Assert.False(Exists("DetailWindowData"));
		StartPlay();
		Tap(250.0f, 450.0f);
		// The window must show item 81, the first unread of the two. Only its new mark may be
		// saved as tapped.
		Tap(250.0f, 450.0f);
		GameObject window = GameObject.Find("DetailWindowData");
		Assert.Equal("zukan81", window.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("item 81", Get<Text>("ZukanTextGrp").text);
		Assert.Equal(window.transform, GameObject.Find("ZukanTextGrp").transform.parent);
		Assert.Equal(1, PlayerPrefs.GetInt("TapNewMark81"));
		Assert.False(PlayerPrefs.HasKey("TapNewMark82"));
		Assert.True(Get<IconManager>("IconManager").GetIsPopup());
		Assert.Equal(1, Count(Web + "hide()"));
	}

	[Fact]
	public void CategoryNewMarkHidesOnlyWhenEveryMarkInItsRangeIsTapped()
	{
		Load("Zukan26=1", "Zukan27=1", "Zukan80=1", "Zukan81=1", "TapNewMark81=1");
		string[] marks = { "GAKI", "GOODS", "OMOIDE", "LETTER" };
		// Only mark 81 is saved as tapped, so LETTER alone must have its new mark hidden.
		Assert.Equal(new[] { true, true, true, false }, marks.Select(mark => Get<SpriteRenderer>("new_mark_" + mark).enabled));
	}

	[Fact]
	public void GatyaDetailWindowShowsTheItemAndPopsIn()
	{
		Load("Zukan5=1");
		Scenes.OpenGatya(5);
		Assert.Equal("zukan5", Get<SpriteRenderer>("zukan_obj").sprite.name);
		Assert.Equal(Color.white, Get<SpriteRenderer>("zukan_obj").color);
		Assert.Equal("item 5", Get<Text>("ZukanTextGrp").text);
		Assert.Equal(new[] { "star1", "star02", "star02", "star02", "star02" }, Enumerable.Range(1, 5).Select(i => Get<SpriteRenderer>("star" + i).sprite.name));
		Assert.Equal("gatya_day5", Get<SpriteRenderer>("zukan_info01").sprite.name);
		Assert.Equal("gatya_series2", Get<SpriteRenderer>("zukan_window_info04_1").sprite.name);
		Transform window = GameObject.Find("DetailWindowData").transform;
		// About 3 frames in, the window must be over full size, and about 6 frames later exactly
		// back at 1.
		Wait(0.1f);
		Assert.True(window.localScale.x > 1.0f);
		Wait(0.2f);
		Assert.Equal(1.0f, window.localScale.x);
	}

	[Fact]
	public void AllCompSpriteClosesTheDetailWindowAndFreesTheIcons()
	{
		Load();
		// Sets by hand the popup flag and a disabled icon collider, both of which the tap on
		// AllCompSprite must undo.
		Get<IconManager>("IconManager").SetIsPopup(true);
		Get<BoxCollider2D>("main_icon01").enabled = false;
		Tap(0.0f, -300.0f);
		Assert.False(Get<IconManager>("IconManager").GetIsPopup());
		Assert.True(Get<BoxCollider2D>("main_icon01").enabled);
		Assert.False(Exists("AllCompSprite"));
	}

	[Fact]
	public void EndingSpriteIsDeletedByItsIcon()
	{
		Load();
		Tap(-200.0f, -300.0f);
		Assert.False(Exists("EndingSprite"));
		Assert.True(Exists("Icon"));
	}

	[Fact]
	public void EveryNewPressAsksForAnAdCropsInterstitial()
	{
		Load();
		// The button is held for about 3 frames, but only the first sees GetMouseButtonDown,
		// because Frame copies button into previous at its end. Tap then makes a second press, so
		// two presses give two AdCrops lines.
		Host.Pointer(0.0f, 0.0f, true);
		Wait(0.1f);
		Host.Pointer(0.0f, 0.0f, false);
		Host.Frame();
		Tap(0.0f, 0.0f);
		Assert.Equal(2, Count("AdCrops"));
	}

	[Fact]
	public void ExecUrlOpensTheAddress()
	{
		Load();
		// Host.Call passes the given value to every parameter of the receiver, so the address
		// reaches ExecURL as its argument.
		GameObject.Find("postSNS").SendMessage("ExecURL", "https://example.com/");
		Assert.Equal(1, Count(Native + "postsns.postsns.execByURL(https://example.com/)"));
	}
}
