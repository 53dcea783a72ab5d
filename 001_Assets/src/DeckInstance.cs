/*
 * Holds a mutable list of card instances, built either from existing instances or from trading
 * card ids looked up through the game singleton. Callers can look cards up by id or add cards, and
 * an added card replaces any card with the same id.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;

public class DeckInstance : IEnumerable<CardInstance>
{
  readonly IList<CardInstance> m_cards;

  DeckInstance(IList<CardInstance> cards)
  {
    m_cards = cards;
  }

  IEnumerator IEnumerable.GetEnumerator()
  {
    return GetEnumerator();
  }


  public static DeckInstance Empty
  {
    get { return Create(Enumerable.Empty<CardInstance>()); }
  }


  public static DeckInstance Create(IEnumerable<CardInstance> cards)
  {
    return new DeckInstance(cards.ToList());
  }


  public static DeckInstance Create(IEnumerable<TradingCardId> tradingCardIds)
  {
    var tradingCards = tradingCardIds.Select(id =>
    {
      TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard(id);
      if (tradingCard == null)
      {
        UnityEngine.Debug.LogError("carte inconnue " + id);
      }
      return tradingCard;
    });
    // Instance ids are the zero-based input positions, so three ids give instances 0, 1 and 2.
    // Unknown ids are logged but still produce an instance with a null card.
    return Create(tradingCards.Select((c, i) => new CardInstance((CardInstanceId) i, c)));
  }


  public CardInstance GetCard(CardInstanceId cardId)
  {
    return m_cards.FirstOrDefault(c => c.Id == cardId);
  }


  public void AddCard(CardInstance card)
  {
    // Removing first keeps ids unique in the deck.
    m_cards.RemoveAll(e => e.Id == card.Id);
    m_cards.Add(card);
  }


  public IEnumerator<CardInstance> GetEnumerator()
  {
    return m_cards.GetEnumerator();
  }
}
