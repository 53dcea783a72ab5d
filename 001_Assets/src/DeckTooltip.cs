/*
 * Shows a text tooltip one unit above a board pile, giving that side's card count taken from the
 * fight info rather than from the pile. A deck pile shows the deck count, and any other pile type
 * shows the graveyard count. Release destroys the shared UI tooltip unconditionally.
 */
using Pelnerix.Framework.i18n;
using UnityEngine;

public class DeckTooltip : ITooltip {
	private BoardPile m_deck;

	public DeckTooltip(BoardPile deck) {
		m_deck = deck;
	}

	public void Create() {
		string info; 
		// Any pile type other than Deck is treated as a graveyard.
		if (m_deck.Type == BoardPile.PileType.Deck) {
			info = m_deck.IsMine ? GameSingleton.GetText(i18nTextKey.DECK_ALLIED, OmgMain.FightInfo.Allied.deckCardCount) : GameSingleton.GetText(i18nTextKey.DECK_OPPONENT, OmgMain.FightInfo.Opponent.deckCardCount);
		} else {
			info = m_deck.IsMine ? GameSingleton.GetText(i18nTextKey.TOOLTIP_GRAVEYARD_ALLIED, OmgMain.FightInfo.Allied.graveyardCardCount) : GameSingleton.GetText(i18nTextKey.TOOLTIP_GRAVEYARD_OPPONENT, OmgMain.FightInfo.Opponent.graveyardCardCount);
		}
		Vector3 pos = m_deck.transform.position + Vector3.up;
		OmgMain.TooltipFactory.DisplayUITooltip(info, pos, TooltipFactory.TooltipUISide.Top);
	}

	public void Release() {
		OmgMain.TooltipFactory.DestroyUITooltip();
	}
}
