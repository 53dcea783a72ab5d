/*
 * Tells, per offering type, whether the asset carries its own name and its own description.
 */
using System;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Offerings
{
	public static class OfferingTypeExtension
	{
		/// <summary>
		/// True only for Story and Book, false for the other six listed types; a value outside the
		/// eight listed types throws ArgumentOutOfRangeException.
		/// </summary>
		public static bool HasNameOnAssets(this OfferingType type)
		{
			switch (type)
			{
				case OfferingType.Story:
					return true;
				case OfferingType.Puzzle:
					return false;
				case OfferingType.Book:
					return true;
				case OfferingType.Video:
					return false;
				case OfferingType.Treasure:
					return false;
				case OfferingType.Eliacube:
					return false;
				case OfferingType.Card:
					return false;
				case OfferingType.Quest:
					return false;
				default:
					throw new ArgumentOutOfRangeException(nameof(type));
			}
		}

		/// <summary>
		/// Gives the same answer as HasNameOnAssets for every type, but it is a separate switch, so
		/// changing one does not change the other.
		/// </summary>
		public static bool HasDescriptionOnAssets(this OfferingType type)
		{
			switch (type)
			{
				case OfferingType.Story:
					return true;
				case OfferingType.Puzzle:
					return false;
				case OfferingType.Book:
					return true;
				case OfferingType.Video:
					return false;
				case OfferingType.Treasure:
					return false;
				case OfferingType.Eliacube:
					return false;
				case OfferingType.Card:
					return false;
				case OfferingType.Quest:
					return false;
				default:
					throw new ArgumentOutOfRangeException(nameof(type));
			}
		}
	}
}
