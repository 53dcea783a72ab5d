/*
 * Claims one season's rewards from the server and shows them in a RewardUI, as a coroutine.
 * Execute sends the claim, waits for a reply or 10 s of real time, then waits while the reward
 * screen is open, and finally unloads the UI and the frame before calling onFinished. Both reply
 * handlers remove the season from the player's SeasonsToReward. The success handler builds
 * end-of-game gains with the season level, shows them and waits for the continue button. m_state
 * links the reply handlers with the waiting loops.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Network;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using Assets.Code.Game.Quests;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class SeasonRewardDisplay
{
    /// <summary>
    /// The state moves from WaitResult to Open (rewards shown) or straight to Done (error), and
    /// from Open to Done.
    /// </summary>
    private enum DisplayState
    {
        WaitResult,
        Open,
        Done
    }

    /// <summary>
    /// Seconds of Time.realtimeSinceStartup.
    /// </summary>
    private const float TIME_OUT = 10f;
    private com.pelnerix.omg.data.SeasonId m_seasonId;
    private RewardUI m_rewardUi;
    private SeasonRewardFrame m_frame;
    private bool m_showing;
    private DisplayState m_state;

    public SeasonRewardDisplay(com.pelnerix.omg.data.SeasonId seasonId)
    {
        m_seasonId = seasonId;
        m_frame = new SeasonRewardFrame(OmgMain.Connection);
        // Handlers are registered before Execute sends the claim, so a quick reply is not missed.
        m_frame.WhenReceiveEnqueue<RewardsForSeasonEvent>(OnRewardsReceived);
        m_frame.WhenReceiveEnqueue<RewardForSeasonErrorEvent>(OnError);
    }

    public IEnumerator Execute(Action onFinished = null)
    {
        m_frame.ClaimRewardFor(m_seasonId);

        // On timeout the state stays WaitResult, so WaitUIClosed returns at once and the season
        // stays in SeasonsToReward.
        yield return WaitResult();
        yield return WaitUIClosed();

        Dispose();
        onFinished.SafeInvoke();
    }

    private IEnumerator WaitResult()
    {
        var time = Time.realtimeSinceStartup;

        // Example: started at 20 s and still waiting at 30.1 s gives 10.1 > 10, so it logs and
        // stops waiting.
        while (m_state == DisplayState.WaitResult)
        {
            if (Time.realtimeSinceStartup - time > TIME_OUT)
            {
                Debug.LogError("Claim rewards timeout for season : " + m_seasonId);
                break;
            }

            yield return null;
        }

        // The frame is released on every outcome; it may already be null if a handler disposed it.
        DisposeFrame();
    }

    private IEnumerator WaitUIClosed()
    {
        // Loops only after a successful reply; error and timeout skip it.
        while (m_state == DisplayState.Open)
            yield return null;
    }

    private void UpdatePlayerProfile()
    {
        OmgMain.PlayerProfile.SeasonsToReward.Remove(m_seasonId);
    }

    private IEnumerator OnError(RewardForSeasonErrorEvent error)
    {
        DisposeFrame();
        m_state = DisplayState.Done;
        UpdatePlayerProfile();
        yield break;
    }

    private IEnumerator OnRewardsReceived(RewardsForSeasonEvent msg)
    {
        DisposeFrame();
        m_state = DisplayState.Open;
        // Held for the whole display and released only after the reward screen closes.
        UICreator.Instance.CurrencyCount.LockClean = true;
        var endOfGameGains = EndOfGamesHelper.CreateEndOfGameGains(msg.Reward);
        // The reward level is narrowed to int for the end-of-season display.
        endOfGameGains.SetEndOfSeason((int)msg.Level);
        yield return DisplayReward(endOfGameGains);
        UICreator.Instance.CurrencyCount.LockClean = false;
        UpdatePlayerProfile();
        m_state = DisplayState.Done;
    }

    private IEnumerator DisplayReward(EndOfGameGains endOfGameGains)
    {
        // Created once and reused if present.
        if (m_rewardUi == null)
        {
            yield return CreateUI();
        }

        m_rewardUi.Open();
        m_showing = true;
        yield return m_rewardUi.setInfo(endOfGameGains);

        // Cleared by the OnContinueClick handler added in CreateUI.
        while (m_showing)
        {
            yield return null;
        }

        yield return m_rewardUi.CloseCoroutine();
    }

    private IEnumerator CreateUI()
    {
        var uiCreator = UICreator.Instance;
        yield return uiCreator.CreateUIAsync<RewardUI>(ResourcesLoader.UIMenu.RewardUI, UICreator.CanvasLevel.Top);

        m_rewardUi = uiCreator.GetUI<RewardUI>(ResourcesLoader.UIMenu.RewardUI);
        // As first sibling it is drawn beneath the other UI under the same parent.
        m_rewardUi.transform.SetAsFirstSibling();

        m_rewardUi.OnContinueClick += () => m_showing = false;
    }

    private void Dispose()
    {
        DisposeFrame();

        if (m_rewardUi != null)
        {
            UICreator.Instance.UnloadUI(m_rewardUi);
            m_rewardUi = null;
        }
    }

    private void DisposeFrame()
    {
        // The null check makes repeated calls from handlers and Dispose harmless.
        if (m_frame != null)
        {
            m_frame.Dispose();
            m_frame = null;
        }
    }

    private class SeasonRewardFrame : MessageFrame
    {
        public SeasonRewardFrame(IConnection connection) : base(connection)
        {
        }

        /// <summary>
        /// Sends the season's raw id value to the player service; the reply arrives as one of the
        /// two events registered in the constructor.
        /// </summary>
        public void ClaimRewardFor(com.pelnerix.omg.data.SeasonId id)
        {
            var cmd = ClaimRewardForSeasonCmd.CreateBuilder()
                .SetSeasonId(id.Value)
                .Build();
            m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID);
        }
    }
}
