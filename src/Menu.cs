/*
 * Drives the main menu. A static flag sends the first start to the loading screen and every later
 * scene start straight to the weapon store. A button handler switches on BtnClick.btnname to open
 * the store or settings, call Android helpers for rating, sharing and downloads, and show the exit
 * dialog, ads or rewarded ads.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
    public static Menu menuScript = null;

    public GameObject menuObj;

    /// <summary>
    /// Static, so it stays true across scene reloads for the whole run.
    /// </summary>
    public static bool bStarted = false;

    private void Start()
    {
        menuScript = this;

        // Showing and then hiding the menu still leaves the game state set to MENU.
        ShowMenu(true);

        if (bStarted)
        {
            ShowMenu(false);
            Store.storeScript.ShowStore(true, GameState.WEAPON);
        }
        else
        {
            ShowMenu(false);
            Loading.loadScript.ShowLoading(true);
        }

        bStarted = true;
    }

    private void Update()
    {

    }

    public void ShowMenu(bool bShow)
    {
        if (bShow)
        {
            GameR.SetGameState(GameState.MENU);
            menuObj.SetActive(true);
        }
        else
        {
            menuObj.SetActive(false);
        }
    }

	public void DelayOpenExitDialog(){
        U3dCallAndroid.OpenExitDialog();
	}

    public void MenuBtnResponse()
    {
        switch (BtnClick.btnname)
        {
            case "Play":
                ShowMenu(false);
                Store.storeScript.ShowStore(true, GameState.WEAPON);
                break;
            case "Rate":
                U3dCallAndroid.rateGame();
                break;
            case "Share":
                U3dCallAndroid.ShareOther();
                break;
            case "Set":
                ShowMenu(false);
                Store.storeScript.ShowStore(true, GameState.SET);
                break;
            case "Exit":
                Exit.exitScript.ShowExit(true, true);
		// Falls back to the AdMob interstitial when the Chartboost ad does not show.
		if (!Ads.ads.showChartboostOnly()) {
							Ads.ads.showAdMobInterstitialOnly();
						}
                break;
            case "More":
                   // Shows Chartboost's more-apps page when it is available, otherwise the exit
                   // dialog with its second flag false.
                   if (ChartboostSDK.Chartboost.hasMoreApps(ChartboostSDK.CBLocation.Default))
                    ChartboostSDK.Chartboost.showMoreApps(ChartboostSDK.CBLocation.Default);
                   else
                Exit.exitScript.ShowExit(true, false);
                break;
            case "Game1":
                U3dCallAndroid.OpenDownload("com.example.game1");
                break;
            case "Game2":
                break;
		case "FreeCoins":
			UnityAds.unityads.ShowRewordAds();
			break;
        }
    }
}
