using System;
using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// Reads a text file of the streaming assets (through WWW, so it works where they sit in an archive).
/// </summary>
public static class ConfigFile
{
	public static IEnumerator Read(string fileName, Action<string> onRead)
	{
		string url = Path.Combine(Application.streamingAssetsPath, fileName);
		if (!url.Contains("://"))
		{
			url = "file://" + url;
		}

		WWW loader = new WWW(url);
		while (!loader.isDone)
		{
			yield return null;
		}

		if (!string.IsNullOrEmpty(loader.error))
		{
			Debug.LogError("[ConfigFile] cannot read " + url + ": " + loader.error);
			onRead(null);
		}
		else
		{
			onRead(loader.text);
		}
	}
}
