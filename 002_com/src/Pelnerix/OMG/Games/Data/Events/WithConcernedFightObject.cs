/*
 * Adds one read-only int, ConcernedFightObject, to implementing types.
 */
namespace Pelnerix.OMG.Games.Data.Events
{
	public interface WithConcernedFightObject
	{
		int ConcernedFightObject { get; }
	}
}
