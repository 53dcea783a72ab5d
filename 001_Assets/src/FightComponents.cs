using System;
using System.Collections;
using Assets.Code.Game.Datas.Cards;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The places on a fighter's side of the board where won trophies are shown.
/// </summary>
public class TrophySlots : MonoBehaviour
{
}

/// <summary>
/// The scenery behind the board.
/// </summary>
public class BackgroundView : MonoBehaviour
{
}

/// <summary>
/// An object that destroys itself once it is no longer alive.
/// </summary>
public interface IAutomaticDestroyable
{
	bool IsAlive();
}

/// <summary>
/// A button that can draw attention to itself.
/// </summary>
public class AlertButton : MonoBehaviour
{
	[SerializeField]
	protected Button m_button;

	[SerializeField]
	protected GameObject m_alert;

	protected bool m_isAlert;

	public Button Button
	{
		get { return m_button; }
	}

	public bool IsAlert
	{
		get { return m_isAlert; }
		set
		{
			m_isAlert = value;
			if (null != m_alert)
			{
				m_alert.SetActive(value);
			}
		}
	}
}

/// <summary>
/// A value changing on a card: shrinks it, changes the value at the middle, grows it back.
/// </summary>
public class CaracValueAnimator : MonoBehaviour
{
	[SerializeField]
	protected float m_duration = 0.3f;

	[SerializeField]
	protected float m_scale = 1.3f;

	public IEnumerator Animate(Action onMiddle)
	{
		Vector3 baseScale = transform.localScale;
		float half = 0.5f * m_duration;
		for (float t = 0f; t < half; t += Time.deltaTime)
		{
			transform.localScale = baseScale * Mathf.Lerp(1f, m_scale, t / half);
			yield return null;
		}

		if (null != onMiddle)
		{
			onMiddle();
		}

		for (float t = 0f; t < half; t += Time.deltaTime)
		{
			transform.localScale = baseScale * Mathf.Lerp(m_scale, 1f, t / half);
			yield return null;
		}
		transform.localScale = baseScale;
	}
}

/// <summary>
/// The sprites of the mini history: card borders by side and card type.
/// </summary>
public class MiniHistoryResources : ScriptableObject
{
	[Serializable]
	protected class Border
	{
		public FightSide side;
		public CardType cardType;
		public Sprite sprite;
	}

	[SerializeField]
	protected Border[] m_borders = new Border[0];

	public Sprite getBorder(FightSide side, CardType cardType)
	{
		foreach (Border border in m_borders)
		{
			if (border.side == side && border.cardType == cardType)
				return border.sprite;
		}
		return null;
	}
}

/// <summary>
/// The picto of each card capacity.
/// </summary>
public class CardCapacitiesPictos : ScriptableObject
{
	[Serializable]
	protected class Picto
	{
		public CardCapacity capacity;
		public Sprite sprite;
	}

	[SerializeField]
	protected Picto[] m_pictos = new Picto[0];

	public Sprite Get(CardCapacity capacity)
	{
		foreach (Picto picto in m_pictos)
		{
			if (picto.capacity == capacity)
				return picto.sprite;
		}
		return null;
	}
}
