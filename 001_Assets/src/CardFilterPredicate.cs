/// <summary>
/// A card filter of the collection and deck screens: true keeps the card.
/// </summary>
public delegate bool CardFilterPredicate(TradingCardAsset card);
