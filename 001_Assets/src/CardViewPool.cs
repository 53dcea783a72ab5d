using System.Collections.Generic;
using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// Card views kept for reuse, one list per card type since each type has its own prefab. Free
/// views wait deactivated under the pool's own inactive object.
/// </summary>
public class CardViewPool
{
	private readonly Transform m_container;
	private readonly Dictionary<CardType, List<CardView>> m_freePool = new Dictionary<CardType, List<CardView>>();
	private readonly Dictionary<CardType, List<CardView>> m_busyPool = new Dictionary<CardType, List<CardView>>();

	public CardViewPool(string name)
	{
		GameObject container = new GameObject(name);
		container.SetActive(false);
		m_container = container.transform;
	}

	/// <summary>
	/// The views in use, by card type.
	/// </summary>
	public IDictionary<CardType, List<CardView>> BusyPool
	{
		get { return m_busyPool; }
	}

	/// <summary>
	/// A free view of the type, or a new one from the type's prefab (created is then true). The
	/// caller places and activates it.
	/// </summary>
	public CardView getFreeItem(CardType type, out bool created)
	{
		List<CardView> free = GetList(m_freePool, type);
		CardView view;
		if (free.Count > 0)
		{
			view = free[0];
			free.RemoveAt(0);
			created = false;
		}
		else
		{
			view = Object.Instantiate(OmgMain.PrefabFactory.GetCardPrefab(type), m_container, false);
			created = true;
		}
		GetList(m_busyPool, type).Add(view);
		return view;
	}

	/// <summary>
	/// Gives a view back; a view the pool did not hand out is ignored.
	/// </summary>
	public void releaseItem(CardView view)
	{
		if (view == null)
		{
			return;
		}
		foreach (KeyValuePair<CardType, List<CardView>> pair in m_busyPool)
		{
			if (pair.Value.Remove(view))
			{
				GetList(m_freePool, pair.Key).Add(view);
				view.gameObject.SetActive(false);
				view.transform.SetParent(m_container, false);
				return;
			}
		}
	}

	public void releaseAllItem()
	{
		foreach (KeyValuePair<CardType, List<CardView>> pair in m_busyPool)
		{
			List<CardView> free = GetList(m_freePool, pair.Key);
			foreach (CardView view in pair.Value)
			{
				if (view != null)
				{
					view.gameObject.SetActive(false);
					view.transform.SetParent(m_container, false);
					free.Add(view);
				}
			}
			pair.Value.Clear();
		}
	}

	/// <summary>
	/// Destroys every view, free or in use, and the pool's object.
	/// </summary>
	public void destroy()
	{
		foreach (List<CardView> views in m_busyPool.Values)
		{
			DestroyAll(views);
		}
		foreach (List<CardView> views in m_freePool.Values)
		{
			DestroyAll(views);
		}
		m_busyPool.Clear();
		m_freePool.Clear();
		if (m_container != null)
		{
			Object.Destroy(m_container.gameObject);
		}
	}

	private static void DestroyAll(List<CardView> views)
	{
		foreach (CardView view in views)
		{
			if (view != null)
			{
				Object.Destroy(view.gameObject);
			}
		}
	}

	private static List<CardView> GetList(Dictionary<CardType, List<CardView>> pool, CardType type)
	{
		List<CardView> list;
		if (!pool.TryGetValue(type, out list))
		{
			list = new List<CardView>();
			pool.Add(type, list);
		}
		return list;
	}
}
