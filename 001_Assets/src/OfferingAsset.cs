using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// Editor asset for an offering, stored under its id.
/// </summary>
public class OfferingAsset : SerializableData<OfferingData>
{
	/// <summary>
	/// The server will receive this value as insteadof the name.
	/// Please do not change without back :)
	/// </summary>
	[SerializeField, NonEditable]
	private uint m_id;

	public OfferingId Id
	{
		get
		{
			return (OfferingId)m_id;
		}
	}

	public override OfferingData CreateNewData()
	{
		// The id goes in through the constructor and is then set again in the initializer.
		OfferingData data = new OfferingData((OfferingId)m_id, new BackgroundOfferingDetailsData())
		{
			Id = (OfferingId)m_id,
		};

		return data;
	}

	/// <summary>
	/// For example, id 3 on an asset named "Pack" shows "3 - Pack".
	/// </summary>
	public override string GetVisibleName()
	{
		return "" + Id + " - " + this.name;
	}

	public override string GetFileName()
	{
		return "offerings/" + m_id + ".json";
	}
}
