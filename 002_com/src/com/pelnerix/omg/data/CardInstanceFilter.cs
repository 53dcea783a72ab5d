/*
 * Card filter that names one card instance by its integer id. The parameterless constructor leaves
 * InstanceId at 0 until the setter changes it.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using com.pelnerix.omg.data;

namespace com.pelnerix.omg.data
{
    [EditionName("CardInstanceFilter")]
    public class CardInstanceFilter : CardsFilter
    {
        private int m_instanceId;

        public CardInstanceFilter()
        {
        }

        public CardInstanceFilter(int instanceId)
        {
            m_instanceId = instanceId;
        }

        public int InstanceId
        {
            get { return m_instanceId; }
            set { m_instanceId = value; }
        }
    }
}
