using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part for the menu scene: builds its objects, sends Awake and Start, and clicks
/// the buttons named on the command line.
/// </summary>
public class Scene
{
	public Menu menu;
	public Loading loading;
	public Exit exit;
	public Store store;
	public LevelS levelS;

	/// <summary>
	/// Every panel in creation order; each starts hidden, so Describe shows only what Awake, Start
	/// or a click has turned on.
	/// </summary>
	private List<GameObject> panels = new List<GameObject>();
	/// <summary>
	/// Keyed by object name; a second Button with the same name replaces the entry.
	/// </summary>
	private Dictionary<string, GameObject> buttons = new Dictionary<string, GameObject>();

	public static void Main(string[] args)
	{
		Scene scene = new Scene();
		Console.WriteLine(scene.Describe());
		foreach (string name in args)
		{
			Console.WriteLine("> " + name);
			scene.Click(name);
			Console.WriteLine(scene.Describe());
		}
	}

	public Scene()
	{
		// All five scripts share this one object, so one SendMessage reaches each of them in the
		// order they are added.
		GameObject ui = new GameObject("UI");
		menu = ui.AddComponent<Menu>();
		loading = ui.AddComponent<Loading>();
		exit = ui.AddComponent<Exit>();
		store = ui.AddComponent<Store>();
		levelS = ui.AddComponent<LevelS>();
		// Every panel and widget is wired before Awake and Start run, since Start already shows
		// panels, as the menu panel the tests find active after construction.
		menu.menuObj = Panel("Menu");
		loading.loadObj = Panel("Loading");
		exit.exitObj = Panel("Exit");
		exit.quitBtn = Panel("Quit");
		store.weaponObj = Panel("Weapon");
		store.mapObj = Panel("Map");
		store.shopObj = Panel("Shop");
		store.defenseObj = Panel("Defense");
		store.setObj = Panel("Set");
		levelS.levelObj = Panel("Level");
		levelS.loading = Panel("LevelLoading");
		levelS.mapName = new GameObject("MapName").AddComponent<UILabel>();
		levelS.mission = new GameObject("Mission").AddComponent<UILabel>();
		levelS.needTime = new GameObject("NeedTime").AddComponent<UILabel>();
		levelS.level = new GameObject("Grid").transform;
		// Eight buttons, Level1 to Level8, sit under the grid, each with a sprite and a child
		// named Label; Describe and the tests find them by exactly these names.
		for (int i = 1; i <= 8; i++)
		{
			GameObject button = Button("Level" + i);
			button.AddComponent<UISprite>();
			button.transform.parent = levelS.level;
			GameObject label = new GameObject("Label");
			label.AddComponent<UILabel>();
			label.transform.parent = button.transform;
		}
		// Awake reaches every script before any Start, so static fields such as Exit.exitScript
		// are set by the time one screen's Start uses another.
		ui.SendMessage("Awake");
		ui.SendMessage("Start");
	}

	private GameObject Panel(string name)
	{
		GameObject panel = new GameObject(name);
		panel.SetActive(false);
		panels.Add(panel);
		return panel;
	}

	private GameObject Button(string name)
	{
		GameObject button = new GameObject(name);
		button.AddComponent<BtnClick>();
		buttons[name] = button;
		return button;
	}

	// NGUI's part: the button of that name gets OnClick.
	public void Click(string name)
	{
		GameObject button;
		// A name with no button yet, such as Play or Next, gets one made on the spot outside the
		// grid, so any name reaches BtnClick.
		if (!buttons.TryGetValue(name, out button))
		{
			button = Button(name);
		}
		button.SendMessage("OnClick");
	}

	public string Describe()
	{
		string text = "state " + GameR.gameState + ", showing " + string.Join(" ", panels.Where(p => p.activeSelf).Select(p => p.name));
		if (levelS.levelObj.activeSelf)
		{
			text += "\nmap " + GameR.mapManager.curMapIndex + ": " + string.Join(", ", Enumerable.Range(1, 8).Select(i => levelS.level.FindChild("Level" + i)).Select(b => b.FindChild("Label").GetComponent<UILabel>().text + " " + b.GetComponent<UISprite>().spriteName)) + "; " + levelS.mission.text + " " + levelS.needTime.text;
		}
		// loadingLevelName is static and stays null until LoadLevelAsync is first called; once
		// set, it stays set for later scenes too.
		if (Application.loadingLevelName != null)
		{
			text += "\nloading scene " + Application.loadingLevelName + " with level " + GangsterManagerS.curSelectLevel;
		}
		return text;
	}
}
