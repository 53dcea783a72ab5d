/// <summary>
/// The pictures every god has in the common gods UI bundle.
/// </summary>
public enum GodCommonUIAssetType
{
	ButtonDeck,
	DeckSelection,
	GodSelection,
}
