/*
 * Waits at the end of a game until an end result is known and every expected result channel has
 * reported. Each constructor argument becomes one locked barrier, and Update unlocks the first
 * still-locked barrier of the received type. GameFinished stores the result and the callback, and
 * Ready turns true only once that has happened and all barriers are unlocked. ExecuteEndOfFight
 * then hands this waiter to a new EndResultExecutor under the front UI.
 */
using System;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class EndResultWaiter
{
    private readonly Barrier[] m_barriers;
    private EndOfGameGains m_gains = new EndOfGameGains();

    public EndFight? EndFightResult { get; private set; }
    public Action OnTerminated { get; private set; }

    public EndResultWaiter(params GameFinishedEvent.Types.ResultHandlerType[] barriersType)
    {
        m_barriers = barriersType.Select(t => new Barrier(t)).ToArray();
    }

    public void Update(GameFinishedEvent.Types.ResultHandlerType result)
    {
        // Result types that were not passed to the constructor are logged as errors and ignored.
        if (m_barriers.All(b => b.BarrierType != result))
        {
            Debug.LogError("Unexpected result received " + result);
            return;
        }

        // Only a still-locked barrier is picked, so a type listed twice needs two calls; for
        // example, a waiter built with (END_OF_MATCH, END_OF_MATCH) unlocks one barrier per call.
        var barrier = m_barriers.FirstOrDefault(b => b.Locked && b.BarrierType == result);

        if (barrier == null)
        {
            Debug.LogWarning("all barriers already unlocked for " + result + "\n" +
                             "\n" +
                             "remaing barriers: " +
                             string.Join(",", LockedBarriers.Select(b => b.ToString()).ToArray()));
        }
        else
        {
            barrier.SetUnlocked();
        }
    }

    public IEnumerable<GameFinishedEvent.Types.ResultHandlerType> LockedBarriers
    {
        get { return m_barriers.Where(b => b.Locked).Select(b => b.BarrierType); }
    }

    public bool Ready
    {
        // With an empty barrier list, this becomes true as soon as GameFinished has run.
        get { return EndFightResult != null && m_barriers.All(b => !b.Locked); }
    }

    private class Barrier
    {
        bool m_locked = true;
        private readonly GameFinishedEvent.Types.ResultHandlerType m_resultType;

        public Barrier(GameFinishedEvent.Types.ResultHandlerType resultType)
        {
            m_resultType = resultType;
        }

        public bool Locked
        {
            get { return m_locked; }
        }

        public void SetUnlocked()
        {
            m_locked = false;
        }

        public GameFinishedEvent.Types.ResultHandlerType BarrierType
        {
            get { return m_resultType; }
        }

        public override string ToString()
        {
            return string.Format("ResultType: {0}, Locked: {1}", m_resultType, m_locked);
        }
    }

    public EndOfGameGains Gains
    {
        get { return m_gains; }
    }

    public void GameFinished(EndFight endState, Action onTerminate)
    {
        EndFightResult = endState;
        OnTerminated = onTerminate;
        // For any result other than a win, one END_OF_MATCH barrier is unlocked here if one was
        // listed. If all such barriers are already unlocked, Update only logs a warning.
        if (endState != EndFight.Win)
        {
            // on simule une reception de win par le channel End of match pour débloquer si un perdant est le seul joueur connecté
            if (m_barriers.Any(b => b.BarrierType == GameFinishedEvent.Types.ResultHandlerType.END_OF_MATCH))
            {
                Update(GameFinishedEvent.Types.ResultHandlerType.END_OF_MATCH);
            }
        }
    }

    public void ExecuteEndOfFight()
    {
        OmgMain.FrontGameUI.SetEndOfGame();
        
        // The executor lives on a new GameObject under the front UI and receives this waiter.
        var go = new GameObject();
        EndResultExecutor endResultExecutor = go.AddComponent<EndResultExecutor>();
        endResultExecutor.transform.SetParent(OmgMain.FrontGameUI.transform);
        endResultExecutor.name = "EndResultExecutor";
        endResultExecutor.Execute(this);
    }
}
