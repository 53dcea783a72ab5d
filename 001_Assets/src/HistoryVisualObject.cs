/*
 * Base visual for an object shown in a history entry. It keeps the effects attached under
 * EffectDummy and forwards fade colors to each of them; subclasses extend setFadeColor and call
 * the base version.
 */
using System.Collections.Generic;
using UnityEngine;


public class HistoryVisualObject : MonoBehaviour
{
    [SerializeField]
    [Header("Base part")]
    private Transform m_effectDummy = null;

    public Transform EffectDummy
    {
        get
        {
            return m_effectDummy;
        }
    }

    private List<HistoryVisualEffect> m_visualEffectList = new List<HistoryVisualEffect>();

    /// <summary>
    /// The effect is reparented with zero local position and unit scale, and kept in the list so
    /// later fades reach it.
    /// </summary>
    public void attachEffect(HistoryVisualEffect effect)
    {
        effect.transform.SetParent(m_effectDummy, false);
        effect.transform.localPosition = Vector3.zero;
        effect.transform.localScale = Vector3.one;

        m_visualEffectList.Add(effect);
    }

    public virtual void setFadeColor(Color value)
    {
        for(int i = 0; i < m_visualEffectList.Count; i++)
        {
            m_visualEffectList[i].setFadeColor(value);
        }
    }

}
