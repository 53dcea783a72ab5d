namespace Assets.Code.Game.Datas.Cards
{
	/// <summary>
	/// Capacities a card shows beside its stats (texts CAPACITY_NAME_/CAPACITY_DESC_ + name).
	/// </summary>
	public enum CardCapacity
	{
		Chief,
		PV,
		AP,
		Attack,
		PM,
	}
}
