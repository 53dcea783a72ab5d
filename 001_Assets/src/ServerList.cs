using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// The servers the player can log in to, read from ServerList.json in the streaming assets: a JSON
/// array of { "Name", "ServiceAddressProviderUrl" }.
/// </summary>
public static class ServerList
{
	public const string FileName = "ServerList.json";

	/// <summary>
	/// A missing or unreadable file is logged and an empty list is handed over.
	/// </summary>
	public static IEnumerator ReadFromConfigFile(Action<IEnumerable<ServerInfo>> onRead)
	{
		string text = null;
		yield return ConfigFile.Read(FileName, t => text = t);

		List<ServerInfo> servers = null;
		if (text != null)
		{
			try
			{
				servers = JsonConvert.DeserializeObject<List<ServerInfo>>(text);
			}
			catch (JsonException e)
			{
				Debug.LogError("[ServerList] " + FileName + " is not valid: " + e.Message);
			}
		}

		onRead(servers ?? new List<ServerInfo>());
	}
}
