using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Hands the pointer entering and leaving its object to whoever listens, for objects whose own
/// component gives only clicks (a button's hover hint).
/// </summary>
public class EventListener : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
	public event Action<PointerEventData> onPointerEnter;

	public event Action<PointerEventData> onPointerExit;

	public void OnPointerEnter(PointerEventData eventData)
	{
		onPointerEnter?.Invoke(eventData);
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		onPointerExit?.Invoke(eventData);
	}
}
