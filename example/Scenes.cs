/*
 * Builds the two scenes in code and registers them with the host by index. Scene 0 holds a sound
 * manager and the top script. Scene 1 creates the named objects that the game scripts look up by
 * name, adds their components and fills their public fields. The helpers chain: Obj creates and
 * places an object, Drawn adds a SpriteRenderer whose sprite is named after the object, and Box
 * adds a sized collider, each returning the object so calls nest. Objects passed through
 * Host.Prefab become the templates that scripts copy with Instantiate.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The build's two scenes, made in code as Unity would load them: the game's scripts with plain
/// inspector values, and blank placeholder art.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Filled only by MainScene, so OpenGatya works only after scene 1 has been built.
	/// </summary>
	public static GameObject gatyaWindow;

	public static void Register()
	{
		Host.scenes[0] = Splash;
		Host.scenes[1] = MainScene;
	}

	// The game's gacha, which this fragment lacks, opens an item's detail window this way.
	public static void OpenGatya(int id)
	{
		GameObject window = (GameObject)Object.Instantiate(gatyaWindow);
		// ZukanDetailManager.CreateTextGrp finds this name to parent the item's name text, so the
		// copy must carry it.
		window.name = "DetailWindowData";
		window.GetComponent<GatyaDrawDetailWindow>().SetInit(id);
	}

	static void Splash()
	{
		Sound();
		Obj("top").AddComponent<top>();
	}

	static void MainScene()
	{
		// The MainCamera tag lets Camera.main find this camera, and at x and y zero the world
		// centre maps to the screen centre.
		GameObject camera = Obj("Main Camera", 0.0f, 0.0f, -10.0f);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		Obj("Touch").AddComponent<touch>();
		Sound();
		GameObject zukan = Obj("ZukanManager");
		// Sprites zukan0 to zukan98, one for each item id from 0 to 98.
		zukan.AddComponent<ZukanManager>().zukanSprite = Art("zukan", 99);
		ZukanDetailManager detail = Obj("ZukanDetailManager").AddComponent<ZukanDetailManager>();
		// These tables have 99 entries indexed by item id, and their values cycle: id 12 gets 3
		// stars, day 5 and series 0. Days stay in 0-6 and series in 0-2, which matches the 7 and 3
		// sprites set below.
		detail.nameText = Enumerable.Range(0, 99).Select(id => "item " + id).ToArray();
		detail.starNum = Enumerable.Range(0, 99).Select(id => id % 5 + 1).ToArray();
		detail.gatyaDay = Enumerable.Range(0, 99).Select(id => id % 7).ToArray();
		detail.gatyaSeries = Enumerable.Range(0, 99).Select(id => id % 3).ToArray();
		detail.gatyaDaySprite = Art("gatya_day", 7);
		detail.gatyaSeriesSprite = Art("gatya_series", 3);

		// Four drawn icons, main_icon01 to main_icon04, sit at x -200, -40, 120 and 280.
		// IconManager.SetAlpha needs the SpriteRenderer that Drawn adds to each.
		GameObject[] mainIcon = Enumerable.Range(1, 4).Select(i => Box(Drawn(Obj("main_icon0" + i, -360.0f + 160.0f * i, -500.0f)), 120.0f, 120.0f)).ToArray();
		IconManager iconManager = Obj("IconManager").AddComponent<IconManager>();
		iconManager.mainIcon = mainIcon;
		Obj("PageManager").AddComponent<PageManager>();
		// An empty group: spawned trash is parented here, and PageManager broadcasts
		// SetBoxCollider to it.
		Obj("SetColliderGrp");
		Obj("postSNS").AddComponent<postSNS>();
		Obj("BlackOut").AddComponent<Image>().color = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		GameObject review = Drawn(Obj("ReviewWindow"));
		foreach (ReviewButton.BUTTONE_TYPE type in new[] { ReviewButton.BUTTONE_TYPE.YES, ReviewButton.BUTTONE_TYPE.NO, ReviewButton.BUTTONE_TYPE.NOT_SHOW })
		{
			// The buttons are children of the review window, placed 150 apart by the enum's
			// integer value.
			ReviewButton button = Box(Obj(type.ToString(), -150.0f + 150.0f * (int)type, -100.0f, -1.0f, review.transform), 120.0f, 60.0f).AddComponent<ReviewButton>();
			button.type = type;
			button.destroyObj = review;
		}
		GameManager gameManager = Obj("GameManager").AddComponent<GameManager>();
		gameManager.androidAddress = "market://details?id=example.game";
		// GameManager.AddReviewCount instantiates this template on every reviewInterval-th count.
		gameManager.reviewObj = Host.Prefab(review);

		GameObject applovin = Obj("AdApplovin");
		applovin.AddComponent<AdApplovin>().SDKKey = "applovin-key";
		GameObject chartboost = Obj("AdChartboost");
		chartboost.AddComponent<AdChartboost>();
		GameObject unity = Obj("AdUnity");
		unity.AddComponent<AdUnity>().android_ID = "1000000";
		AdColonyManager adColony = Obj("AdColony").AddComponent<AdColonyManager>();
		adColony.Android_AppID = "adcolony-app";
		adColony.Android_ZoneID = "adcolony-zone";
		Obj("FiveAdObj");
		GameObject fiveAd = Obj("AdFiveAd");
		AdFiveAd fiveAdScript = fiveAd.AddComponent<AdFiveAd>();
		fiveAdScript.AndroidAppID = "five-app";
		fiveAdScript.AndroidSlotID = "five-slot";
		GameObject nend = Obj("AdNend");
		AdNend nendScript = nend.AddComponent<AdNend>();
		nendScript.Android_apiKey = "nend-key";
		nendScript.Android_spotId = "nend-spot";
		GameObject iMobile = Obj("AdiMobile");
		AdiMobile iMobileScript = iMobile.AddComponent<AdiMobile>();
		iMobileScript.Android_pubID = "imobile-pub";
		iMobileScript.Android_mediaID = "imobile-media";
		iMobileScript.Android_spotID = "imobile-spot";
		GameObject crops = Obj("AdCrops");
		crops.AddComponent<AdCrops>();
		Obj("AdBrix").AddComponent<AdBrix>();
		AdManager ad = Obj("Ad").AddComponent<AdManager>();
		// Both lists pair an ad object with a weight, and Ad marks each entry for Android. The
		// chartboost object appears in both lists.
		ad.video = new[] { Ad(applovin, 2), Ad(chartboost, 1), Ad(unity, 1) };
		ad.interstitial = new[] { Ad(fiveAd, 2), Ad(nend, 2), Ad(iMobile, 2), Ad(crops, 1), Ad(chartboost, 1) };
		Obj("NendWebView").AddComponent<nendWebView>().reloadSec = 10.0f;
		// The backdrop starts hidden until AdBg.Show enables it.
		Drawn(Obj("ad_bg")).AddComponent<AdBg>().GetComponent<SpriteRenderer>().enabled = false;

		// Two one-off timers: StartExec(0) waits 10 seconds and StartExec(1) waits 3 seconds.
		Obj("AdExecManager").AddComponent<ExecManager>().execTime = new[] { 10.0f, 3.0f };
		GameObject week = Obj("ExecWeekManager");
		ExecManager weekExec = week.AddComponent<ExecManager>();
		weekExec.execTime = new[] { 20.0f };
		// Set to repeat, so after each 20-second countdown ExecManager sends Exec and restarts the
		// same index.
		weekExec.isRepeat = true;
		week.AddComponent<WeekManager>();
		// The seven sprites, day0 to day6, match GameManager's Day value, which SetDay keeps in
		// 0-6.
		Drawn(Obj("top_ui_info01")).AddComponent<Days>().daySprite = Art("day", 7);
		Drawn(Obj("gacha_info08")).AddComponent<SetComplete>();
		Obj("CharaCreateManager").AddComponent<CharaCreateManager>().feverTime = 10.0f;
		// This is the trash template. SetCollider needs its BoxCollider2D, and GomiCreateManager
		// sets the sprite through the Trash component of each copy.
		GameObject trash = Box(Drawn(Obj("Trash")), 80.0f, 80.0f);
		trash.AddComponent<SetCollider>();
		trash.AddComponent<SetCharaScale>();
		trash.AddComponent<Trash>();
		GomiCreateManager gomi = Obj("GomiCreateManager").AddComponent<GomiCreateManager>();
		gomi.trashObj = Host.Prefab(trash);
		gomi.gomiSprite = Art("gomi", 4);
		// A new piece is created every 2 seconds inside x -250 to 250 and y -200 to 200, until
		// maxTrash pieces are counted as out.
		gomi.createTime = 2.0f;
		gomi.areaMin = new Vector2(-250.0f, -200.0f);
		gomi.areaMax = new Vector2(250.0f, 200.0f);

		TvTapPoint tv = Box(Drawn(Obj("TvTapPoint", -352.0f, 353.5f)), 100.0f, 100.0f).AddComponent<TvTapPoint>();
		tv.adTvObj = Host.Prefab(Drawn(Obj("AdTvWindow", 0.0f, 100.0f)));
		// Each present template is a drawn object named after its string.
		tv.presentObj = new[] { "MoneyPresent", "GatyaPresent", "MoneyPresentInterstitial", "GatyaPresentInterstitial" }.Select(name => Host.Prefab(Drawn(Obj(name)))).ToArray();
		tv.adSpriteBg = Art("tv_bg", 5);
		// Five entries for chara ids 0-4, with weights 5, 4, 3, 2 and 1 and the same money, gatya
		// and fever weights.
		tv.adTapInfoList = Enumerable.Range(0, 5).Select(i => new TvTapPoint.AdTapInfo { charaId = i, sprite = Art("tv_chara" + i), weight = 5 - i, randomCreateMoneyWeight = 3, randomCreateGatyaWeight = 2, randomFeverWeight = 1 }).ToArray();

		GameObject title = Obj("Title");
		TitleManager titleManager = title.AddComponent<TitleManager>();
		titleManager.titleObj = new[] { Obj("title_logo01", 0.0f, 200.0f), Obj("title_logo02", 0.0f, 100.0f) };
		titleManager.alphaUi = new[] { Obj("title_ui01", 0.0f, -200.0f, 0.0f, title.transform) };
		titleManager.alphaText = new[] { Obj("title_text01", 0.0f, -250.0f, 0.0f, title.transform) };
		foreach (GameObject obj in titleManager.titleObj.Concat(titleManager.alphaUi))
		{
			obj.AddComponent<Image>();
		}
		titleManager.alphaText[0].AddComponent<Text>().text = "TAP TO START";
		titleManager.helpObj = Host.Prefab(Drawn(Obj("HelpWindow")));
		foreach (TitleIcon.ICON_TYPE type in new[] { TitleIcon.ICON_TYPE.LINE, TitleIcon.ICON_TYPE.TWITTER, TitleIcon.ICON_TYPE.FACEBOOK, TitleIcon.ICON_TYPE.Appli })
		{
			// The extra 100 leaves one empty slot before the Appli icon.
			GameObject icon = Obj("title_" + type, -200.0f + 100.0f * (int)type + (type == TitleIcon.ICON_TYPE.Appli ? 100.0f : 0.0f), -400.0f, 0.0f, title.transform);
			icon.AddComponent<Image>();
			TitleIcon titleIcon = icon.AddComponent<TitleIcon>();
			titleIcon.iconType = type;
			titleIcon.zukanManagerObj = zukan;
			titleIcon.androidAddress = gameManager.androidAddress;
		}

		GameObject letter = Box(Drawn(Obj("LetterIcon", 250.0f, 450.0f)), 80.0f, 80.0f);
		letter.tag = "LetterIcon";
		letter.AddComponent<LetterIcon>().LetterDetailWindow = Host.Prefab(Drawn(Obj("LetterDetailWindow")));
		// The window script is added to the template returned by Host.Prefab, and
		// SetLetterPosition uses that template's drawn SpriteRenderer.
		letter.GetComponent<LetterIcon>().LetterDetailWindow.AddComponent<ZukanDetailWindow>();
		foreach (ZukanDetailManager.OBJ_TYPE type in new[] { ZukanDetailManager.OBJ_TYPE.GAKI, ZukanDetailManager.OBJ_TYPE.GOODS, ZukanDetailManager.OBJ_TYPE.OMOIDE, ZukanDetailManager.OBJ_TYPE.LETTER })
		{
			Drawn(Obj("new_mark_" + type)).AddComponent<CategoryNewMark>().categoryType = type;
		}
		Box(Drawn(Obj("AllCompSprite", 0.0f, -300.0f)), 100.0f, 60.0f).AddComponent<AllCompSprite>();
		GameObject ending = Obj("Icon", -200.0f, -300.0f);
		ending.AddComponent<Icon>();
		// This is a child of Icon, so Icon.DeleteEndingSprite, which scans only direct children,
		// can remove it.
		Box(Drawn(Obj("EndingSprite", -200.0f, -300.0f, 0.0f, ending.transform)), 80.0f, 80.0f).AddComponent<EndingSprite>();

		GameObject gatya = Obj("GatyaDrawDetailWindow");
		GatyaDrawDetailWindow gatyaScript = gatya.AddComponent<GatyaDrawDetailWindow>();
		gatyaScript.mainObjData = Drawn(Obj("zukan_obj", 0.0f, 0.0f, 0.0f, gatya.transform));
		gatyaScript.star02Sprite = Art("star02");
		for (int i = 1; i <= 5; i++)
		{
			// Stars star1 to star5 run from x -60 to 100 in steps of 40. Each is tagged RareStar
			// and keeps its number, 1-5.
			GameObject star = Drawn(Obj("star" + i, -100.0f + 40.0f * i, -150.0f, 0.0f, gatya.transform));
			star.tag = "RareStar";
			star.AddComponent<Star>().index = i;
		}
		Drawn(Obj("zukan_info01", 0.0f, 150.0f, 0.0f, gatya.transform));
		Drawn(Obj("zukan_window_info04_1", 0.0f, 120.0f, 0.0f, gatya.transform));
		gatyaWindow = Host.Prefab(gatya);
	}

	static void Sound()
	{
		GameObject obj = Obj("SoundManager");
		obj.AddComponent<AudioSource>();
		SoundManager sound = obj.AddComponent<SoundManager>();
		// The clip order must follow SoundManager.SE, because PlaySE indexes seClip by the enum's
		// integer. MAIN is bgmClip 0.
		sound.seClip = new[] { "GAGEX", "BUTTON_OK", "TV_TAP", "CLEEN" }.Select(name => new AudioClip { name = name }).ToArray();
		sound.bgmClip = new[] { new AudioClip { name = "MAIN" } };
	}

	static GameObject Obj(string name, float x = 0.0f, float y = 0.0f, float z = 0.0f, Transform parent = null)
	{
		GameObject obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, z);
		obj.transform.SetParent(parent);
		return obj;
	}

	static GameObject Drawn(GameObject obj)
	{
		// The sprite carries the object's name, which Program's scene command prints.
		obj.AddComponent<SpriteRenderer>().sprite = Art(obj.name);
		return obj;
	}

	static GameObject Box(GameObject obj, float width, float height)
	{
		obj.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return obj;
	}

	static Sprite Art(string name)
	{
		return new Sprite { name = name };
	}

	static Sprite[] Art(string name, int count)
	{
		// Names get the suffixes 0 to count-1, so Art("day", 7) gives day0 to day6.
		return Enumerable.Range(0, count).Select(i => Art(name + i)).ToArray();
	}

	static AdManager.AdInfo Ad(GameObject obj, int weight)
	{
		return new AdManager.AdInfo { AdObj = obj, weight = weight, Android = true };
	}
}
