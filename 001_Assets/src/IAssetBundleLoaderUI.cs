/// <summary>
/// UI part that loads its assets from bundles; WaitUIAssetLoadedRoutine waits until none loads.
/// </summary>
public interface IAssetBundleLoaderUI
{
	bool IsLoadingAssets();
}
