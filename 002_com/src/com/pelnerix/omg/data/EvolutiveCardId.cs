/*
 * Wraps a uint as a value-typed card id with value equality, implicit conversion from uint and
 * explicit conversion back to uint.
 */
using System;

namespace com.pelnerix.omg.data
{

public struct	EvolutiveCardId : IEquatable<EvolutiveCardId>
{
	public EvolutiveCardId(uint value)
	{
		m_value = value;
	}
	
	public uint		Value
	{
		get
		{
			return m_value;
		}
	}
	
	/// <summary>
	/// Because this is implicit, a bare uint such as 7 converts silently to an id; converting back
	/// to uint needs an explicit cast.
	/// </summary>
	public static implicit operator			EvolutiveCardId(uint value)
	{
		return new EvolutiveCardId(value);
	}
	
	public static explicit operator			uint(EvolutiveCardId id)
	{
		return id.m_value;
	}
	
	
	public bool	Equals(EvolutiveCardId	other)
	{
		return m_value == other.m_value;
	}
	
	public override int	GetHashCode()
	{
		return Value.GetHashCode();
	}
	
	public override bool	Equals(object	other)
	{
		// Returns false for null or any other type, including a boxed uint.
		return other is EvolutiveCardId && Equals((EvolutiveCardId)other);
	}
	
	
	public static bool	operator ==(EvolutiveCardId	a, EvolutiveCardId	b)
	{
		return a.Equals(b);
	}
	
	public static bool	operator !=(EvolutiveCardId	a, EvolutiveCardId	b)
	{
		return !a.Equals(b);
	}
	
	
	public override string		ToString()
	{
		return m_value.ToString();
	}

	
	private uint	m_value;

	
}
}
