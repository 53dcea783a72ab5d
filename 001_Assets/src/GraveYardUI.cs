/*
 * Shows one side's graveyard as a card pile, titled for the allied or the opposing side, and keeps
 * exactly one of the pile or an empty-state label visible. setInfo sets the side, the title and
 * the whole pile. addCard and RemoveCard then change the pile one card at a time and rework
 * visibility from the pile's own count. Background clicks are passed on to OnBackgroundClick.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;

public class GraveyardUI : BaseMenu
{
    [SerializeField]
    private Text m_title;
    [SerializeField]
    private Text m_emptyText;
    [SerializeField]
    private Button m_background;
    [SerializeField]
    private PilePreview m_pile = null;
    private FightSide m_side;

    public FightSide FightSide
    {
        get { return m_side; }
    }

    public Action OnBackgroundClick;
    
    private void Start ()
    {
        m_background.onClick.AddListener(() =>
            {
                OnBackgroundClick.SafeInvoke();
            });
    }
    
    public void setInfo(List<CardInstance> cards, FightSide side)
    {
        m_side = side;

        m_title.text = GameSingleton.GetText(m_side.IsMine() ? i18nTextKey.GRAVEYARD_ALLIED : i18nTextKey.GRAVEYARD_OPPONENT);
        m_pile.setCards(cards);

        // When the list is empty only the empty label shows, and otherwise only the pile shows.
        m_pile.gameObject.SetActive(cards.Count != 0);
        m_emptyText.gameObject.SetActive(cards.Count == 0);
    }

	public void addCard(CardInstance card)
    {
        m_pile.addCard(card); 
        updateInfos();
    }

    public void RemoveCard(CardInstanceId cardId)
    {
        m_pile.removeCard(cardId);
        updateInfos();
    }

    /// <summary>
    /// Reads the pile's ElementCount rather than a local list, so visibility follows what the pile
    /// actually holds after an add or a remove.
    /// </summary>
    private void updateInfos()
    {
        m_pile.gameObject.SetActive(m_pile.ElementCount != 0);
        m_emptyText.gameObject.SetActive(m_pile.ElementCount == 0);
    }
}
