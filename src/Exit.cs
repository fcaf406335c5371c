using UnityEngine;

/// <summary>
/// Exit dialog. Its quit button shows only when bQuit is true; More opens the dialog without it.
/// </summary>
public class Exit : MonoBehaviour
{
	public static Exit exitScript;

	public GameObject exitObj, quitBtn;

	private void Awake()
	{
		exitScript = this;
	}

	public void ShowExit(bool bShow, bool bQuit)
	{
		exitObj.SetActive(bShow);
		quitBtn.SetActive(bQuit);
	}
}
