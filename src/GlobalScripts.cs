/// <summary>
/// State shared between a level's scripts: ShipControler sets Levelsuccesflag, GameDialogs shows
/// success and clears it.
/// </summary>
public class GlobalScripts {
	public static bool Levelsuccesflag;
}
