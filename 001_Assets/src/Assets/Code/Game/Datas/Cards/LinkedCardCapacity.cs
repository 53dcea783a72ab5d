namespace Assets.Code.Game.Datas.Cards
{
	/// <summary>
	/// Ways a card brings other cards into play; each links to the ids of those cards.
	/// </summary>
	public enum LinkedCardCapacity
	{
		Summon,
		Draw,
		Transform,
	}
}
