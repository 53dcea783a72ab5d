using System;

namespace Assets.Code.Core.Extensions
{
	/// <summary>
	/// Typed access to the values and names of an enum.
	/// </summary>
	public static class Enums
	{
		/// <summary>
		/// Every declared value, in the order of their numbers.
		/// </summary>
		public static T[] GetValues<T>() where T : struct
		{
			return (T[])Enum.GetValues(typeof(T));
		}

		/// <summary>
		/// The value of that name (or number); throws ArgumentException for an unknown name.
		/// </summary>
		public static T Parse<T>(string value) where T : struct
		{
			return (T)Enum.Parse(typeof(T), value);
		}
	}
}
