/*
 * Wraps a uint as a distinct card id type with value equality, so ids compare and hash
 * consistently when used as dictionary keys.
 */
using System;


namespace com.pelnerix.omg.data
{
    public struct TradingCardId : IEquatable<TradingCardId>
    {
        private uint m_value;

        public TradingCardId(uint value)
        {
            m_value = value;
        }

        public uint Value
        {
            get
            {
                return m_value;
            }
        }

        /// <summary>
        /// Conversion from uint is implicit, so TradingCardId id = 42u compiles, while getting the
        /// uint back needs a cast such as (uint)id.
        /// </summary>
        public static implicit operator TradingCardId(uint value)
        {
            return new TradingCardId(value);
        }

        public static explicit operator uint (TradingCardId id)
        {
            return id.m_value;
        }

        public bool Equals(TradingCardId other)
        {
            return m_value == other.m_value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        /// <summary>
        /// Null or a boxed value of another type gives false. == and != both go through Equals, and
        /// GetHashCode uses the same uint, so equal ids hash alike.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is TradingCardId && Equals((TradingCardId)other);
        }

        public static bool operator ==(TradingCardId a, TradingCardId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(TradingCardId a, TradingCardId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return m_value.ToString();
        }
    }
}
