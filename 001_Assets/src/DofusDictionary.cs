/*
 * Each getter scans the serialized entries for the given Dofus type, then returns either its
 * hidden or revealed look or one of its three effect prefabs; when no entry matches, the result is
 * null.
 */
using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// The look of each kind of Dofus (hidden and revealed) and its reveal and destruction effects.
/// </summary>
public class DofusDictionary : MonoBehaviour
{
	[System.Serializable]
	protected class Entry
	{
		public DofusType type;
		public DofusDefinition hidden;
		public DofusDefinition revealed;
		public GameObject revealFx;
		public GameObject destroyFx;
		public GameObject destroyedFx;
	}

	[SerializeField]
	protected Entry[] m_entries = new Entry[0];

	/// <summary>
	/// This is a linear scan in array order, so with two entries for one type, the first one wins
	/// for every getter; an empty array gives null.
	/// </summary>
	protected Entry Find(DofusType type)
	{
		foreach (Entry entry in m_entries)
		{
			if (entry.type == type)
				return entry;
		}
		return null;
	}

	public DofusDefinition Get(DofusType type, bool revealed)
	{
		Entry entry = Find(type);
		if (null == entry)
			return null;
		return revealed ? entry.revealed : entry.hidden;
	}

	public GameObject GetRevealFx(DofusType type)
	{
		Entry entry = Find(type);
		return null != entry ? entry.revealFx : null;
	}

	public GameObject GetDestroyFx(DofusType type)
	{
		Entry entry = Find(type);
		return null != entry ? entry.destroyFx : null;
	}

	public GameObject GetDestroyedFx(DofusType type)
	{
		Entry entry = Find(type);
		return null != entry ? entry.destroyedFx : null;
	}
}
