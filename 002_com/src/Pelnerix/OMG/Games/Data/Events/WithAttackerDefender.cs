/*
 * Adds read-only Attacker and Defender int properties to implementing types.
 */
namespace Pelnerix.OMG.Games.Data.Events
{
	public interface WithAttackerDefender
	{
		int Attacker { get; }

		int Defender { get; }
	}
}
