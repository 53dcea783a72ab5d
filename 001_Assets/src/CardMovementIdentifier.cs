using System;
using UnityEngine;

/// <summary>
/// Defines an identifier for card movement.
/// </summary>
[Serializable]
public struct CardMovementIdentifier
{
    /// <summary>
    /// Equals and GetHashCode both use exactly these three fields; keep them in step when adding a
    /// field, or equal keys would hash differently.
    /// </summary>
    [SerializeField] private com.pelnerix.omg.data.CardLocation m_from;
    [SerializeField] private com.pelnerix.omg.data.CardLocation m_to;
    /// <summary>
    /// A null id and an empty id print the same in ToString but are different keys for Equals.
    /// default(CardMovementIdentifier) has a null id, while the constructor defaults to empty.
    /// </summary>
    [SerializeField] private string m_cardId;

    /// <summary>
    /// Initializes a new instance of the CardMovementIndentifier class.
    /// </summary>
    /// <param name="from">From location.</param>
    /// <param name="to">To location.</param>
    /// <param name="cardId">The card Id.</param>
    public CardMovementIdentifier(com.pelnerix.omg.data.CardLocation from, com.pelnerix.omg.data.CardLocation to, string cardId = "")
    {
        m_from = @from;
        m_to = to;
        m_cardId = cardId;
    }

    /// <summary>
    /// Gets the from location.
    /// </summary>
    public com.pelnerix.omg.data.CardLocation From { get { return m_from; } }

    /// <summary>
    /// Gets the to location.
    /// </summary>
    public com.pelnerix.omg.data.CardLocation To { get { return m_to; } }

    /// <summary>
    /// Gets the card Id.
    /// </summary>
    public string CardId { get { return m_cardId; } }

    /// <summary>
    /// Returns the movement specifier with a different from location.
    /// </summary>
    /// <param name="from"></param>
    /// <returns>The movement specifier.</returns>
    public CardMovementIdentifier WithFrom(com.pelnerix.omg.data.CardLocation from)
    {
        // The With methods return modified copies; the instance itself is never changed by them.
        return new CardMovementIdentifier(from, m_to, m_cardId);
    }

    /// <summary>
    /// Returns the movement specifier with a different to location.
    /// </summary>
    /// <param name="to"></param>
    /// <returns>The movement specifier.</returns>
    public CardMovementIdentifier WithTo(com.pelnerix.omg.data.CardLocation to)
    {
        return new CardMovementIdentifier(m_from, to, m_cardId);
    }

    /// <summary>
    /// Returns the movement specifier with a different cardId.
    /// </summary>
    /// <param name="cardId"></param>
    /// <returns>The movement specifier.</returns>
    public CardMovementIdentifier WithCardId(string cardId)
    {
        return new CardMovementIdentifier(m_from, m_to, cardId);
    }

    /// <summary>
    /// Converts the specifier to a string.
    /// </summary>
    /// <returns>The string representation of the specifier.</returns>
    public override string ToString()
    {
        // Format is From-To, plus an underscore and the id when it is not null or empty; an id of
        // aoe adds _aoe after From-To.
        var s = m_from + "-" + m_to;
        return string.IsNullOrEmpty(m_cardId) ? s : s + "_" + m_cardId;
    }

    /// <summary>
    /// Checks this specifier for equality with another specifier.
    /// </summary>
    /// <param name="other">The other specifier.</param>
    /// <returns>Whether the two specifier match.</returns>
    public bool Equals(CardMovementIdentifier other)
    {
        return m_from == other.m_from && m_to == other.m_to && string.Equals(m_cardId, other.m_cardId);
    }

    /// <summary>
    /// Checks another object for equality with this specifier.
    /// </summary>
    /// <param name="obj">The object to compare.</param>
    /// <returns></returns>
    public override bool Equals(object obj)
    {
        if (ReferenceEquals(null, obj))
        {
            return false;
        }
        // The is check rejects boxed values of other types before unboxing.
        return obj is CardMovementIdentifier && Equals((CardMovementIdentifier)obj);
    }

    /// <summary>
    /// Returns the hash code for the specifier.
    /// This is trivial for now but may be sophisticated
    /// later to allow for bigger and more complex movements networks,
    /// as in cards working as hubs to other simple movements,
    /// enabling reusability of movements without requiring
    /// specifiers having one or more wildcards (for example).
    /// The goal is to provide a behavior that bridges the gap
    /// gracefully between specific behavior for special cases
    /// and simple behavior for common cases.
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
        // unchecked lets the multiplications wrap on overflow instead of throwing in a checked
        // build; the factor 397 spreads the fields across the bits. A null id contributes 0.
        unchecked
        {
            int hashCode = (int)m_from;
            hashCode = (hashCode * 397) ^ (int)m_to;
            hashCode = (hashCode * 397) ^ (m_cardId == null ? 0 : m_cardId.GetHashCode());
            return hashCode;
        }
    }
}
