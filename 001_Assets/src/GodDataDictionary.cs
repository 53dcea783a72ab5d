using System.Collections.Generic;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// Indexes the god data assets of a bundle by god.
/// </summary>
public class GodDataDictionary
{
	private readonly Dictionary<God, GodDataAsset> m_godDatas = new Dictionary<God, GodDataAsset>();

	/// <summary>
	/// Returns false when the bundle is not loaded or holds two assets for one god.
	/// </summary>
	public bool Initialize(string bundleName)
	{
		GodDataAsset[] godDataAssets = AssetBundleManager.LoadAllAssetsImmediate<GodDataAsset>(bundleName);
		if (godDataAssets == null)
		{
			return false;
		}

		for (int i = 0; i < godDataAssets.Length; ++i)
		{
			GodDataAsset godData = godDataAssets[i];
			if (m_godDatas.ContainsKey(godData.God))
			{
				Debug.LogErrorFormat("[GodDataDictionary] Two data assets for god {0}.", godData.God);
				return false;
			}
			m_godDatas.Add(godData.God, godData);
		}

		return true;
	}

	/// <summary>
	/// Returns null, after a warning, for a god without data.
	/// </summary>
	public GodDataAsset GetGodData(God god)
	{
		GodDataAsset godData;
		if (!m_godDatas.TryGetValue(god, out godData))
		{
			Debug.LogWarning("[GodDataDictionary] No data for god " + god + ".");
			return null;
		}
		return godData;
	}
}
