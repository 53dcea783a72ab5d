using System.Collections.Generic;

namespace Assets.Code.Core.Extensions
{
	public static class Lists
	{
		/// <summary>
		/// A new list holding only this item.
		/// </summary>
		public static List<T> Single<T>(T item)
		{
			return new List<T>(1) { item };
		}
	}
}
