/*
 * Drives the main menu screen. Start wires each main button either to a public event or to a local
 * handler, and the owner feeds data back through OnQuestUpdateQuests, updateBoosters,
 * updateKrosmicToken and setInfo. The ladder and wheel panels are created on their first click,
 * parented into their containers, and destroyed once the menu's close animation finishes, so each
 * reopening of the menu builds them again. Quest badges are pooled: the pool grows as needed and
 * extra badges are hidden. CheckTutoState starts tutorial coroutines whenever quests or the
 * tutorial flags change, and these wait for the menu to finish opening before highlighting
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using com.pelnerix.omg.bundle;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Core;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Core.UI;
using Assets.Code.Game;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.TutoStates;
using Assets.Code.Game.Quests;
using Assets.Code.Game.UI.Shop;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine.Events;
/// <summary>
/// Manage the interactions with the menu start section :
/// Main buttons (for now : Play/Collection/Shop/...)
/// </summary>
public class MainMenuUI : BaseMenu
{

    #region serialized fields
    [HeaderAttribute("Buttons")]
    [SerializeField]
    private Button m_tournamentButton;
    [SerializeField]
    private Button m_adventureButton;
    [SerializeField]
    private Button m_playButton;
    [SerializeField]
    private Button m_collectionButton;
    [SerializeField]
    private Button m_questButton;
    [SerializeField]
    private Button m_questCloseButton;
    [SerializeField]
    private Button m_shopButton;

    [HeaderAttribute("Booster summary")]
    [SerializeField]
    private Button m_boosterButton;
    [SerializeField]
    private AnimatedMenu m_boosterButtonAnimated;
    [SerializeField]
    private Counter m_boosterCounter;

    [HeaderAttribute("PlayerQuest summary")]
    [SerializeField]
    private PrefabPath m_questPrefab;
    [SerializeField]
    private GameObject m_questsContainer;
    [SerializeField]
    private AnimatedMenu m_questUI;
    [SerializeField]
    private Counter m_newQuestCounter;
    [SerializeField]
    private BetterText m_questTitle;

    [SerializeField]
    [HeaderAttribute("Krosmic Wheel")]
    private Button m_wheelButton;
    private KrosmicWheelUI m_krosmicWheel;
    [SerializeField]
    private AnimatedMenu m_wheelButtonAnimated;
    [SerializeField]
    private PrefabPath m_krozmikWheelPrefab;
    [SerializeField]
    private GameObject m_krozmikWheelContainer;
    [SerializeField]
    private Counter m_krosmicTokenCounter;

    [HeaderAttribute("Ladder")]
    [SerializeField]
    private Button m_ladderButton;
    [SerializeField]
    private GameObject m_ladderContainer;

    [SerializeField]
    [HeaderAttribute("God")]
    private AnimatedMenu m_godAnimator;

    private LadderUI m_ladderUI;

    [SerializeField]
    [HeaderAttribute("Mobile")]
    private Button m_ladderButtonMobile;

    [SerializeField]
    [HeaderAttribute("Other")]
    private PrefabPath m_shopSpecialItemUI;

    [SerializeField]
    private PrefabPath m_validateGuestUIPrefab;

    #endregion

    #region events
    /// <summary>
    /// Raised by the button listeners added in Start.
    /// </summary>
    public event Action OnTournamentClick;
    public event Action OnAdventureClick;
    public event Action OnPlayClick;
    public event Action OnCollectionClick;
    public event Action OnShopClick;
    public event Action OnKrosmicWheelDisplayed;
    public event Action OnBoosterSummaryClick;
    #endregion

    public PrefabPath ValidateGuestPrefabPath { get { return m_validateGuestUIPrefab; } }

    /// <summary>
    /// Pool of quest badges that OnQuestClick grows and never shrinks; badges beyond the current
    /// quest count stay hidden for reuse.
    /// </summary>
    private readonly List<ChallengeUI> m_questListUI = new List<ChallengeUI>();
    /// <summary>
    /// Replaced by OnQuestUpdateQuests; until then it is empty, so opening the quest panel shows no
    /// badges.
    /// </summary>
    private List<PlayerQuest> m_questList = new List<PlayerQuest>();
    protected int m_nbQuest = 3;
    private bool m_dailyResetAvailable;

    public KrosmicWheelUI KrosmicWheel { get { return m_krosmicWheel; } }
    public LadderUI LadderUI { get { return m_ladderUI; } }
    public Button WheelButton { get { return m_wheelButton; } }
    [HideInInspector]
    public UnityEvent ButtonArriveSound;
    /// <summary>
    /// Stays false until AnimateEventButtons sets it; while it is false, updateBoosters and
    /// updateKrosmicToken close the booster and wheel buttons even when their counts are positive.
    /// </summary>
    private bool m_canAnimatedEventButton;

    private void Start()
    {
        // Each lambda reads its event at click time, so handlers added after Start are still
        // called.
        m_tournamentButton.onClick.AddListener(() => OnTournamentClick.SafeInvoke());
        m_adventureButton.onClick.AddListener(() => OnAdventureClick.SafeInvoke());
        m_playButton.onClick.AddListener(() => OnPlayClick.SafeInvoke());
        m_collectionButton.onClick.AddListener(() => OnCollectionClick.SafeInvoke());
        m_shopButton.onClick.AddListener(() => OnShopClick.SafeInvoke());

        // Challenge system init
        m_questButton.onClick.AddListener(OnQuestClick);
        m_questCloseButton.onClick.AddListener(() => m_questUI.Close());

        //Booster system init
        m_boosterButtonAnimated.gameObject.SetActive(false);
        m_boosterButton.onClick.AddListener(() => OnBoosterSummaryClick.SafeInvoke());
        // The quest panel starts hidden; OnQuestClick fills and opens it.
        m_questUI.gameObject.SetActive(false);
        // Quests are marked seen only after the panel's open animation completes, not at the click
        // itself.
        m_questUI.OnOpenComplete += MarkQuestsAsSeen;

        // Krosmic wheel init
        m_wheelButtonAnimated.gameObject.SetActive(false);
        m_wheelButton.onClick.AddListener(OnWheelClick);

        // Ladder init
        m_ladderButton.onClick.AddListener(OnLadderClick);
        // The mobile ladder button gets the same handler, but only when the mobile UI is in use.
        if (PlayerPreferences.UseMobileUI)
        {
            m_ladderButtonMobile.onClick.AddListener(OnLadderClick);
        }

    }

    public override void Open()
    {
        base.Open();
        m_godAnimator.Open();
    }

    public override void Close()
    {
        base.Close();
        m_godAnimator.Close();
        // The booster button, the wheel button and the quest panel are each closed only if IsOpen
        // reports them open.
        if (m_boosterButtonAnimated.IsOpen) { m_boosterButtonAnimated.Close(); }
        if (m_wheelButtonAnimated.IsOpen) { m_wheelButtonAnimated.Close(); }
        if (m_questUI.IsOpen) { m_questUI.Close(); }
    }

    /// <summary>
    /// Runs after the close animation, so the wheel and ladder are destroyed while hidden; the next
    /// click on either button creates a fresh instance.
    /// </summary>
    public override void OnCloseAnimationComplete()
    {
        base.OnCloseAnimationComplete();

        if (m_krosmicWheel != null)
        {
            Destroy(m_krosmicWheel.gameObject);
            m_krosmicWheel = null;
        }

        if (m_ladderUI != null)
        {
            Destroy(m_ladderUI.gameObject);
            m_ladderUI = null;
        }
    }

    private bool m_canLaunchDailiesTuto;
    /// <summary>
    /// Setting either flag rechecks the tutorial state at once, which may start a tutorial
    /// coroutine.
    /// </summary>
    public bool CanLaunchDailiesTuto { get { return m_canLaunchDailiesTuto; } set { m_canLaunchDailiesTuto = value; CheckTutoState(); } }
    private bool m_canLaunchKrosmicWheelTuto;
    public bool CanLaunchKrosmicWheelTuto { get { return m_canLaunchKrosmicWheelTuto; } set { m_canLaunchKrosmicWheelTuto = value; CheckTutoState(); } }

    #region ladderUI
    private void OnLadderClick()
    {
        // Only the first click after each menu close loads the prefab; later clicks reopen the
        // existing ladder.
        if (m_ladderUI == null)
        {
            m_ladderUI = UICreator.Instance.CreateUIImmediate<LadderUI>(ResourcesLoader.UIMenu.LadderUI, false);
            // On a load failure the field stays null, so the next click tries to load again.
            if (m_ladderUI == null)
            {
                Debug.LogError("Cannot load " + ResourcesLoader.UIMenu.LadderUI);
                return;
            }
            // Passing false keeps the layout relative to the container instead of preserving the
            // world position.
            m_ladderUI.transform.SetParent(m_ladderContainer.transform, false);
        }
        m_ladderUI.Open();
    }
    #endregion

    #region KrosmicWheelUI
    private void OnWheelClick()
    {
        if (m_krosmicWheel == null)
        {
            m_krosmicWheel = Instantiate(m_krozmikWheelPrefab.LoadImmediate<KrosmicWheelUI>(AssetBundleUtility.GetUIMenuPrefabBundleName(typeof(MainMenuUI).Name)));
            m_krosmicWheel.transform.SetParent(m_krozmikWheelContainer.transform, false);
            // A close request raised by the wheel is answered by closing the wheel itself.
            m_krosmicWheel.OnClose += () => m_krosmicWheel.Close();
            // Fires only when a new wheel is built, not on every reopen.
            OnKrosmicWheelDisplayed.SafeInvoke();
        }
        m_krosmicWheel.Open();
    }

    #endregion

    #region Quest

    private void OnQuestClick()
    {
        // Walks the quests in order and creates a badge whenever index i is past the end of the
        // pool; for example, 3 quests with 1 pooled badge create new badges for i=1 and i=2.
        for (var i = 0; i < m_questList.Count; i++)
        {
            if (i > m_questListUI.Count - 1)
            {
                var badge = Instantiate(m_questPrefab.LoadImmediate<ChallengeUI>(AssetBundleUtility.GetUIMenuPrefabBundleName(typeof(MainMenuUI).Name)));
                badge.transform.SetParent(m_questsContainer.transform, false);
                // New badges start hidden and are shown just below, once setInfo has filled them.
                badge.gameObject.SetActive(false);
                m_questListUI.Add(badge);
            }

            m_questListUI[i].setInfo(m_questList[i], m_dailyResetAvailable, false);
            m_questListUI[i].gameObject.SetActive(true);
        }
        // Hides pooled badges beyond the quest count; for example, 2 quests with 3 badges hide
        // badge 2.
        for (var j = m_questList.Count; j < m_questListUI.Count; j++)
        {
            m_questListUI[j].gameObject.SetActive(false);
        }
        m_questUI.Open();
    }

    private void MarkQuestsAsSeen()
    {
        // Si quelque quêtes non vues sont affichés, on les markes vues
        var nonSeenQuestUids = m_questList.Where(quest => quest.Seen == false).Select(quest => quest.Uuid).ToArray();
        // The command is skipped when every displayed quest has already been seen.
        if (nonSeenQuestUids.Length != 0)
        {
            OmgMain.QuestFrame.MarkQuestAsSeenCmd(nonSeenQuestUids);
        }
    }

    public void OnQuestUpdateQuests(bool dailyResetAvailable)
    {
        // Which quests are listed depends on the tutorial step; see GetDisplayableQuest.
        m_questList = GetDisplayableQuest();
        m_dailyResetAvailable = dailyResetAvailable;
        // Before TutoDone the counter shows the number of listed quests; from TutoDone on it shows
        // 0.
        m_newQuestCounter.SetValue(OmgMain.PlayerProfile.TutoStep < TutorialStep.TutoDone ? m_questList.Count : 0);

        if (OmgMain.PlayerProfile.TutoStep < TutorialStep.TutoDone)
        {
            // During the tutorial the daily reset is forced off, whatever the argument says.
            m_dailyResetAvailable = false;
            m_questTitle.text = GameSingleton.GetText(i18nTextKey.TUTORIAL_CHALLENGE);
        }
        else
        {
            m_questTitle.text = GameSingleton.GetText(i18nTextKey.ECAFLIPS_CHALLENGE);
        }

        CheckTutoState();

        // If the panel is already open, its badges are rebuilt right away from the new list.
        if (m_questUI.IsOpen)
            OnQuestClick();
    }

    private void CheckTutoState()
    {
        // The wheel tutorial has priority, and the dailies tutorial is only considered when the
        // wheel one does not start; each call that meets a condition starts a new coroutine.
        if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.KrosmicWheel) && OmgMain.PlayerProfile.WheelTokens > 0 && CanLaunchKrosmicWheelTuto)
        {
            StartCoroutine(TutoKrosmicWheel());
        }
        else if (OmgMain.PlayerProfile.TutoStep >= TutorialStep.TutoDone && !OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.DailyQuests) && m_questList.Count > 0 && CanLaunchDailiesTuto)
        {
            StartCoroutine(TutoDailies());
        }
    }

    private static List<PlayerQuest> GetDisplayableQuest()
    {
        // Rewarded quests and hidden quests are never listed.
        Predicate<PlayerQuest> canBeDisplayed = q => q.QuestState != QuestStatus.Rewarded && !q.IsHidden();
        // Before tutorial step 34 only completed long-term quests are listed; from it, every
        // displayable daily quest is listed.
        if (OmgMain.PlayerProfile.TutoStep < TutorialStep.TutoDone)
        {
            var playerQuests = OmgMain.QuestManager.GetPlayerQuests(QuestType.Once);
            return playerQuests.Where(quest => canBeDisplayed(quest) && quest.QuestState == QuestStatus.Succeed).ToList();
        }
        return OmgMain.QuestManager.GetPlayerQuests(QuestType.Daily).Where(quest => canBeDisplayed(quest)).ToList();
    }

    #endregion

    #region Tuto

    private System.Collections.IEnumerator TutoKrosmicWheel()
    {
        // Polls hasFinishedOpening once per frame until the menu's open animation is over.
        while (!hasFinishedOpening)
        {
            yield return null;
        }
        m_wheelButton.Highlightable(true);
        // Added after OnWheelClick, which runs first on the same click and creates the wheel, so
        // m_krosmicWheel is set by the time TutoKrosmicWheel2 subscribes to it.
        m_wheelButton.onClick.AddListener(TutoKrosmicWheel2);
    }

    private void TutoKrosmicWheel2()
    {
        m_wheelButton.Highlightable(false);
        m_wheelButton.onClick.RemoveListener(TutoKrosmicWheel2);
        m_krosmicWheel.OnOpenComplete += TutoKrosmicWheel3;
    }

    private void TutoKrosmicWheel3()
    {
        // Unsubscribing first means the wheel tutorial runs once, even if the wheel opens again
        // later.
        m_krosmicWheel.OnOpenComplete -= TutoKrosmicWheel3;
        KrosmicWheel.Tutorial();
    }

    private System.Collections.IEnumerator TutoDailies()
    {
        while (!hasFinishedOpening)
        {
            yield return null;
        }
        // Closing the quest panel removes the tutorial hooks and the tooltip.
        m_questUI.OnClose += CleanAllTutos;
        m_questButton.Highlightable(true);
        TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DAILIES), m_questButton.GetComponent<RectTransform>(), new Vector2(1, 0.5f), Vector2.zero);
        m_questUI.OnOpenComplete += TutoDailiesOnQuestClick;
    }

    private void TutoDailiesOnQuestClick()
    {
        // One-shot handler: it removes itself so that later openings show no tutorial step.
        m_questUI.OnOpenComplete -= TutoDailiesOnQuestClick;
        m_questButton.Highlightable(false);

        // Badge 0 exists here because CheckTutoState starts this tutorial only with a non-empty
        // quest list, and OnQuestClick builds the badges before opening the panel.
        TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DAILIES_2), m_questListUI[0].GetComponent<RectTransform>(), new Vector2(0.5f, 1), Vector2.zero, false, null, 2);
        TutoHelper.UnlockTutoBlock(TutorialBlock.DailyQuests);
    }

    private void CleanAllTutos()
    {
        // Removing listeners or handlers that were never added does nothing, so this works
        // whichever tutorial was running.
        m_wheelButton.onClick.RemoveListener(TutoKrosmicWheel2);
        m_questUI.OnClose -= CleanAllTutos;
        // Unity's bool conversion is false both for a null wheel and for a destroyed one.
        if (m_krosmicWheel) //check null
        {
            m_krosmicWheel.OnOpenComplete -= TutoKrosmicWheel3;
            m_krosmicWheel.OnOpenComplete -= TutoKrosmicWheel3;
            m_krosmicWheel.OnCloseComplete -= CleanAllTutos;
        }
        TutoTooltipUI.CloseCurrent(false);
    }

    #endregion

    #region Booster
    public void updateBoosters()
    {
        // The button opens only when at least one booster remains and event buttons may animate;
        // for example, 0 boosters closes it.
        int nbBoosterLeft = OmgMain.PlayerProfile.TotalBoosters;
        m_boosterCounter.SetValue(nbBoosterLeft);
        if (nbBoosterLeft > 0 && m_canAnimatedEventButton)
        {
            m_boosterButtonAnimated.Open();
        }
        else
        {
            m_boosterButtonAnimated.Close();
        }
    }
    #endregion

    public void updateKrosmicToken()
    {
        // For example, 3 tokens open the wheel button once animation is allowed, and 0 tokens
        // close it.
        int nbKrosmicTokenLeft = (int)OmgMain.PlayerProfile.WheelTokens;
        m_krosmicTokenCounter.SetValue(nbKrosmicTokenLeft);
        if (nbKrosmicTokenLeft > 0 && m_canAnimatedEventButton)
        {
            m_wheelButtonAnimated.Open();
        }
        else
        {
            m_wheelButtonAnimated.Close();
        }
        // Notify the wheel if it is already open
        if (m_krosmicWheel != null)
        {
            m_krosmicWheel.OnTokenCountUpdated();
        }
    }

    private void AnimateEventButtons()
    {
        // The flag is set before the refreshes so that both buttons can open now if their counts
        // are positive.
        m_canAnimatedEventButton = true;
        updateBoosters();
        updateKrosmicToken();
    }

    public void setInfo()
    {
        m_nbQuest = 3;
        updateBoosters();
        updateKrosmicToken();
    }

    private void onBurronArrive()
    {
        ButtonArriveSound.SafeInvoke();
    }

    #region Public setters used by tutorial
    /// <summary>
    /// Used by tutorial code to lock or unlock single main buttons; these setters change only
    /// interactable, not visibility.
    /// </summary>
    public void setTournamentButtonInteractable(bool enabled)
    {
        m_tournamentButton.interactable = enabled;
    }

    public void setPlayButtonInteractable(bool enabled)
    {
        m_playButton.interactable = enabled;
    }

    public void setCollectionButtonInteractable(bool enabled)
    {
        m_collectionButton.interactable = enabled;
    }

    public void setShopButtonInteractable(bool enabled)
    {
        m_shopButton.interactable = enabled;
    }

    public void setAdventuresButtonInteractable(bool enabled)
    {
        m_adventureButton.interactable = enabled;
    }

    public void setQuestsButtonInteractable(bool enabled)
    {
        m_questButton.interactable = enabled;
    }

    #region Public helper for tuto
    public void HighlightShopButton(bool highlight)
    {
        Highlight(m_shopButton, highlight);
    }

    public RectTransform GetShopButtonTransform()
    {
        return m_shopButton.transform.GetComponent<RectTransform>();
    }

    public void HighlightCollectionButton(bool highlight)
    {
        Highlight(m_collectionButton, highlight);
    }

    public RectTransform GetCollectionButtonTransform()
    {
        return m_collectionButton.transform.GetComponent<RectTransform>();
    }

    public void HighlightPlayButton(bool highlight)
    {
        Highlight(m_playButton, highlight);
    }

    public RectTransform GetPlayButtonTransform()
    {
        return m_playButton.transform.GetComponent<RectTransform>();
    }

    public void HighlightBoostersButton(bool highlight)
    {
        Highlight(m_boosterButton, highlight);
    }

    /// <summary>
    /// Applies Highlightable to the button's GameObject, while the tutorial coroutines call it on
    /// the Button directly.
    /// </summary>
    private static void Highlight(Component button, bool highlight)
    {
        button.gameObject.Highlightable(highlight);
    }

    public RectTransform GetBoostersButtonTransform()
    {
        return m_boosterButton.transform.GetComponent<RectTransform>();
    }

    private ShopSpecial m_shopSpecialUI;
    /// <summary>
    /// Each call instantiates a new special-item panel and replaces the stored reference, so
    /// CloseSpecialItem closes only the latest one.
    /// </summary>
    public void DisplaySpecialItem(Article article)
    {
        m_shopSpecialUI = Instantiate(m_shopSpecialItemUI.LoadImmediate<ShopSpecial>(AssetBundleUtility.GetUIMenuPrefabBundleName(typeof(MainMenuUI).Name)));
        m_shopSpecialUI.transform.SetParent(transform, Vector3.zero, Vector3.one);
        m_shopSpecialUI.SetInfo(article);
    }

    public void CloseSpecialItem()
    {
        // DisplaySpecialItem must have run first, since m_shopSpecialUI is only set there.
        m_shopSpecialUI.Close();
    }
    #endregion
    #endregion
}
