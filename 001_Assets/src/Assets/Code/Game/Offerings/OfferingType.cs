namespace Assets.Code.Game.Offerings
{
	/// <summary>
	/// Kind of an offering, given by the class of its details (see OfferingAssetExtension).
	/// </summary>
	public enum OfferingType
	{
		Story,
		Puzzle,
		Book,
		Video,
		Treasure,
		Eliacube,
		Card,
		Quest,
	}
}
