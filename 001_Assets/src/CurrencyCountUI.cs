/*
 * Shows the player's kama and fragment balances, switches the ogrines and fragments containers on
 * or off, and opens the shop from its button. Once the profile is loaded, Setup subscribes to
 * balance and tutorial events, and Init writes the first values when the balance arrives. Changes
 * flagged as rewards wait in per-currency queues until ExecuteFirstKamasUpdate or
 * ExecuteFirstFragmentUpdate replays the oldest one; other changes are shown at once. The animated
 * menu opens only after the balance is known, the tutorial has reached Tuto3CompleteReward and the
 * state machine is not in the intro or login state.
 */
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.TutoStates;
using Assets.Code.Game.Extensions;
using com.pelnerix.omg.data;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class CurrencyCountUI : MonoBehaviourUI
{
    [SerializeField]
    private Button m_shopButton;

    [SerializeField]
    private Text m_kamas;

    [SerializeField]
    private Text m_ogrines;

    [SerializeField]
    private GameObject m_ogrinesContainer;

    [SerializeField]
    private Text m_fragments;

    [SerializeField]
    private GameObject m_fragmentsContainer;

    [SerializeField]
    private GameObject m_fragmentsIconContainer;

    [SerializeField]
    private GameObject m_kamaIconContainer;

    private AnimatedMenu m_animatedMenu;

    private MainStateMachine m_mainState;

    private bool m_hide;

    private bool m_lockClean;

    private bool m_dataReceived;

    private bool m_initialized;

    private bool m_displayFragments;

    private bool m_purchasingKamas;

    private TutorialStep m_currentTutoStep;

    /// <summary>
    /// Reward kama changes wait here, oldest first, until ExecuteFirstKamasUpdate shows them one
    /// per call.
    /// </summary>
    private readonly Queue<CurrencyModification> m_kamaModifications = new Queue<CurrencyCountUI.CurrencyModification>();

    private readonly Queue<CurrencyModification> m_fragmentsModifications = new Queue<CurrencyCountUI.CurrencyModification>();

    private bool m_freeze;

    private KamaPurchaseUI m_kamaPurchaseUI;

    /// <summary>
    /// One queued balance change, keeping both values so the counter can count from the old value
    /// up or down to the new one.
    /// </summary>
    class CurrencyModification
    {
        private readonly uint m_currentValue;

        private readonly uint m_previousValue;
        public CurrencyModification(uint mCurrentValue, uint mPreviousValue)
        {
            m_currentValue = mCurrentValue;
            m_previousValue = mPreviousValue;
        }

        public uint CurrentValue
        {
            get
            {
                return m_currentValue;
            }
        }

        public uint PreviousValue
        {
            get
            {
                return m_previousValue;
            }
        }
    }

    /// <summary>
    /// While true, hiding keeps the queued reward updates. Clearing it while hidden drops them and
    /// writes both counters straight from the profile.
    /// </summary>
    public bool LockClean
    {
        get
        {
            return m_lockClean;
        }

        set
        {
            if (m_lockClean == value)
            {
                return;
            }

            m_lockClean = value;
            if (!m_lockClean && m_hide)
            {
                CleanAllQueuedUpdates();
            }
        }
    }

    /// <summary>
    /// Before the balance arrives, only the flag is stored; Init reads it later and stays closed if
    /// it is set.
    /// </summary>
    public bool Hide
    {
        get
        {
            return m_hide;
        }

        set
        {
            m_hide = value;

            if (!m_dataReceived)
            {
                return;
            }

            if (m_hide)
            {
                // m_initialized is set only once the menu has been opened, so Close is never
                // called on a menu that was never opened.
                if (m_initialized)
                {
                    m_animatedMenu.Close();
                }

                if (!m_lockClean)
                {
                    CleanAllQueuedUpdates();
                }
            }
            else if (IsReady())
            {
                m_initialized = true;
                m_animatedMenu.Open();
            }
        }
    }

    public bool DisplayFragments
    {
        get
        {
            return m_displayFragments;
        }

        set
        {
            m_displayFragments = value;
            UpdateDisplay();
        }
    }

    /// <summary>
    /// Write-only. PurchasingKamas and UpdateInteractivity also set the shop button's interactable
    /// flag, so whichever of them runs last decides it.
    /// </summary>
    public bool Freeze
    {
        set
        {
            if (m_freeze == value)
            {
                return;
            }
            m_freeze = value;
            m_shopButton.interactable = !m_freeze;
        }
    }

    public GameObject FragmentIconContainer
    {
        get
        {
            return m_fragmentsIconContainer;
        }
    }

    public GameObject KamaIconContainer
    {
        get
        {
            return m_kamaIconContainer;
        }
    }

    public bool PurchasingKamas
    {
        set
        {
            m_purchasingKamas = value;
            m_shopButton.interactable = !m_purchasingKamas;
            UpdateDisplay();
        }
    }

    /// <summary>
    /// The ogrines container is visible only while kamas are being purchased.
    /// </summary>
    void UpdateDisplay()
    {
        m_fragmentsContainer.SetActive(DisplayFragments);
        m_ogrinesContainer.SetActive(m_purchasingKamas);
    }

    /// <summary>
    /// The shop button is enabled only once the tutorial step counts as after the match tutorial.
    /// </summary>
    void UpdateInteractivity()
    {
        m_shopButton.interactable = m_currentTutoStep.IsAfterMatchTutorial();
    }

    private void Awake()
    {
        m_animatedMenu = GetComponent<AnimatedMenu>();

        m_mainState = MainStateMachine.Instance;

        m_shopButton.onClick.AddListener(OnShopClick);
    }

    /// <summary>
    /// Subscribes for later profile loads and also runs Setup at once when a profile is already
    /// present.
    /// </summary>
    private void Start()
    {
        OmgMain.OnPlayerProfileLoaded += DelayedSetup;
        if (OmgMain.PlayerProfile != null)
        {
            Setup();
        }
    }

    private void DelayedSetup()
    {
        Setup();
    }

    /// <summary>
    /// Init waits for OnBalanceReceived when the balance is not there yet, while the update
    /// subscriptions are made right away.
    /// </summary>
    private void Setup()
    {
        if (!OmgMain.PlayerProfile.BalanceReceived)
        {
            OmgMain.PlayerProfile.OnBalanceReceived += DelayedInit;
        }
        else
        {
            Init();
        }

        OmgMain.PlayerProfile.OnKamasUpdate += UpdateKamas;
        OmgMain.PlayerProfile.OnFragmentsUpdate += UpdateFragments;

        OmgMain.PlayerProfile.OnTutorialStepUpdate += UpdateTutorialStep;
        UpdateTutorialStep(OmgMain.PlayerProfile.TutoStep);

        UpdateDisplay();
    }

    private void UpdateTutorialStep(TutorialStep tutoStep)
    {
        m_currentTutoStep = tutoStep;
        UpdateInteractivity();

    }

    /// <summary>
    /// Reward changes are queued so they can be shown at a chosen moment; other changes animate at
    /// once.
    /// </summary>
    private void UpdateKamas(uint current, uint previous, bool fromReward)
    {
        if (fromReward)
        {
            m_kamaModifications.Enqueue(new CurrencyModification(current, previous));
        }
        else
        {
            ExecuteUpdateKamas(current, previous);
        }
    }

    private void ExecuteUpdateKamas(uint current, uint previous)
    {
        ExecuteUpdate(m_kamas, current, previous);
    }

    public void ExecuteFirstKamasUpdate()
    {
        ExecuteFirstUpdate(m_kamaModifications, ExecuteUpdateKamas);
    }

    private void UpdateFragments(uint current, uint previous, bool fromReward)
    {
        if (m_fragments == null)
        {
            return;
        }

        // Unlocks the FirstFragments tutorial block on a real change to a nonzero balance, such as
        // 0 to 5, unless that block is already done.
        if (current != previous && current != 0 && !OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.FirstFragments))
        {
            TutoHelper.UnlockTutoBlock(TutorialBlock.FirstFragments);
        }

        if (fromReward)
        {
            m_fragmentsModifications.Enqueue(new CurrencyModification(current, previous));
        }
        else
        {
            ExecuteUpdateFragments(current, previous);
        }
    }

    private void ExecuteUpdateFragments(uint current, uint previous)
    {
        ExecuteUpdate(m_fragments, current, previous);
    }

    public void ExecuteFirstFragmentUpdate()
    {
        ExecuteFirstUpdate(m_fragmentsModifications, ExecuteUpdateFragments);
    }

    /// <summary>
    /// Equal values only write the formatted number. Otherwise a 2-second ease-in-out tween
    /// rewrites the text each step; for example, from 100 to 250 it counts upward, with each float
    /// cut down to a whole uint.
    /// </summary>
    private void ExecuteUpdate(Text textUI, uint current, uint previous)
    {
        if (current == previous)
        {
            textUI.text = StringUtility.ToStringWithSeparators(current);
        }
        else
        {
            LeanTween.value(gameObject, delegate (float f)
            {
                textUI.text = StringUtility.ToStringWithSeparators((uint)f);
            }, previous, current, 2f).setEase(LeanTweenType.easeInOutQuad);
        }
    }

    /// <summary>
    /// An empty queue is ignored, so callers need not check it first.
    /// </summary>
    private void ExecuteFirstUpdate(Queue<CurrencyModification> modifications, Action<uint, uint> executeUpdate)
    {
        if (modifications.Count == 0)
        {
            return;
        }
        CurrencyModification currencyModification = modifications.Dequeue();
        executeUpdate(currencyModification.CurrentValue, currencyModification.PreviousValue);
    }

    /// <summary>
    /// Passing the same value as current and previous writes the text with no animation and with
    /// nothing queued.
    /// </summary>
    public void CleanAllQueuedUpdates()
    {
        m_kamaModifications.Clear();
        m_fragmentsModifications.Clear();

        UpdateKamas(OmgMain.PlayerProfile.Kamas, OmgMain.PlayerProfile.Kamas, false);
        UpdateFragments(OmgMain.PlayerProfile.Fragments, OmgMain.PlayerProfile.Fragments, false);
    }

    /// <summary>
    /// Unsubscribes first so that later balance events do not run Init again through this handler.
    /// </summary>
    private void DelayedInit()
    {
        OmgMain.PlayerProfile.OnBalanceReceived -= DelayedInit;
        Init();
    }

    /// <summary>
    /// m_dataReceived is set first, so later Hide changes take effect; the counters are filled even
    /// when the menu stays closed.
    /// </summary>
    private void Init()
    {
        m_dataReceived = true;

        UpdateKamas(OmgMain.PlayerProfile.Kamas, OmgMain.PlayerProfile.Kamas, false);
        UpdateFragments(OmgMain.PlayerProfile.Fragments, OmgMain.PlayerProfile.Fragments, false);

        if (m_hide || !IsReady())
        {
            return;
        }

        m_animatedMenu.Open();
        m_initialized = true;
    }

    /// <summary>
    /// For example, a tutorial step below Tuto3CompleteReward, or being in IntroState or
    /// LoginState, keeps the menu closed.
    /// </summary>
    private bool IsReady()
    {
        if (OmgMain.PlayerProfile.TutoStep < TutorialStep.Tuto3CompleteReward)
        {
            return false;
        }

        return !(m_mainState.CurrentState is IntroState) && !(m_mainState.CurrentState is LoginState);
    }

    private void OnShopClick()
    {
        m_mainState.Goto<ShopState>();
    }
}
