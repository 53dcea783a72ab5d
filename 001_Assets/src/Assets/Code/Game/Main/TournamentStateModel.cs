/*
 * Static tournament state shared across screens. SelectedDeck looks up the profile deck whose id
 * PlayerPreferences stored last.
 */
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Main
{
	public static class TournamentStateModel
	{
		public static TournamentStep Step;
		public static uint TournamentPrice;
		public static MatchResult[] Results;
		public static uint WheelTokens = 0;

		public static Deck SelectedDeck
		{
			get { return OmgMain.PlayerProfile.GetDeck(PlayerPreferences.LastTournamentDeckId); }
		}
	}
}
