/*
 * Loads one named asset, or every asset when the name is empty, from an asset bundle. The bundle
 * is either given directly or taken from an AssetBundleLoadOperation once that finishes. Update
 * first waits for the bundle operation, then starts an async asset request, then waits for that
 * request or for a frame-time timeout. MemoryManager is paused when each request starts and
 * resumed when it ends, so the two calls stay paired. Results are read through asset, Result,
 * allAssets and the typed getters.
 */
using System;
using Assets.Code.Core;
using UnityEngine;

namespace com.pelnerix.omg.bundle
{
	public class AssetBundleLoadAssetOperation : AssetBundleOperation
	{
		/// <summary>
		/// Counted down by Time.deltaTime only while an asset request is still running, so it
		/// measures frame time rather than real time.
		/// </summary>
		private const float AssetRequestTimeout = 2.0f;
		
		protected string				m_name;
		protected UnityEngine.Object	m_asset;
		protected UnityEngine.Object[]	m_allAssets;
		protected Type					m_assetType;
		protected AssetBundleRequest	m_request;
		protected AssetBundleLoadOperation
										m_bundleLoadOperation;
		/// <summary>
		/// True when the name is empty; the operation then loads every asset of the type, and asset
		/// stays null.
		/// </summary>
		protected bool					m_loadsAllAssets;
		protected float					m_requestTimeoutTimer;

		public AssetBundleLoadAssetOperation(string name, AssetBundle assetBundle, Type assetType = null)
			: base(false)
		{
			Initialize(name, assetBundle, null, assetType);
		}

		public AssetBundleLoadAssetOperation(string name, AssetBundleLoadOperation bundleLoadOperation, Type assetType = null)
			: base(false)
		{
			Initialize(name, null, bundleLoadOperation, assetType);
		}

		/// <summary>
		/// Builds an operation that is already failed, with no request and no bundle operation, so
		/// progress reports 1.
		/// </summary>
		public AssetBundleLoadAssetOperation(string name, string error, Type assetType = null)
			: base(true)
		{
			Initialize(name, null, null, assetType);
			m_error = error;
		}

		public AssetBundleLoadAssetOperation(AssetBundle assetBundle, Type assetType = null)
			: base(false)
		{
			Initialize(string.Empty, assetBundle, null, assetType);
		}

		public AssetBundleLoadAssetOperation(AssetBundleLoadOperation bundleLoadOperation, Type assetType = null)
			: base(false)
		{
			Initialize(string.Empty, null, bundleLoadOperation, assetType);
		}

		public AssetBundleLoadAssetOperation(string error, Type assetType = null)
			: base(true)
		{
			Initialize(string.Empty, null, null, assetType);
			m_error = error;
		}

		public string name
		{
			get { return m_name; }
		}

		public UnityEngine.Object asset
		{
			get { return m_asset; }
		}

		public UnityEngine.Object Result
		{
			get { return m_asset; }
		}

		public UnityEngine.Object[] allAssets
		{
			get { return m_allAssets; }
		}

		/// <summary>
		/// A direct cast, so a loaded asset of another type throws InvalidCastException, while a
		/// null asset returns null.
		/// </summary>
		public T GetAsset<T>() where T : UnityEngine.Object
		{
			return (T)m_asset;
		}

		public T[] GetAllAssets<T>() where T : UnityEngine.Object
		{
			// Needs allAssets to be filled, which happens only when the request completed;
			// otherwise the array is null.
			return Array.ConvertAll(m_allAssets, (o) => (T)o);
		}

		protected void Initialize(string name, AssetBundle bundle, AssetBundleLoadOperation loadOperation, Type assetType)
		{
			m_name = name;
			// The empty name is the signal for all-assets mode; the name-less constructors pass
			// string.Empty.
			m_loadsAllAssets = name.Equals(string.Empty, StringComparison.Ordinal);
			m_bundleLoadOperation = loadOperation;
			m_assetType = assetType;
			if (null != bundle)
			{
				// Paired with the Resume in Update, which runs once the request completes or times
				// out.
				MemoryManager.Pause();
				m_requestTimeoutTimer = AssetRequestTimeout;
				m_request = m_loadsAllAssets ? bundle.LoadAllAssetsAsync(assetType) : bundle.LoadAssetAsync(name, assetType);
			}
			else
			{
				m_request = null;
			}
		}

		public float progress
		{
			// Reports 0 while still waiting for the bundle and 1 once nothing is pending or the
			// operation failed.
			get { return m_request != null ? m_request.progress : m_bundleLoadOperation != null ? 0f : 1f; }
		}

		protected override bool Update()
		{
			// When the bundle operation finishes without a bundle, its error is copied and no
			// request starts, so Update returns true on the same poll.
			if (m_bundleLoadOperation != null)
			{
				if (m_bundleLoadOperation.isDone)
				{
					AssetBundle bundle = m_bundleLoadOperation.assetBundle;
					if (null != bundle)
					{
						MemoryManager.Pause();
						m_requestTimeoutTimer = AssetRequestTimeout;
						m_request = m_loadsAllAssets ? bundle.LoadAllAssetsAsync(m_assetType) : bundle.LoadAssetAsync(m_name, m_assetType);
					}
					else
					{
						m_error = m_bundleLoadOperation.error;
					}
					// Cleared so this phase runs only once and later polls go straight to the
					// request.
					m_bundleLoadOperation = null;
				}
				else
				{
					return false;
				}
			}

			if (m_request != null)
			{
				if (m_request.isDone)
				{
					// In all-assets mode only allAssets is filled and asset is left null.
					m_asset = m_loadsAllAssets ? null : m_request.asset;
					m_allAssets = m_request.allAssets;
				}
				else
				{
					// Once the 2 s budget is spent the request is logged and abandoned, which ends
					// the operation with asset and allAssets left unset.
					if (m_requestTimeoutTimer > 0f)
					{
						m_requestTimeoutTimer -= Time.deltaTime;
						return false;
					}
					Debug.LogErrorFormat("AssetBundleLoadAssetOperation: Timeout for loading of asset '{0}' <{1}> (progress: {2}).", m_name, m_assetType.Name, m_request.progress);
				}
				m_request = null;
				MemoryManager.Resume();
			}

			return true;
		}
	}
}
