using System.Collections;
using Assets.Code.Game.Main;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.UI.Tournament;
using System;
using System.Linq;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

public class TournamentUI : BaseMenu
{
    [SerializeField]
    private Button m_returnButton;
    [SerializeField]
    private GameObject m_waitServerMessage;
    [Header("Inscription")]
    [SerializeField]
    private GameObject m_subscriptionPage;
    [SerializeField]
    private Button m_subscribeButton;
    [SerializeField]
    private Text m_subscribeButtonText;
    [Header("Page")]
    [SerializeField]
    private GameObject m_page;
    [SerializeField]
    private TournamentMatchResult m_match1;
    [SerializeField]
    private TournamentMatchResult m_match2;
    [SerializeField]
    private TournamentMatchResult m_match3;
    [SerializeField]
    private Button m_selectDeckButton;
     
    [SerializeField]
    private DeckCustomSlot m_deckCustomSlot;
     
    [SerializeField]
    private DeckPrecoSlot m_deckPresetSlot;
     
    [SerializeField]
    private Button m_playButton;
    [SerializeField]
    private GameObject m_playInfoTooltip;

    [SerializeField]
    private Text m_playInfoText;

    [SerializeField]
    private Button m_giveUpButton;

    [Header("modifier")]
    [SerializeField]
    private Text m_bandeauText;

    [SerializeField]
    private Image m_bandeau;
     
    public event Action OnSelectDeckClick;

    public event Action OnReturnClick;

    public event Action OnSubscribeClick;

    public event Action OnPlayClick;

    public event Action OnGiveUp;
     
    public void ApplyModifier(TournamentPhaseUIModifier modifier)
    {
        m_bandeau.sprite = modifier.Bandeau;
        m_bandeauText.text = GameSingleton.GetText(modifier.BandeauText);

        m_match1.ApplyModifier(modifier);
        m_match2.ApplyModifier(modifier);
        m_match3.ApplyModifier(modifier);
    }
    
    /// <summary>
    /// Write-only. It needs a CanvasGroup on this object, looked up on every set. While false, the
    /// group ignores clicks.
    /// </summary>
    public bool blocksRaycasts
    {
        set { GetComponent<CanvasGroup>().blocksRaycasts = value; }
    }

    protected override void Awake()
    {
        base.Awake();
        m_selectDeckButton.onClick.AddListener(() => OnSelectDeckClick.SafeInvoke());
        m_returnButton.onClick.AddListener(() => OnReturnClick.SafeInvoke());
        m_subscribeButton.onClick.AddListener(() => OnSubscribeClick.SafeInvoke());
        m_playButton.onClick.AddListener(() => OnPlayClick.SafeInvoke());
        // Give-up is not raised directly; OnGiveUp fires only after the player confirms in the
        // popup.
        m_giveUpButton.onClick.AddListener(GiveUp);

        m_subscriptionPage.SetActive(false);
        m_page.SetActive(false);
        WaitServerMessage();

        // Fills the deck slot at creation so the Play button state is correct before any page
        // opens.
        SetDeck(TournamentStateModel.SelectedDeck);
    }

    private void GiveUp()
    {
        PopupInfoUI popup = PopupInfoUI.DisplayWarning(GameSingleton.GetText(i18nTextKey.UI_TOURNAMENT_GIVE_UP_POPUP), GameSingleton.GetText(i18nBootKey.SURE), string.Empty, GameSingleton.GetText(i18nBootKey.YES), GameSingleton.GetText(i18nBootKey.NO), true);
        // Yes raises OnGiveUp before closing the popup; No only closes it.
        popup.setOnYesAction(delegate
        {
            OnGiveUp.SafeInvoke();
            popup.Close();
        });
        popup.setOnNoAction(delegate { popup.Close(); });
    }

    /// <summary>
    /// Example: results of win, loss and win give 2.
    /// </summary>
    private static int WinCount(MatchResult[] results)
    {
        return results.Count(r => r.Win);
    }

    public IEnumerator OpenSubscription(uint tournamentPrice)
    {
        StopWaitingServerMessage();
        // The price is formatted into the localized subscribe button text.
        m_subscribeButtonText.text = GameSingleton.GetText(i18nTextKey.UI_TOURNAMENT_SUBSCRIPTION, tournamentPrice);
        m_subscriptionPage.SetActive(true);
        yield return null;
    }

    public IEnumerator CloseSubscription()
    {
        m_subscriptionPage.SetActive(false);
        yield return null;
    }

    public IEnumerator OpenReadyToFight(MatchResult[] results)
    {
        StopWaitingServerMessage();
        // The subscription page is hidden too, so only the match page is visible.
        m_subscriptionPage.SetActive(false);
        m_page.SetActive(true);
        yield return null;
    }

    public IEnumerator CloseReadyToFight()
    {
        m_page.SetActive(false);
        yield return null;
    }

    /// <summary>
    /// Shows the same match page as OpenReadyToFight.
    /// </summary>
    public IEnumerator OpenResult(MatchResult[] results, uint wheeltokens)
    {
        StopWaitingServerMessage();
        m_subscriptionPage.SetActive(false);
        m_page.SetActive(true);
        yield return null;
    }

    public IEnumerator CloseResult()
    {
        m_page.SetActive(false);
        yield return null;
    }
    
    public void ActivateReturnButton(bool activated)
    {
        m_returnButton.gameObject.SetActive(activated);
    }
    
    public void SetDeck(Deck deck)
    {
        // Both slots are hidden first so only the one for the current deck type is shown. A null
        // deck returns before the Play button and tooltip are touched, so they keep their earlier
        // state.
        m_deckCustomSlot.gameObject.SetActive(false);
        m_deckPresetSlot.gameObject.SetActive(false);

        if (deck == null)
        {
            return;
        }

        if (deck.IsCustom)
        {
            m_deckCustomSlot.gameObject.SetActive(true);
            m_deckCustomSlot.setInfo(deck);
            m_deckCustomSlot.Empty = false;
        }
        else
        {
            m_deckPresetSlot.gameObject.SetActive(true);
            m_deckPresetSlot.setInfo(deck);
        }

        // Only DeckValidity.Valid counts. Any other result disables Play and shows the tooltip
        // with the not-valid message. When the deck is valid the tooltip text is left as it was,
        // and the tooltip is hidden.
        bool validDeck = (DeckValidator.IsDeckValid(deck) == DeckValidator.DeckValidity.Valid);
        m_playButton.interactable = validDeck;
        m_playInfoTooltip.SetActive(!validDeck);

        if (!validDeck)
        {
            m_playInfoText.text = GameSingleton.GetText(i18nTextKey.MATCHMAKING_PLAY_DECK_NOT_VALID);
        }
    }

    /// <summary>
    /// The waiting state shows the message and stops this menu from taking clicks;
    /// StopWaitingServerMessage reverses both.
    /// </summary>
    public void WaitServerMessage()
    {
        blocksRaycasts = false;
        m_waitServerMessage.SetActive(true);
    }

    public void StopWaitingServerMessage()
    {
        blocksRaycasts = true;
        m_waitServerMessage.SetActive(false);
    }
}
