using System;
using System.Collections;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// One entry of the server list. Its service addresses (UrlsConf) are asked from
/// ServiceAddressProviderUrl, where {version}, {build}, {platform} and {platformGroup} are filled
/// in first.
/// </summary>
public class ServerInfo
{
	public string Name { get; set; }

	public string ServiceAddressProviderUrl { get; set; }

	/// <summary>
	/// Null until AsyncLoadUrls has read a valid answer.
	/// </summary>
	[JsonIgnore]
	public UrlsConf Urls { get; private set; }

	/// <summary>
	/// HTTP status of the last AsyncLoadUrls, 0 when no answer came.
	/// </summary>
	[JsonIgnore]
	public int ResponseCode { get; private set; }

	public IEnumerator AsyncLoadUrls()
	{
		string url = BuildInfoHelper.FormatURL(ServiceAddressProviderUrl);

		UnityWebRequest request = UnityWebRequest.Get(url);
		yield return request.Send();

		ResponseCode = request.isError ? 0 : (int)request.responseCode;

		if (request.isError)
		{
			Debug.LogError("[ServerInfo] " + Name + ": no answer from " + url + ": " + request.error);
		}
		else if (ResponseCode == 200)
		{
			try
			{
				UrlsConf urls = JsonConvert.DeserializeObject<UrlsConf>(request.downloadHandler.text);
				// ${dyn.ip} in the answer stands for the host that gave it.
				urls.WithDynHost(new Uri(url).Host);
				Urls = urls;
			}
			catch (Exception e)
			{
				Debug.LogError("[ServerInfo] " + Name + ": bad service addresses from " + url + ": " + e.Message);
			}
		}

		request.Dispose();
	}

	public override string ToString()
	{
		return Name + " (" + ServiceAddressProviderUrl + ")";
	}
}
