/*
 * Base for card filters: stores the current predicate, and assigning a value that differs from it
 * through Predicate raises OnFilterChange with that value.
 */
using Pelnerix.Framework.Helpers.Extensions;
using System;
using UnityEngine;

public class DropDownCardFiltrer : MonoBehaviour
{
    public Action<CardFilterPredicate> OnFilterChange;
    protected CardFilterPredicate m_predicate;

    public CardFilterPredicate Predicate
    {
        get { return m_predicate; }
        set
        {
            if (!object.Equals(m_predicate, value))
            {
                m_predicate = value;
                OnFilterChange.SafeInvoke(m_predicate);
            }
        }
    }
}
