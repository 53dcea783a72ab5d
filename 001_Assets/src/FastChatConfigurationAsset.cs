using com.pelnerix.omg.data;

/// <summary>
/// Settings of the fast chat of a match (how many messages in how many seconds), read from the
/// data bundle's fastChatConfig.json.
/// </summary>
public class FastChatConfigurationAsset : SerializableData<FastChatConfigData>
{
	public override FastChatConfigData CreateNewData()
	{
		return new FastChatConfigData();
	}

	public override string GetFileName()
	{
		return "fastChatConfig.json";
	}
}
