/*
 * Runs the sniper-mode level picker. It pages through levels eight at a time, marks which levels
 * are reached on the current map, lets the player pick an unlocked one and loads that map's scene
 * asynchronously. One handler reads BtnClick.btnname and sends each press to paging, selection,
 * map switching, Back, Play or the store. Opening the screen saves the previous game state so Back
 * can restore it, and ShowLevel redraws the grid and mission text after every change.
 */
using UnityEngine;
using System.Collections;

public class LevelS : MonoBehaviour
{

    /// <summary>
    /// Set in Start, so other scripts can reach this instance only after Start has run.
    /// </summary>
    public static LevelS levelScript;

    public GameObject levelObj;

    public GameState preState;

    public GameObject loading;
    public UILabel mapName, mission, needTime;

    public Transform level;

    /// <summary>
    /// Zero-based page; page p shows levels p*8+1 to p*8+8.
    /// </summary>
    private int curPage = 0;

    private int levelCount = 8;

	private int selectedLevel = 1;

    // Use this for initialization
    private void Start()
    {
        levelScript = this;
        ShowLevelS(false);
    }

    // Update is called once per frame
    private void Update()
    {

    }

    public void ShowLevelS(bool bShow)
    {
        if (bShow)
        {
            // Hides the loading overlay that Play turns on.
            loading.SetActive(false);

            //close ui
            Store.storeScript.ShowWeapon(false);
            Store.storeScript.ShowMap(false);
            Store.storeScript.ShowShop(false);
            Store.storeScript.ShowDefense(false);
            Store.storeScript.ShowSet(false);

            // Kept so Back can reopen the store in the state it was in before.
            preState = GameR.gameState;
            GameR.SetGameState(GameState.LEVEL);
            // Each opening starts at the first page and highlights the highest reached level.
            curPage = 0;
            ShowLevel (false);
            levelObj.SetActive(true);
        }
        else
        {
            levelObj.SetActive(false);
        }
    }

    /// <summary>
    /// Static so Play can pass it on; ShowLevel sets it on every redraw.
    /// </summary>
    public static int curSelectLevel = -1;

    public static string LScene = "map";


    public void LevelBtnResponse()
    {
        if ("Pre".Equals(BtnClick.btnname))
        {
            // Stops paging below the first page.
            if (curPage <= 0)
            {
                return;
            }

            curPage--;
			this.ShowLevel (false);
        }
        else if ("Next".Equals(BtnClick.btnname))
        {
            curPage++;
			this.ShowLevel (false);
        }
        else if (BtnClick.btnname.StartsWith("Level"))
        {
            // The button number is offset by the page, e.g. button "Level3" on page 1 gives 3 +
            // 8*1 = 11.
            int curLevel = int.Parse (BtnClick.btnname.Replace ("Level", string.Empty)) + levelCount * curPage;
            int canSelectLevel = GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex - 1);

			Debug.Log ("selectedLevel:" + curLevel);

			// Locked levels are ignored, so selectedLevel only ever holds a reached level.
			if (curLevel <= canSelectLevel) {
				Debug.Log ("selectedLevel:" + selectedLevel);
				selectedLevel = curLevel;
				this.ShowLevel (true);
			}
        }
        else if ("Back".Equals(BtnClick.btnname))
        {
            ShowLevelS(false);
            Store.storeScript.ShowStore(true, preState);
        }
        else if ("Play".Equals(BtnClick.btnname))
        {
			// Passes the highlighted level to the gameplay manager before the scene loads.
			GangsterManagerS.curSelectLevel = curSelectLevel;
            loading.SetActive(true);
            StartCoroutine(loadScene());
			if(Ads.HasPlayedGame){
				Ads.ads.showAllAds();
			}else{
				Ads.ads.showAdMobInterstitialOnly();
			}
        }else if ("Map1S".Equals(BtnClick.btnname))
        {
            GameR.mapManager.curMapIndex = 1;
			this.ShowLevel (false);
        }else if ("Map2S".Equals(BtnClick.btnname))
        {
            GameR.mapManager.curMapIndex = 2;
			this.ShowLevel (false);
        }else if(Store.storeScript.StoreBtnResponse()){
			ShowLevelS(false);
		}
    }

    private void ShowLevel(bool bSelectedLevel)
    {
		for (int i = 0; i < levelCount; i++) {
			int index = curPage*levelCount + i + 1;
			UILabel label = level.FindChild("Level" + (i + 1)).FindChild("Label").GetComponent<UILabel> ();
			label.text = string.Empty + index;

			UISprite sprite = this.level.FindChild("Level" + (i + 1)).GetComponent<UISprite>();
			// Cells with an index at or below this value get the reached sprite, the rest get the
			// locked one.
			int reachedLevel = GameR.modeManager.getSniperModeLevel(GameR.mapManager.curMapIndex - 1);
			if(reachedLevel >= index){
				sprite.spriteName = "Mission-InnerCircle #4086";
			}else{
				sprite.spriteName = "Mission-InnerCircle #40867";
			}

			// Without a selection, the highlight falls on the highest reached level.
			if(!bSelectedLevel){
				curSelectLevel = reachedLevel;
			}else{
				curSelectLevel = selectedLevel;
			}

			if(curSelectLevel == index){
				sprite.spriteName = "Mission-InnerCircle #40869";
			}
		}
		// The kill target is one more than the level value, e.g. level 4 gives "Need Kill:5".
		mission.text = "Need Kill:"+(curSelectLevel+1);
		needTime.text = "Time:"+NumericalBreakBombModeManager.getTimeLimit(curSelectLevel)+"s";
    }

    private IEnumerator loadScene()
    {
        // Map index 2 gives the scene name "map2".
        LScene = "map" + GameR.mapManager.curMapIndex;

        GameR.async = Application.LoadLevelAsync (LScene);
        yield return GameR.async;
    }
}
