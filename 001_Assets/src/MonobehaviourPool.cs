using UnityEngine;

/// <summary>
/// Pool of instances of a template component. Free items wait deactivated under the pool's own
/// inactive object; the caller activates and places an item it gets.
/// </summary>
public class MonobehaviourPool<T> : ObjectPool<T> where T : MonoBehaviour
{
	private Transform m_container;

	public static MonobehaviourPool<T> init(string name, T template)
	{
		MonobehaviourPool<T> pool = new MonobehaviourPool<T>();
		GameObject container = new GameObject(name);
		container.SetActive(false);
		pool.m_container = container.transform;
		pool.CreateItem = () => Object.Instantiate(template, pool.m_container, false);
		return pool;
	}

	/// <summary>
	/// reused is false when the item was just created.
	/// </summary>
	public T getFreeItem(out bool reused)
	{
		return GetFreeItem(out reused);
	}

	public void releaseItem(T item)
	{
		if (!m_busyList.Contains(item))
		{
			return;
		}

		ReleaseItem(item);
		item.gameObject.SetActive(false);
		item.transform.SetParent(m_container, false);
	}

	public void releaseAllItem()
	{
		for (int i = m_busyList.Count - 1; i >= 0; --i)
		{
			releaseItem(m_busyList[i]);
		}
	}

	/// <summary>
	/// Destroys every item, free or busy, and the pool's object.
	/// </summary>
	public void destroy()
	{
		foreach (T item in m_busyList)
		{
			if (item != null)
			{
				Object.Destroy(item.gameObject);
			}
		}
		foreach (T item in m_freeList)
		{
			if (item != null)
			{
				Object.Destroy(item.gameObject);
			}
		}
		m_busyList.Clear();
		m_freeList.Clear();

		if (m_container != null)
		{
			Object.Destroy(m_container.gameObject);
		}
	}
}
