/*
 * Wraps a uint as a distinct id type. A uint converts in implicitly; getting it out needs an
 * explicit cast or Value. Equality, hashing and ToString all use the wrapped number, so two ids
 * holding 7 compare equal and print as 7.
 */
using System;

namespace com.pelnerix.omg.data
{
	public struct CustomisationId : IEquatable<CustomisationId>
	{
		private uint m_value;

		public CustomisationId(uint value)
		{
			m_value = value;
		}

		public uint Value { get { return m_value; } }

		public static implicit operator CustomisationId(uint value)
		{
			return new CustomisationId(value);
		}

		public static explicit operator uint(CustomisationId id)
		{
			return id.m_value;
		}

		public bool Equals(CustomisationId other)
		{
			return m_value == other.m_value;
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		public override bool Equals(object other)
		{
			// Null or any other type yields false rather than throwing.
			return other is CustomisationId && Equals((CustomisationId)other);
		}

		public static bool operator ==(CustomisationId a, CustomisationId b)
		{
			return a.Equals(b);
		}

		public static bool operator !=(CustomisationId a, CustomisationId b)
		{
			return !a.Equals(b);
		}

		public override string ToString()
		{
			return m_value.ToString();
		}
	}
}
