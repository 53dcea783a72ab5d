/*
 * Wraps a uint booster number in a separate struct that compares, hashes and prints as that
 * number. default(BoosterId) holds 0.
 */
using System;


namespace com.pelnerix.omg.data
{
    public struct BoosterId : IEquatable<BoosterId>
    {
        private uint m_value;

        public BoosterId(uint value)
        {
            m_value = value;
        }

        public uint Value { get { return m_value; } }

        /// <summary>
        /// This conversion is implicit, so a bare uint works wherever a BoosterId is expected.
        /// Getting the uint back needs the explicit cast or Value.
        /// </summary>
        public static implicit operator BoosterId(uint value)
        {
            return new BoosterId(value);
        }

        public static explicit operator uint(BoosterId id)
        {
            return id.m_value;
        }

        public bool Equals(BoosterId other)
        {
            return m_value == other.m_value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        /// <summary>
        /// A boxed uint is not a BoosterId, so Equals((object)5u) is false, even though id == 5u is
        /// true for an id of 5 through the implicit conversion.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is BoosterId && Equals((BoosterId)other);
        }

        public static bool operator ==(BoosterId a, BoosterId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(BoosterId a, BoosterId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return m_value.ToString();
        }
    }
}
