using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;

public static class CardDataExtensions
{
	/// <summary>
	/// A summon's families; other cards have none.
	/// </summary>
	public static IEnumerable<SummonFamily> GetSummonFamilies(this CardData data)
	{
		SummonCardData summon = data as SummonCardData;
		if (summon == null || summon.Families == null)
		{
			return Enumerable.Empty<SummonFamily>();
		}
		return summon.Families;
	}

	/// <summary>
	/// The target a card aims at after its main one, if it has one.
	/// </summary>
	public static Pelnerix.Core.Option<CastTarget> SecondaryTargetOption(this CardData data)
	{
		if (data.SecondaryTarget == null || data.SecondaryTarget.Count == 0)
		{
			return Pelnerix.Core.Option.None<CastTarget>();
		}
		return Pelnerix.Core.Option.Some(data.SecondaryTarget[0]);
	}

	/// <summary>
	/// False for a summon that never moves (its movement shows as "-").
	/// </summary>
	public static bool HasMovement(this SummonCardData data)
	{
		return data.Properties == null || !data.Properties.Contains(SummonProperty.NoMovementPoints);
	}
}
