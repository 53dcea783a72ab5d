/*
 * Maps an offering to its type by matching the runtime class of its details data against eight
 * detail classes, each giving one type; the asset overload applies the same mapping to the asset's
 * data. Any other details class throws ArgumentException naming that class.
 */
using System;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Offerings
{
	public static class OfferingAssetExtension
	{
		public static OfferingType GetOfferingType(this OfferingData data)
		{
			switch (data.Details)
			{
				case BackgroundOfferingDetailsData _:
					return OfferingType.Story;
				case TreasureOfferingDetailsData _:
					return OfferingType.Treasure;
				case VideoOfferingDetailsData _:
					return OfferingType.Video;
				case PuzzlePieceOfferingDetailsData _:
					return OfferingType.Puzzle;
				case BookOfferingDetailsData _:
					return OfferingType.Book;
				case CardGainOfferingDetailsData _:
					return OfferingType.Card;
				case EliacubeOfferingDetailsData _:
					return OfferingType.Eliacube;
				case QuestOfferingDetailsData _:
					return OfferingType.Quest;
				default:
					throw new ArgumentException($"{data.Details.GetType()} not handled");
			}
		}
		
		public static OfferingType GetOfferingType(this OfferingAsset asset) => GetOfferingType(asset.Data);
	}
}
