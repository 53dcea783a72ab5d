/*
 * Fast-chat choice button that forwards pointer click, enter and exit events to public Action
 * fields, and exposes its text and its Selectable's interactable flag.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;

public class FastChatMessageBtn : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{
	[SerializeField] private Text m_text;
	[SerializeField] private Selectable m_selectable;

	public bool interactable
	{
		get
		{
			return m_selectable.interactable;
		}
		set
		{
			m_selectable.interactable = value;
		}
	}

	public void SetText(string text)
	{
		// Without a Text reference, SetText does nothing instead of throwing.
		if (m_text != null)
			m_text.text = text;
	}

	/// <summary>
	/// These are plain fields rather than events, so any holder can also replace or clear the
	/// listeners.
	/// </summary>
	public Action<PointerEventData> OnMouseClick;
	public Action<PointerEventData> OnMouseEnter;
	public Action<PointerEventData> OnMouseExit;

	public void OnPointerClick(PointerEventData eventData)
	{
		OnMouseClick.SafeInvoke(eventData);
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		OnMouseEnter.SafeInvoke(eventData);
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		OnMouseExit.SafeInvoke(eventData);
	}
}
