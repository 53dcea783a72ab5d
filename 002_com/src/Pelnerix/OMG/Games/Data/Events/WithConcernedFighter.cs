/*
 * Adds one read-only int, ConcernedFighter, to implementing types.
 */
namespace Pelnerix.OMG.Games.Data.Events
{
	public interface WithConcernedFighter
	{
		int ConcernedFighter { get; }
	}
}
