/*
 * Pools Unity objects in two lists: handed-out items sit in the busy list and returned items wait
 * in the free list. GetFreeItem reuses the first free item or else asks CreateItem for a new one.
 * Releasing moves an item back to the free list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class ObjectPool<T> where T : Object
{
    protected readonly List<T> m_freeList = new List<T>();
    protected readonly List<T> m_busyList = new List<T>();

    /// <summary>
    /// With this default factory, GetFreeItem returns null and tracks nothing until the caller
    /// assigns CreateItem.
    /// </summary>
    public Func<T> CreateItem = () => null;
           
    public List<T> BusyList
    {
        get { return m_busyList; }
    }

    public List<T> FreeList
    {
        get { return m_freeList; }
    }

    public T GetFreeItem(out bool reused)
    {
        // reused is true only when the item came from the free list.
        reused = true;
        if (m_freeList.Count > 0)
        {
            T result = m_freeList[0];
            m_freeList.Remove(result);
            m_busyList.Add(result);
            return result;
        }
        else
        {
            reused = false;
            T result = CreateItem();
            if (result != null)
            {
                m_busyList.Add(result);
            }
            return result;
        }
    }

    public void ReleaseAllItem()
    {
        // Walks backwards because ReleaseItem removes entries from m_busyList during the loop.
        for (int i = m_busyList.Count - 1; i >= 0; --i)
        {
            ReleaseItem(m_busyList[i]);
        }
    }

    public void ReleaseItem(T releasedItem)
    {
        // Items that are not busy, such as ones already released, are ignored, so the free list
        // never gets duplicates.
        if (m_busyList.Remove(releasedItem))
        {
            m_freeList.Add(releasedItem);
        }
    }
}
