namespace Assets.Code.Game.Main
{
	/// <summary>
	/// Settings shared by every match: the audio group of the fight and the prefix of each
	/// fighter's god banks.
	/// </summary>
	public static class FightConfiguration
	{
		/// <summary>
		/// A match either plays in full, or stops after the mulligan (no chat then).
		/// </summary>
		public enum Mode
		{
			Fight,
			Mulligan
		}

		public const string FightAudioGroup = "Fight";

		/// <summary>
		/// The allied god's banks and the opponent's are told apart by the prefix, so both
		/// fighters may play the same god.
		/// </summary>
		public static string GetAudioPrefix(int fighterIndex, bool allied)
		{
			return (allied ? "Allied" : "Opponent") + fighterIndex + "_";
		}
	}
}
