/*
 * Saves gold, a plane and its level through one DataManager and reads them back through a second
 * one on the same folder.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What one DataManager saves, a new one on the same folder loads.
/// </summary>
public class SavedDataTests {

	[Fact]
	public void SavedGoldPlanesAndLevelsLoadAgain () {
		// A new folder each run, so no earlier save is loaded.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		DataManager first = new DataManager();
		Assert.Equal(new[] {true, false, false}, first.gameData.PlaneHave);
		first.gameData.gold = 1234;
		first.gameData.PlaneHave[2] = true;
		first.gameData.Inven[2].PlaneLV = 7;
		first.SaveData();

		// Only the folder is shared, so these values come from disk.
		GameData loaded = new DataManager().gameData;
		Assert.Equal(1234, loaded.gold);
		Assert.Equal(new[] {true, false, true}, loaded.PlaneHave);
		Assert.Equal(7, loaded.Inven[2].PlaneLV);
		Directory.Delete(Application.persistentDataPath, true);
	}
}
