using System;
using System.Collections;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Application settings read from ApplicationConf.json in the streaming assets, beside VERSION.txt.
/// </summary>
public class ApplicationConf
{
	public const string FileName = "ApplicationConf.json";

	/// <summary>
	/// Logs every message sent to and received from the game and chat servers.
	/// </summary>
	public bool LogServerMessage { get; set; }

	/// <summary>
	/// Connects the chat once the game is initialized.
	/// </summary>
	public bool UseChat { get; set; }

	/// <summary>
	/// Base address of the streamed videos; must end with its slash.
	/// </summary>
	public string VideoUrl { get; set; }

	/// <summary>
	/// Reads the file the same way BuildInfo reads VERSION.txt. A missing or unreadable file is
	/// logged and the defaults (no logging, no chat, no video address) are handed over instead.
	/// </summary>
	public static IEnumerator ReadFromConfigFile(Action<ApplicationConf> onRead)
	{
		string text = null;
		yield return ConfigFile.Read(FileName, t => text = t);

		ApplicationConf conf = null;
		if (text != null)
		{
			try
			{
				conf = JsonConvert.DeserializeObject<ApplicationConf>(text);
			}
			catch (JsonException e)
			{
				Debug.LogError("[ApplicationConf] " + FileName + " is not valid: " + e.Message);
			}
		}

		if (conf == null)
		{
			conf = new ApplicationConf();
		}

		onRead(conf);
	}
}
