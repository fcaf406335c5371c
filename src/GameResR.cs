/// <summary>
/// The game's resources, held by MapManagerR. Nothing calls a member of it yet.
/// </summary>
public class GameResR
{
}
