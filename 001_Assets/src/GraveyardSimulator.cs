/*
 * A test scene harness for GraveyardUI. Awake installs a fake, already connected connection as
 * OmgMain.Connection. Start waits for GameSingleton to initialize, fills the graveyard with the
 * first m_nbCards displayable trading cards on the Allied side and opens it. Inspector buttons
 * then call AddCard and RemoveCard to change the list and the UI together.
 */
using System.Collections;
using System.Linq;
using Pelnerix.Spin.Connector.Network;
using Assets.Code.Debug;
using UnityEngine;
using Random = UnityEngine.Random;

public class GraveyardSimulator : MonoBehaviour
{
    [SerializeField]
    private GraveyardUI m_graveyardUI;

    [SerializeField]
    private int m_nbCards;

    [SerializeField, InspectorButton("AddCard")]
    private bool m_addCard;

    [SerializeField, InspectorButton("RemoveCard")]
    private bool m_removeCard;

    private System.Collections.Generic.List<CardInstance> m_cards; 
    
    /// <summary>
    /// Post-incremented for each created card, so instance ids run 0, 1, 2 and never repeat within
    /// a session.
    /// </summary>
    private int m_uniqueCardId;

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

        m_cards =
            GameSingleton.Instance.AllDisplayableTradingCards.Take(m_nbCards)
                .Select(c => new CardInstance((CardInstanceId) m_uniqueCardId++, c)).ToList();

        m_graveyardUI.setInfo(m_cards, FightSide.Allied);
        m_graveyardUI.Open();
    }

    private void AddCard()
    {
        // Picks from indices m_nbCards up to the last card, with the upper bound excluded. For
        // example, with m_nbCards 5 and 40 cards, it picks an index from 5 to 39.
        CardInstance card = new CardInstance((CardInstanceId) m_uniqueCardId++, 
                                                GameSingleton.Instance.AllDisplayableTradingCards.ElementAt(
                                                    Random.Range(m_nbCards, GameSingleton.Instance.AllDisplayableTradingCards.Count())));
        m_cards.Add(card);
        m_graveyardUI.addCard(card);
    }

    private void RemoveCard()
    {
        CardInstance card = m_cards[Random.Range(0, m_cards.Count)];
        m_graveyardUI.RemoveCard(card.Id);
        m_cards.Remove(card);
    }

    private readonly FakeConnection m_connection = new FakeConnection
                                                   {
                                                       ConnectionState = ConnectionStatus.CONNECTED
                                                   };
}
