using System.Reflection;
using Xunit;

// The game's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MapTests
{
	[Fact]
	public void MapsComeUpWithSavedUnlocksAndRanks()
	{
		PreviewLabs.PlayerPrefs.SetBool(MapR.MapActive + "map3t", false);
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
}
