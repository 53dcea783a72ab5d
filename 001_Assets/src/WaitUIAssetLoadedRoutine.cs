/*
 * As a coroutine, waits until no IAssetBundleLoaderUI under the given object reports loading, or
 * until five seconds pass, then yields one more frame; IsLoadingAsset needs Execute to have run
 * first.
 */
using System.Collections;
using UnityEngine;

public class WaitUIAssetLoadedRoutine
{
	private const float TIMEOUT = 5;
	private IAssetBundleLoaderUI[] m_loderList;

	public IEnumerator Execute(GameObject ui)
	{
		m_loderList = ui.GetComponentsInChildren<IAssetBundleLoaderUI>();

		float startTime = Time.time;
		while(IsLoadingAsset() && Time.time - startTime < TIMEOUT)
		{
			yield return null;
		}

		yield return null;
	}

	public bool IsLoadingAsset()
	{
		for(int i = 0; i < m_loderList.Length; i++)
		{
			if(m_loderList[i].IsLoadingAssets())
			{
				return true;
			}
		}
		return false;
	}
}
