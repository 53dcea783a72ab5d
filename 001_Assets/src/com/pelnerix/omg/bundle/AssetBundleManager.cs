using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.pelnerix.omg.bundle
{
	/// <summary>
	/// Downloads (through the engine's bundle cache), keeps and unloads the asset bundles listed by
	/// the manifest bundle found at the URL given to Initialize; the other bundles are read from
	/// the same folder. Every operation it returns is advanced by this component's Update, once a
	/// frame, so a caller only waits for isDone.
	/// </summary>
	public class AssetBundleManager : MonoBehaviour
	{
		protected class LoadedAssetBundle
		{
			public AssetBundle assetBundle;
			public int referencedCount;
			public bool dependenciesLoaded;
		}

		protected static AssetBundleManager										s_instance;
		protected static string													s_baseDownloadingURL;
		protected static AssetBundleManifest									s_manifest;
		protected static AssetBundleCrcManifest									s_crcManifest;
		protected static string													s_languageVariant;

		protected static readonly Dictionary<string, LoadedAssetBundle>			s_loadedAssetBundles = new Dictionary<string, LoadedAssetBundle>();
		protected static readonly Dictionary<string, AssetBundleLoadOperation>	s_downloadingAssetBundles = new Dictionary<string, AssetBundleLoadOperation>();
		protected static readonly Dictionary<string, int>						s_downloadingReferences = new Dictionary<string, int>();
		protected static readonly List<AssetBundleOperation>					s_inProgressOperations = new List<AssetBundleOperation>();

		/// <summary>
		/// Folder of the bundles, ending with '/': the manifest URL without its last segment.
		/// </summary>
		public static string baseDownloadingURL
		{
			get { return s_baseDownloadingURL; }
			set { s_baseDownloadingURL = value; }
		}

		/// <summary>
		/// Editor-only mode reading assets from the project; a build always downloads bundles.
		/// </summary>
		public static bool simulationMode
		{
			get { return false; }
		}

		/// <summary>
		/// When set, downloads pass the CRC of the CRC manifest so a changed bundle is fetched
		/// again instead of read from the cache.
		/// </summary>
		public static bool ForceCrcCheck { get; set; }

		public static bool initialized
		{
			get { return null != s_manifest; }
		}

		/// <summary>
		/// manifestUrl is the URL of the manifest bundle, e.g.
		/// "http://host/bundles/StandaloneLinux/StandaloneLinux"; its CRC manifest is read from
		/// manifestUrl + ".crc.manifest".
		/// </summary>
		public static AssetBundleManagerInitOperation Initialize(string manifestUrl)
		{
			if (null == s_instance)
			{
				// A new manager (first start, or the old one destroyed) starts with nothing loaded.
				s_loadedAssetBundles.Clear();
				s_downloadingAssetBundles.Clear();
				s_downloadingReferences.Clear();
				s_inProgressOperations.Clear();

				GameObject managerObject = new GameObject("AssetBundleManager");
				s_instance = managerObject.AddComponent<AssetBundleManager>();
				DontDestroyOnLoad(managerObject);
			}

			s_baseDownloadingURL = manifestUrl.Substring(0, manifestUrl.LastIndexOf('/') + 1);
			s_manifest = null;
			s_crcManifest = null;

			AssetBundleManagerInitOperation operation = new AssetBundleManagerInitOperation(manifestUrl);
			s_inProgressOperations.Add(operation);
			return operation;
		}

		public static string[] GetBundleNames()
		{
			return initialized ? s_manifest.GetAllAssetBundles() : new string[0];
		}

		/// <summary>
		/// Dependencies with a language variant follow the variant set by SetLanguageVariant.
		/// </summary>
		public static string[] GetDependencies(string assetBundleName)
		{
			if (!initialized)
			{
				return new string[0];
			}

			string[] dependencies = s_manifest.GetAllDependencies(assetBundleName);
			for (int i = 0; i < dependencies.Length; ++i)
			{
				dependencies[i] = RemapVariantName(dependencies[i]);
			}

			return dependencies;
		}

		public static void SetLanguageVariant(string languageCode)
		{
			s_languageVariant = languageCode.ToLowerInvariant();
		}

		protected static string RemapVariantName(string assetBundleName)
		{
			int variantIndex = assetBundleName.LastIndexOf('.');
			if (variantIndex < 0 || null == s_languageVariant)
			{
				return assetBundleName;
			}

			string remapped = assetBundleName.Substring(0, variantIndex + 1) + s_languageVariant;
			return Array.IndexOf(s_manifest.GetAllAssetBundles(), remapped) >= 0 ? remapped : assetBundleName;
		}

		protected static bool IsKnownBundle(string assetBundleName)
		{
			return initialized && Array.IndexOf(s_manifest.GetAllAssetBundles(), assetBundleName) >= 0;
		}

		protected static uint GetCrc(string assetBundleName)
		{
			return (ForceCrcCheck && null != s_crcManifest) ? s_crcManifest.GetBundleCrc(assetBundleName) : 0;
		}

		public static bool AssetBundleIsInCache(string assetBundleName)
		{
			if (!IsKnownBundle(assetBundleName))
			{
				return false;
			}

			return Caching.IsVersionCached(s_baseDownloadingURL + assetBundleName, s_manifest.GetAssetBundleHash(assetBundleName));
		}

		/// <summary>
		/// Keeps a cached bundle from expiring without loading it.
		/// </summary>
		public static void MarkAsUsed(string assetBundleName)
		{
			if (IsKnownBundle(assetBundleName))
			{
				Caching.MarkAsUsed(s_baseDownloadingURL + assetBundleName, s_manifest.GetAssetBundleHash(assetBundleName));
			}
		}

		/// <summary>
		/// Downloads the bundle into the cache only; it is not kept loaded.
		/// </summary>
		public static AssetBundleCacheOperation CacheAssetBundle(string assetBundleName)
		{
			if (!IsKnownBundle(assetBundleName))
			{
				return new AssetBundleCacheOperation(assetBundleName, "Unknown AssetBundle '" + assetBundleName + "'.");
			}

			AssetBundleCacheOperation operation = new AssetBundleCacheOperation(assetBundleName, s_manifest.GetAssetBundleHash(assetBundleName), GetCrc(assetBundleName));
			s_inProgressOperations.Add(operation);
			return operation;
		}

		/// <summary>
		/// Returns the bundle when it is loaded, else null.
		/// </summary>
		public static AssetBundle GetAssetBundle(string assetBundleName)
		{
			LoadedAssetBundle loaded;
			return s_loadedAssetBundles.TryGetValue(assetBundleName, out loaded) ? loaded.assetBundle : null;
		}

		/// <summary>
		/// Each call takes one reference on the bundle, released by UnloadAssetBundle. A bundle
		/// already loaded or being downloaded is not downloaded again.
		/// </summary>
		public static AssetBundleLoadOperation LoadAssetBundle(string assetBundleName, bool loadDependencies)
		{
			if (!initialized)
			{
				return new AssetBundleLoadOperation(assetBundleName, "AssetBundleManager is not initialized.");
			}

			assetBundleName = RemapVariantName(assetBundleName);

			LoadedAssetBundle loaded;
			if (s_loadedAssetBundles.TryGetValue(assetBundleName, out loaded))
			{
				loaded.referencedCount++;
				AssetBundleLoadOperation loadedOperation = new AssetBundleLoadOperation(loaded.assetBundle, loaded.dependenciesLoaded, loadDependencies);
				if (!loadedOperation.isDone)
				{
					s_inProgressOperations.Add(loadedOperation);
				}
				else if (loadDependencies && null == loadedOperation.error)
				{
					loaded.dependenciesLoaded = true;
				}
				return loadedOperation;
			}

			AssetBundleLoadOperation downloading;
			if (s_downloadingAssetBundles.TryGetValue(assetBundleName, out downloading))
			{
				if (loadDependencies)
				{
					downloading.SetLoadDependencies();
				}
				s_downloadingReferences[assetBundleName]++;
				return downloading;
			}

			if (!IsKnownBundle(assetBundleName))
			{
				return new AssetBundleLoadOperation(assetBundleName, "Unknown AssetBundle '" + assetBundleName + "'.");
			}

			AssetBundleLoadOperation operation = new AssetBundleLoadOperation(assetBundleName, s_manifest.GetAssetBundleHash(assetBundleName), loadDependencies, GetCrc(assetBundleName));
			s_downloadingAssetBundles[assetBundleName] = operation;
			s_downloadingReferences[assetBundleName] = 1;
			s_inProgressOperations.Add(operation);
			return operation;
		}

		/// <summary>
		/// Releases one reference; the bundle is unloaded when none is left, or at once with
		/// forceUnload. unloadAssets also destroys the assets loaded from it.
		/// </summary>
		public static void UnloadAssetBundle(string assetBundleName, bool forceUnload = false, bool unloadAssets = false)
		{
			assetBundleName = RemapVariantName(assetBundleName);

			LoadedAssetBundle loaded;
			if (!s_loadedAssetBundles.TryGetValue(assetBundleName, out loaded))
			{
				return;
			}

			loaded.referencedCount--;
			if (forceUnload || loaded.referencedCount <= 0)
			{
				loaded.assetBundle.Unload(unloadAssets);
				s_loadedAssetBundles.Remove(assetBundleName);
			}
		}

		public static AssetBundleLoadAssetOperation LoadAsset<T>(string assetBundleName, string assetName) where T : UnityEngine.Object
		{
			return LoadAssetAsync(assetBundleName, assetName, typeof(T));
		}

		/// <summary>
		/// Loads the bundle in the current language variant, with its dependencies.
		/// </summary>
		public static AssetBundleLoadOperation LoadLocalizedAssetBundle(string assetBundleName)
		{
			return LoadAssetBundle(assetBundleName, true);
		}

		/// <summary>
		/// Loads the asset from whichever loaded bundle holds it.
		/// </summary>
		public static AssetBundleLoadAssetOperation LoadAssetAsync(string assetName, Type assetType)
		{
			foreach (KeyValuePair<string, LoadedAssetBundle> loaded in s_loadedAssetBundles)
			{
				if (loaded.Value.assetBundle.Contains(assetName))
				{
					return LoadAssetAsync(loaded.Key, assetName, assetType);
				}
			}
			return new AssetBundleLoadAssetOperation(assetName, "No loaded AssetBundle holds '" + assetName + "'.", assetType);
		}

		public static AssetBundleLoadAssetOperation LoadAssetAsync(string assetBundleName, string assetName, Type assetType)
		{
			assetBundleName = RemapVariantName(assetBundleName);
			assetType = assetType ?? typeof(UnityEngine.Object);

			AssetBundleLoadAssetOperation operation;
			LoadedAssetBundle loaded;
			AssetBundleLoadOperation downloading;
			if (s_loadedAssetBundles.TryGetValue(assetBundleName, out loaded))
			{
				operation = new AssetBundleLoadAssetOperation(assetName, loaded.assetBundle, assetType);
			}
			else if (s_downloadingAssetBundles.TryGetValue(assetBundleName, out downloading))
			{
				operation = new AssetBundleLoadAssetOperation(assetName, downloading, assetType);
			}
			else
			{
				return new AssetBundleLoadAssetOperation(assetName, "AssetBundle '" + assetBundleName + "' is not loaded.", assetType);
			}

			s_inProgressOperations.Add(operation);
			return operation;
		}

		public static AssetBundleLoadAssetOperation LoadAllAssets<T>(string assetBundleName) where T : UnityEngine.Object
		{
			assetBundleName = RemapVariantName(assetBundleName);

			AssetBundleLoadAssetOperation operation;
			LoadedAssetBundle loaded;
			AssetBundleLoadOperation downloading;
			if (s_loadedAssetBundles.TryGetValue(assetBundleName, out loaded))
			{
				operation = new AssetBundleLoadAssetOperation(loaded.assetBundle, typeof(T));
			}
			else if (s_downloadingAssetBundles.TryGetValue(assetBundleName, out downloading))
			{
				operation = new AssetBundleLoadAssetOperation(downloading, typeof(T));
			}
			else
			{
				return new AssetBundleLoadAssetOperation("AssetBundle '" + assetBundleName + "' is not loaded.", typeof(T));
			}

			s_inProgressOperations.Add(operation);
			return operation;
		}

		/// <summary>
		/// Reads from a loaded bundle at once; null, after logging, when the bundle is not loaded.
		/// </summary>
		public static T LoadAssetImmediate<T>(string assetBundleName, string assetName) where T : UnityEngine.Object
		{
			AssetBundle assetBundle = GetAssetBundle(RemapVariantName(assetBundleName));
			if (null == assetBundle)
			{
				Debug.LogErrorFormat("[Bundle] Cannot load '{0}': AssetBundle '{1}' is not loaded.", assetName, assetBundleName);
				return null;
			}

			return assetBundle.LoadAsset<T>(assetName);
		}

		/// <summary>
		/// Null, after logging, when the bundle is not loaded; an empty array when it holds no T.
		/// </summary>
		public static T[] LoadAllAssetsImmediate<T>(string assetBundleName) where T : UnityEngine.Object
		{
			AssetBundle assetBundle = GetAssetBundle(RemapVariantName(assetBundleName));
			if (null == assetBundle)
			{
				Debug.LogErrorFormat("[Bundle] Cannot load assets: AssetBundle '{0}' is not loaded.", assetBundleName);
				return null;
			}

			return assetBundle.LoadAllAssets<T>();
		}

		protected void Update()
		{
			// Operations started while advancing others (dependencies) are appended and advanced
			// in the same pass.
			for (int i = 0; i < s_inProgressOperations.Count;)
			{
				AssetBundleOperation operation = s_inProgressOperations[i];
				if (operation.MoveNext())
				{
					++i;
					continue;
				}

				s_inProgressOperations.RemoveAt(i);
				OnOperationDone(operation);
			}
		}

		protected static void OnOperationDone(AssetBundleOperation operation)
		{
			AssetBundleManagerInitOperation initOperation = operation as AssetBundleManagerInitOperation;
			if (null != initOperation)
			{
				if (null == initOperation.error && null != initOperation.manifest)
				{
					s_manifest = initOperation.manifest;
					s_crcManifest = initOperation.crcManifest;
				}
				return;
			}

			AssetBundleLoadOperation loadOperation = operation as AssetBundleLoadOperation;
			if (null == loadOperation)
			{
				return;
			}

			string name = loadOperation.name;
			AssetBundleLoadOperation downloading;
			if (s_downloadingAssetBundles.TryGetValue(name, out downloading) && downloading == loadOperation)
			{
				int references = s_downloadingReferences[name];
				s_downloadingAssetBundles.Remove(name);
				s_downloadingReferences.Remove(name);

				if (null == loadOperation.assetBundle)
				{
					return;
				}

				if (null != loadOperation.error)
				{
					loadOperation.assetBundle.Unload(false);
					return;
				}

				// The engine names a downloaded bundle after the last segment of its URL; the
				// operations read the full bundle name from it.
				loadOperation.assetBundle.name = name;
				s_loadedAssetBundles[name] = new LoadedAssetBundle
				{
					assetBundle = loadOperation.assetBundle,
					referencedCount = references,
					dependenciesLoaded = loadOperation.loadDependencies
				};
				return;
			}

			LoadedAssetBundle loaded;
			if (null == loadOperation.error && loadOperation.loadDependencies && s_loadedAssetBundles.TryGetValue(name, out loaded))
			{
				loaded.dependenciesLoaded = true;
			}
		}
	}
}
