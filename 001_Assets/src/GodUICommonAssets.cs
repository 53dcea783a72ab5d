using System;
using System.Collections.Generic;
using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// The pictures of every god kept in the common gods UI bundle ("ui/gods").
/// </summary>
public class GodUICommonAssets : ScriptableObject
{
	public const string BundleName = "ui/gods";

	[Serializable]
	public class Entry
	{
		public God god;
		public GodCommonUIAssetType type;
		public SpritePath sprite;
	}

	[SerializeField]
	private List<Entry> m_entries = new List<Entry>();

	/// <summary>
	/// Null when the god has no picture of that type.
	/// </summary>
	public Sprite GetSprite(God god, GodCommonUIAssetType type)
	{
		Entry entry = m_entries.Find(e => e.god == god && e.type == type);
		return (entry == null || entry.sprite == null) ? null : entry.sprite.LoadImmediate(BundleName);
	}
}
