/*
 * Three leaderboard scopes: Season at zero, Lifetime, and PreviousSeason.
 */
namespace com.pelnerix.omg.data
{
	public enum LeaderboardTypes
	{
		[EditionName("Season")]
		Season = 0,

		[EditionName("Lifetime")]
		Lifetime,

		[EditionName("PreviousSeason")]
		PreviousSeason,
	}
}
