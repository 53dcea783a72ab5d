/*
 * Value-type wrapper around a uint card id. Any uint converts to it implicitly, but getting the
 * number back needs an explicit cast. Equality, hashing and ToString all use only the wrapped
 * number.
 */
using System;

namespace com.pelnerix.omg.data
{
    public struct CardDataId : IEquatable<CardDataId>
    {
        private uint m_value;

        public CardDataId(uint value)
        {
            m_value = value;
        }

        public uint Value
        {
            get { return m_value; }
        }

        /// <summary>
        /// Because this conversion is implicit, comparing an id with 7u converts 7 to a CardDataId,
        /// and == then compares the two Value fields.
        /// </summary>
        public static implicit operator CardDataId(uint value)
        {
            return new CardDataId(value);
        }

        public static explicit operator uint(CardDataId id)
        {
            return id.m_value;
        }

        #region IEquatable<CardDataId> Members

        public bool Equals(CardDataId other)
        {
            return m_value == other.m_value;
        }

        #endregion

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object other)
        {
            // A boxed value of any other type, a boxed uint included, is unequal even when the
            // number matches.
            return other is CardDataId && Equals((CardDataId) other);
        }

        public static bool operator ==(CardDataId a, CardDataId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(CardDataId a, CardDataId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return m_value.ToString();
        }
    }
}
