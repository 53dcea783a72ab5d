using System.Collections;

namespace Assets.Code.Game.Main
{
    /// <summary>
    /// A main-menu state that shows the deck-selection menu (MatchmakingUI) through
    /// MatchmakingUIHelper.
    /// </summary>
    public interface IDeckSelectionState
    {
        void Initialize(MatchmakingUI ui);

        IEnumerator CloseUI(MatchmakingUI ui, bool transition);

        void GotoDeckBuildingState();

        void UnlockGod(Deck d);

        void RegisterMatchmakingUIEvent(MatchmakingUI ui);

        void UnregisterMatchmakingUIEvent(MatchmakingUI ui);
    }
}
