/*
 * Both methods lock the same private inner queue, so an item added on one thread is removed whole
 * on another; TryDequeue polls without waiting and reports an empty queue instead of throwing.
 */
using System.Collections.Generic;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// A queue that the connector's threads fill and the main thread drains.
    /// </summary>
    public class SynchronizedQueue<T>
    {
        private readonly Queue<T> m_queue = new Queue<T>();

        public void Enqueue(T item)
        {
            lock (m_queue)
            {
                m_queue.Enqueue(item);
            }
        }

        public bool TryDequeue(out T item)
        {
            lock (m_queue)
            {
                // On an empty queue it returns false with item set to default, so a drain loop
                // stops there.
                if (m_queue.Count == 0)
                {
                    item = default(T);
                    return false;
                }
                item = m_queue.Dequeue();
                return true;
            }
        }
    }
}
