using System;
using com.pelnerix.omg.bundle;
using UnityEngine;

/// <summary>
/// Serialized path of an asset inside a bundle; the bundle is named by the caller. Loading needs
/// that bundle loaded.
/// </summary>
[Serializable]
public abstract class AssetPath
{
	[SerializeField]
	protected string m_path;

	public string Path
	{
		get { return m_path; }
	}

	protected T Load<T>(string assetBundleName) where T : UnityEngine.Object
	{
		return AssetBundleManager.LoadAssetImmediate<T>(assetBundleName, m_path);
	}
}

[Serializable]
public class PrefabPath : AssetPath
{
	public GameObject LoadImmediate(string assetBundleName)
	{
		return Load<GameObject>(assetBundleName);
	}

	/// <summary>
	/// The component T on the prefab's root.
	/// </summary>
	public T LoadImmediate<T>(string assetBundleName) where T : Component
	{
		return Load<T>(assetBundleName);
	}
}

[Serializable]
public class SpritePath : AssetPath
{
	public Sprite LoadImmediate(string assetBundleName)
	{
		return Load<Sprite>(assetBundleName);
	}
}

[Serializable]
public class MaterialPath : AssetPath
{
	public Material LoadImmediate(string assetBundleName)
	{
		return Load<Material>(assetBundleName);
	}
}

[Serializable]
public class TexturePath : AssetPath
{
	public Texture LoadImmediate(string assetBundleName)
	{
		return Load<Texture>(assetBundleName);
	}
}

/// <summary>
/// Path of an animation played by the GAF plug-in; only kept here.
/// </summary>
[Serializable]
public class GAFAnimationPath : AssetPath
{
}
