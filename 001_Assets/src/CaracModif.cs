using UnityEngine;

/// <summary>
/// The color a card stat is shown in, against the card's base value: better, worse or unchanged.
/// </summary>
public static class CaracModif
{
	private static readonly Color Better = new Color(0.45f, 0.9f, 0.35f);
	private static readonly Color Worse = new Color(0.95f, 0.3f, 0.25f);
	private static readonly Color Unchanged = Color.white;

	/// <summary>
	/// With lowerIsBetter (costs), a value under the base one is the better one.
	/// </summary>
	public static Color GetStatusColor(int value, int baseValue, bool lowerIsBetter = false)
	{
		if (value == baseValue)
		{
			return Unchanged;
		}
		return (value > baseValue) != lowerIsBetter ? Better : Worse;
	}
}
