/*
 * Leaf of the command tree that pairs a command handler with its directory. The constructor adds
 * the node to that directory's children, so creating it attaches it; its label is the command
 * name.
 */
namespace Pelnerix.GameConsole
{
    internal class CommandNode : INode
    {
        private readonly CommandHandler m_command;
        private readonly DirectoryNode m_parent;

        public CommandNode(CommandHandler command, DirectoryNode parent)
        {
            m_command = command;
            m_parent = parent;
            parent.AddChild(this);
        }

        public CommandHandler Command
        {
            get { return m_command; }
        }

        public DirectoryNode Parent
        {
            get { return m_parent; }
        }

        public string Label
        {
            get { return m_command.Name; }
        }
    }
}
