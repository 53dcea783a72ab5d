namespace Assets.Code.Game.Offerings
{
	/// <summary>
	/// A sheet is done once all its offerings are owned, and rewarded once its completion reward
	/// is given.
	/// </summary>
	public enum OfferingSheetState
	{
		InProgress,
		Done,
		Rewarded,
	}
}
