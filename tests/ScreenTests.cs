/*
 * Runs the example scene by scene, as a player would, and checks what each screen shows, saves and
 * logs. Play gives every test a fresh start: its own empty save folder, Play Games signed out,
 * console output captured in log, and then a restart that loads the save anew. Tests drive the
 * program through Program.Run commands such as wait, click, key and press. They read back objects
 * by name from Host.objects, along with the loaded scene and the DataManager's data. Because this
 * state is static, tests depend on running one at a time.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Starts the example afresh for each test, with a save folder of its own, signed out of Play
/// Games, and the log kept.
/// </summary>
public abstract class Play : IDisposable {

	/// <summary>
	/// Tests search this text for ad, sign-in and leaderboard messages.
	/// </summary>
	protected readonly StringWriter log = new StringWriter();

	/// <summary>
	/// The folder and sign-in state are reset before Restart, so the DataManager it creates loads
	/// from an empty folder.
	/// </summary>
	protected Play () {
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		// signedIn is a private static, so it is reset by reflection; otherwise a sign-in from an
		// earlier test would carry over.
		typeof(PlayGameServices).GetField("signedIn", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		Console.SetOut(log);
		Restart();
	}

	/// <summary>
	/// A new run of the program: the save is loaded anew.
	/// </summary>
	protected static void Restart () {
		// Clearing the private static instance lets the next access build a new DataManager, which
		// reads the save again.
		typeof(Singleton<DataManager>).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Scenes.Start();
	}

	protected static void Go (string scene) {
		Host.Load(scene);
		// A zero-length wait right after loading lets the new scene run before the test inspects
		// it.
		Program.Run("wait 0");
	}

	protected static void Do (params string[] commands) {
		foreach(string command in commands) Program.Run(command);
	}

	/// <summary>
	/// Gives null when no object has that name, and the helpers below then throw.
	/// </summary>
	protected static GameObject Find (string name) { return Host.objects.Find(o => o.name == name); }
	protected static bool Shown (string name) { return Find(name).activeInHierarchy; }
	protected static string Text (string name) { return Find(name).GetComponent<UILabel>().text; }
	protected static float Bar (string name) { return Find(name).GetComponent<UISlider>().value; }
	/// <summary>
	/// Null when nothing has played yet.
	/// </summary>
	protected static string Sound { get { return Find("Hangar").GetComponent<AudioSource>().lastPlayed?.name; } }
	protected static string Scene { get { return Application.loadedLevelName; } }
	protected static GameData Data { get { return Singleton<DataManager>.Instance.gameData; } }

	/// <summary>
	/// The folder may not exist if nothing was saved.
	/// </summary>
	public void Dispose () {
		if(Directory.Exists(Application.persistentDataPath)) Directory.Delete(Application.persistentDataPath, true);
	}
}

/// <summary>
/// One test for each screen and feature, played from the example's start.
/// </summary>
public class ScreenTests : Play {

	[Fact]
	public void TitleGoesToRobbyOnClick () {
		// The Start scene is half faded at 0.5 s and moves on to Main at about 1 s, so 1.1 s is
		// past the switch.
		Do("wait 1.1");
		Assert.Equal("Main", Scene);
		Do("click");
		Assert.Equal("Robby", Scene);
	}

	[Fact]
	public void LobbyShowsSaveAndLeadsEverywhere () {
		Data.gold = 50;
		Data.cash = 2;
		Data.score = 7;
		Go("Robby");
		Assert.Equal(new[] {"50", "2", "SCORE\n7"}, new[] {Text("Label_Gold"), Text("Label_Gem"), Text("Label_Score")});
		Assert.True(Shown("PLANE_0"));
		Assert.False(Shown("PLANE_1"));
		Do("key Escape");
		Assert.True(Shown("UI_EXIT"));
		Assert.False(Shown("UI_NORMAL"));
		Do("press toresume");
		Assert.True(Shown("UI_NORMAL"));
		Assert.False(Shown("UI_EXIT"));
		// Each pair is a lobby button and the scene it opens; the lobby is loaded again each time
		// because pressing leaves it.
		foreach(string[] way in new[] {new[] {"toplay", "Loading_togame"}, new[] {"toplane", "Plane"}, new[] {"tochar", "Char"}, new[] {"toinfor", "Infor"}}){
			Go("Robby");
			Do("press " + way[0]);
			Assert.Equal(way[1], Scene);
		}
		Go("Robby");
		Do("press toexit");
		Assert.True(Host.quit);
	}

	[Fact]
	public void LoadingFillsTheBarThenLoads () {
		Go("Loading_togame");
		Do("wait 1");
		// About halfway through a two-second load, the bar stands near 0.5.
		Assert.InRange(Bar("persent_bar"), 0.45f, 0.55f);
		Assert.Equal("Loading_togame", Scene);
		Do("wait 1");
		Assert.Equal("Game", Scene);
		Go("Loading_torobby");
		Do("wait 2");
		Assert.Equal("Robby", Scene);
	}

	[Fact]
	public void FadeInLoadsItsSceneAndFadeOutGoes () {
		Do("wait 0.5");
		Assert.InRange(Find("FADE").GetComponent<UISprite>().color.a, 0.45f, 0.55f);
		Assert.Equal("Start", Scene);
		Do("wait 0.5");
		Assert.Equal("Main", Scene);
		Go("Robby");
		Do("wait 0.5");
		Assert.InRange(Find("FADE").GetComponent<UISprite>().color.a, 0.45f, 0.55f);
		Do("wait 0.5");
		Assert.Null(Find("FADE"));
	}

	[Fact]
	public void HangarBuysAndConfirmsAPlane () {
		Data.gold = 1200;
		Go("Plane");
		Do("press rightbtn");
		Assert.True(Shown("PLANE_1"));
		Assert.True(Shown("UI_BUY"));
		Do("press buybtn");
		// Buying the second plane costs 1000 here: 1200 - 1000 = 200.
		Assert.Equal(200, Data.gold);
		Assert.Equal("200", Text("Label_Gold"));
		Assert.Equal("BTN_BUY", Sound);
		Assert.True(Shown("UI_UPGRADE"));
		Do("press torobby");
		Assert.Equal("Robby", Scene);
		Assert.True(Shown("PLANE_1"));
		Restart();
		// After a restart, the purchase is still saved, and owning plane 1 gives these stats.
		Assert.Equal(new object[] {true, 88, 5, 0.1f}, new object[] {Data.PlaneHave[1], Data.hp, Data.damage, Data.at_speed});
		// At level 20, buy does nothing: the buy panel stays and no gold is taken.
		Data.Inven[1].PlaneLV = 20;
		Data.gold = 1000;
		Go("Plane");
		Do("press rightbtn", "press buybtn");
		Assert.True(Shown("UI_BUY"));
		Assert.Equal(1000, Data.gold);
	}

	[Fact]
	public void GameRunsToGameOverAndBanksTheRun () {
		Go("Game");
		// UI_NORMAL appears between 1.9 and 2.1 s into the game.
		Do("wait 1.9");
		Assert.False(Shown("UI_NORMAL"));
		Do("wait 0.2");
		Assert.True(Shown("UI_NORMAL"));
		Do("wait 10");
		Assert.True(Shown("UI_OVER"));
		Assert.Equal("30", Text("LABEL_SCORE_OVER"));
		Restart();
		// The run's 9 gold, 3 kills and score of 30 were saved to disk.
		Assert.Equal(new[] {9, 9, 3, 30}, new[] {Data.gold, Data.getgold, Data.killedmon, Data.score});
		// While signed out, game over sends nothing to Play Games.
		Assert.DoesNotContain("Play Games", log.ToString());
	}

	[Fact]
	public void InfoShowsLifetimeTotals () {
		Data.killedmon = 3;
		Data.score = 40;
		Data.getgold = 9;
		Go("Infor");
		Assert.Equal(new[] {"3", "40", "9"}, new[] {Text("label_killmon"), Text("label_score"), Text("label_getgold")});
		Do("press torobby");
		Assert.Equal("Robby", Scene);
	}

	[Fact]
	public void CharGoesBackToRobby () {
		Go("Char");
		Do("press torobby");
		Assert.Equal("Robby", Scene);
	}

	[Fact]
	public void LanguagePicksTheTextOrLeavesIt () {
		// Language 4 has no text of its own, so the label keeps "TOUCH".
		string[] texts = {"TOUCH TO START", "터치하여 시작", "タッチしてスタート", "触摸开始", "TOUCH"};
		for(int language = 0; language < 5; language++){
			PlayerPrefs.SetInt("Language", language);
			Go("Main");
			Assert.Equal(texts[language], Text("LABEL_TOUCH"));
		}
	}

	[Fact]
	public void MusicIsKeptAndMutedInGameOrWhenTurnedOff () {
		Go("Main");
		AudioSource music = Find("BGM").GetComponent<AudioSource>();
		Assert.False(music.mute);
		Go("Game");
		// The same music object survives scene loads.
		Assert.Same(music, Find("BGM").GetComponent<AudioSource>());
		Assert.True(music.mute);
		Go("Robby");
		Assert.False(music.mute);
		PlayerPrefs.SetInt("bgm_on", 1);
		// With bgm_on set to 1, the music is muted on the next update.
		Do("wait 0");
		Assert.True(music.mute);
	}

	[Fact]
	public void OverPanelPlaysItsClipEachTimeItIsEnabled () {
		Go("Game");
		GameObject over = Find("UI_OVER");
		Animation animation = over.GetComponent<Animation>();
		for(int time = 0; time < 2; time++){
			// Clearing playing first shows that each enable starts the clip again.
			animation.playing = null;
			over.SetActive(false);
			over.SetActive(true);
			Assert.Equal("UI_OVER_MOVE", animation.playing);
			Assert.Equal(1.5f, animation["UI_OVER_MOVE"].speed);
		}
	}

	[Fact]
	public void AdsShowBannerAndInterstitial () {
		Go("Robby");
		Go("Loading_torobby");
		Assert.Contains("AdMob: smartBanner banner at BottomCenter", log.ToString());
		Assert.Contains("AdMob: interstitial shown", log.ToString());
	}

	[Fact]
	public void WorldscoreSignsInThenShowsTheBoard () {
		Go("Robby");
		Do("press worldscore");
		// The first press only signs in, and the second shows the board, with best 0 before any
		// game and 30 after a run.
		Assert.Contains("signed in", log.ToString());
		Assert.DoesNotContain("AllTime", log.ToString());
		Do("press worldscore");
		Assert.Contains("LEADERBOARD_ID AllTime, best 0", log.ToString());
		Go("Game");
		Do("wait 12");
		Go("Robby");
		Do("press worldscore");
		Assert.Contains("LEADERBOARD_ID AllTime, best 30", log.ToString());
	}
}
