/// <summary>
/// Reads the progress of the game modes from PreviewLabs PlayerPrefs.
/// </summary>
public class ModeManagerR
{
	// mapIndex is 0-based. The highest level reached is saved under MapR.MapLv and the map's sprite
	// name, for example "M.lvmap1"; it is 1 when none was saved.
	public int getSniperModeLevel(int mapIndex)
	{
		return PreviewLabs.PlayerPrefs.GetInt(MapR.MapLv + GameR.mapManager.GetMapByIndex(mapIndex).getSpriteName(), 1);
	}
}
