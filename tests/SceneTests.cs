/*
 * Runs the example scene through whole click sequences and checks the game state, the panels on
 * show and the level grid's labels and sprites. Start saves the reached levels, resets the shared
 * statics that decide the first screen, and builds a fresh Scene. Page turns the grid into one
 * line to compare. All tests share the statics and the in-memory PlayerPrefs, so each test sets
 * what it depends on through Start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Clicks through the example's menu scene, as a player does.
/// </summary>
public class SceneTests
{
	// Starts the scene as at the first launch, with the level reached on maps 1 and 2 saved.
	private static Scene Start(int reachedMap1, int reachedMap2, params string[] clicks)
	{
		// These values stay in memory only, with no Flush. They use the key that
		// getSniperModeLevel reads: MapLv plus the map's sprite name.
		PreviewLabs.PlayerPrefs.SetInt(MapR.MapLv + "map1", reachedMap1);
		PreviewLabs.PlayerPrefs.SetInt(MapR.MapLv + "map2", reachedMap2);
		// curMapIndex counts from 1 (MapTests finds map2 at 2), so this selects map1 whatever an
		// earlier test left.
		GameR.mapManager.curMapIndex = 1;
		Menu.bStarted = false;
		Scene scene = new Scene();
		foreach (string name in clicks)
		{
			scene.Click(name);
		}
		return scene;
	}

	// Each level button's number and the end of its sprite name: 4086 reached, 40869 selected,
	// 40867 not reached.
	private static string Page(Scene scene)
	{
		// Split('#')[1] takes the text after the first '#', so every sprite name here must contain
		// one.
		return string.Join(" ", Enumerable.Range(1, 8).Select(i => scene.levelS.level.FindChild("Level" + i)).Select(button =>
			button.FindChild("Label").GetComponent<UILabel>().text + ":" + button.GetComponent<UISprite>().spriteName.Split('#')[1]));
	}

	[Fact]
	public void FirstLaunchLoadsToMenuAndLaterStartsOpenWeaponPage()
	{
		Scene scene = Start(1, 1);
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.True(scene.menu.menuObj.activeSelf);
		Assert.False(scene.loading.loadObj.activeSelf);

		// No reset comes between the two scenes, so the statics left by the first one make this
		// one open the weapon page.
		scene = new Scene();
		Assert.Equal(GameState.WEAPON, GameR.gameState);
		Assert.True(scene.store.weaponObj.activeSelf);
		Assert.False(scene.menu.menuObj.activeSelf);
	}

	[Fact]
	public void MenuButtonsOpenStoreAndExitDialog()
	{
		// From the menu, Play opens the store's weapon page rather than the level select.
		Scene scene = Start(1, 1, "Play");
		Assert.Equal(GameState.WEAPON, GameR.gameState);
		Assert.True(scene.store.weaponObj.activeSelf);
		Assert.False(scene.menu.menuObj.activeSelf);

		scene = Start(1, 1, "Set");
		Assert.Equal(GameState.SET, GameR.gameState);
		Assert.True(scene.store.setObj.activeSelf);

		scene = Start(1, 1, "Exit");
		Assert.True(scene.exit.exitObj.activeSelf);
		Assert.True(scene.exit.quitBtn.activeSelf);

		scene = Start(1, 1, "More");
		Assert.True(scene.exit.exitObj.activeSelf);
		Assert.False(scene.exit.quitBtn.activeSelf);
	}

	[Fact]
	public void LevelScreenShowsReachedLevel()
	{
		// The first Play leads to the weapon page, and the second, clicked on a store page, opens
		// the level select. With level 3 reached on map 1, levels 1 and 2 show as reached and
		// level 3 as selected.
		Scene scene = Start(3, 1, "Play", "Play");
		Assert.Equal(GameState.LEVEL, GameR.gameState);
		Assert.True(scene.levelS.levelObj.activeSelf);
		Assert.False(scene.store.weaponObj.activeSelf);
		Assert.Equal("1:4086 2:4086 3:40869 4:40867 5:40867 6:40867 7:40867 8:40867", Page(scene));
		// Level 3 needs 4 kills, and 80s matches getTimeLimit(3) = 20 * (3 + 1).
		Assert.Equal("Need Kill:4", scene.levelS.mission.text);
		Assert.Equal("Time:80s", scene.levelS.needTime.text);
	}

	[Fact]
	public void NextAndPreTurnPagesButNotBeforeTheFirst()
	{
		// Next turns to levels 9 to 16, where 10, the reached level, is selected. Pre goes back to
		// 1 to 8, all reached with none selected, and a second Pre stays there.
		Scene scene = Start(10, 1, "Play", "Play", "Next");
		Assert.Equal("9:4086 10:40869 11:40867 12:40867 13:40867 14:40867 15:40867 16:40867", Page(scene));
		scene.Click("Pre");
		Assert.Equal("1:4086 2:4086 3:4086 4:4086 5:4086 6:4086 7:4086 8:4086", Page(scene));
		scene.Click("Pre");
		Assert.Equal("1:4086 2:4086 3:4086 4:4086 5:4086 6:4086 7:4086 8:4086", Page(scene));
	}

	[Fact]
	public void OnlyReachedLevelsCanBePicked()
	{
		// Level1 on the second page is level 9, so 9 becomes selected and 10 goes back to reached;
		// 200s is 20 * (9 + 1).
		Scene scene = Start(10, 1, "Play", "Play", "Next", "Level1");
		Assert.Equal("9:40869 10:4086 11:40867 12:40867 13:40867 14:40867 15:40867 16:40867", Page(scene));
		Assert.Equal("Need Kill:10", scene.levelS.mission.text);
		Assert.Equal("Time:200s", scene.levelS.needTime.text);

		// Level3 on this page is level 11, past the reached 10, so the page and the mission stay
		// as they were.
		scene.Click("Level3");
		Assert.Equal("9:40869 10:4086 11:40867 12:40867 13:40867 14:40867 15:40867 16:40867", Page(scene));
		Assert.Equal("Need Kill:10", scene.levelS.mission.text);
	}

	[Fact]
	public void MapButtonsShowEachMapsReachedLevel()
	{
		// Map2S makes map 2 current, and the grid shows its reached level 5. Map1S goes back to
		// map 1, whose level 3 needs 4 kills.
		Scene scene = Start(3, 5, "Play", "Play", "Map2S");
		Assert.Equal(2, GameR.mapManager.curMapIndex);
		Assert.Equal("1:4086 2:4086 3:4086 4:4086 5:40869 6:40867 7:40867 8:40867", Page(scene));
		scene.Click("Map1S");
		Assert.Equal("Need Kill:4", scene.levelS.mission.text);
	}

	[Fact]
	public void BackAndStoreTabsLeaveLevelScreen()
	{
		// The level select was opened from the shop page, and Back returns to that page.
		Scene scene = Start(1, 1, "Play", "Shop", "Play", "Back");
		Assert.Equal(GameState.SHOP, GameR.gameState);
		Assert.True(scene.store.shopObj.activeSelf);
		Assert.False(scene.levelS.levelObj.activeSelf);

		scene.Click("Play");
		// Defense is clicked while the level select takes the clicks, yet it still opens the
		// defense page and hides the level panel.
		scene.Click("Defense");
		Assert.Equal(GameState.DEFENSE, GameR.gameState);
		Assert.True(scene.store.defenseObj.activeSelf);
		Assert.False(scene.levelS.levelObj.activeSelf);
	}

	[Fact]
	public void PlayLoadsSelectedLevelOnMapScene()
	{
		// Level2 is picked on map 2, then Play hands level 2 to GangsterManagerS, shows the
		// LevelLoading panel and asks for the scene named after map 2's sprite.
		Scene scene = Start(1, 5, "Play", "Play", "Map2S", "Level2", "Play");
		Assert.Equal(2, GangsterManagerS.curSelectLevel);
		Assert.True(scene.levelS.loading.activeSelf);
		Assert.Equal("map2", Application.loadingLevelName);
	}
}
