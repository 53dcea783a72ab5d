/*
 * Downloads and keeps an asset bundle, and can then load the bundles it depends on, one at a time
 * through AssetBundleManager. Update runs in two phases: while m_webRequest is set it handles the
 * download, with a one-time CRC-free restart and stall retries; after that it follows
 * m_dependencyLoadOperation along m_dependencies. Another constructor wraps a bundle that is
 * already loaded and runs only the dependency phase. Errors are recorded in m_error, and in
 * m_errorType for most paths; ErrorType is also shared with AssetBundleCacheOperation.
 */
using Assets.Code.Core;
using UnityEngine;
using UnityEngine.Networking;

namespace com.pelnerix.omg.bundle
{
	public class AssetBundleLoadOperation : AssetBundleOperation
	{
		/// <summary>
		/// Failure categories; None is the default for an operation without errors.
		/// </summary>
		public enum ErrorType
		{
			None,
			Definition,
			Web,
			Load,
			Caching,
			Timeout,
			Cancelled
		}

		/// <summary>
		/// Three stall restarts are allowed, with timeouts of 5, 10, 15 and 20 s per attempt.
		/// </summary>
		private const int RetriesBeforeFailure = 3;
		private const float BaseDownloadTimeout = 5f;

		protected string						m_name;
		protected bool							m_loadDependencies;
		protected AssetBundle					m_assetBundle;
		protected ErrorType						m_errorType;

		protected Hash128						m_hash;
		protected uint							m_crc;

		protected UnityWebRequest				m_webRequest;
		protected ulong							m_previousDownloadedByteCount;
		protected float							m_downloadTimeoutTimer;
		protected int							m_downloadRetryCount;

		/// <summary>
		/// m_dependencyLoadIndex points at the entry whose load is pending in
		/// m_dependencyLoadOperation.
		/// </summary>
		protected string[]						m_dependencies;
		protected int							m_dependencyLoadIndex;
		protected AssetBundleLoadOperation		m_dependencyLoadOperation;

		public AssetBundleLoadOperation(string assetBundleName, Hash128 hash, bool loadDependencies, uint crc)
			: base(false)
		{
			string path = AssetBundleManager.baseDownloadingURL + assetBundleName;
			m_name = assetBundleName;
			m_hash = hash;
			m_crc = crc;
			m_loadDependencies = loadDependencies;
			m_assetBundle = null;
			StartWebRequest(path);
		}

		/// <summary>
		/// The operation is done at once when the dependencies are already loaded or aren't wanted;
		/// otherwise the chain starts here, keyed by the bundle's own name.
		/// </summary>
		public AssetBundleLoadOperation(AssetBundle assetBundle, bool loadedDependencies, bool loadDependencies)
			: base(loadedDependencies || !loadDependencies)
		{
			m_webRequest = null;
			m_name = assetBundle.name;
			m_loadDependencies = loadDependencies;
			m_assetBundle = assetBundle;
			if (!m_isDone)
			{
				m_dependencies = AssetBundleManager.GetDependencies(m_name);
				if (null != m_dependencies && 0 < m_dependencies.Length)
				{
					if (!ProcessNextDependency())
					{
						// Every dependency was already finished, so the operation is complete,
						// carrying the error of the last one checked.
						m_isDone = true;
					}
				}
				else
				{
					m_isDone = true;
				}
			}
		}

		/// <summary>
		/// Builds an operation that is already failed with a Definition error and holds no bundle.
		/// </summary>
		public AssetBundleLoadOperation(string assetBundleName, string error)
			: base(true)
		{
			m_webRequest = null;
			m_name = assetBundleName;
			m_loadDependencies = false;
			m_assetBundle = null;
			m_error = error;
			m_errorType = ErrorType.Definition;
		}

		public string name
		{
			get { return m_name; }
		}

		public bool loadDependencies
		{
			get { return m_loadDependencies; }
		}

		public AssetBundle assetBundle
		{
			get { return m_assetBundle; }
		}

		public float progress
		{
			get { return null == m_webRequest ? 1.0f : m_webRequest.downloadProgress; }
		}

