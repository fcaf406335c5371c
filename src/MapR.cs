/*
 * Holds one map's settings and persists its unlocked flag and its per-level star rank through
 * PreviewLabs.PlayerPrefs, using keys made by appending the sprite name to fixed prefixes.
 */
using UnityEngine;

public class MapR:UnityEngine.Object
{
	public const string MapLv="M.lv";
	public const string MapActive="M.active";
	public const string MapRank="M.rank";

	public string name;
	public string spriteName;
	public int index;
	public int price;
	public int playerPosCount;
	public bool active;
	public bool[] posPlayerAtUp;
	public GameObject pref;



	public string getName ()
	{
		return name;
	}

	public void setName (string name)
	{
		this.name = name;
	}

	public string getSpriteName ()
	{
		return spriteName;
	}

	public void setSpriteName (string spriteName)
	{
		this.spriteName = spriteName;
	}

	public int getIndex ()
	{
		return index;
	}

	public void setIndex (int index)
	{
		this.index = index;
	}

	public int getPrice ()
	{
		return price;
	}

	public void setPrice (int price)
	{
		this.price = price;
	}

	public bool isActive ()
	{
		return active;
	}

	public void setActive (bool active)
	{
		this.active = active;
		// Each call writes and flushes at once. For sprite "map1" the key is "M.activemap1", so
		// spriteName must be set first.
		PreviewLabs.PlayerPrefs.SetBool (MapActive + spriteName, active);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	public GameObject getPref ()
	{
		return pref;
	}

	public void setPref (GameObject go)
	{
		pref = go;
	}

	public void setMapRank (int level, int stars)
	{

		// The level number is appended after the sprite name, so "map2" at level 3 gives the key
		// "M.rankmap23".
		PreviewLabs.PlayerPrefs.SetInt (MapRank + spriteName + level, stars);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	
	public int getMapRank (int level)
	{

		// Returns 0 when no rank has been stored for that level.
		return PreviewLabs.PlayerPrefs.GetInt (MapRank + spriteName + level, 0);
	}

	public void initMap ()
	{

		active = PreviewLabs.PlayerPrefs.GetBool (MapActive + spriteName, false);
	}

}
