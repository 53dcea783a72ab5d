namespace Assets.Code.Game.Offerings
{
	/// <summary>
	/// Where the player stands with an offering. An offering starts locked (Initial) until the
	/// server says it is owned.
	/// </summary>
	public enum OfferingStatus
	{
		Locked,
		NewlyOwned,
		Unlocked,
		Initial = Locked,
	}
}
