/*
 * Runs the end-of-fight presentation as a coroutine hosted on its own GameObject. It waits up to
 * about 20 seconds for the waiter to become ready, and barriers still locked at the timeout
 * suppress the quest or reward screens they feed. It then blurs the board and shows, in order, the
 * result screen, the rewards, completed quests and new quests. Finally it removes the blur, calls
 * waiter.OnTerminated and destroys its own GameObject.
 */
using System.Collections;
using System.Linq;
using Pelnerix.Core;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using Assets.Code.Game.Quests;
using Assets.Art.UI.NewUI.Code.Common;
using UnityEngine;

internal class EndResultExecutor : MonoBehaviour
{
    public void Execute(EndResultWaiter waiter)
    {
        StartCoroutine(_Execute(waiter));
    }

    IEnumerator _Execute(EndResultWaiter waiter)
    {
        var startTime = Time.time;
        var waitForQuest = false;
        var waitForReward = false;
        while (!waiter.Ready)
        {
            // The timeout is measured in scaled game time. If the waiter becomes ready earlier,
            // both wait flags stay false.
            if (Time.time - startTime > 20f)
            {
                Debug.LogError("Timeout; waiting for: " + string.Join(", ", waiter.LockedBarriers.Select(b => b.ToString()).ToArray()));
                // A locked QUEST barrier hides the quest reward screen. Any other locked barrier
                // except WHEEL and PLAYER_INFO hides the fight rewards, so a lone locked WHEEL
                // hides nothing.
                waitForQuest = waiter.LockedBarriers.Contains(GameFinishedEvent.Types.ResultHandlerType.QUEST);
                waitForReward = waiter.LockedBarriers.Any(b => b != GameFinishedEvent.Types.ResultHandlerType.QUEST
                                                               && b != GameFinishedEvent.Types.ResultHandlerType.WHEEL
                                                               && b != GameFinishedEvent.Types.ResultHandlerType.PLAYER_INFO);
                break;
            }

            // Checks the waiter again once per frame.
            yield return null;
        }

        var isTuto = OmgMain.FightInfo.FightConfig.IsTuto;

        PlayerQuest[] quests = OmgMain.QuestManager.GetSucceedPlayerQuests();
        PlayerQuest[] newPlayerQuests = OmgMain.QuestManager.GetNewPlayerQuests();
        // Completed and new quests are never shown in a tutorial.
        var displayQuestReward = quests.Any() && !isTuto && !waitForQuest;
        var displayFightReward = waiter.Gains.HasReward && !waitForReward;
        var displayNewQuests = newPlayerQuests.Any() && !isTuto;

        GameSingleton.Instance.BlurBoard(true, gameObject);
        UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.FastChatUI);
        StartCoroutine(OmgMain.AudioManager.NotifyStateEnter("EndFightState"));
        // The result screen closes only when another screen follows it; otherwise it is left open.
        yield return DisplayResultCoroutine(waiter, displayFightReward || displayQuestReward || displayNewQuests);
        if (displayFightReward)
        {
            // The reward UI closes on continue only when quest rewards follow it.
            yield return DisplayRewardsCoroutine(waiter.Gains, waiter.EndFightResult, displayQuestReward);
        }

        if (displayQuestReward)
        {
            // A one-second pause separates the reward screen from the quest screen, but only when
            // both are shown.
            if(displayFightReward)
                yield return new WaitForSeconds(1);
            yield return QuestManagerUI.DisplayQuests(quests, isTuto);
        }

        if (displayNewQuests)
        {
            yield return QuestManagerUI.DisplayNewQuests(newPlayerQuests);
        }

        GameSingleton.Instance.BlurBoard(false, gameObject);
        // The waiter is notified before this object is destroyed.
        waiter.OnTerminated();
        Destroy(gameObject);
    }

    static IEnumerator DisplayRewardsCoroutine(EndOfGameGains gains, EndFight? endFight, bool closeUI)
    {
        var finished = false;
        var uiCreator = UICreator.Instance;
        yield return uiCreator.CreateUIAsync<RewardUI>(ResourcesLoader.UIMenu.RewardUI);
        var ui = uiCreator.GetUI<RewardUI>(ResourcesLoader.UIMenu.RewardUI);
        yield return ui.setInfo(gains, endFight, null);
        // Clicking continue sets the flag that ends the wait loop below.
        ui.OnContinueClick += () =>
        {
            if (closeUI)
            {
                ui.Close();
            }

            finished = true;
        };
        yield return null;
        ui.Open();
        while (!finished)
            yield return null;
    }

    static IEnumerator DisplayResultCoroutine(EndResultWaiter waiter, bool closeUI)
    {
        // EndFightResult must hold a value here, because reading Value from an empty nullable
        // throws.
        var endState = waiter.EndFightResult.Value;
        var finished = false;
        ResourcesLoader.UIMenu resultUIMenu;
        // Cancelled and Draw share the draw screen, and any other value falls back to the defeat
        // screen.
        switch (endState)
        {
            case EndFight.Win:
                resultUIMenu = ResourcesLoader.UIMenu.VictoryUI;
                break;
            case EndFight.Lose:
                resultUIMenu = ResourcesLoader.UIMenu.DefeatUI;
                break;
            case EndFight.Cancelled:
            case EndFight.Draw:
                resultUIMenu = ResourcesLoader.UIMenu.MatchDrawUI;
                break;
            default:
                Debug.LogError("Invalid value for endState: " + waiter + ". Defaulting to defeat.");
                resultUIMenu = ResourcesLoader.UIMenu.DefeatUI;
                break;
        }

        var uiCreator = UICreator.Instance;
        yield return uiCreator.CreateUIAsync<VictoryDefeatUI>(resultUIMenu);
        var ui = uiCreator.GetUI<VictoryDefeatUI>(resultUIMenu);
        yield return ui.setInfo(endState, OmgMain.FightInfo.Allied.God);
        ui.OnContinueClick += () => finished = true;
        yield return null;
        ui.Open();
        while (!finished)
            yield return null;

        // When closeUI is false, the screen stays loaded and is not unloaded here.
        if (closeUI)
        {
            yield return ui.CloseCoroutine();
            uiCreator.UnloadUI(ui);
        }
    }
}
