/*
 * A base effect visual that caches every Graphic under it so that setFadeColor can recolor them
 * all at once.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Pelnerix.OMG.Games.Data.Events;

public class HistoryVisualEffect : MonoBehaviour
{
	/// <summary>
	/// Empty until UpdateRenderersList runs, so setFadeColor does nothing before then; subclasses
	/// call it again after adding icons so the new graphics are included.
	/// </summary>
	private Graphic[] m_renderersList = new Graphic[0];

	public virtual void setInfo(HistoryVisualObject visualObject, List<GameEvent> events)
	{
		UpdateRenderersList();
	}

	protected void UpdateRenderersList()
	{
		m_renderersList = GetComponentsInChildren<Graphic>();
	}

	public virtual void setFadeColor(Color value)
	{
		for (int i = 0; i < m_renderersList.Length; i++)
		{
		 	m_renderersList[i].color = value;
		}
	}

	private void OnDrawGizmos()
	{
		RectTransform rectTransform = transform as RectTransform;
		Gizmos.color = Color.grey;
		Gizmos.DrawWireCube(rectTransform.position, rectTransform.rect.size / 100.0f);
	}
}
