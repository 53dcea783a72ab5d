/*
 * Downloads a named asset bundle from AssetBundleManager.baseDownloadingURL into Unity's cache,
 * then checks that it was cached and unloads it again, so the bundle itself is never kept. Update
 * is polled through the base MoveNext and returns true once the operation has succeeded or failed.
 * A CRC failure, shown either as a request error or a null bundle, restarts the download once with
 * the CRC check disabled. A download that makes no progress is restarted up to three times with a
 * growing timeout. Each failure leaves a message in m_error and a category in m_errorType.
 */
using Assets.Code.Core;
using UnityEngine;
using UnityEngine.Networking;

namespace com.pelnerix.omg.bundle
{
	public class AssetBundleCacheOperation : AssetBundleOperation
	{
		private const int RetriesBeforeFailure = 3;
		/// <summary>
		/// Seconds allowed without new bytes, scaled by retry count: 5 s on the first attempt, then
		/// 10, 15 and 20 s.
		/// </summary>
		private const float BaseDownloadTimeout = 5f;

		protected string					m_name;
		protected AssetBundleLoadOperation.ErrorType
											m_errorType;

		protected Hash128					m_hash;
		protected uint						m_crc;

		protected UnityWebRequest			m_webRequest;
		/// <summary>
		/// The byte count and timestamp seen at the last progress, used by Update to detect a
		/// stalled download.
		/// </summary>
		protected ulong						m_previousDownloadedByteCount;
		protected float						m_downloadTimeoutTimer;
		protected int						m_downloadRetryCount;

		/// <summary>
		/// Starts the download at once, so the first poll already has a live request.
		/// </summary>
		public AssetBundleCacheOperation(string assetBundleName, Hash128 hash, uint crc)
			: base(false)
		{
			string path = AssetBundleManager.baseDownloadingURL + assetBundleName;
			m_name = assetBundleName;
			m_hash = hash;
			m_crc = crc;
			StartWebRequest(path);
		}

		/// <summary>
		/// Builds an operation that is already done and failed with a Definition error; with no
		/// request, progress reports 1.
		/// </summary>
		public AssetBundleCacheOperation(string assetBundleName, string error)
			: base(true)
		{
			m_webRequest = null;
			m_name = assetBundleName;
			m_error = error;
			m_errorType = AssetBundleLoadOperation.ErrorType.Definition;
		}

		public string name
		{
			get { return m_name; }
		}

		public float progress
		{
			get { return null == m_webRequest ? 1.0f : m_webRequest.downloadProgress; }
		}

		public AssetBundleLoadOperation.ErrorType errorType
		{
			get { return m_errorType; }
		}

		/// <summary>
		/// Resets the stall tracking so every new attempt, including CRC and stall restarts, gets a
		/// full timeout window.
		/// </summary>
		protected void StartWebRequest(string url)
		{
			m_webRequest = UnityWebRequest.GetAssetBundle(url, m_hash, m_crc);
			m_webRequest.Send();
			m_previousDownloadedByteCount = 0;
			m_downloadTimeoutTimer = Time.realtimeSinceStartup;
		}

		protected override bool Update()
		{
			if (m_webRequest.isDone)
			{
				if (m_webRequest.isError)
				{
					// A nonzero CRC gets one more try with m_crc set to 0, which tells Unity to
					// skip the integrity check; a second failure then falls through to a Web
					// error.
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
					m_errorType = AssetBundleLoadOperation.ErrorType.Web;
					m_webRequest.Dispose();
					m_webRequest = null;
					return true;
				}
				AssetBundle bundle = DownloadHandlerAssetBundle.GetContent(m_webRequest);
				if (null == bundle)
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
					m_errorType = AssetBundleLoadOperation.ErrorType.Load;
					m_webRequest.Dispose();
					m_webRequest = null;
					return true;
				}

				// The URL is read before Dispose because the request can't be used afterwards.
				string checkUrl = m_webRequest.url;
				m_webRequest.Dispose();
				m_webRequest = null;

				// Confirms the download actually landed in the cache for this hash, since filling
				// the cache is the only result of this operation.
				if (!Caching.IsVersionCached(checkUrl, m_hash))
				{
					Debug.LogWarningFormat("[Bundle] Failed to cache bundle at '{0}' ({1}).", checkUrl, m_hash);
					Debug.LogWarningFormat("[Bundle] Caching state: enabled: {0}, ready: {1}, free: {2}, occupied: {3}, maximum: {4}", Caching.enabled, Caching.ready, Caching.spaceFree, Caching.spaceOccupied, Caching.maximumAvailableDiskSpace);

					m_error = "Failed to cache AssetBundle with name \"" + m_name + "\".";
					m_errorType = AssetBundleLoadOperation.ErrorType.Caching;
					// The bundle is unloaded together with its loaded objects on both the failure
					// and the success path.
					bundle.Unload(true);
					return true;
				}
				bundle.Unload(true);

				return true;
			}

			// A stall counts only when downloadedBytes hasn't grown; any growth resets the timer.
			// For example, after one retry a request with no new bytes for over 10 s is restarted
			// again.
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
						// RetryDownload has already set the Timeout error, so this ends the
						// operation as failed.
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
		/// The count is incremented only after a restart, so counts 0, 1 and 2 allow retries and
		/// the fourth stall fails; CRC restarts don't use up this count.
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
			m_errorType = AssetBundleLoadOperation.ErrorType.Timeout;
			return false;
		}

		/// <summary>
		/// Has no effect once the operation is done; otherwise it releases the request and records
		/// a Cancelled error.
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

			m_error = "Cancelled.";
			m_errorType = AssetBundleLoadOperation.ErrorType.Cancelled;
		}
	}
}
