/*
 * Immutable pair naming a deck preset and whether that deck is custom.
 */
using com.pelnerix.omg.data;

public struct DeckIdentifier
{
    public readonly DeckPresetId DeckId;
    public readonly bool IsCustom;

    public DeckIdentifier(DeckPresetId id, bool custom)
    {
        DeckId = id;
        IsCustom = custom;
    }
}
