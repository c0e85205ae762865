/*
 * Checks the hangar, game and lobby rules by setting saved data or prefs, driving the screens with
 * command strings and then asserting on labels, bars, shown panels, the last sound played, run
 * counters and the loaded scene. Each test sets its own values before it loads the scene it
 * checks.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the screens rest on: hangar prices, panels and refusals; the run's banking; the
/// plane's saved stats; pause and the map; ads turned off.
/// </summary>
public class RuleTests : Play {

	[Fact]
	public void EachPlaneHasItsPricesAndBarsAndBrowsingStaysWithinThePlanes () {
		for(int i = 0; i < 3; i++) Data.Inven[i].PlaneLV = 3;
		Go("Plane");
		// Each row is plane 0, 1 or 2 at level 3: buy price, upgrade price, then the hp, damage
		// and attack-speed bar values.
		object[][] planes = {
			new object[] {"0", "900", 0.26, 0.26, 0.32},
			new object[] {"1000", "1500", 0.208, 0.14, 0.8},
			new object[] {"5000", "2100", 0.39, 0.36, 0.4}};
		foreach(object[] plane in planes){
			Assert.Equal(plane[0], Text("Label_Buy_Price"));
			Assert.Equal(plane[1], Text("Label_Upgrade_Price"));
			Assert.Equal((double)plane[2], Bar("BAR_hp"), 3);
			Assert.Equal((double)plane[3], Bar("BAR_damage"), 3);
			Assert.Equal((double)plane[4], Bar("BAR_at_speed"), 3);
			Do("press rightbtn");
		}
		// Three right presses from plane 0 end on plane 2, and three left presses end on plane 0,
		// so browsing stops at both ends.
		Assert.True(Shown("PLANE_2"));
		Do("press leftbtn", "press leftbtn", "press leftbtn");
		Assert.True(Shown("PLANE_0"));
	}

	[Fact]
	public void UpgradePanelBelowLevel20ElseBuyPanel () {
		Data.Inven[0].PlaneLV = 19;
		Go("Plane");
		Assert.True(Shown("UI_UPGRADE"));
		Assert.False(Shown("UI_BUY"));
		Data.Inven[0].PlaneLV = 20;
		// A wait of 0 rounds to no frames, but Run still adds one more, so the panels update to
		// the new level.
		Do("wait 0");
		Assert.True(Shown("UI_BUY"));
		Assert.False(Shown("UI_UPGRADE"));
		Do("press rightbtn");
		Assert.True(Shown("UI_BUY"));
	}

	[Fact]
	public void TooLittleGoldChangesNothingAndEnoughUpgrades () {
		Data.gold = 299;
		Go("Plane");
		Do("press upgradebtn");
		Assert.Equal(new[] {299, 1}, new[] {Data.gold, Data.Inven[0].PlaneLV});
		Assert.Equal("BTN_ERROR", Sound);
		// 300 gold is just enough for the level-1 upgrade and leaves 0, which is too little to buy
		// plane 1.
		Data.gold = 300;
		Do("press upgradebtn");
		Assert.Equal("BTN_BUY", Sound);
		Do("press rightbtn", "press buybtn");
		Assert.Equal("BTN_ERROR", Sound);
		Restart();
		Assert.Equal(new[] {0, 2}, new[] {Data.gold, Data.Inven[0].PlaneLV});
		Assert.False(Data.PlaneHave[1]);
	}

	[Fact]
	public void ConfirmingAnUnownedPlaneReverts () {
		Go("Plane");
		Do("press rightbtn", "press rightbtn", "press torobby");
		Assert.Equal("Plane", Scene);
		Assert.True(Shown("PLANE_0"));
		Assert.Equal("BTN_ERROR", Sound);
		Assert.Equal(0, PlayerPrefs.GetInt("Selected_Plane"));
	}

	[Fact]
	public void GameOverBanksOnceAndKeepsOnlyAHigherBest () {
		Data.gold = 5;
		Data.score = 1000;
		Go("Game");
		Do("wait 12", "wait 2");
		// The three small enemies drop 3 coins each, 9 in all, so gold goes from 5 to 14. Their
		// score of 3 × 10 = 30 stays below the saved best of 1000.
		Assert.Equal(new[] {14, 9, 3, 1000}, new[] {Data.gold, Data.getgold, Data.killedmon, Data.score});
	}

	[Fact]
	public void ThePlaneFliesWithItsSavedStats () {
		Data.at_speed = 0.5f;
		Go("Game");
		Do("wait 3.05");
		// The count matches by name only, so it includes the inactive PLAYERBIM prefab as well.
		Assert.Equal(3, Host.objects.Count(o => o.name == "PLAYERBIM"));
		Data.hp = 10;
		Go("Game");
		Do("wait 6");
		// With 10 hp, one enemy shot (10 damage) or one small enemy (20 damage) takes hp to 0 or
		// below.
		Assert.True(Shown("UI_OVER"));
		Data.hp = 110;
		Data.damage = 2000;
		Go("Game");
		Do("wait 12");
		Assert.True(Shown("UI_NORMAL"));
		// The expected 4 kills and a score of 4 × 10 = 40 mean the 2000-HP rammer falls too.
		Assert.Equal(new[] {4, 40}, new[] {Game_Script.killmon, Game_Script.Score});
	}

	[Fact]
	public void PauseStopsTheMapResumeGoesOnAndTheTilesLeapfrog () {
		Go("Game");
		Do("wait 2.5", "press topause");
		float z = Find("MAP").transform.position.z;
		Do("wait 1");
		Assert.True(Shown("UI_PAUSE"));
		Assert.Equal(z, Find("MAP").transform.position.z);
		Do("press toresume", "wait 3");
		Assert.True(Shown("UI_NORMAL"));
		// After scrolling, the tiles should still be one tile length (40) apart, to one decimal
		// place.
		Assert.Equal(40, Find("TILE_0").transform.position.z - Find("TILE_1").transform.position.z, 1);
		Do("press torestart");
		Assert.Equal("Game", Scene);
		Assert.False(Shown("UI_NORMAL"));
		Do("press tohome");
		Assert.Equal("Loading_torobby", Scene);
	}

	[Fact]
	public void NoAdsWhenTheAdPrefIsSet () {
		PlayerPrefs.SetInt("ad", 1);
		Go("Robby");
		Go("Loading_torobby");
		Do("wait 0.5");
		Assert.DoesNotContain("AdMob", log.ToString());
	}
}
