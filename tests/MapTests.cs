using System.Reflection;
using UnityEngine;
using Xunit;

// The game's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MapTests
{
	[Fact]
	public void MapsComeUpWithSavedUnlocksAndRanks()
	{
		PreviewLabs.PlayerPrefs.SetBool(MapR.MapActive + "map3t", false);
		PreviewLabs.PlayerPrefs.SetInt(MapR.MapRank + "map32", 0);
		PreviewLabs.PlayerPrefs.Flush();
		MapManagerR manager = new MapManagerR();
		Assert.Equal(5, manager.maps.Count);
		Assert.Equal("map1", manager.GetCurMap().getSpriteName());
		Assert.False(manager.GetMapByIndex(4).isActive());

		manager.UnlockAllMaps();
		manager.GetMapByIndex(2).setMapRank(2, 3);
		// Forgets the values in memory, as a restart does, so they are read back from the file.
		typeof(PreviewLabs.PlayerPrefs).GetField("values", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

		MapManagerR restarted = new MapManagerR();
		Assert.True(restarted.GetMapByIndex(4).isActive());
		Assert.Equal(3, restarted.GetMapByIndex(2).getMapRank(2));
		Assert.Equal(0, restarted.GetMapByIndex(2).getMapRank(3));
	}

	[Fact]
	public void MapsAreFoundPlacedAndClearedByIndex()
	{
		MapManagerR manager = new MapManagerR();
		manager.curMapIndex = 2;
		Assert.Equal("map2", manager.GetCurMap().getSpriteName());
		Assert.Equal("map3", manager.GetMapByIndex(2).getSpriteName());

		manager.setMapsRref(new GameObject[] { new GameObject("Ice Brick"), new GameObject("Desert") });
		manager.CreateMap();
		Assert.Equal("Desert", Assert.Single(GameObject.FindGameObjectsWithTag("MAP")).name);
		manager.ClearAllMaps();
		Assert.Empty(GameObject.FindGameObjectsWithTag("MAP"));

		// The zombie mode's maps repeat every 10 levels.
		Assert.Equal(10, manager.getZombieModeMap(1));
		Assert.Equal(10, manager.getZombieModeMap(11));
		Assert.Equal(11, manager.getZombieModeMap(12));
	}
}
