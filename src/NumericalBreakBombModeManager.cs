/// <summary>
/// Numbers of the bomb mode's levels.
/// </summary>
public class NumericalBreakBombModeManager
{
	// 20 seconds for each of the level + 1 kills that the level needs.
	public static int getTimeLimit(int level)
	{
		return 20 * (level + 1);
	}
}
