using System;
using System.Collections;
using System.IO;
using com.pelnerix.omg.data;
using UnityEngine;

namespace com.pelnerix.omg.bundle
{
	/// <summary>
	/// Bundle names are lower case, as the bundles are built; e.g. "ui/menus/loginui",
	/// "localized/language.fr", "cards/card_1".
	/// </summary>
	public static class AssetBundleUtility
	{
		public static string GetLanguageBundleName(string languageCode)
		{
			return "localized/language." + languageCode.ToLowerInvariant();
		}

		public static string GetUIMenuPrefabBundleName(string menuName)
		{
			return "ui/menus/" + menuName.ToLowerInvariant();
		}

		public static string GetTradingCardAssetsBundleName(string tradingCardName)
		{
			return "cards/" + tradingCardName.ToLowerInvariant();
		}

		public static string GetGodAssetsBundleName(string godName)
		{
			return "gods/" + godName.ToLowerInvariant();
		}

		/// <summary>
		/// The model name may be a path with an extension; only its file name is kept.
		/// </summary>
		public static string GetSummonBundleName(string modelName)
		{
			return "summons/" + Path.GetFileNameWithoutExtension(modelName).ToLowerInvariant();
		}

		public static string GetSpellBundleName(string modelName)
		{
			return "spells/" + Path.GetFileNameWithoutExtension(modelName).ToLowerInvariant();
		}

		public static string GetAoeBundleName(AoeType aoeType)
		{
			return "aoes/" + aoeType.ToString().ToLowerInvariant();
		}

		/// <summary>
		/// The bundle folder of the running platform, as "{platform}" in the bundles URL.
		/// </summary>
		public static string GetPlatformName()
		{
			switch (Application.platform)
			{
				case RuntimePlatform.Android:
					return "Android";
				case RuntimePlatform.IPhonePlayer:
					return "iOS";
				case RuntimePlatform.WindowsPlayer:
				case RuntimePlatform.WindowsEditor:
					return "StandaloneWindows";
				case RuntimePlatform.OSXPlayer:
				case RuntimePlatform.OSXEditor:
					return "StandaloneOSX";
				default:
					return "StandaloneLinux";
			}
		}

		/// <summary>
		/// "{platformGroup}" in the bundles URL: mobile or standalone.
		/// </summary>
		public static string GetPlatformGroupName()
		{
			return Application.isMobilePlatform ? "mobile" : "standalone";
		}

		/// <summary>
		/// Loads the bundle with its dependencies on the host, then calls onLoaded; on an error it
		/// logs and onLoaded is not called. The bundle stays loaded.
		/// </summary>
		public static Coroutine LoadBundle(MonoBehaviour host, string bundleName, Action onLoaded)
		{
			return host.StartCoroutine(LoadBundleCoroutine(bundleName, onLoaded));
		}

		private static IEnumerator LoadBundleCoroutine(string bundleName, Action onLoaded)
		{
			AssetBundleLoadOperation bundleLoadOp = AssetBundleManager.LoadAssetBundle(bundleName, true);
			while (!bundleLoadOp.isDone)
			{
				yield return null;
			}

			if (bundleLoadOp.error != null)
			{
				Debug.LogErrorFormat("[Bundle] Failed to load bundle '{0}': {1}", bundleName, bundleLoadOp.error);
				yield break;
			}

			if (onLoaded != null)
			{
				onLoaded();
			}
		}
	}
}
