/*
 * Runs the token-paid wheel screen. Pressing play or the token freezes the controls, raises
 * OnKrosmicWheelRun and starts a 10-second timeout, and an outside caller answers with Run (a
 * reward) or DisplayNotEnoughToken, either of which cancels the timeout. Run starts the spin
 * animation; AdjustWheel turns the wheel to a slot matching the reward type, and DisplayRewards
 * shows the gains and unfreezes once they are closed. A three-step tutorial chains tooltips
 * through button listeners and the reward-closed event, and closing the screen removes any
 * tutorial hooks still left.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

using Assets.Art.UI.NewUI.Code.Common;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using Assets.Code.Game.Main.TutoStates;
using static Pelnerix.OMG.Games.RewardPublicProtocol;
using Assets.Code.Game.Quests;



public class KrosmicWheelUI : AnimatedMenu
{


    [SerializeField]
    private Button m_backButton;
    [SerializeField]
    private Button m_background;
    [SerializeField]
    private Button m_playButton;
    [SerializeField]
    private Button m_tokenButton;

    [HideInInspector]
    public UnityEngine.Events.UnityEvent OnTokenStartMoveSound;
    [HideInInspector]
    public UnityEngine.Events.UnityEvent OnTokenUnavailableSound;
    [HideInInspector]
    public UnityEngine.Events.UnityEvent OnTokenInsertSound;
    [HideInInspector]
    public UnityEngine.Events.UnityEvent OnWheelTwistEndSound;

    [SerializeField]
    private Counter m_tokenCounter;

    [SerializeField]
    private RectTransform m_wheel;

    public event Action OnKrosmicWheelRun;
    private event Action OnRewardClosed;

    private Reward m_reward;
    private Coroutine m_timeout;

    private RewardDisplayHelper m_rewardDisplay;


    /// <summary>
    /// Frozen means the play button is not interactable. Setting it also freezes the currency
    /// counter and locks every other button, and the play button's animator runs only while
    /// unfrozen with tokens left.
    /// </summary>
    public bool Freezed
    {
        get { return !m_playButton.interactable; }
        set
        {
            UICreator.Instance.CurrencyCount.Freeze = value;
            m_playButton.interactable = !value;
            m_playButton.animator.enabled = !value && OmgMain.PlayerProfile.WheelTokens != 0;
            m_tokenButton.interactable = !value;
            m_backButton.interactable = !value;
            m_background.interactable = !value;
        }
    }


    protected override void Awake()
    {
        base.Awake();

        // Both the play and token buttons start a spin.
        m_playButton.onClick.AddListener(Play);
        m_tokenButton.onClick.AddListener(Play);
        m_backButton.onClick.AddListener(() => { Close(); });
        m_background.onClick.AddListener(() => { Close(); });

        OnTokenCountUpdated();

        OnClose += CleanTuto;
        // After a reward is closed, the screen closes itself once the wheel tutorial is done and
        // no tokens remain.
        OnRewardClosed += () =>
        {
            if (OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.KrosmicWheel) && OmgMain.PlayerProfile.WheelTokens <= 0)
            {
                Close();
            }
        };
    }

    private void OnDestroy()
    {
        if (m_rewardDisplay != null)
        {
            m_rewardDisplay.Dispose();
            m_rewardDisplay = null;
        }
    }

    public void OnTokenCountUpdated()
    {
        m_tokenCounter.SetValue((int)OmgMain.PlayerProfile.WheelTokens);
    }

    private void Play()
    {
        Freezed = true;
        if (OnKrosmicWheelRun != null)
            OnKrosmicWheelRun();

        // Kept so Run or DisplayNotEnoughToken can stop it when an answer arrives in time.
        m_timeout = StartCoroutine(Timeout());
    }

    /// <summary>
    /// If no answer comes within 10 seconds, an error popup is shown and the controls unlock again.
    /// </summary>
    private IEnumerator Timeout()
    {
        yield return new UnityEngine.WaitForSeconds(10);
        PopupInfoUI popup = PopupInfoUI.DisplayError(GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.KROSMIC_WHEEL_ERROR_TIMEOUT), true, 1f);
        popup.setOnOkAction(popup.Close);
        Freezed = false;
    }

    public void Run(Reward reward)
    {
        if (m_timeout != null)
        {
            StopCoroutine(m_timeout);
            m_timeout = null;
        }

        // Stays frozen through the spin; DisplayRewards unfreezes once the gains are dismissed.
        Freezed = true;
        GetComponent<Animator>().SetTrigger("Spin");
        m_reward = reward;
    }

    public void DisplayNotEnoughToken()
    {
        if (m_timeout != null)
        {
            StopCoroutine(m_timeout);
            m_timeout = null;
        }
        GetComponent<Animator>().SetTrigger("NotEnoughToken");
        Freezed = false;
    }

    private void AdjustWheel()
    {
        int index = GetIndexForReward();
        // Each slot spans 30 degrees, so 12 slots fill the wheel; index 4 gives a 120-degree z
        // rotation.
        m_wheel.localRotation = Quaternion.Euler(0, 0, index * 30);
    }


    private void DisplayRewards()
    {
        if (m_rewardDisplay == null)
        {
            m_rewardDisplay = new RewardDisplayHelper();
        }
        // The helper is created once and reused. OnRewardClosed runs before unfreezing, so its
        // handlers still see the controls locked.
        m_rewardDisplay.Execute(EndOfGamesHelper.CreateEndOfGameGains(m_reward), () =>
        {
            if (OnRewardClosed != null)
                OnRewardClosed();

            Freezed = false;
        }, UICreator.CanvasLevel.Standard);
    }

    /// <summary>
    /// Kamas take priority over boosters, and boosters over fragments. A booster reward uses only
    /// the first booster's type: bronze maps to 4 or 9, silver to 3 and gold to 11. Any other
    /// booster type falls through to the fragments check, and a reward matching none of these
    /// throws.
    /// </summary>
    private int GetIndexForReward()
    {
        if (m_reward.HasKamas)
        {
            return GetRandom(0, 2, 6, 8);
        }
        else if (m_reward.BoosterUUIDCount > 0)
        {
            BoosterAsset booster = GameSingleton.Instance.GetBooster(new BoosterId(m_reward.BoosterUUIDList[0]));
            switch (booster.Type)
            {
                case BoosterAsset.BoosterType.BRONZE:
                    return GetRandom(4, 9);
                case BoosterAsset.BoosterType.SILVER:
                    return GetRandom(3);
                case BoosterAsset.BoosterType.GOLD:
                    return GetRandom(11);
            }
        }
        if (m_reward.HasFragments)
        {
            return GetRandom(1, 5, 7, 10);
        }

        throw new ArgumentException("reward not handled");
    }

    private static int GetRandom(params int[] indexes)
    {
        // Range with int bounds excludes the max, so each listed index is equally likely; four
        // indexes call Range(0, 4), which returns 0 to 3.
        return indexes[UnityEngine.Random.Range(0, indexes.Length)];
    }

    public void Tutorial()
    {
        TutoTooltipUI.Display(
            GameSingleton.GetText(i18nTextKey.TUTO_STATE_KROSMIC_WHEEL_1),
            m_playButton.GetComponent<RectTransform>(),
            new Vector2(0.5f, 0),
            new Vector2(0, 0),
            false,
            null,
            int.MinValue
        );
        // These listeners are added after Play was added in Awake, so a click starts the spin
        // before it advances the tutorial.
        m_playButton.onClick.AddListener(Tutorial2);
        m_tokenButton.onClick.AddListener(Tutorial2);
    }

    private void Tutorial2()
    {
        // Removed at once so this step runs only on the first click.
        m_playButton.onClick.RemoveListener(Tutorial2);
        m_tokenButton.onClick.RemoveListener(Tutorial2);

        TutoTooltipUI.CloseCurrent(false);

        OnRewardClosed += Tutorial3;
    }

    private void Tutorial3()
    {
        // Unsubscribes itself so the second tooltip appears only after the first reward. It runs
        // after the handler added in Awake, so that handler's tutorial check happens before
        // UnlockTutoBlock.
        OnRewardClosed -= Tutorial3;

        TutoTooltipUI.Display(
            GameSingleton.GetText(i18nTextKey.TUTO_STATE_KROSMIC_WHEEL_2),
            GetComponent<RectTransform>(),
            new Vector2(0.5f, 0.5f),
            new Vector2(0, 0),
            true,
            null,
            1
        );

        TutoHelper.UnlockTutoBlock(TutorialBlock.KrosmicWheel);
    }

    private void CleanTuto()
    {
        // Undoes any tutorial step still pending when the screen closes.
        m_playButton.onClick.RemoveListener(Tutorial2);
        m_tokenButton.onClick.RemoveListener(Tutorial2);
        OnRewardClosed -= Tutorial3;
        TutoTooltipUI.CloseCurrent(true);
    }

    private void PlayTokenMoveSound()
    {
        if (OnTokenStartMoveSound != null)
            OnTokenStartMoveSound.Invoke();
    }

    private void PlayTokenInsertSound()
    {
        if (OnTokenInsertSound != null)
            OnTokenInsertSound.Invoke();
    }

    private void PlayTokenUnavailable()
    {
        if (OnTokenUnavailableSound != null)
            OnTokenUnavailableSound.Invoke();
    }

    private void PlayWheelTwistEndSound()
    {
        if (OnWheelTwistEndSound != null)
            OnWheelTwistEndSound.Invoke();
    }
}
