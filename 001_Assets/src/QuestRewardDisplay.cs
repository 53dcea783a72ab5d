using System.Collections;
using System.Linq;

using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Network;
using static Pelnerix.OMG.Quests.QuestsPublicProtocol;

using Assets.Code.Core.Extensions;
using Assets.Code.Game.Quests;

using UnityEngine;

using com.pelnerix.omg.data;

/// <summary>
/// Display quests rewards
/// </summary>
public class QuestRewardDisplay
{
    /// <summary>
    /// Measured with realtimeSinceStartup, so the timeout is unaffected by Time.timeScale.
    /// </summary>
    private const float TIME_OUT = 10; // 10s

    private enum DisplayState
    {
        WaitResult,
        Open,
        Done
    }

    private readonly PlayerQuest[] m_playerQuests;
    private readonly bool m_isTuto;

    private RewardUI m_rewardUi;

    private QuestRewardFrame m_frame;

    private bool m_showing;
    /// <summary>
    /// Starts at WaitResult, the enum's first value, and is advanced only by
    /// OnUpdatePlayerQuestEvent.
    /// </summary>
    private DisplayState m_state;

    public QuestRewardDisplay(PlayerQuest[] playerQuests, bool isTuto = false)
    {
        m_playerQuests = playerQuests;
        m_isTuto = isTuto;

        m_frame = new QuestRewardFrame(OmgMain.Connection);
        // The handler is registered in the constructor, so it is in place before Execute sends the
        // claim.
        m_frame.WhenReceiveEnqueue<UpdatePlayerQuestEvent>(OnUpdatePlayerQuestEvent);
    }

    public IEnumerator Execute(System.Action onFinished = null)
    {
        // Nothing to claim: releases the frame and finishes at once.
        if (!m_playerQuests.Any())
        {
            Dispose();
            onFinished.SafeInvoke();
            yield break;
        }
        m_frame.ClaimRewardFor(m_playerQuests.Select(q => q.Uuid));
        // If the wait times out, m_state stays WaitResult, so WaitUIClosed returns at once and
        // Execute cleans up.
        yield return WaitResult();
        yield return WaitUIClosed();
        Dispose();
        onFinished.SafeInvoke();
    }

    private IEnumerator WaitResult()
    {
        float time = Time.realtimeSinceStartup;
        while (m_state == DisplayState.WaitResult)
        {
            // For example, with TIME_OUT at 10, a reply still missing 10.2 s after the claim ends
            // the wait with an error log.
            if (Time.realtimeSinceStartup - time > TIME_OUT)
            {
                Debug.LogError("Claim rewards timeout for quests: " + string.Join(",", m_playerQuests.Select(id => id.Uuid.ToString()).ToArray()));
                break;
            }
            yield return null;
        }
        // The frame is released whether the reply arrived or the wait timed out.
        DisposeFrame();
    }

    private IEnumerator WaitUIClosed()
    {
        while (m_state == DisplayState.Open)
        {
            yield return null;
        }
    }

    private IEnumerator OnUpdatePlayerQuestEvent(UpdatePlayerQuestEvent msg)
    {
        if (msg.Reason != UpdatePlayerQuestEvent.Types.UpdateReason.CLAIM_REWARD)
        {
            yield break;
        }
        DisposeFrame();

        // Moving to Open ends the WaitResult loop and holds Execute in WaitUIClosed until this
        // handler sets Done.
        m_state = DisplayState.Open;

        // Tracks the quests not yet shown. ToDictionary throws if two PlayerQuests share a Uuid.
        var dico = m_playerQuests.ToDictionary(q => q.Uuid, q => q);

        UICreator.Instance.CurrencyCount.LockClean = true; // first open with no animation (because we want the currency to be updated)
        foreach (UpdatePlayerQuestEvent.Types.QuestInfo result in msg.QuestInfosList)
        {
            uint questId = result.QuestId;
            var playerQuest = dico.GetIfExists(questId, null);
            if (playerQuest == null)
            {
                Debug.LogError("reward for unknow quest: " + questId);
                continue;
            }
            // Removed here so that any quest left at the end can be logged as not rewarded.
            dico.Remove(questId);
            if (m_rewardUi == null)
            {
                // The UI is loaded only when the first known quest result arrives, and is then
                // reused for later results.
                yield return CreateUI();
            }
            m_showing = true;

            var endOfGameGains = EndOfGamesHelper.CreateEndOfGameGains(result.Reward);
            // Rewards from offerings are added to the same gains, so one screen shows both.
            EndOfGamesHelper.AddOfferingGains(endOfGameGains, result.Reward.OfferingsList.Select(id => new OfferingId(id)));

            var displayQuest = !m_isTuto && // display quest unlock, limited to 2 levels of animation depth, cant display son's level if grand parent is opened
                               result.Reward.GodUnlockedCount == 0; // dont display quest unlock if a god is already unlocked
            yield return m_rewardUi.setInfo(endOfGameGains, null, displayQuest ? playerQuest : null, 4, false);
            m_rewardUi.Open();
            // Waits until the continue button's handler, set up in CreateUI, clears m_showing.
            while (m_showing)
            {
                yield return null;
            }
            yield return m_rewardUi.CloseCoroutine();
        }
        if (dico.Count > 0)
        {
            Debug.LogError("quest not rewarded: " + string.Join(",", dico.Keys.Select(id => id.ToString()).ToArray()));
        }
        UICreator.Instance.CurrencyCount.LockClean = false;

        // Done releases WaitUIClosed so that Execute can dispose the UI and call onFinished.
        m_state = DisplayState.Done;
    }

    private IEnumerator CreateUI()
    {
        UICreator uiCreator = UICreator.Instance;
        yield return uiCreator.CreateUIAsync<RewardUI>(ResourcesLoader.UIMenu.RewardUI, UICreator.CanvasLevel.Top);
        m_rewardUi = uiCreator.GetUI<RewardUI>(ResourcesLoader.UIMenu.RewardUI);
        m_rewardUi.transform.SetAsFirstSibling();
        // Each click ends the wait for the quest currently shown.
        m_rewardUi.OnContinueClick += () => m_showing = false;
    }

    /// <summary>
    /// Releases both the network frame and any loaded reward UI; both are null afterwards, so
    /// repeated calls do nothing.
    /// </summary>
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
        if (m_frame != null)
        {
            m_frame.Dispose();
            m_frame = null;
        }
    }

    private class QuestRewardFrame : MessageFrame
    {
        public QuestRewardFrame(IConnection connection) : base(connection)
        {
        }

        public void ClaimRewardFor(System.Collections.Generic.IEnumerable<QuestId> questIds)
        {
            // The claim sends only the raw id values of every quest in one command.
            var msg = ClaimRewardForQuestCmd.CreateBuilder().AddRangeQuestsUuid(questIds.Select(q => q.Value))
                            .Build();
            m_connection.Send(msg, OmgServerConnection.PLAYER_SERVICE_ID);
        }
    }
}
