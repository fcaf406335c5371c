using UnityEngine;

/// <summary>
/// Game-wide state that the screens share: the game state, the map and mode managers and the scene
/// load under way.
/// </summary>
public class GameR
{
	public static GameState gameState = GameState.MENU;

	public static MapManagerR mapManager = new MapManagerR();

	public static ModeManagerR modeManager = new ModeManagerR();

	public static AsyncOperation async;

	public static void SetGameState(GameState state)
	{
		gameState = state;
	}
}
