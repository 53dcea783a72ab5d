/// <summary>
/// Reference places of the screen a card animation moves between.
/// </summary>
public enum CardKeyLocation
{
	None,
	OwnHand,
	OwnPile,
	OwnGraveyard,
	OpponentHand,
	OpponentPile,
	OpponentGraveyard,
	Playground,
	ScreenCenter,
	ALLIED_OUTSIDEFIGHT,
	OPPONENT_OUTSIDEFIGHT,
}

/// <summary>
/// Why a target is highlighted on the board while a card is aimed.
/// </summary>
public enum CardTargetHighlightType
{
	All,
	Target,
	Affected,
	Movement,
}
