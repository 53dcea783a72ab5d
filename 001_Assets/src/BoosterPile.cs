/*
 * Represents one stack of boosters: Init spawns the booster's open-animation prefab inside the
 * container and sets the shown count. Pointer clicks and drags are passed on as events carrying
 * this pile, so one listener can serve several piles. Open-booster state changes are forwarded to
 * the spawned controller.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.UI.Shop;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BoosterPile : MonoBehaviour, IPointerClickHandler, IEndDragHandler, IBeginDragHandler, IDragHandler
{
	[SerializeField]
	private Button m_button;

	[SerializeField]
	private GameObject m_container;

	[SerializeField]
	private Text m_quantityText;

	private uint m_quantity;

	private BoosterId m_boosterId;

	private BoosterAnimationController m_boosterController;

	public BoosterId BoosterId => m_boosterId;

	public uint Quantity => m_quantity;

	public event Action<BoosterPile, PointerEventData> onClick;

	public event Action<BoosterPile, PointerEventData> onBeginDrag;

	public event Action<BoosterPile, PointerEventData> onDrag;

	public event Action<BoosterPile, PointerEventData> onEndDrag;

	public void Init(BoosterId id, uint quantity)
	{
		m_boosterId = id;
		m_boosterController = UnityEngine.Object.Instantiate(GameSingleton.Instance.GetBooster(m_boosterId).GetOpenBoosterPrefab()).GetComponent<BoosterAnimationController>();
		// The instance is placed at zero x and y under the container, keeping its own local z,
		// with unit scale.
		m_boosterController.transform.SetParent(m_container.transform, new Vector3(0f, 0f, m_boosterController.transform.localPosition.z), Vector3.one);
		SetQuantity(quantity);
	}

	public void SetQuantity(uint qty)
	{
		m_quantity = qty;
		// Invariant culture keeps the digits plain; a quantity of 12 shows as x12.
		m_quantityText.text = "x" + qty.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	public void ShowBooster(bool show)
	{
		m_container.SetActive(show);
	}

	public void OnOpenBoosterStateChange(OpenBoosterAnimationController.OpenBoosterState state)
	{
		if (m_boosterController != null)
		{
			m_boosterController.OnOpenBoosterStateChange(state);
		}
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		// Unlike the state-change handler, this has no null check: Init must have run before the
		// pile receives clicks.
		m_boosterController.Touch();
		this.onClick.SafeInvoke(this, eventData);
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		this.onBeginDrag.SafeInvoke(this, eventData);
	}

	public void OnDrag(PointerEventData eventData)
	{
		this.onDrag.SafeInvoke(this, eventData);
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		this.onEndDrag.SafeInvoke(this, eventData);
	}
}
