using System;
using Assets.Code.Core.Json;
using com.pelnerix.omg.bundle;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Data asset whose game data (T) is kept apart from the asset, as a JSON file named by
/// GetFileName() (e.g. "tradingCards/12.json") in the "data/bin" bundle. The data is read on the
/// first LoadData or Data access; that bundle must be loaded by then. Abstract members of the data
/// carry their class in a "$type" entry.
/// </summary>
public abstract class SerializableData<T> : ScriptableObject where T : class
{
	public const string DataBundleName = "data/bin";

	private static JsonSerializerSettings s_jsonSettings;

	private T m_data;
	private bool m_dataLoaded;

	/// <summary>
	/// Null when the data file is missing or unreadable.
	/// </summary>
	public T Data
	{
		get
		{
			if (!m_dataLoaded)
			{
				LoadData();
			}
			return m_data;
		}
	}

	/// <summary>
	/// Default data of a new asset.
	/// </summary>
	public abstract T CreateNewData();

	/// <summary>
	/// Path of the data file in the data bundle.
	/// </summary>
	public abstract string GetFileName();

	public virtual string GetVisibleName()
	{
		return name;
	}

	/// <summary>
	/// Reads the data again from the data bundle; errors are logged and leave Data null.
	/// </summary>
	public virtual void LoadData()
	{
		m_dataLoaded = true;
		m_data = null;

		string fileName = GetFileName();
		TextAsset textAsset = AssetBundleManager.LoadAssetImmediate<TextAsset>(DataBundleName, fileName);
		if (null == textAsset)
		{
			Debug.LogErrorFormat("[SerializableData] No data file '{0}' for '{1}'.", fileName, name);
			return;
		}

		try
		{
			m_data = JsonConvert.DeserializeObject<T>(textAsset.text, JsonSettings);
		}
		catch (JsonException e)
		{
			Debug.LogErrorFormat("[SerializableData] Invalid data file '{0}' for '{1}': {2}", fileName, name, e.Message);
		}
	}

	protected static JsonSerializerSettings JsonSettings
	{
		get
		{
			if (null == s_jsonSettings)
			{
				s_jsonSettings = new JsonSerializerSettings
				{
					TypeNameHandling = TypeNameHandling.Auto,
					Converters = GameDataSerialization.JSON_SETTINGS.Converters
				};
			}
			return s_jsonSettings;
		}
	}
}
