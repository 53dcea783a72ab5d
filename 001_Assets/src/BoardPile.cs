using Assets.Code.Core.Graphics;
using UnityEngine;

/// <summary>
/// A pile of face-down cards on the board (a fighter's deck or graveyard); it shows one card
/// back per card, up to the sprites it holds.
/// </summary>
public class BoardPile : MonoBehaviour, WithColorModifier
{
	public enum PileType
	{
		Deck,
		Graveyard,
	}

	[SerializeField]
	protected PileType m_type;

	[SerializeField]
	protected bool m_isMine;

	[SerializeField]
	protected SpriteRenderer[] m_cards = new SpriteRenderer[0];

	protected int m_quantity;
	protected Color m_colorModifier = Color.white;

	public PileType Type
	{
		get { return m_type; }
	}

	public bool IsMine
	{
		get { return m_isMine; }
	}

	public Color ColorModifier
	{
		get { return m_colorModifier; }
		set
		{
			m_colorModifier = value;
			foreach (SpriteRenderer card in m_cards)
			{
				card.color = value;
			}
		}
	}

	protected CardBackAsset m_cardBack;

	public void Initialize(CardBackAsset cardBack)
	{
		m_cardBack = cardBack;
		Fill(0);
	}

	public void Fill(int quantity)
	{
		m_quantity = Mathf.Max(0, quantity);
		for (int i = 0; i < m_cards.Length; ++i)
		{
			m_cards[i].gameObject.SetActive(i < m_quantity);
		}
	}

	public void AddCard()
	{
		Fill(m_quantity + 1);
	}

	public void RemoveCard()
	{
		Fill(m_quantity - 1);
	}

	public void RemoveCards(int count)
	{
		Fill(m_quantity - count);
	}
}
