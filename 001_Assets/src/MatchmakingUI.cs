/*
 * Runs the matchmaking screen, linking god selection, two god previews, deck selection and game
 * type, and decides when play is allowed. Two flags start true and are cleared by RefreshDeckList
 * and RefreshGodList. Until both are cleared, the wait indicator shows, the deck list stays hidden
 * and play stays disabled. A god choice goes from GodSelection to OnGodSelected, which rebuilds
 * the deck list, restores the remembered deck for that god and loads both previews; once both
 * report loaded, they switch together. Button clicks are re-raised as events for outside handlers,
 * and last-selected deck storage goes through replaceable delegates.
 */
using System;
using System.Collections;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Art.UI.NewUI.Code.MainMenu;
using Assets.Code.Game.Datas.Customisation;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.TutoStates;
using Assets.Code.Game.UI.Common;
using Assets.Code.Game.UI.Custo;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MatchmakingUI : BaseMenu
{
    [SerializeField, Header("Title")]
    private Text m_titleText;
    [SerializeField]
    private Text m_descriptionText;

    [SerializeField, Header("GodSelection")]
    private GodSelection m_godSelection;
    [SerializeField]
    private GodPreview m_godPreview;

    [SerializeField, Header("DeckSelection")]
    private DeckSelection m_deckSelection;

    [Header("GameType")]
    [SerializeField]
    private GameTypeSelection m_gameTypeSelection;

    [SerializeField]
    private Button m_playButton;
    [SerializeField]
    private Text m_playButtonText;

    [SerializeField]
    private ParticleSystem m_playParticleActivation;

    [SerializeField]
    private GameObject m_playInfo;
    [SerializeField]
    private Text m_playInfoText;

    [Header("Rank")]
    [SerializeField]
    private Text m_rankText;
    [SerializeField]
    private Image m_rankImage;

    [Header("Return")]
    [SerializeField]
    private Button m_returnButton;

    [SerializeField, Header("Wait")]
    private GameObject m_waitInfo;

    [Header("Custo")]
    [SerializeField]
    private Button m_custoButton;

    [SerializeField]
    private GodPedestalPreview m_godCustoPreview;
    [SerializeField]
    private Image m_godCustoGlow;

    [SerializeField, Header("Resources")]
    private RankPictos m_rankPictos;

    /// <summary>
    /// Must be set through SetDecksProviders before the god or deck lists are refreshed, because
    /// those paths call it without a null check.
    /// </summary>
    private IPlayerDeckProvider m_decksProvider;

    /// <summary>
    /// Both start true and are only ever set to false here by the refresh methods; the
    /// WaitForDeckList setter can set the deck flag back.
    /// </summary>
    private bool m_waitingForDeckList = true;
    private bool m_waitingForAvailableGod = true;
    private bool m_isMatchmaking = false;

    [HideInInspector]
    public UnityEvent ParticlePlayButtonSound;

    public event Action OnPlayClick;
    public event Action OnCreateDeckClick;
    public event Action<God> OnGodSelection;
    public event Action<Deck> OnEditDeckClick;
    public event Action<Deck> OnDeleteDeck;
    public event Action<Deck> OnUnlockGod;
    public event Action OnReturnClick;
    public event Action<CreateGameCmd.Types.GameType> OnGameTypeSelected;
    public event Action OnCustoClick;


    /// <summary>
    /// These default to PlayerPreferences and are public fields, so a caller can redirect where the
    /// last selected deck is read and stored.
    /// </summary>
    public Func<DeckIdentifier> GetLastSelectedDeckId = () => PlayerPreferences.LastSelectedDeckId;
    public Func<God, DeckIdentifier> GetLastSelectedDeckIdByGod = (g) => PlayerPreferences.GetLastSelectedDeck(g);
    public Action<Deck> SetLastSelectedDeck = (Deck deck) => PlayerPreferences.SetLastSelectedDeck(deck);

    public void SetDecksProviders(IPlayerDeckProvider playerDEckProvider)
    {
        m_decksProvider = playerDEckProvider;
    }

    /// <summary>
    /// Each set clears the selected deck, even when setting false, and then re-evaluates the play
    /// button and the wait indicator.
    /// </summary>
    public bool WaitForDeckList
    {
        get { return m_waitingForDeckList; }
        set
        {
            m_waitingForDeckList = value;
            this.m_deckSelection.setSelectedDeck(null);
            updatePlayButtonVisibility();
            updateWaitInfoVisibility();
        }
    }

    /// <summary>
    /// Shows or hides the game type and return controls; Tutorial also exits early when this is
    /// false.
    /// </summary>
    public bool IsMatchmaking
    {
        get { return this.m_isMatchmaking; }
        set
        {
            this.m_isMatchmaking = value;
            this.m_gameTypeSelection.gameObject.SetActive(value);
            this.m_returnButton.gameObject.SetActive(value);
        }
    }

    public bool AllowDeckEdit
    {
        set
        {
            m_deckSelection.AllowDeckEdit = value;
        }
    }

    public string PlayButtonText
    {
        set { m_playButtonText.text = value; }
    }

    /// <summary>
    /// A null or empty title hides the text object entirely; DescriptionText works the same way.
    /// </summary>
    public string TitleText
    {
        set{
            m_titleText.text = value;
            m_titleText.gameObject.SetActive(!string.IsNullOrEmpty(value));
        }
    }

    public string DescriptionText
    {
        set
        {
            m_descriptionText.text = value;
            m_descriptionText.gameObject.SetActive(!string.IsNullOrEmpty(value));
        }
    }

    public GodPedestalPreview GodCustoPreview
    {
        get { return m_godCustoPreview; }
    }

    public CreateGameCmd.Types.GameType GameType
    {
        get { return this.m_gameTypeSelection.GameType; }
    }

    public DeckSelection DeckSelectionUI
    {
        get { return m_deckSelection; }
    }

    public Deck Deck { get { return this.m_deckSelection.SelectedDeck; } }
    public God God { get { return this.m_godSelection.God; } }

    void Start()
    {
        this.m_custoButton.onClick.AddListener(() => OnCustoClick.SafeInvoke());
        this.m_playButton.onClick.AddListener(() => this.OnPlayClick.SafeInvoke());
        this.m_returnButton.onClick.AddListener(() => this.OnReturnClick.SafeInvoke());
        m_godSelection.OnGodSelected += OnGodSelected;
        m_deckSelection.OnDeckSelected += onDeckSelected;
        m_deckSelection.OnCreateClick += () => OnCreateDeckClick.SafeInvoke();
        m_deckSelection.OnEditClick += (d) => OnEditDeckClick.SafeInvoke(d);
        m_deckSelection.OnUnlockGodClick += (d) => OnUnlockGod.SafeInvoke(d);
        // Deleting needs confirmation: OnDeleteDeck is raised only from the yes action, and either
        // answer closes the popup.
        m_deckSelection.OnDeleteClick += (d) =>
        {
            var popup = PopupInfoUI.DisplayWarning(GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.DECK_WARNING_TITLE_DELETE), GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.DECK_WARNING_DELETE_VALIDATION), d.Name, GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_YES), GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_NO), true);
            popup.setOnYesAction(() =>
            {
                OnDeleteDeck.SafeInvoke(d);
                popup.Close();
            });
            popup.setOnNoAction(() =>
            {
                popup.Close();
            });
        };
        m_gameTypeSelection.OnGameTypeSelected += onGameTypeSelected;

        var playButtonListener = m_playButton.GetComponent<EventListener>();
        // The hover info appears only while play is disabled, showing the reason text that
        // updatePlayButtonVisibility last wrote.
        playButtonListener.onPointerEnter += e =>
        {
            this.m_playInfo.SetActive(!this.m_playButton.interactable);
        };

        playButtonListener.onPointerExit += e =>
        {
            this.m_playInfo.SetActive(false);
        };

        this.m_playInfo.SetActive(false);

        // Play stays disabled until hasFinishedOpening, so the check is run again when opening
        // completes.
        updatePlayButtonVisibility();
        OnOpenComplete += this.updatePlayButtonVisibility;
    }

    public void setRank(int rank, long ranking)
    {
        this.m_rankText.text = RankPictos.getRank(rank, ranking);
        m_rankImage.sprite = m_rankPictos.getSprite(rank);
    }

    /// <summary>
    /// Changing the game type through code also updates the rank image, which is shown only for
    /// RANDOM_RANKED.
    /// </summary>
    public void setGameType(CreateGameCmd.Types.GameType gameType)
    {
        m_gameTypeSelection.setGameType(gameType);
        UpdateRankVisibility();
    }

    /// <summary>
    /// The OnGodSelected handler is detached while the list is rebuilt and the saved god is
    /// selected, and updateGod and updateDeckList are called directly instead. This only happens
    /// once the deck list has arrived; otherwise RefreshDeckList picks the god later.
    /// </summary>
    public void RefreshGodList()
    {
        m_waitingForAvailableGod = false;
        updateWaitInfoVisibility();
        m_godSelection.OnGodSelected -= OnGodSelected;
        m_godSelection.SetGodsList(OmgMain.DeckConfiguration.AvailableGods, (g) =>m_decksProvider.IsPrecoDeckUnlocked(g));
        if (!m_waitingForDeckList)
        {
            m_godSelection.setSelectedGod(this.getLastSelectedGod());
            this.updateGod(m_godSelection.God);
            this.updateDeckList(m_godSelection.God);
        }
        m_godSelection.OnGodSelected += OnGodSelected;
    }

    public void RefreshDeckList()
    {
        m_waitingForDeckList = false;
        updateWaitInfoVisibility();
        // If no god has been picked yet, the remembered god is restored here with the handler
        // detached, in the same way as RefreshGodList.
        if (m_godSelection.God == God.None)
        {
            m_godSelection.OnGodSelected -= OnGodSelected;
            m_godSelection.setSelectedGod(getLastSelectedGod());
            m_godSelection.OnGodSelected += OnGodSelected;
            updateGod(m_godSelection.God);
        }
        updateDeckList(m_godSelection.God);

        // Every call starts another Tutorial coroutine on this object.
        StartCoroutine(Tutorial());
    }

    private void updateDeckList(God god)
    {
        // With no god, or with either list still pending, deck selection is hidden and nothing
        // else changes.
        if (god == God.None || m_waitingForDeckList || m_waitingForAvailableGod)
        {
            m_deckSelection.gameObject.SetActive(false);
            return;
        }
        // Detached so that the programmatic selection below does not pass through onDeckSelected;
        // the deck is saved directly instead.
        m_deckSelection.OnDeckSelected -= onDeckSelected;

        var defaultDeck = OmgMain.DeckConfiguration.GetDeckPreset(god);

        if (defaultDeck != null)
        {
            m_deckSelection.setDeckList(m_decksProvider, god);
            m_deckSelection.gameObject.SetActive(true);
            var deck = getLastSelectedDeck(god);
            m_deckSelection.setSelectedDeck(deck);
            SetLastSelectedDeck.Invoke(deck);
        }
        else
        {
            // Without a preset deck for the god, the list is emptied and hidden, and the selection
            // is cleared before the error is logged.
            m_deckSelection.setDeckList(null, god);
            m_deckSelection.gameObject.SetActive(false);
            m_deckSelection.setSelectedDeck(null);
            Debug.LogError("[MatchmakingUI] no deck preco for god : " + god);
        }
        updatePlayButtonVisibility();
        m_deckSelection.OnDeckSelected += onDeckSelected;
    }

    /// <summary>
    /// Returns None while decks are pending, so no god is selected before deck data exists.
    /// </summary>
    private God getLastSelectedGod()
    {
        if (m_waitingForDeckList)
        {
            return God.None;
        }
        // Uses the overall last deck id, not a per-god one, to pick which god to start on.
        var lastDeck = OmgMain.PlayerProfile.GetDeck(this.GetLastSelectedDeckId.Invoke());
        if (lastDeck != null)
        {
            return lastDeck.God;
        }
        // Falls back to Iop when no saved deck exists.
        return God.Iop;
    }

    /// <summary>
    /// Tries, in order: the saved deck for this god if it really belongs to this god, then the
    /// preset deck, then the first custom deck, and finally null. A stale saved id pointing at
    /// another god's deck is skipped.
    /// </summary>
    private Deck getLastSelectedDeck(God god)
    {
        var lastDeck = OmgMain.PlayerProfile.GetDeck(GetLastSelectedDeckIdByGod.Invoke(god));
        if (lastDeck != null && lastDeck.God == god)
        {
            return lastDeck;
        }

        var preco = OmgMain.DeckConfiguration.GetDeckPreset(god);
        if (preco != null)
        {
            return preco;
        }

        var customDeck = m_decksProvider.GetCustomDecksFor(god).FirstOrDefault();
        if (customDeck != null)
        {
            return customDeck;
        }

        return null;
    }

    private void updateWaitInfoVisibility()
    {
        m_waitInfo.SetActive(
            m_waitingForDeckList
            || m_waitingForAvailableGod);
    }

    /// <summary>
    /// Play is enabled only when both lists have arrived, opening has finished, a deck is selected
    /// and DeckValidator reports Valid. The two deck cases also set the reason shown on hover; the
    /// waiting case leaves the previous text.
    /// </summary>
    private void updatePlayButtonVisibility()
    {
        if(m_waitingForDeckList
            || m_waitingForAvailableGod || !hasFinishedOpening)
        {
            this.ButtonPlayInteractable(false);
        }
        else
        {
            if (this.m_deckSelection.SelectedDeck == null)
            {
                this.ButtonPlayInteractable(false);
                m_playInfoText.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.MATCHMAKING_PLAY_NO_DECK_SELECTED);
            }
            else if(DeckValidator.IsDeckValid(m_deckSelection.SelectedDeck) != DeckValidator.DeckValidity.Valid)
            {
                this.ButtonPlayInteractable(false);
                m_playInfoText.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.MATCHMAKING_PLAY_DECK_NOT_VALID);
            }
            else
            {
                this.ButtonPlayInteractable(true);
            }
        }
    }

    private void UpdateRankVisibility()
    {
        m_rankImage.gameObject.SetActive(this.GameType == CreateGameCmd.Types.GameType.RANDOM_RANKED);
    }

    /// <summary>
    /// Nothing happens when the value is unchanged. The particles and sound fire only on a change
    /// to interactable, and only while the button is active in the hierarchy.
    /// </summary>
    public void ButtonPlayInteractable(bool interactable)
    {
        if (m_playButton.interactable != interactable)
        {
            m_playButton.interactable = interactable;

            if (interactable && this.m_playButton.gameObject.activeInHierarchy)
            {
                this.m_playParticleActivation.Play(true);
                this.ParticlePlayButtonSound.SafeInvoke();
            }
        }
    }

    private void OnGodSelected(God god)
    {
        updateDeckList(god);
        updateGod(god);

        this.OnGodSelection.SafeInvoke(god);
    }

    void onDeckSelected(Deck deck)
    {
        updatePlayButtonVisibility();
        SetLastSelectedDeck.Invoke(deck);
    }

    void onGameTypeSelected(CreateGameCmd.Types.GameType gameType)
    {
        this.UpdateRankVisibility();
        this.OnGameTypeSelected.SafeInvoke(gameType);
    }

    /// <summary>
    /// Both previews get BeforeSwitch and then setInfo with the same callback, so
    /// onUpdateGodFinished runs once for each preview. The customisation button and the grayscale
    /// state follow whether the god's preset deck is unlocked.
    /// </summary>
    void updateGod(God god)
    {
        bool isGodUnlock = m_decksProvider.IsPrecoDeckUnlocked(god);
        var dict = OmgMain.CustomisationDictionary;

        uint idPedestal = PlayerPreferences.GetSelectedCusto(god, CustomisationSlotType.Pedestal);
        uint idTrophy = PlayerPreferences.GetSelectedCusto(god, CustomisationSlotType.Trophy);

        m_godCustoPreview.BeforeSwitch();
        m_godCustoPreview.setInfo(god, dict.GetCustomisation(idPedestal) as PedestalCustomisation,
            dict.GetCustomisation(idTrophy) as TrophyCustomisation, onUpdateGodFinished);

        m_godPreview.BeforeSwitch();
        m_godPreview.setInfo(god, isGodUnlock, onUpdateGodFinished);

        if (isGodUnlock)
        {
            m_custoButton.gameObject.SetActive(true);
            this.m_godCustoPreview.setGrayscale(false);
        }
        else
        {
            m_custoButton.gameObject.SetActive(false);
            this.m_godCustoPreview.setGrayscale(true);
        }
    }

    /// <summary>
    /// The previews are switched only on the call where both report loaded. Because GodPreview
    /// clears its coroutine before calling back, the later of the two callbacks sees both as
    /// loaded.
    /// </summary>
    void onUpdateGodFinished()
    {
        if (this.m_godPreview.IsLoaded && this.m_godCustoPreview.IsLoaded)
        {
            this.m_godCustoPreview.Switch();
            this.m_godPreview.Switch();
        }
    }

    /// <summary>
    /// Waits one frame at a time until opening finishes and does nothing outside matchmaking. At
    /// most one of the two training steps runs, the first one not yet done. The god-buying hint is
    /// attached separately.
    /// </summary>
    IEnumerator Tutorial()
    {
        while (!hasFinishedOpening)
        {
            yield return null;
        }

        if (!IsMatchmaking)
        {
            yield break;
        }

        if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.TrainingFight))
        {
            TutoHelper.UnlockTutoBlock(TutorialBlock.TrainingFight);
            m_gameTypeSelection.HighlightTrainingButton(true);
            TutoTooltipUI.Display(GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.TUTO_STATE_MATCHMAKING_TRAIN), m_gameTypeSelection.TrainingButton.GetComponent<RectTransform>(), new Vector2(0.5f, 1), Vector2.zero, true, null, 1);
        }
        else if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.TrainingFightDone))
        {
            TutoHelper.UnlockTutoBlock(TutorialBlock.TrainingFightDone);
            m_returnButton.Highlightable(true);
        }

        if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.MatchmakingBuyGod))
        {
            m_godSelection.OnGodSelected += TutoOnGodSelected;
        }
    }

    /// <summary>
    /// Gods whose preset deck is already unlocked are ignored. The first locked god shows the
    /// tooltip, marks the block done and detaches this handler, so the hint appears only once.
    /// </summary>
    void TutoOnGodSelected(God god)
    {
        if (OmgMain.PlayerProfile.IsPrecoDeckUnlocked(god))
        {
            return;
        }
        TutoTooltipUI.Display(GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.TUTO_STATE_MATCHMAKING_PLAY_GOD), m_deckSelection.DeckPrecoSlot.GetComponent<RectTransform>(), new Vector2(0, 0.5f), Vector2.zero, true, null, 1);

        TutoHelper.UnlockTutoBlock(TutorialBlock.MatchmakingBuyGod);
        m_godSelection.OnGodSelected -= TutoOnGodSelected;
    }

    /// <summary>
    /// Forces the game type selection visible even outside matchmaking mode before adding the
    /// custom button.
    /// </summary>
    public void WithCustomButton(string text, CreateGameCmd.Types.GameType gameType, Action onclick)
    {
        this.m_gameTypeSelection.gameObject.SetActive(true);
        this.m_gameTypeSelection.setGameType(gameType);
        this.m_gameTypeSelection.WithCustomButton(text, onclick);
    }

    public void HideReturnButton(bool hide = true)
    {
        this.m_returnButton.gameObject.SetActive(!hide);
    }
}
