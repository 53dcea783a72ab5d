/// <summary>
/// The card collection window either shows the collection (crafting, recycling) or serves as the
/// card picker of the deck builder.
/// </summary>
public enum CollectionDisplayMode
{
	COLLECTION,
	DECKBUILDING,
}
