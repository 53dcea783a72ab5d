using System;

/// <summary>
/// Id of a card instance within a match; equality follows the number.
/// </summary>
public struct CardInstanceId : IEquatable<CardInstanceId>
{
	private readonly int m_value;

	public CardInstanceId(int value)
	{
		m_value = value;
	}

	public int Value
	{
		get { return m_value; }
	}

	public bool Equals(CardInstanceId other)
	{
		return m_value == other.m_value;
	}

	public override bool Equals(object other)
	{
		return other is CardInstanceId && Equals((CardInstanceId)other);
	}

	public override int GetHashCode()
	{
		return m_value;
	}

	public override string ToString()
	{
		return m_value.ToString();
	}

	public static implicit operator CardInstanceId(int value)
	{
		return new CardInstanceId(value);
	}

	public static explicit operator int(CardInstanceId id)
	{
		return id.m_value;
	}

	public static bool operator ==(CardInstanceId a, CardInstanceId b)
	{
		return a.m_value == b.m_value;
	}

	public static bool operator !=(CardInstanceId a, CardInstanceId b)
	{
		return a.m_value != b.m_value;
	}
}

/// <summary>
/// One card of a match: its id in the match and the trading card it shows.
/// </summary>
public class CardInstance
{
	private readonly CardInstanceId m_id;
	private TradingCardAsset m_tradingCard;

	public CardInstance(CardInstanceId id, TradingCardAsset tradingCard)
	{
		m_id = id;
		m_tradingCard = tradingCard;
	}

	public CardInstanceId Id
	{
		get { return m_id; }
	}

	public TradingCardAsset TradingCard
	{
		get { return m_tradingCard; }
		set { m_tradingCard = value; }
	}

	public override string ToString()
	{
		return string.Format("card #{0} ({1})", m_id, m_tradingCard != null ? m_tradingCard.name : "?");
	}
}
