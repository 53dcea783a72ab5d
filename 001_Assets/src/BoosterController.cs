using System;
using System.Collections;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

/// <summary>
/// Shows the cards of an opened booster: once the booster bursts the cards are revealed one after
/// the other, each reveal raising onCardRevealed, then onOpenFinished. The cards stay until the
/// next booster, and while LockDestruction is set they are not cleared.
/// </summary>
public class BoosterController : MonoBehaviour
{
	[SerializeField]
	private RectTransform m_cardsContainer;

	[SerializeField]
	private float m_revealDelay = 0.3f;

	private readonly List<TradingCardAsset> m_cards = new List<TradingCardAsset>();
	private readonly List<CardView> m_cardViews = new List<CardView>();
	private bool m_lockDestruction;
	private bool m_clearPending;

	public event Action onOpenFinished;

	public event Action<CardView> onCardRevealed;

	public bool LockDestruction
	{
		get { return m_lockDestruction; }
		set
		{
			m_lockDestruction = value;
			if (!value && m_clearPending)
			{
				ClearCards();
			}
		}
	}

	/// <summary>
	/// The cards of the next booster to display; the previous booster's cards are cleared.
	/// </summary>
	public void InitBooster(IEnumerable<TradingCardAsset> cards)
	{
		ClearCards();
		m_cards.Clear();
		m_cards.AddRange(cards);
	}

	public void DisplayBooster()
	{
		StartCoroutine(RevealCards());
	}

	private IEnumerator RevealCards()
	{
		Transform parent = m_cardsContainer != null ? m_cardsContainer : transform;
		foreach (TradingCardAsset card in m_cards)
		{
			CardView view = OmgMain.PrefabFactory.CreateCardView(new CardInstance(0, card));
			view.transform.SetParent(parent, false);
			view.gameObject.SetActive(true);
			m_cardViews.Add(view);
			onCardRevealed.SafeInvoke(view);
			yield return new WaitForSeconds(m_revealDelay);
		}
		onOpenFinished.SafeInvoke();
	}

	private void ClearCards()
	{
		if (m_lockDestruction)
		{
			m_clearPending = true;
			return;
		}
		m_clearPending = false;
		foreach (CardView view in m_cardViews)
		{
			if (view != null)
			{
				Destroy(view.gameObject);
			}
		}
		m_cardViews.Clear();
	}
}
