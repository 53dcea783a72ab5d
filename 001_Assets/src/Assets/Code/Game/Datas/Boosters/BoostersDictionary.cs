/*
 * Indexes booster assets by their id. The map is filled either from a named asset bundle or from
 * an array of assets, and it returns one booster by id or enumerates all stored values.
 */
using Assets.Code.Core;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Code.Game.Datas.Boosters
{
	public class BoostersDictionary : IEnumerable<BoosterAsset>
	{
		private readonly IDictionary<BoosterId, BoosterAsset> m_boosters = new Dictionary<BoosterId, BoosterAsset>();

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public IEnumerator<BoosterAsset> GetEnumerator()
		{
			return m_boosters.Values.GetEnumerator();
		}

		public bool Initialize(string bundleName)
		{
			BoosterAsset[] boosterAssets = AssetBundleManager.LoadAllAssetsImmediate<BoosterAsset>(bundleName);

			// A null load result is reported as false and leaves the dictionary unchanged.
			if (boosterAssets == null)
			{
				return false;
			}

			Initialize(boosterAssets);

			return true;
		}

		public void Initialize(BoosterAsset[] assets)
		{
			int length = assets.Length;
			for (int i = 0; i < length; ++i)
			{
				BoosterAsset asset = assets[i];

				// Two assets with the same id make Dictionary.Add throw ArgumentException.
				m_boosters.Add(asset.Id, asset);
			}
		}

		public BoosterAsset GetBooster(BoosterId id)
		{
			// The lookup goes through the GetIfExists extension, with null as its second argument.
			return m_boosters.GetIfExists(id, null);
		}
	}
}
