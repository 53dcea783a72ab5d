/*
 * Wraps a Guid as a distinct deck preset identifier: any Guid converts into it implicitly, while
 * getting the Guid back needs an explicit cast.
 */
using System;

namespace com.pelnerix.omg.data
{
    public struct DeckPresetId : IEquatable<DeckPresetId>
    {
        Guid m_value;
        public DeckPresetId(Guid value)
        {
            m_value = value;
        }
        public Guid Value { get { return m_value; } }

        public static implicit operator DeckPresetId(Guid value)
        {
            return new DeckPresetId(value);
        }

        public static explicit operator Guid(DeckPresetId id)
        {
            return id.m_value;
        }

        /// <summary>
        /// Equality, == and != and the hash code all defer to the wrapped Guid, so two ids built
        /// from the same Guid act as the same dictionary key.
        /// </summary>
        public bool Equals(DeckPresetId other)
        {
            return m_value == other.m_value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object other)
        {
            return other is DeckPresetId && Equals((DeckPresetId)other);
        }

        public static bool operator ==(DeckPresetId a, DeckPresetId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(DeckPresetId a, DeckPresetId b)
        {
            return !a.Equals(b);
        }

        /// <summary>
        /// Returns the wrapped Guid's own default string form.
        /// </summary>
        public override string ToString()
        {
            return m_value.ToString();
        }
    }
}
