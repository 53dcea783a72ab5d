using System;

namespace Pelnerix.GameConsole
{
    /// <summary>
    /// Entry of the command tree, a directory or a command. Nodes sort by label.
    /// </summary>
    internal interface INode : IComparable<INode>
    {
        string Label { get; }

        int IComparable<INode>.CompareTo(INode other)
        {
            return ReferenceEquals(null, other) ? 1 : string.CompareOrdinal(Label, other.Label);
        }
    }
}
