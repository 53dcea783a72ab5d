/*
 * Directory node of the console command tree; its child list is created on the first added child
 * and sorted again after each addition.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelnerix.GameConsole
{
    internal class DirectoryNode : INode
    {
        private readonly string m_name;
        private List<INode> m_children;

        public DirectoryNode(string name)
        {
            m_name = name;
        }

        public string Label
        {
            get { return m_name; }
        }

        public void AddChild(INode commandNode)
        {
            if (m_children == null)
            {
                m_children = new List<INode>();
            }
            m_children.Add(commandNode);
            // Children are kept sorted by label (INode compares labels).
            m_children.Sort();
        }

        /// <summary>
        /// Searches only the direct children that are directories, by exact label; returns null
        /// when none matches or there are no children yet.
        /// </summary>
        public DirectoryNode FindNode(string path)
        {
            if (m_children == null)
            {
                return null;
            }
            return m_children.OfType<DirectoryNode>().FirstOrDefault(n => n.Label == path);
        }
    }
}
