namespace Assets.Code.Core.Tickers
{
	/// <summary>
	/// How often a ticker runs: the background rate is for work that may lag behind the frames
	/// (music state, ambience).
	/// </summary>
	public enum TickerFrequency
	{
		Background
	}
}
