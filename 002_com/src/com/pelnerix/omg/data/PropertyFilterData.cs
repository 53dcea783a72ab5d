/*
 * Target filter data that tests targets against a list of summon properties, and uses a filter
 * type to say how that list is applied.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{

[EditionName("PropertyFilter")]
public class PropertyFilterData : TargetFilterData
{
    private PropertyFilterTypeEnum m_filterType;
    /// <summary>
    /// Properties start as an empty list; the one-argument constructor sets only the filter type,
    /// so the list must be filled through the property.
    /// </summary>
    private List<SummonProperty> m_properties = new List<SummonProperty>();

    public PropertyFilterData()
    {}

    public PropertyFilterData(PropertyFilterTypeEnum filterType)
    {
            m_filterType = filterType;
    }

    public PropertyFilterTypeEnum FilterType
    {
        get { return m_filterType; }
        set { m_filterType = value; }
    }

    public List<SummonProperty> Properties
    {
        get { return m_properties; }
        set { m_properties = value; }
    }
}

}
