using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelnerix.Core
{
	/// <summary>
	/// An option type with either 'Some' or 'None'.
	/// An empty option is defined as 'None'.
	/// </summary>
	public struct Option<T> : IEquatable<Option<T>>
	{
		private readonly T m_value;
		private readonly bool m_hasValue;

		private Option(bool hasValue)
		{
			m_hasValue = hasValue;
			m_value = default(T);
		}

		public Option(T value)
		{
			// Passing a null reference gives an empty option, so Some(null) equals None.
			m_hasValue = !ReferenceEquals(value, null);
			m_value = value;
		}
		
		/// <summary>
		/// default(Option&lt;T&gt;) is also empty, because m_hasValue defaults to false.
		/// </summary>
		public static readonly Option<T> None = new Option<T>(false);
		public T Value { get { return m_value; } }
		public bool HasValue { get { return m_hasValue; } }
		
		public bool IsEmpty { get { return !HasValue; } }

		public override int GetHashCode()
		{
			// Every empty option hashes to 0, which agrees with Equals treating all empties as
			// equal.
			return !HasValue ? 0 : ReferenceEquals(m_value, null) ? -1 : m_value.GetHashCode();
		}

		public bool Equals(Option<T> other)
		{
			if (other.HasValue != HasValue)
				return false;
			return !HasValue || Object.Equals(m_value, other.m_value);
		}

		public override bool Equals(object obj)
		{
			if (obj is Option<T>)
				return Equals((Option<T>) obj);

			// Compared with null, an option is equal only when it is empty. Any other object is
			// compared with the held value.
			if (obj == null)
				return IsEmpty;

			return Object.Equals(Value, obj);
		}
		
		public void Foreach(Action<T> action)
		{
			if (HasValue)
				action(Value);
		}

		public Option<T> OrElse(Func<Option<T>> other)
		{
			if (HasValue)
				return this;
			return other();
		}

		public override string ToString()
		{
			return HasValue ? string.Format("Value: {0}", m_value) : "No Value";
		}

		public static implicit operator Option<T>(T value)
		{
			if (value == null)
				return new Option<T>();
			return new Option<T>(value);
		}

		public static bool operator ==(Option<T> s1, T v)
		{
			if (v == null)
				return s1.IsEmpty;
			return Object.Equals(s1.Value, v);
		}

		public static bool operator !=(Option<T> s1, T v)
		{
			return !(s1 == v);
		}

		public static bool operator ==(Option<T> s1, Option<T> s2)
		{
			return s1.Equals(s2);
		}

		public static bool operator !=(Option<T> s1, Option<T> s2)
		{
			return !s1.Equals(s2);
		}
	}


	public static class Option
	{
		/// <summary>
		/// Create an 'None'.
		/// An option type without value.
		/// </summary>
		/// <see cref="Option"/>
		/// <returns>An 'Empty' option.</returns>
		public static Option<T> None<T>()
		{
			return Option<T>.None;
		}

		/// <summary>
		/// Create an 'Some'.
		/// An Option type with a value.
		/// </summary>
		/// <see cref="Option"/>
		public static Option<T> Some<T>(T value)
		{
			return new Option<T>(value);
		}

		/// <summary>
		/// Create an options from a enumerable value.
		/// Will return 'Some' if the enumerable has leat one value.
		/// Will return 'None' is the enumerable is empty.
		/// </summary>
		/// <see cref="Option"/>
		/// <see cref="IEnumerable{T}"/>
		public static Option<T> FirstOption<T>(this IEnumerable<T> value)
		{
			// The source is enumerated up to twice, once by Any and once by First. A null first
			// element becomes None through the implicit conversion.
			return value.Any() ? value.First() : None<T>();
		}
		
		/// <summary>
		/// Create an options from a enumerable value.
		/// Will return 'Some' if the enumerable has leat one value respecting the predicate..
		/// Will return 'None' is the enumerable is empty.
		/// </summary>
		/// <see cref="Option"/>
		/// <see cref="IEnumerable{T}"/>
		/// <param name="predicate">Select the first element respecting this predicate.</param>
		public static Option<T> FirstOption<T>(this IEnumerable<T> value, Func<T, bool> predicate)
		{
			// Take(1) limits each pass to the first match, but the predicate can still run twice
			// over the leading elements.
			return value.Where(predicate).Take(1).FirstOption();
		}
	}
}
