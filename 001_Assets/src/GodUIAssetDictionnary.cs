using System;
using System.Collections;
using System.Collections.Generic;
using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// The UI data of each god, and the pictures common to all gods.
/// </summary>
public class GodUIAssetDictionnary
{
	private readonly Dictionary<God, GodDataUI> m_godAssets = new Dictionary<God, GodDataUI>();
	private GodUICommonAssets m_commonAssets;

	/// <summary>
	/// Throws KeyNotFoundException for a god without UI data.
	/// </summary>
	public GodDataUI this[God god]
	{
		get { return m_godAssets[god]; }
	}

	public void SetCommonAssets(GodUICommonAssets commonAssets)
	{
		m_commonAssets = commonAssets;
	}

	/// <summary>
	/// Keyed by the god the asset names; a later asset for the same god replaces the earlier one.
	/// </summary>
	public void AddGodAssets(GodDataUI godDataUI)
	{
		Add(godDataUI.God, godDataUI);
	}

	public void Add(God god, GodDataUI godDataUI)
	{
		m_godAssets[god] = godDataUI;
	}

	/// <summary>
	/// Null when the common assets are not set or hold no such picture.
	/// </summary>
	public Sprite GetCommonAsset(God god, GodCommonUIAssetType type)
	{
		return m_commonAssets == null ? null : m_commonAssets.GetSprite(god, type);
	}

	/// <summary>
	/// The common bundle stays loaded; the picture is passed to onLoaded on the next frame, as a load
	/// does, so the caller has stored the load's coroutine before its callback clears it.
	/// </summary>
	public IEnumerator Load(God god, GodCommonUIAssetType type, Action<Sprite> onLoaded)
	{
		yield return null;
		onLoaded(GetCommonAsset(god, type));
	}
}