		public ErrorType errorType
		{
			get { return m_errorType; }
		}

		/// <summary>
		/// Loads an asset of this bundle; the bundle must be loaded first.
		/// </summary>
		public AssetBundleLoadAssetOperation LoadAssetAsync(string assetName, System.Type assetType = null)
		{
			// Passes this bundle's name to the manager; the bundle has to be loaded by the time
			// that load runs.
			return AssetBundleManager.LoadAssetAsync(m_name, assetName, assetType);
		}

		/// <summary>
		/// Only matters while the download is still running, because the dependency list is read
		/// when the download completes.
		/// </summary>
		public void SetLoadDependencies()
		{
			m_loadDependencies = true;
		}

		protected void StartWebRequest(string url)
		{
			m_webRequest = UnityWebRequest.GetAssetBundle(url, m_hash, m_crc);
			m_webRequest.Send();
			m_previousDownloadedByteCount = 0;
			m_downloadTimeoutTimer = Time.realtimeSinceStartup;
		}

		protected override bool Update()
		{
			// With no request, Update is either waiting on a dependency or was polled after the
			// operation finished.
			if (null == m_webRequest)
			{
				if (null != m_dependencyLoadOperation)
				{
					if (m_dependencyLoadOperation.isDone)
					{
						// Moves past the finished dependency before its error is checked, so
						// ProcessNextDependency resumes at the next entry.
						m_dependencyLoadIndex++;
						// The first failed dependency ends the whole chain and its error message
						// becomes this operation's error.
						if (null != m_dependencyLoadOperation.error)
						{
							m_error = m_dependencyLoadOperation.error;
							m_dependencyLoadOperation = null;
							m_dependencies = null;
							return true;
						}
						else if (ProcessNextDependency())
						{
							return false;
						}

						return true;
					}

					return false;
				}

				Debug.LogError("AssetBundleLoadOperation.Update called after operation was completed.");
				return true;
			}

			if (m_webRequest.isDone)
			{
				if (m_webRequest.isError)
				{
					// A nonzero CRC gets one more try with m_crc set to 0, which skips Unity's
					// integrity check; a second failure is reported as a Web error.
					if (0 != m_crc)
					{
						string url = m_webRequest.url;
						m_crc = 0;
						m_webRequest.Dispose();
						Debug.LogWarningFormat("[Bundle] Downloading bundle at '{0}' ({1}) after integrity check failed.", url, m_hash);
						StartWebRequest(url);
						return false;
					}

					m_error = m_webRequest.error;
					m_errorType = ErrorType.Web;
					m_webRequest.Dispose();
					m_webRequest = null;
					return true;
				}
				// The bundle is kept in m_assetBundle, so it is still set even when the cache
				// check below reports an error.
				m_assetBundle = DownloadHandlerAssetBundle.GetContent(m_webRequest);
				if (null == m_assetBundle)
				{
					if (0 != m_crc)
					{
						string url = m_webRequest.url;
						m_crc = 0;
						m_webRequest.Dispose();
						Debug.LogWarningFormat("[Bundle] Downloading bundle at '{0}' ({1}) after integrity check failed.", url, m_hash);
						StartWebRequest(url);
						return false;
					}

					m_error = string.Format("Failed to load AssetBundle with name '{0}'.", m_name);
					m_errorType = ErrorType.Load;
					m_webRequest.Dispose();
					m_webRequest = null;
					return true;
				}

				// The URL is read before Dispose because the request can't be used afterwards.
				string checkUrl = m_webRequest.url;
				m_webRequest.Dispose();
				m_webRequest = null;

				if (!Caching.IsVersionCached(checkUrl, m_hash))
				{
					Debug.LogWarningFormat("[Bundle] Failed to cache bundle at '{0}' ({1}).", checkUrl, m_hash);
					Debug.LogWarningFormat("[Bundle] Caching state: enabled: {0}, ready: {1}, free: {2}, occupied: {3}, maximum: {4}", Caching.enabled, Caching.ready, Caching.spaceFree, Caching.spaceOccupied, Caching.maximumAvailableDiskSpace);

					m_error = "Failed to cache AssetBundle with name \"" + m_name + "\".";
					m_errorType = ErrorType.Caching;
					return true;
				}

				// Dependencies are fetched only after this bundle has downloaded and been cached.
				if (m_loadDependencies)
				{
					// Check for depencies and load those first.
					m_dependencies = AssetBundleManager.GetDependencies(m_name);
					if (null != m_dependencies && 0 < m_dependencies.Length)
					{
						// When ProcessNextDependency returns false, every dependency was already
						// loaded, and execution goes on to return true.
						if (ProcessNextDependency())
						{
							return false;
						}
					}
				}

				return true;
			}

			// A stall counts only when downloadedBytes hasn't grown; any growth resets the timer.
			// For example, with two retries used, the request is restarted after 15 s without new
			// bytes.
			ulong downloadedBytes = m_webRequest.downloadedBytes;
			if (downloadedBytes <= m_previousDownloadedByteCount)
			{
				float time = Time.realtimeSinceStartup;
				float timeout = BaseDownloadTimeout * (1 + m_downloadRetryCount);
				if (time - m_downloadTimeoutTimer > timeout)
				{
					// Try re-download if more attempts are allowed.
					if (!RetryDownload())
					{
						return true;
					}
				}
			}
			else
			{
				m_downloadTimeoutTimer = Time.realtimeSinceStartup;
				m_previousDownloadedByteCount = downloadedBytes;
			}

			return false;
		}

