/*
 * Adds one read-only int, RootId, to implementing types.
 */
namespace Pelnerix.OMG.Games.Data.Events
{
	public interface WithRootId
	{
		int RootId {get;}
	} 
}
