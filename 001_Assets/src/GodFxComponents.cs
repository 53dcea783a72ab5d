using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

/// <summary>
/// On a Xelor effect prefab: whether the action point threshold was reached, which picks the
/// variant it shows.
/// </summary>
public class XelFXSwitch : MonoBehaviour
{
	public bool paThresholdReached;
}

/// <summary>
/// On an Ecaflip dice effect prefab: the value the die shows.
/// </summary>
public class EcaFxDiceValueHolder : MonoBehaviour
{
	public int DiceValue;
}

/// <summary>
/// Reads coin flips out of dice throw events.
/// </summary>
public static class InstructionCoinFlip
{
	/// <summary>
	/// Whether the coin flip of the event succeeded (the coin shows 1); null when the event is not
	/// a coin flip.
	/// </summary>
	public static bool? GetEventSuccess(GameEvent trigger)
	{
		var diceThrow = trigger as DiceThrowEvent;
		if (null == diceThrow || diceThrow.ThrowType != (int)com.pelnerix.omg.data.DiceThrowType.Coin)
		{
			return null;
		}
		return diceThrow.Value == 1;
	}
}
