/*
 * Plain state record of a board object: its trading card id, id, owner flag, coordinates, and
 * removed and silenced flags. Its summon property list lets SetProperty add duplicates, and
 * UnsetProperty removes all copies.
 */
using System;
using System.Collections.Generic;
using com.pelnerix.omg.data;

public abstract class FightObjectSynchronizedState : WithProperty
{
	public uint tradingCardId;
	public int id;
	public bool isMine;
	public Coords coords;
	public bool isRemoved;
	public bool isSilenced;

	protected List<SummonProperty> m_properties = new List<SummonProperty>();

	public FightObjectSynchronizedState(uint pTradingCardId, int pId, bool pIsMine, Coords pCoords)
	{
		tradingCardId = pTradingCardId;
		id = pId;
		isMine = pIsMine;
		coords = pCoords;
	}

	public CardRarity GetRarity()
	{
		// The stored uint is cast to TradingCardId to fetch the card and read its rarity.
		var tc = GameSingleton.Instance.GetTradingCard((TradingCardId) tradingCardId);
		var card = tc.CardData;
		return card.Rarity;
	}

	public void SetProperty(SummonProperty property)
	{
	    m_properties.Add(property);
	}

	public bool HasProperty(SummonProperty property)
	{
	    return m_properties.Contains(property);
	}

	public void UnsetProperty(SummonProperty property)
	{
	    m_properties.RemoveAll(p => p == property);
	}
}
