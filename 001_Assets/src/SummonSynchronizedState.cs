using com.pelnerix.omg.data;

/// <summary>
/// Summon state kept for the match logic, updated as soon as the events arrive.
/// </summary>
public class SummonSynchronizedState : FightObjectSynchronizedState
{
	/// <summary>
	/// Shooting range, in cells.
	/// </summary>
	public struct Range
	{
		public int Min;
		public int Max;

		public Range(int min, int max)
		{
			Min = min;
			Max = max;
		}
	}

	public int cardInstanceId;
	public int life;
	public int armor;
	public int attack;
	public int movement;
	public int resistance;
	public Range? range;
	/// <summary>
	/// The summon this one guards, and the summon guarding this one.
	/// </summary>
	public Pelnerix.Core.Option<int> fightObjectProtected = Pelnerix.Core.Option.None<int>();
	public Pelnerix.Core.Option<int> fightObjectProtecting = Pelnerix.Core.Option.None<int>();

	public SummonSynchronizedState(uint pTradingCardId, int pId, bool pIsMine, Coords pCoords, int pCardInstanceId) : base(pTradingCardId, pId, pIsMine, pCoords)
	{
		cardInstanceId = pCardInstanceId;
	}
}

/// <summary>
/// AOE state kept for the match logic.
/// </summary>
public class AoeSynchronizedState : FightObjectSynchronizedState
{
	public int cardInstanceId;
	public AoeType type;

	public AoeSynchronizedState(uint pTradingCardId, int pId, bool pIsMine, Coords pCoords, int pCardInstanceId) : base(pTradingCardId, pId, pIsMine, pCoords)
	{
		cardInstanceId = pCardInstanceId;
	}
}
