/*
 * Wraps a uint as a typed offering identifier with value equality. Two ids holding the same number
 * compare equal with ==, Equals and GetHashCode, and print as that number.
 */
using System;

namespace com.pelnerix.omg.data
{
    public struct OfferingId : IEquatable<OfferingId>
    {
        private uint m_value;

        public OfferingId(uint value)
        {
            m_value = value;
        }

        public uint Value
        {
            get { return m_value; }
        }

        /// <summary>
        /// Implicit, so a raw number such as 12 becomes an OfferingId without a cast; going back to
        /// uint needs the explicit cast below.
        /// </summary>
        public static implicit operator OfferingId(uint value)
        {
            return new OfferingId(value);
        }

        public static explicit operator uint(OfferingId id)
        {
            return id.m_value;
        }

        #region Equals

        public bool Equals(OfferingId other)
        {
            return m_value == other.m_value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object other)
        {
            // Null, and boxed values of any other type, compare unequal.
            return other is OfferingId && Equals((OfferingId)other);
        }

        public static bool operator ==(OfferingId a, OfferingId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(OfferingId a, OfferingId b)
        {
            return !a.Equals(b);
        }

        #endregion
        #region ToString

        public override string ToString()
        {
            return m_value.ToString();
        }

        #endregion
    }
}
