/*
 * Turns the stat-boost and silence events recorded for one history object into floating icons.
 * getData folds the event list into a Data value, and boosts of the same event type are summed
 * element by element, so each type yields at most one icon. setInfo greys out a silenced card,
 * clones one SummonBoostIcon per boost type through createBoostIcon, and stacks the icons under
 * m_iconDummy spaced m_iconDeltaPos apart. UpdateRenderersList runs only after every icon has been
 * parented.
 */
using com.pelnerix.omg.data;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events;
using Assets.Code.Core.Extensions;
using static Pelnerix.OMG.Games.Events;
using System.Collections.Generic;
using UnityEngine;

public class HistoryVisualEffectSummonProperty : HistoryVisualEffect
{

    /// <summary>
    /// Parent transform for every boost icon; icons are stacked along its local y axis.
    /// </summary>
    [SerializeField] private RectTransform m_iconDummy = null;

    [Header("Prefabs")]
    [SerializeField] private SummonBoostIcon m_attackIconPrefab = null;
    [SerializeField] private SummonBoostIcon m_armorIconPrefab = null;
    [SerializeField] private SummonBoostIcon m_lifeIconPrefab = null;
    [SerializeField] private SummonBoostIcon m_movementIconPrefab = null;
    [SerializeField] private SummonBoostIcon m_resistanceIconPrefab = null;
    [SerializeField] private SummonBoostIcon m_rangeIconPrefab = null;
    /// <summary>
    /// Distance between the centres of two consecutive icons, in the icon dummy's local units.
    /// </summary>
    [SerializeField] private float m_iconDeltaPos = 324;

    /// <summary>
    /// Icons produced by the most recent setInfo call; the list is emptied at the start of each
    /// call.
    /// </summary>
    private List<SummonBoostIcon> m_boostIcons = new List<SummonBoostIcon>();

    public override void setInfo(HistoryVisualObject visualObject, List<GameEvent> events)
    {      
        Data d = getData(events);
        m_boostIcons.Clear();

        // Silencing is shown only when the object is a card; other object kinds ignore it.
        if (d.Silenced && visualObject is HistoryVisualObjectCard)
        {
            (visualObject as HistoryVisualObjectCard).CardView.SetSilenced(true);
        }

        // Icons are stacked in the dictionary's enumeration order.
        foreach(KeyValuePair<GameEventData.Types.EventType, int[]> e in d.BoostDico)
        {
            SummonBoostIcon icon = createBoostIcon(e.Key);
            // Event types with no matching prefab case come back null and get no icon.
            if (icon != null)
            {
                icon.setValue(e.Value);
                m_boostIcons.Add(icon);
            }
        }

        // Start offset centres the stack around zero. For 3 icons with spacing 324 it starts at
        // -324, giving -324, 0, 324; for 2 icons it gives -162, 162. A single icon is placed at
        // 324/2 = 162 instead of 0.
        float posX = m_boostIcons.Count == 1 ? m_iconDeltaPos/2 : -m_iconDeltaPos * (m_boostIcons.Count - 1) / 2;
        for (int i = 0; i < m_boostIcons.Count; i++)
        {
            // worldPositionStays is false, so the prefab's local transform is kept and then
            // overwritten here.
            m_boostIcons[i].transform.SetParent(m_iconDummy, false);
            m_boostIcons[i].transform.localPosition = new Vector3(0, posX);
            posX += m_iconDeltaPos;
        }

        UpdateRenderersList();
    }

    /// <summary>
    /// Maps a boost event type to a fresh clone of its prefab; any other type returns null.
    /// </summary>
    private SummonBoostIcon createBoostIcon(GameEventData.Types.EventType type)
    {
        switch (type)
        {
            case GameEventData.Types.EventType.ATTACK_GAINED:
                return Instantiate(m_attackIconPrefab);
            case GameEventData.Types.EventType.ARMOR_GAINED:
                return Instantiate(m_armorIconPrefab);
            case GameEventData.Types.EventType.MOVEMENT_POINT_BOOST:
                return Instantiate(m_movementIconPrefab);
            case GameEventData.Types.EventType.LIFE_HEALED:
                return Instantiate(m_lifeIconPrefab);
            case GameEventData.Types.EventType.RESISTANCE:
                return Instantiate(m_resistanceIconPrefab);
            case GameEventData.Types.EventType.SHOOTER_RANGE:
                return  Instantiate(m_rangeIconPrefab);
            default:
                return null;
        }
    }

    /// <summary>
    /// Any FIGHT_OBJECT_SILENCED event marks the result silenced. Each of the six boost types is
    /// cast to its concrete event class and passes the output of GetTrueValueModif to addBoost.
    /// Every other event type is ignored.
    /// </summary>
    private Data getData(List<GameEvent> events)
    {
        Data d = new Data();
        d.Silenced = false;
        d.BoostDico = new Dictionary<GameEventData.Types.EventType, int[]>();
        for (int i = 0; i < events.Count; i++)
        {
            GameEvent e = events[i];
            switch (e.EventType)
            {
                case GameEventData.Types.EventType.FIGHT_OBJECT_SILENCED:
                    d.Silenced = true;
                    break;
                case GameEventData.Types.EventType.ATTACK_GAINED:
                    d.addBoost(e.EventType, (e as AttackGainedEvent).Value.GetTrueValueModif());
                    break;
                case GameEventData.Types.EventType.ARMOR_GAINED:
                    d.addBoost(e.EventType, (e as ArmorGainedEvent).Value.GetTrueValueModif());
                    break;
                case GameEventData.Types.EventType.MOVEMENT_POINT_BOOST:
                    d.addBoost(e.EventType, (e as MovementPointBoostEvent).Value.GetTrueValueModif());
                    break;
                case GameEventData.Types.EventType.LIFE_HEALED:
                    d.addBoost(e.EventType, (e as LifeHealedEvent).Value.GetTrueValueModif());
                    break;
                case GameEventData.Types.EventType.RESISTANCE:
                    d.addBoost(e.EventType, ( e as ResistanceEvent).Modif.GetTrueValueModif());
                    break;
                case GameEventData.Types.EventType.SHOOTER_RANGE:
                    d.addBoost(e.EventType,(e as ShooterRangeEvent).RangeMax.GetTrueValueModif());
                    break;
            }
        }

        return d;
    }

    /// <summary>
    /// Holds the aggregate for one setInfo call: whether the object was silenced, plus the summed
    /// values for each boost event type.
    /// </summary>
    private struct Data
    {
        public bool Silenced;
        public Dictionary<GameEventData.Types.EventType, int[]> BoostDico;

        /// <summary>
        /// On the first event of a type, the passed array is stored as it is. Later events are
        /// added element by element, and the shorter array is padded with zeros. For example, a
        /// stored [2] plus an added [1, 3] becomes [3, 3]. A null dictionary is created lazily.
        /// </summary>
        public void addBoost(GameEventData.Types.EventType type, params int[] addedValues)
        {
            if (BoostDico == null)
            {
                BoostDico = new Dictionary<GameEventData.Types.EventType, int[]>();
            }
            int[] values;
            if (BoostDico.TryGetValue(type, out values))
            {
                int max = Mathf.Max(values.Length, addedValues.Length);
                int[] newValues = new int[max];
                for (int i = 0; i < max; i++)
                {
                    int val1 = i < values.Length ? values[i] : 0;
                    int val2 = i < addedValues.Length ? addedValues[i] : 0;
                    newValues[i] = val1 + val2;
                }

                BoostDico[type] = newValues;
            }
            else
            {
                BoostDico.Add(type, addedValues);
            }
        }
    }
}
