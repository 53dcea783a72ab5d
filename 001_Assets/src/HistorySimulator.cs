/*
 * A test scene harness for HistoryUI. Awake installs a fake connected connection, and Start waits
 * for GameSingleton to initialize and then opens the history panel. The AddDamage inspector button
 * pushes a synthetic damage event.
 */
using System.Collections;
using System.Collections.Generic;
using Pelnerix.OMG.Core;
using Pelnerix.OMG.Games.Data.Events;
using Pelnerix.Spin.Connector.Network;
using Assets.Code.Debug;
using UnityEngine;
using Random = System.Random;

public class HistorySimulator : MonoBehaviour
{
    [SerializeField]
    private HistoryUI m_historyUI;

    [SerializeField]
    private TradingCardAsset m_damageDealer;

    [SerializeField]
    private TradingCardAsset m_damageReceiver;

    [SerializeField, InspectorButton("AddDamage")]
    private bool m_addDamage;

    [SerializeField]
    private int m_nbReceiver = 1;

    private void Awake()
    {
        OmgMain.Connection = m_connection;
    }

    private IEnumerator Start()
    {
        while (!GameSingleton.IsInitialized)
        {
            yield return null;
        }
        
        m_historyUI.Open();
    }

    /// <summary>
    /// Builds one history entry in which the m_damageDealer card hits m_nbReceiver copies of the
    /// m_damageReceiver card, each carrying its own damage effect. With m_nbReceiver 0 the list of
    /// targets is empty.
    /// </summary>
    private void AddDamage()
    {
        HistoryCardObject damageDealingCard = new HistoryCardObject(true, 0, m_damageDealer.Id.Value);
        List<HistoryObject> damagedCards = new List<HistoryObject>();
        for (int i = 0; i < m_nbReceiver; i++)
        {
            HistoryObject damagedCard = new HistoryCardObject(false, 0, m_damageReceiver.Id.Value);
            damagedCard.AddEffect(new DamageEvent(0, new ValueModif(0, 0, 1), new ValueModif(0, 0, 1), 0, false, new List<GameEvent>()));
            damagedCards.Add(damagedCard);
        }
        m_historyUI.AddEvent(new HistoryEvent(damageDealingCard, damagedCards));
    }


    private readonly FakeConnection m_connection = new FakeConnection
    {
        ConnectionState = ConnectionStatus.CONNECTED
    };
}
