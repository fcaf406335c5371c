using UnityEngine;
using System.Collections;

/// <summary>
/// Loading screen of the first launch. After a short wait it opens the main menu.
/// </summary>
public class Loading : MonoBehaviour
{
	public static Loading loadScript;

	public GameObject loadObj;

	private void Awake()
	{
		loadScript = this;
	}

	public void ShowLoading(bool bShow)
	{
		loadObj.SetActive(bShow);
		if (bShow)
		{
			StartCoroutine(openMenu());
		}
	}

	private IEnumerator openMenu()
	{
		yield return new WaitForSeconds(2f);
		ShowLoading(false);
		Menu.menuScript.ShowMenu(true);
	}
}
