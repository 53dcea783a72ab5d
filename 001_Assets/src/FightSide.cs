/// <summary>
/// Side of the fight seen from the local player, as flags: AlliedOrOpponent is both sides;
/// Neutral belongs to neither; None is no side at all.
/// </summary>
[System.Flags]
public enum FightSide
{
	None = 0,
	Allied = 1,
	Opponent = 2,
	AlliedOrOpponent = Allied | Opponent,
	Neutral = 4,
}

/// <summary>
/// How a fight ended for the local player.
/// </summary>
public enum EndFight
{
	Win,
	Lose,
	Draw,
	Cancelled,
}
