/// <summary>
/// What the game saves: gold, gems, lifetime totals, the flown plane's stats and each plane's
/// ownership and level. A new save owns plane 0 at level 1 with its level-1 stats.
/// </summary>
public class GameData {
	public int gold;
	public int cash;
	public int score;
	public int getgold;
	public int killedmon;
	public int damage = 11;
	public int hp = 110;
	public float at_speed = 0.25f;
	public bool[] PlaneHave = {true, false, false};
	public PlaneInven[] Inven = {new PlaneInven(), new PlaneInven(), new PlaneInven()};
}

/// <summary>
/// One plane's entry in the saved data.
/// </summary>
public class PlaneInven {
	public int PlaneLV = 1;
}