		/// <summary>
		/// Counts 0, 1 and 2 allow a restart and the fourth stall fails with a Timeout error; CRC
		/// restarts don't use up this count.
		/// </summary>
		protected bool RetryDownload()
		{
			if (m_downloadRetryCount < RetriesBeforeFailure)
			{
				string url = m_webRequest.url;
				m_webRequest.Abort();
				m_webRequest.Dispose();
				StartWebRequest(url);
				m_downloadRetryCount++;
				Debug.LogWarningFormat("[Bundle] Retrying download of bundle at '{0}' ({1}): Try {2} of {3}.", url, m_hash, m_downloadRetryCount, RetriesBeforeFailure);

				return true;
			}

			m_webRequest.Abort();
			m_webRequest.Dispose();
			m_webRequest = null;
			m_error = "Timeout.";
			m_errorType = ErrorType.Timeout;
			return false;
		}

		/// <summary>
		/// Has no effect once the operation is done; otherwise it also cancels the pending
		/// dependency load and drops the bundle reference.
		/// </summary>
		public override void Cancel()
		{
			if (isDone)
			{
				return;
			}

			if (null != m_webRequest)
			{
				m_webRequest.Abort();
				m_webRequest.Dispose();
				m_webRequest = null;
			}

			if (null != m_dependencyLoadOperation)
			{
				m_dependencyLoadOperation.Cancel();
				m_dependencyLoadOperation = null;
			}

			m_error = "Cancelled.";
			m_errorType = ErrorType.Cancelled;
			m_dependencies = null;
			m_assetBundle = null;
		}

		/// <summary>
		/// Requests the dependencies in order, passing true so each one loads its own dependencies,
		/// and skips any that the manager returns already done. It returns true at the first
		/// pending one. For dependencies [a, b, c] with a and b done, it stops at index 2. When
		/// none is pending, it copies the error and error type of the last operation examined,
		/// clears the chain and returns false. m_dependencyLoadOperation must be set by then.
		/// </summary>
		protected bool ProcessNextDependency()
		{
			int length = m_dependencies.Length;
			while (m_dependencyLoadIndex < length)
			{
				string dependencyName = m_dependencies[m_dependencyLoadIndex];
				m_dependencyLoadOperation = AssetBundleManager.LoadAssetBundle(dependencyName, true);
				if (!m_dependencyLoadOperation.isDone)
				{
					return true;
				}
				m_dependencyLoadIndex++;
			}

			m_error = m_dependencyLoadOperation.error;
			m_errorType = m_dependencyLoadOperation.errorType;
			m_dependencyLoadOperation = null;
			m_dependencies = null;

			return false;
		}
	}
}
