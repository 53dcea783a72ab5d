/*
 * Attribute carrying an integer sort position; negative values are accepted, as CardData's fields
 * show.
 */
using System;

public class OrderAttribute : Attribute
{
    private int m_sortOrder;

    public OrderAttribute(int sortOrder)
    {
        SortOrder = sortOrder;
    }

    public int SortOrder
    {
        get { return m_sortOrder; }
        set { m_sortOrder = value; }
    }
}
