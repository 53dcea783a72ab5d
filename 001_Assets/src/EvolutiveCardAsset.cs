using com.pelnerix.omg.data;
using com.pelnerix.omg.bundle;
using UnityEngine;
using System.Linq;
using System;

/// <summary>
/// Editor asset for a card that evolves through a fixed number of levels.
/// </summary>
public class EvolutiveCardAsset : SerializableData<EvolutiveCardData>
{
    /// <summary>
	/// The server will receive this value as insteadof the name.
	/// Please do not change without back :)
	/// </summary>
	[SerializeField, NonEditable]
	private uint m_uuid;

    public const int LevelsCount = 9;

    public EvolutiveCardId Id
    {
        get
        {
            return (EvolutiveCardId)m_uuid;
        }
    }

    public override EvolutiveCardData CreateNewData()
	{
        // Levels are numbered 1 to 9, each starting with a default trading card id.
        return new EvolutiveCardData
        {
            Id = this.Id,
            Levels = Enumerable.Range(1, EvolutiveCardAsset.LevelsCount).Select(i => new EvolutiveCardLevelData(i, default(TradingCardId))).ToList()
        };        
    }

	public override string GetFileName()
	{
		return "evolutiveCards/" + m_uuid + ".json";
	}
}
