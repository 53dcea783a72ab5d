/*
 * Summarises a merged run of DAMAGE, FIGHT_OBJECT_REMOVED and DOFUS_REVEALED events into one
 * damage total and a killed flag. The total is shown as a damage icon, placed on a dofus-specific
 * or a generic anchor. A kill tints a card visual and adds a death icon, unless the target is a
 * dofus visual that already displays its flag.
 */
using Assets.Code.Core.Extensions;
using System.Collections.Generic;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events;
using UnityEngine;

public class HistoryVisualEffectDammage : HistoryVisualEffect 
{
    [SerializeField] private RectTransform m_deadDummy;
    [SerializeField] protected RectTransform m_dammageDummy;
    [SerializeField] protected RectTransform m_dammageDofusDummy;

    [SerializeField][Header("Prefabs")] private SummonBoostIcon m_dammageIconPrefab;
    [SerializeField] private GameObject m_deathPrefab;

    [SerializeField] [Header("Colors")] private Color m_deadColor;

    public override void setInfo(HistoryVisualObject visualObject, List<GameEvent> events)
    {
        Data data = getData(events);
		if (data.HasDammages)
		{
			SummonBoostIcon summonBoostIcon = Instantiate(m_dammageIconPrefab);
				summonBoostIcon.setValue(new[] { data.Dammages });
	        // A dofus visual uses its own anchor; every other visual uses m_dammageDummy.
	        summonBoostIcon.transform.SetParent(visualObject is HistoryVisualObjectDofus ? m_dammageDofusDummy : m_dammageDummy, false);
			summonBoostIcon.transform.localPosition = Vector3.zero;
		}

        if (data.IsKilled)
        {
            // Card visuals are tinted and still get the death icon; dofus visuals get the icon
            // only when DisplayFlag is false; any other visual always gets it.
            bool generateDeathFlag = true;
            if (visualObject is HistoryVisualObjectDofus)
            {
                generateDeathFlag = !(visualObject as HistoryVisualObjectDofus).DisplayFlag;
            }
            else if (visualObject is HistoryVisualObjectCard)
            {
                (visualObject as HistoryVisualObjectCard).setColor(m_deadColor);
            }

			
			if (generateDeathFlag)
			{
				GameObject deathIcon = Instantiate(m_deathPrefab);
		        deathIcon.transform.SetParent(m_deadDummy, false);
		        deathIcon.transform.localPosition = Vector3.zero;
			}
        }

        UpdateRenderersList();
    }

	private struct Data
	{
		public bool HasDammages;
		public bool IsKilled;
		public int Dammages;
	    public bool HasDofusReval;
    }

    private Data getData(List<GameEvent> events)
    {
        // Each field is assigned before use, as definite assignment for a struct local requires.
        Data data;
        data.HasDammages = false;
		data.IsKilled = false;
        data.HasDofusReval = false;
        data.Dammages = 0;
		for (int i = 0; i < events.Count; i++)
		{
			GameEvent gameEvent = events[i];
			switch (gameEvent.EventType)
			{
			    case GameEventData.Types.EventType.DOFUS_REVEALED:
                    data.HasDofusReval = true;
			        break;
				case GameEventData.Types.EventType.DAMAGE:
					data.HasDammages = true;
				    var damage = gameEvent as DamageEvent;
				    // Adds the life and armor loss of every DAMAGE event: two events of 3 life + 1
				    // armor and 2 life give 6.
				    data.Dammages += damage.LifeLoss.GetTrueValueModif() + damage.ArmorLoss.GetTrueValueModif();
					break;
				case GameEventData.Types.EventType.FIGHT_OBJECT_REMOVED:
					data.IsKilled = true;
					break;
			}
		}

        return data;
    }
}
