/*
 * Immutable record of a value change: the value before, the value after and the modification. From
 * copies these three fields from a ValueModification.
 */
using static Pelnerix.OMG.Games.Common;

namespace Pelnerix.OMG.Core
{
	public struct ValueModif
	{
		public readonly int ValueBefore;
		public readonly int ValueAfter;
		public readonly int Modification;

		public ValueModif(int valueBefore, int valueAfter, int modification)
		{
			ValueBefore = valueBefore;
			ValueAfter = valueAfter;
			Modification = modification;
		}

		public static ValueModif From(ValueModification modif)
		{
			return new ValueModif(modif.ValueBefore, modif.ValueAfter, modif.Modification);
		}
	}
}
