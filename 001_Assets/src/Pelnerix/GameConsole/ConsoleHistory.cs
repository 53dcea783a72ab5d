/*
 * Keeps entered console commands in order and steps back and forth through them, with one cursor
 * shared by Push, Previous and Next.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Pelnerix.GameConsole
{
    /// <summary>
    /// Allow to store historical data commands.
    /// </summary>
    internal class ConsoleHistory
    {
        private int m_index;
        private readonly List<string> m_commands = new List<string>();

        /// <summary>
        /// Store command.
        /// </summary>
        /// <param name="input"></param>
        public void Push(string input)
        {
            // Only a repeat of the newest entry is skipped, so entering a, b, a keeps three
            // entries.
            if (m_commands.LastOrDefault() != input)
            {
                m_commands.Add(input);
            }
            // The cursor goes one past the end, so the next Previous returns the newest entry.
            m_index = m_commands.Count;
        }

        /// <summary>
        /// Remove all commands.
        /// </summary>
        public void Clear()
        {
            m_commands.Clear();
            m_index = 0;
        }

        private string Get(int index)
        {
            if (m_commands.Count == 0)
            {
                return null;
            }
            // Clamping keeps the cursor on the first or last entry: with 3 entries, Next on the
            // last one returns it again. An empty history returns null.
            m_index = Mathf.Clamp(index, 0, m_commands.Count - 1);
            return m_commands[m_index];
        }

        public string Previous()
        {
            return Get(m_index - 1);
        }

        public string Next()
        {
            return Get(m_index + 1);
        }
    }
}
