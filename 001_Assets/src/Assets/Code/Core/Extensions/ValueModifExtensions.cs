using Pelnerix.OMG.Core;

namespace Assets.Code.Core.Extensions
{
	public static class ValueModifExtensions
	{
		/// <summary>
		/// The change the value really went through (after minus before), which can differ from
		/// the requested modification when the value is bounded.
		/// </summary>
		public static int GetTrueValueModif(this ValueModif value)
		{
			return value.ValueAfter - value.ValueBefore;
		}
	}
}
