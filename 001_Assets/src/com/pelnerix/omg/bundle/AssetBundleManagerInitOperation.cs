/*
 * Initializes bundle loading in three stages. It first downloads the manifest bundle at the given
 * URL, then loads its AssetBundleManifest asset asynchronously, and finally downloads the matching
 * .crc.manifest file and builds an AssetBundleCrcManifest from its bytes. Update moves through
 * these stages, using m_webRequestIsLoadingCrc to tell which download is active. It waits while
 * Unity's cache is enabled but not yet ready. Both downloads use one stall timer and one retry
 * count, and a web error in either stage ends the operation.
 */
using Assets.Code.Core;
using UnityEngine;
using UnityEngine.Networking;

namespace com.pelnerix.omg.bundle
{
	public class AssetBundleManagerInitOperation : AssetBundleOperation
	{
		/// <summary>
		/// Public so that other code can read the same limits: three restarts and a 5 s base
		/// timeout that grows per retry.
		/// </summary>
		public const int RetriesBeforeFailure = 3;
		public const float BaseDownloadTimeout = 5f;

		protected AssetBundleManifest			m_manifest;
		protected AssetBundleRequest			m_request;

		protected UnityWebRequest				m_webRequest;
		protected DownloadHandlerAssetBundle	m_downloadHandler;

		protected AssetBundleCrcManifest		m_crcManifest;
		protected string						m_crcManifestUrl;

		protected bool							m_webRequestIsLoadingCrc;
		protected ulong							m_previousDownloadedByteCount;
		protected float							m_downloadTimeoutTimer;
		protected int							m_downloadRetryCount;

		public AssetBundleManagerInitOperation(string url)
			: base(false)
		{
			// NOTE: For security reasons the assetbundle manifest upon initial population will always
			//       be loaded first by this operation to verify that we are working with and
			//       up-to-date manifest. To prevent CDN from serving old copy of file we provide this
			//       random string.
			string random = "?" + Random.Range(10000000, 99999999);
			string path = url + random;

			// The suffix goes before the same random query, so both requests share one value; for
			// example "Android?12345678" pairs with "Android.crc.manifest?12345678".
			m_crcManifestUrl = url + ".crc.manifest" + random;
			StartWebRequest(path);
		}

		public AssetBundleManifest manifest
		{
			get { return m_manifest; }
		}

		public AssetBundleCrcManifest crcManifest
		{
			get { return m_crcManifest; }
		}

		protected void StartWebRequest(string url)
		{
			// A CRC of 0 skips Unity's integrity check for the manifest bundle; the handler is
			// kept so the bundle can be read after the request finishes.
			m_downloadHandler = new DownloadHandlerAssetBundle(url, 0);
			m_webRequest = UnityWebRequest.Get(url);
			m_webRequest.downloadHandler = m_downloadHandler;
			m_webRequest.Send();
			m_downloadTimeoutTimer = Time.realtimeSinceStartup;
			m_previousDownloadedByteCount = 0;
		}

		protected void StartCrcWebRequest()
		{
			// Uses the default handler, so Update can read the raw bytes through
			// downloadHandler.data.
			m_webRequest = UnityWebRequest.Get(m_crcManifestUrl);
			m_webRequest.Send();
			m_downloadTimeoutTimer = Time.realtimeSinceStartup;
			m_previousDownloadedByteCount = 0;
		}

		protected override bool Update()
		{
			if (Caching.enabled && !Caching.ready)
			{
				return false;
			}

			if (null != m_webRequest)
			{
				if (m_webRequest.isDone)
				{
					// Errors end either stage at once without a retry; only stalls are retried.
					if (m_webRequest.isError)
					{
						m_error = m_webRequest.error;
						m_webRequest.Dispose();
						m_webRequest = null;
						m_downloadHandler = null;
						return true;
					}

					// The CRC download is the last stage, so finishing it completes the operation.
					if (m_webRequestIsLoadingCrc)
					{
						// Fetch CRC manifest.
						byte[] data = m_webRequest.downloadHandler.data;
						m_crcManifest = AssetBundleCrcManifest.Create(data);
						m_webRequest.Dispose();
						m_webRequest = null;
						return true;
					}
					
					// Manifest loaded. Proceed with its inner data.
					AssetBundle bundle = m_downloadHandler.assetBundle;
					m_webRequest.Dispose();
					m_webRequest = null;
					m_downloadHandler = null;
					if (null == bundle)
					{
						m_error = "Failed to load AssetBundleManifest Bundle";
						return true;
					}
					// Loads the manifest under the fixed asset name "AssetBundleManifest" that
					// Update expects inside the manifest bundle.
					m_request = bundle.LoadAssetAsync<AssetBundleManifest>("AssetBundleManifest");
				}
				else
				{
					// A stall counts only when downloadedBytes hasn't grown; any growth resets the
					// timer.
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
			}

			if (null != m_request)
			{
				if (m_request.isDone)
				{
					m_manifest = (AssetBundleManifest)m_request.asset;
					m_request = null;

					// Proceed with CRC download.
					m_webRequestIsLoadingCrc = true;
					StartCrcWebRequest();
				}

				return false;
			}

			// Reached only when no download and no manifest load is pending.
			Debug.LogError("AssetBundleManagerInitOperation.MoveNext called after operation was completed.");
			return true;
		}

		/// <summary>
		/// The retry count isn't reset between stages. With two retries used on the manifest, the
		/// CRC download has one retry left and a first timeout of 15 s.
		/// </summary>
		protected bool RetryDownload()
		{
			if (m_downloadRetryCount < RetriesBeforeFailure)
			{
				string url = m_webRequest.url;
				m_webRequest.Abort();
				m_webRequest.Dispose();
				if (m_webRequestIsLoadingCrc)
				{
					StartCrcWebRequest();
				}
				else
				{
					StartWebRequest(url);
				}
				m_downloadRetryCount++;
				Debug.LogWarning("[Bundle] Retrying download of bundle manifest at '" + url + "':  Try " + m_downloadRetryCount + " of " + RetriesBeforeFailure + ".");

				return true;
			}

			m_webRequest.Abort();
			m_webRequest.Dispose();
			m_webRequest = null;
			m_downloadHandler = null;
			m_error = "Timeout.";
			return false;
		}

		/// <summary>
		/// Releases any live request and pending asset load, then marks the operation done through
		/// the base class, leaving error as it was.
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
				m_downloadHandler = null;
			}

			m_request = null;
			base.Cancel();
		}
	}
}
