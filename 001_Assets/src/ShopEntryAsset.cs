using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// Editor asset for a shop entry; the uuid sets both its id and its file name.
/// </summary>
public class ShopEntryAsset : SerializableData<ShopEntry>
{
	/// <summary>
	/// The server will receive this value as insteadof the name.
	/// Please do not change without back :)
	/// </summary>
	[SerializeField, NonEditable]
	private uint m_uuid;

	public override ShopEntry CreateNewData()
	{
		return new ShopEntry()
		{
			Id = Id,
		};
	}

	public override string GetFileName()
	{
		// For example, uuid 12 gives "shopEntries/12.json".
		return "shopEntries/" + m_uuid + ".json";
	}

	public ShopEntryId Id
	{
		get
		{
			return (ShopEntryId)m_uuid;
		}
	}
}
