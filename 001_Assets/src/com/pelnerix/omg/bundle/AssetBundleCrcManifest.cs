using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using UnityEngine;

namespace com.pelnerix.omg.bundle
{
	/// <summary>
	/// The "&lt;manifest url&gt;.crc.manifest" file published beside the bundles, in JSON:
	/// { "build": "1.0.0", "crc": 1234, "bundles": { "data/cards": 5678, ... } }.
	/// build is the client version the bundles were built for, crc the manifest bundle's CRC and
	/// bundles the CRC of each bundle (0 or missing: no check).
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class AssetBundleCrcManifest
	{
		[JsonProperty("build")]
		private string m_build;

		[JsonProperty("crc")]
		private uint m_crc;

		[JsonProperty("bundles")]
		private Dictionary<string, uint> m_bundles = new Dictionary<string, uint>();

		public string build
		{
			get { return m_build; }
		}

		public uint crc
		{
			get { return m_crc; }
		}

		public uint GetBundleCrc(string assetBundleName)
		{
			uint bundleCrc;
			if (m_bundles != null && m_bundles.TryGetValue(assetBundleName, out bundleCrc))
			{
				return bundleCrc;
			}

			return 0;
		}

		/// <summary>
		/// Returns null, after logging, when the data is not a valid manifest.
		/// </summary>
		public static AssetBundleCrcManifest Create(byte[] data)
		{
			if (data == null || data.Length == 0)
			{
				Debug.LogError("[Bundle] Empty CRC manifest.");
				return null;
			}

			try
			{
				return JsonConvert.DeserializeObject<AssetBundleCrcManifest>(Encoding.UTF8.GetString(data));
			}
			catch (JsonException e)
			{
				Debug.LogError("[Bundle] Invalid CRC manifest: " + e.Message);
				return null;
			}
		}
	}
}
