/// <summary>
/// Runs the map scene. The level select hands it the level to play.
/// </summary>
public class GangsterManagerS
{
	public static int curSelectLevel = 1;
}
