/*
 * Holds endpoint configuration that is JSON-deserialised with Newtonsoft: service URLs, a build
 * profile, and host/port data for the game and chat servers. `WithDynHost` swaps a placeholder in
 * every host and URL for a supplied host. `ServerData.ToSpin` turns a host and port into connector
 * `NetworkSettings`.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pelnerix.OMG;
using Pelnerix.OMG.Network;
using Pelnerix.Spin.Connector;
using Pelnerix.Spin.Connector.Network;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

public class UrlsConf
{
	public string HaapiUrl { get; set; }
	public string BundlesUrl { get; set; }

	public string PelnerixShopUrl { get; set; }

	public string ShopArticleUrl { get; set; }

	public string GCSUrl { get; set; }

	public string ManageAccountUrl { get; set; }

	public string CreateAccountUrl { get; set; }

	public string LostPasswordUrl { get; set; }

	public string DownloadKrosmagaUrl { get; set; }

	 /// <summary>
	 /// Read and written as the enum member's name rather than its number.
	 /// </summary>
	 [JsonConverter(typeof(StringEnumConverter))]
	public BuildProfile ServerProfile { get; set; }

	public ServerData Server { get; set; }

	public ChatServerData Chat { get; set; }

	/// <summary>
	/// `Server`, `Chat` and every URL must be non-null first, because `ReplaceDynHost` calls
	/// `string.Replace` on each value and a null throws. For example, a `Chat.Host` of "${dyn.ip}"
	/// with argument "host-a" becomes "host-a"; values without the placeholder stay unchanged.
	/// </summary>
	public void WithDynHost(string serviceAddressProviderHost)
	{
		Server.Host = ReplaceDynHost(Server.Host, serviceAddressProviderHost);
		Chat.Host = ReplaceDynHost(Chat.Host, serviceAddressProviderHost);
		HaapiUrl = ReplaceDynHost(HaapiUrl, serviceAddressProviderHost);
		BundlesUrl = ReplaceDynHost(BundlesUrl, serviceAddressProviderHost);
		PelnerixShopUrl = ReplaceDynHost(PelnerixShopUrl, serviceAddressProviderHost);
		ShopArticleUrl = ReplaceDynHost(ShopArticleUrl, serviceAddressProviderHost);
		GCSUrl = ReplaceDynHost(GCSUrl, serviceAddressProviderHost);
		ManageAccountUrl = ReplaceDynHost(ManageAccountUrl, serviceAddressProviderHost);
		CreateAccountUrl = ReplaceDynHost(CreateAccountUrl, serviceAddressProviderHost);
		LostPasswordUrl = ReplaceDynHost(LostPasswordUrl, serviceAddressProviderHost);
		DownloadKrosmagaUrl = ReplaceDynHost(DownloadKrosmagaUrl, serviceAddressProviderHost);
	}

	private string ReplaceDynHost(string host, string serviceAddressProviderHost)
	{
		return host.Replace("${dyn.ip}", serviceAddressProviderHost);
	}

	public class ServerData
	{
		public string Host { get; set; }

		public int Port { get; set; }

		/// <summary>
		/// This is a fixed value, independent of `Port`, and cannot be set from configuration.
		/// </summary>
		public int PrefetchPort => 4991;

		/// <summary>
		/// `Port` is formatted with the invariant culture so the text holds plain digits, for
		/// example 5555 becomes "5555".
		/// </summary>
		public NetworkSettings ToSpin()
		{
			IDictionary<string, string> networkConfiguration = new Dictionary<string, string>
			{
				{"hostname", Host},
				{"port", Port.ToString(CultureInfo.InvariantCulture)}
			};
			return new NetworkSettings(networkConfiguration);
		}
	}

	/// <summary>
	/// Adds service name and version to the inherited host and port; the inherited `ToSpin` does
	/// not include them.
	/// </summary>
	public class ChatServerData : ServerData
	{
		public string ServiceName { get; set; }

		public string ServiceVersion { get; set; }
	}
}
