/*
 * A cards filter holding a list of card instance ids, edited as MultipleCardInstanceFilter.
 */
using System.Collections.Generic;
using Pelnerix.OMG.Core;

namespace com.pelnerix.omg.data
{
    [EditionName("MultipleCardInstanceFilter")]
    public class MultipleCardInstanceFilter : CardsFilter
    {
        /// <summary>
        /// Starts empty, and the setter replaces the whole list.
        /// </summary>
        private List<int> m_instanceId = new List<int>();

        public List<int> InstanceId { get { return m_instanceId; } set { m_instanceId = value; } }
    }
}
