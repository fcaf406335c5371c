/// <summary>
/// The screen that takes the button clicks: the main menu, the level select or a store page.
/// </summary>
public enum GameState
{
	MENU,
	LEVEL,
	WEAPON,
	MAP,
	SHOP,
	DEFENSE,
	SET
}
