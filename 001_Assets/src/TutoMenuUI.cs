/*
 * Drives the tutorial's tournament screens (god dialogue, card rewards and a play button) for the
 * TutorialStep given to Init. Init should run before Open: it hooks TutoOnOpen and TriggerOnClose
 * and maps the step to a starting TutorialEvent, and Open reads that step. For Tuto1, Open first
 * shows the deck-unlock reward and opens the menu only when that display ends. Each NextStep call
 * runs the current event and moves to the next one. Calls come from idle clicks, from a reward
 * display ending, or from opening at Tuto3CompleteReward. Dialog lines enable the click zone;
 * rewards, hiding and button reveals disable it.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Art.UI.NewUI.Code.Tuto;
using Assets.Code.Game.Main.TutoStates;
using com.pelnerix.omg.data;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class TutoMenuUI : AbstractTutoUI
{
    [SerializeField] protected Button m_clickZone = null;
    [SerializeField] GodDialogs m_godDialogs = null;
    [SerializeField] Button m_playButton = null;

    [HideInInspector] public OnBadgeTrigger onBadge = new OnBadgeTrigger();
    [HideInInspector] public UnityEvent onBadgeFinal = null;
    [HideInInspector] public UnityEvent onButtonAppear = null;

    private TutorialStep m_step = TutorialStep.Tuto1;
    /// <summary>
    /// 0 is STEP_1_BEGIN, the first declared event.
    /// </summary>
    private TutorialEvent m_event = 0;
    /// <summary>
    /// Created on first use by UnlockDeck or DisplayRewards, then reused, and disposed in
    /// OnDestroy.
    /// </summary>
    private RewardDisplayHelper m_rewardDisplay = null;

    [Serializable]
    public class OnBadgeTrigger : UnityEvent<float> { }

    /// <summary>
    /// Declaration order is playback order, because NextStep post-increments m_event. The *_REWARD
    /// entries are the points where Init resumes the reward steps, right after their reward
    /// display.
    /// </summary>
    enum TutorialEvent
    {
        STEP_1_BEGIN,
        STEP_2_BEGIN,
        STEP_2_1,
        STEP_2_2,
        STEP_2_REWARD,
        STEP_2_3,
        STEP_2_4,
        STEP_3_BEGIN,
        STEP_3_1,
        STEP_3_2,
        STEP_3_3,
        STEP_3_REWARD,
        STEP_3_4,
        STEP_4_BEGIN,
        STEP_4_1,
        STEP_4_2,
        STEP_4_REWARD,
        STEP_4_HIDE_TOURNAMENT,
        STEP_4_3,
        STEP_4_4,
        STEP_4_5,
        STEP_4_6,
        STEP_4_7,
    }

    /// <summary>
    /// Maps each card id to the number of copies DisplayRewards grants; four ids with 3 copies each
    /// give a 12-card reward list.
    /// </summary>
    private readonly Dictionary<TradingCardId, int> STEP_2_CARDS = new Dictionary<TradingCardId, int>
    {
        {new TradingCardId(90u), 3 },
        {new TradingCardId(78u), 3 },
        {new TradingCardId(263u), 3 },
        {new TradingCardId(504u), 3 },
    };
    private readonly Dictionary<TradingCardId, int> STEP_3_CARDS = new Dictionary<TradingCardId, int>
    {
        {new TradingCardId(162u), 3 },
        {new TradingCardId(37u), 3 },
        {new TradingCardId(546u), 3 },
        {new TradingCardId(372u), 3 },
    };
    private readonly Dictionary<TradingCardId, int> STEP_3_COMPLETE_CARDS = new Dictionary<TradingCardId, int>
    {
        {new TradingCardId(575u), 3 },
        {new TradingCardId(379u), 3 },
        {new TradingCardId(201u), 3 },
        {new TradingCardId(367u), 3 },
    };

    private void Start()
    {
        // Clicks stay off until a dialog line or OnDialogOpen enables them.
        m_clickZone.interactable = false;

        m_clickZone.onClick.AddListener(delegate
        {
            // Clicks are ignored while the menu is opening or closing, so an event cannot fire
            // mid-transition.
            if (CurrentState == State.IDLE)
            {
                NextStep();
            }
        });

        m_playButton.onClick.AddListener(TutoButtonClick);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Only disposed if a reward display was ever created.
        if (m_rewardDisplay != null)
        {
            m_rewardDisplay.Dispose();
            m_rewardDisplay = null;
        }
    }

    public override void Open()
    {
        // For Tuto1 the real open is deferred until the deck-unlock display calls back.
        if(m_step == TutorialStep.Tuto1)
        {
            UnlockDeck();
        }
        else
        {
            base.Open();
        }
    }

    /// <summary>
    /// Runs on every OnOpen. Most steps only fire the animator trigger for their tournament stage.
    /// Tuto3CompleteReward starts the dialogue at once from STEP_4_HIDE_TOURNAMENT, so its first
    /// line is TUTO_TOURNAMENT_4_3.
    /// </summary>
    private void TutoOnOpen()
    {
        switch (m_step)
        {
            case TutorialStep.Tuto1:
                Animator.SetTrigger("TournamentStep1");
                break;
            case TutorialStep.Tuto2:
            case TutorialStep.Tuto2Reward:
                Animator.SetTrigger("TournamentStep2");
                break;
            case TutorialStep.Tuto3:
            case TutorialStep.Tuto3Reward:
                Animator.SetTrigger("TournamentStep3");
                break;
            case TutorialStep.Tuto3Complete:
                Animator.SetTrigger("TournamentStep4");
                break;
            case TutorialStep.Tuto3CompleteReward:
                NextStep();
                break;
        }
    }

    public override void Init(TutorialStep step)
    {
        // Handlers are added on each call, so calling Init twice makes open and close handling run
        // twice.
        OnOpen += TutoOnOpen;
        OnCloseComplete += TriggerOnClose;

        m_step = step;
        // Reward steps resume after the reward display; for example, Tuto2Reward starts at
        // STEP_2_REWARD and its first NextStep shows TUTO_TOURNAMENT_2_3 without granting the
        // cards again.
        switch (m_step)
        {
            case TutorialStep.Tuto1:
                m_event = TutorialEvent.STEP_1_BEGIN;
                break;
            case TutorialStep.Tuto2:
                m_event = TutorialEvent.STEP_2_BEGIN;
                break;
            case TutorialStep.Tuto2Reward:
                m_event = TutorialEvent.STEP_2_REWARD;
                break;
            case TutorialStep.Tuto3:
                m_event = TutorialEvent.STEP_3_BEGIN;
                break;
            case TutorialStep.Tuto3Reward:
                m_event = TutorialEvent.STEP_3_REWARD;
                break;
            case TutorialStep.Tuto3Complete:
                m_event = TutorialEvent.STEP_4_BEGIN;
                break;
            case TutorialStep.Tuto3CompleteReward:
                m_event = TutorialEvent.STEP_4_HIDE_TOURNAMENT;
                break;
        }
    }

    private void NextStep()
    {
        // The increment happens before the case body runs, so any NextStep reached from inside the
        // body, such as through OnRewardEnd, starts from the following event.
        switch (m_event++)
        {
            case TutorialEvent.STEP_1_BEGIN:
                DisplayButton();
                break;
            case TutorialEvent.STEP_2_BEGIN:
                Eca(i18nTextKey.TUTO_TOURNAMENT_2_1);
                break;
            case TutorialEvent.STEP_2_1:
                Eca(i18nTextKey.TUTO_TOURNAMENT_2_2);
                break;
            // m_event is now STEP_2_REWARD, so the NextStep from OnRewardEnd continues with
            // TUTO_TOURNAMENT_2_3.
            case TutorialEvent.STEP_2_2:
                m_godDialogs.CloseDialogs();
                DisplayRewards();
                break;
            case TutorialEvent.STEP_2_REWARD:
                Eca(i18nTextKey.TUTO_TOURNAMENT_2_3);
                break;
            case TutorialEvent.STEP_2_3:
                Eca(i18nTextKey.TUTO_TOURNAMENT_2_4);
                break;
            // The dialog closes and the play button is revealed; from here the button, not the
            // click zone, closes the menu.
            case TutorialEvent.STEP_2_4:
                m_godDialogs.CloseDialogs();
                DisplayButton();
                break;
            case TutorialEvent.STEP_3_BEGIN:
                Eca(i18nTextKey.TUTO_TOURNAMENT_3_1);
                break;
            case TutorialEvent.STEP_3_1:
                Eca(i18nTextKey.TUTO_TOURNAMENT_3_2);
                break;
            case TutorialEvent.STEP_3_2:
                Eca(i18nTextKey.TUTO_TOURNAMENT_3_3);
                break;
            case TutorialEvent.STEP_3_3:
                m_godDialogs.CloseDialogs();
                DisplayRewards();
                break;
            case TutorialEvent.STEP_3_REWARD:
                Eca(i18nTextKey.TUTO_TOURNAMENT_3_4);
                break;
            case TutorialEvent.STEP_3_4:
                m_godDialogs.CloseDialogs();
                DisplayButton();
                break;
            case TutorialEvent.STEP_4_BEGIN:
                Eca(i18nTextKey.TUTO_TOURNAMENT_4_1);
                break;
            case TutorialEvent.STEP_4_1:
                Eca(i18nTextKey.TUTO_TOURNAMENT_4_2);
                break;
            case TutorialEvent.STEP_4_2:
                m_godDialogs.CloseDialogs();
                DisplayRewards();
                break;
            // Reached from OnRewardEnd after the Tuto3Complete reward; clicks are blocked while
            // the tournament is hidden.
            case TutorialEvent.STEP_4_REWARD:
                EnableClickZone = false;
                Animator.SetTrigger("HideTournament");
                break;
            case TutorialEvent.STEP_4_HIDE_TOURNAMENT:
                Iop(i18nTextKey.TUTO_TOURNAMENT_4_3);
                break;
            case TutorialEvent.STEP_4_3:
                Eca(i18nTextKey.TUTO_TOURNAMENT_4_4);
                break;
            case TutorialEvent.STEP_4_4:
                Eca(i18nTextKey.TUTO_TOURNAMENT_4_5);
                break;
            case TutorialEvent.STEP_4_5:
                Iop(i18nTextKey.TUTO_TOURNAMENT_4_6);
                break;
            case TutorialEvent.STEP_4_6:
                Iop(i18nTextKey.TUTO_TOURNAMENT_4_7);
                break;
            // Final event: sets LastScene on the animator and closes, and the completed close
            // raises onClose through TriggerOnClose.
            case TutorialEvent.STEP_4_7:
                EnableClickZone = false;
                m_godDialogs.CloseDialogs();
                Animator.SetBool("LastScene", true);
                Close();
                break;
        }
    }

    /// <summary>
    /// Every dialog line turns the click zone back on so the player can advance.
    /// </summary>
    private void Eca(i18nTextKey key)
    {
        EnableClickZone = true;
        m_godDialogs.Eca(key);
    }

    private void Iop(i18nTextKey key)
    {
        EnableClickZone = true;
        m_godDialogs.Iop(key);
    }

    private void UnlockDeck()
    {
        EnableClickZone = false;
        // The unlocked deck is always the Cra preset.
        Deck d = OmgMain.DeckConfiguration.GetDeckPreset(God.Cra);
        if(m_rewardDisplay == null)
        {
            m_rewardDisplay = new RewardDisplayHelper();
        }
        // The callback calls base.Open directly; going through this override would show the deck
        // unlock again for Tuto1.
        m_rewardDisplay.Execute(RewardDisplayHelper.createDeckUnlockGain(d), () => { base.Open(); }, UICreator.CanvasLevel.Top);
    }

    private void DisplayRewards()
    {
        EnableClickZone = false;
        EndOfGameGains gains = new EndOfGameGains();
        List<TradingCardId> cards = new List<TradingCardId>();
        // Only Tuto2, Tuto3 and Tuto3Complete add cards; any other step passes an empty list to
        // gains.
        switch (m_step)
        {
            case TutorialStep.Tuto2:
                foreach (KeyValuePair<TradingCardId, int> pair in STEP_2_CARDS)
                {
                    // Adds pair.Key pair.Value times; with a value of 3, each id appears three
                    // times in the list.
                    for (int i = 0, c = pair.Value; i < c; i++)
                    {
                        cards.Add(pair.Key);
                    }
                }
                break;
            case TutorialStep.Tuto3:
                foreach (KeyValuePair<TradingCardId, int> pair in STEP_3_CARDS)
                {
                    for (int i = 0, c = pair.Value; i < c; i++)
                    {
                        cards.Add(pair.Key);
                    }
                }
                break;
            case TutorialStep.Tuto3Complete:
                foreach (KeyValuePair<TradingCardId, int> pair in STEP_3_COMPLETE_CARDS)
                {
                    for (int i = 0, c = pair.Value; i < c; i++)
                    {
                        cards.Add(pair.Key);
                    }
                }
                break;
        }
        gains.AddCards(cards);
        if (m_rewardDisplay == null)
        {
            m_rewardDisplay = new RewardDisplayHelper();
        }
        m_rewardDisplay.Execute(gains, OnRewardEnd, UICreator.CanvasLevel.Top);
    }

    /// <summary>
    /// Records the matching *Reward step through TutoHelper before the next event, so the saved
    /// state reflects the reward already granted.
    /// </summary>
    private void OnRewardEnd()
    {
        UICreator.Instance.CurrencyCount.Hide = true;
        if(m_step == TutorialStep.Tuto2)
        {
            TutoHelper.UpdateTutoState(TutorialStep.Tuto2Reward);
        }
        if (m_step == TutorialStep.Tuto3)
        {
            TutoHelper.UpdateTutoState(TutorialStep.Tuto3Reward);
        }
        if (m_step == TutorialStep.Tuto3Complete)
        {
            TutoHelper.UpdateTutoState(TutorialStep.Tuto3CompleteReward);
        }
        NextStep();
    }

    /// <summary>
    /// Write-only shortcut for toggling the click zone's interactable flag.
    /// </summary>
    private bool EnableClickZone { set { m_clickZone.interactable = value; } }

    private void DisplayButton()
    {
        EnableClickZone = false;
        // Tuto3Complete and Tuto3CompleteReward fire no button animation here.
        switch (m_step)
        {
            case TutorialStep.Tuto1:
                Animator.SetTrigger("ButtonStep1Open");
                break;
            case TutorialStep.Tuto2:
            case TutorialStep.Tuto2Reward:
                Animator.SetTrigger("ButtonStep2Open");
                break;
            case TutorialStep.Tuto3:
            case TutorialStep.Tuto3Reward:
                Animator.SetTrigger("ButtonStep3Open");
                break;
        }
    }

    private void TutoButtonClick()
    {
        // Tuto3Complete and Tuto3CompleteReward ignore the play button; those steps close only
        // through STEP_4_7.
        switch (m_step)
        {
            case TutorialStep.Tuto1:
            case TutorialStep.Tuto2:
            case TutorialStep.Tuto2Reward:
            case TutorialStep.Tuto3:
            case TutorialStep.Tuto3Reward:
                Close();
                break;
        }
    }

    #region Event
    void OnDialogOpen()
    {
        // Re-enables clicks so the player can advance the dialog that just opened.
        EnableClickZone = true;
        Debug.Log("OnDialogOpen");
    }

    public void OnBadgeFinal()
    {
        onBadgeFinal.SafeInvoke();
    }

    public void OnBadge(float badgeIndex)
    {
        // Forwards the badge index to the listeners on onBadge.
        if (onBadge != null)
        {
            onBadge.Invoke(badgeIndex);
        }
    }

    public void OnButtonAppear()
    {
        onButtonAppear.SafeInvoke();
    }
    #endregion
}
