using com.pelnerix.omg.data;
using com.pelnerix.omg.bundle;
using UnityEngine;

/// <summary>
/// Editor asset for one card back; sprite and deck texture both load from the same factories
/// bundle.
/// </summary>
public class CardBackAsset : SerializableData<CardBackData>
{
	/// <summary>
	/// The server will receive this value as insteadof the name.
	/// Please do not change without back :)
	/// </summary>
	[SerializeField, NonEditable]
	private uint m_uuid;
	[SerializeField]
	private SpritePath m_backSprite;
	[SerializeField]
    private TexturePath m_deckTexture;

	public SpritePath BackSpritePath
	{
		get
		{
			return m_backSprite;
		}
	}

    /// <summary>
    /// Path to the texture that replace illustration (base64) for dofus cards with this card back 
    /// </summary>
    public TexturePath DeckTexturePath
    {
        get
        {
            return m_deckTexture;
        }
    }

    /// <summary>
    /// Each read loads synchronously, so callers that read it often should cache the result.
    /// </summary>
    public Sprite BackSprite
    {
        get
        {
            return m_backSprite.LoadImmediate("factories/prefab_factories");
        }
    }

    public Texture DeckTexture
    {
        get
        {
            return m_deckTexture.LoadImmediate("factories/prefab_factories");
        }
    }

    public CardBackId Id
	{
		get
		{
			return (CardBackId)m_uuid;
		}
	}

	public override CardBackData CreateNewData()
	{
		// New card back data starts with the flag false and a default God.
		return new CardBackData(Id, false, default(God));
	}

	/// <summary>
	/// For example, uuid 7 gives "cardBacks/7.json".
	/// </summary>
	public override string GetFileName()
	{
		return "cardBacks/" + m_uuid + ".json";
	}
}
