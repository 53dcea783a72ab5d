/*
 * Tints the history card with the serialized m_cardColor when the object is a card. Every object
 * then has its renderer list refreshed; the events are not read.
 */
using Pelnerix.OMG.Games.Data.Events;
using System.Collections.Generic;
using UnityEngine;

public class HistoryVisualEffectTrigger : HistoryVisualEffect
{
    [Header("Resources")]
    [SerializeField] private Color m_cardColor;

    public override void setInfo(HistoryVisualObject visualObject, List<GameEvent> events)
    {
		if(visualObject is HistoryVisualObjectCard)
		{
			(visualObject as HistoryVisualObjectCard).setColor(m_cardColor);
		}

        UpdateRenderersList();
    }
}
