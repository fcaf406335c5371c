// Stand-in for the Android side of the game: each call writes one log line naming itself.
using UnityEngine;

public static class U3dCallAndroid
{
	public static void OpenExitDialog()
	{
		Debug.Log("U3dCallAndroid.OpenExitDialog");
	}

	public static void rateGame()
	{
		Debug.Log("U3dCallAndroid.rateGame");
	}

	public static void ShareOther()
	{
		Debug.Log("U3dCallAndroid.ShareOther");
	}

	public static void OpenDownload(string packageName)
	{
		Debug.Log("U3dCallAndroid.OpenDownload " + packageName);
	}
}
