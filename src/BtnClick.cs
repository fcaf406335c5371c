using UnityEngine;

/// <summary>
/// Sits on every button. NGUI sends it OnClick, and the click goes, under the button's name, to the
/// screen of the current game state.
/// </summary>
public class BtnClick : MonoBehaviour
{
	public static string btnname = string.Empty;

	private void OnClick()
	{
		btnname = gameObject.name;
		switch (GameR.gameState)
		{
			case GameState.MENU:
				Menu.menuScript.MenuBtnResponse();
				break;
			case GameState.LEVEL:
				LevelS.levelScript.LevelBtnResponse();
				break;
			default:
				Store.storeScript.StoreBtnResponse();
				break;
		}
	}
}
