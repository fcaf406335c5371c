/*
 * Holds five map records built at construction, tracks which one is current, and creates or
 * destroys that map's prefab in the scene. setMapsRref must supply the prefabs in list order
 * before CreateMap can instantiate the current map. Each MapR keeps and persists its own unlock
 * state.
 */
using System.Collections;
using UnityEngine;

public class MapManagerR
{
  
	private GameResR gameRes;
	public MapR curUnlockMap = null;
	public ArrayList maps = new ArrayList ();

	/// <summary>
	/// Replaced by 1 when the constructor runs InitMaps.
	/// </summary>
	private int curMapIndexValue = 3;

	public MapManagerR ()
	{
	
		//init maps
		InitMaps ();
	}

	//set-get for curMapIndex
	public int curMapIndex {
		get {
			return curMapIndexValue;
		}
		set {
			this.curMapIndexValue = value;
		}
	}

	public void SetCurMapIndex (int cmi)
	{
	
		this.curMapIndex = cmi;
	}

	public int GetCurMapIndex ()
	{
	
		return this.curMapIndex;
	}
	
	public MapR GetCurMap ()
	{
		// curMapIndex counts from 1, so index 1 returns maps[0]; GetMapByIndex takes a 0-based
		// index instead.
		return (MapR)this.maps [this.curMapIndex - 1];
	}

	public MapR GetMapByIndex (int index)
	{
	
		return (MapR)this.maps [index];
	}

	//init all the maps
	public void InitMaps ()
	{

		MapR mapIceBrick = new MapR ();
		// setSpriteName comes before setActive and initMap because the persisted key is built from
		// the sprite name. setActive(true) stores the flag before initMap reads it back, so the
		// first four maps load as active. map5 gets no setActive and loads its stored value, which
		// is false when nothing is stored.
		mapIceBrick.setName ("Ice Brick");  
		mapIceBrick.setIndex (0);
		mapIceBrick.setPrice (20000);
		mapIceBrick.setSpriteName ("map1");
		mapIceBrick.playerPosCount = 15;
		mapIceBrick.setActive (true);
		mapIceBrick.initMap ();
		// map1atup is set by a field initializer, which runs before the constructor body, so the
		// array exists here.
		mapIceBrick.posPlayerAtUp = this.map1atup;
		maps.Add (mapIceBrick);

		MapR mapDesert = new MapR ();
		mapDesert.setName ("Desert");  
		mapDesert.setIndex (1);
		mapDesert.setPrice (20000);
		mapDesert.setSpriteName ("map2");  
		mapDesert.playerPosCount = 5;
		mapDesert.setActive (true);
		mapDesert.posPlayerAtUp = this.map2atup;
		mapDesert.initMap ();
		maps.Add (mapDesert);

		MapR mapCity = new MapR ();
		mapCity.setName ("City");  
		mapCity.setIndex (2);
		mapCity.setPrice (20000);
		mapCity.setSpriteName ("map3");
		mapCity.playerPosCount = 5;
		mapCity.setActive (true);
		mapCity.initMap ();
		maps.Add (mapCity);

		MapR mapKabul = new MapR ();
		mapKabul.setName ("Kabul");  
		mapKabul.setIndex (3);
		mapKabul.setPrice (21000);
		mapKabul.setSpriteName ("map4");
		mapKabul.playerPosCount = 5;
		mapKabul.setActive (true);
		mapKabul.initMap ();
		maps.Add (mapKabul);
	
		MapR map5 = new MapR ();
		map5.setName ("map5");  
		map5.setIndex (4);
		map5.setPrice (22000);
		map5.setSpriteName ("map3t");
		map5.initMap ();
		maps.Add (map5);

		curMapIndex = 1;
	}

	public void CreateMap ()
	{
		// Tagged so that ClearAllMaps finds it.
		GameObject map = Object.Instantiate (GetCurMap ().getPref ());
		map.tag = "MAP";
	}

	//clear all maps
	public void ClearAllMaps ()
	{
	
		GameObject[] container = GameObject.FindGameObjectsWithTag ("MAP");

		foreach (GameObject map in container) {
			Object.Destroy (map.gameObject);
		}
	}

	//set the map, which i-am unlocking
	public void SetCurUnlockMap (MapR map)
	{
	
		curUnlockMap = map;
	}

	//make all maps unlock
	public void UnlockAllMaps ()
	{
	
		for (int i = 0; i < this.maps.Count; i++) {
			((MapR)maps [i]).setActive (true);
		}
	}

	//set the prefab of each MapR
	public void setMapsRref (GameObject[] mapsO)
	{
	
		// Prefabs are paired by position, mapsO[i] to maps[i], so their order must match the list
		// built in InitMaps.
		for (int i = 0; i < mapsO.Length; i++) {
			((MapR)maps [i]).setPref (mapsO [i]);
		}
	}


	public bool[] map1atup = new bool[]{false,false,false,false,false,false,false,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true};
	public bool[] map2atup = new bool[]{true,true,true,true,true,true,true};

	public int getZombieModeMap (int level)
	{

		// Levels repeat every 10. For example, level 13 gives (13-1)%10 = 2, mapMaping[2] = 7, so
		// the result is 8. level must be 1 or more.
		int levelCycle= (level - 1) % 10;
		return mapMaping [levelCycle] + 1;
	}

	public int[] mapMaping = new int[]{9,10,7,8,5,6,11,12,13,14};

}
