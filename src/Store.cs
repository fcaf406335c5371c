using UnityEngine;

/// <summary>
/// Store screen with a page for each tab. Play on any page opens the level select.
/// </summary>
public class Store : MonoBehaviour
{
	public static Store storeScript;

	public GameObject weaponObj, mapObj, shopObj, defenseObj, setObj;

	private void Awake()
	{
		storeScript = this;
	}

	public void ShowWeapon(bool bShow)
	{
		weaponObj.SetActive(bShow);
	}

	public void ShowMap(bool bShow)
	{
		mapObj.SetActive(bShow);
	}

	public void ShowShop(bool bShow)
	{
		shopObj.SetActive(bShow);
	}

	public void ShowDefense(bool bShow)
	{
		defenseObj.SetActive(bShow);
	}

	public void ShowSet(bool bShow)
	{
		setObj.SetActive(bShow);
	}

	// Shows the page of state alone and makes it the game state. bShow false hides every page.
	public void ShowStore(bool bShow, GameState state)
	{
		ShowWeapon(bShow && state == GameState.WEAPON);
		ShowMap(bShow && state == GameState.MAP);
		ShowShop(bShow && state == GameState.SHOP);
		ShowDefense(bShow && state == GameState.DEFENSE);
		ShowSet(bShow && state == GameState.SET);
		if (bShow)
		{
			GameR.SetGameState(state);
		}
	}

	// Returns false for a button that is not the store's, so the level select can tell them apart.
	public bool StoreBtnResponse()
	{
		switch (BtnClick.btnname)
		{
			case "Weapon":
				ShowStore(true, GameState.WEAPON);
				return true;
			case "Map":
				ShowStore(true, GameState.MAP);
				return true;
			case "Shop":
				ShowStore(true, GameState.SHOP);
				return true;
			case "Defense":
				ShowStore(true, GameState.DEFENSE);
				return true;
			case "Set":
				ShowStore(true, GameState.SET);
				return true;
			case "Play":
				LevelS.levelScript.ShowLevelS(true);
				return true;
		}
		return false;
	}
}
