/*
 * Describes one booster kind as a serialized asset. Its numeric uuid gives both its BoosterId and
 * its data file path, and it holds paths to a sprite, two prefabs and two shop animations. The
 * sprite and prefab getters load synchronously from the "boosters" bundle each time they are
 * called.
 */
using com.pelnerix.omg.data;
using com.pelnerix.omg.bundle;
using UnityEngine;

public class BoosterAsset : SerializableData<BoosterData>
{
    /// <summary>
	/// The server will receive this value as insteadof the name.
	/// Please do not change without back :)
	/// </summary>
	[SerializeField, NonEditable]
	private uint m_uuid;

    /// <summary>
    /// Unity stores enum fields by their integer value, so renumbering these members changes the
    /// tier read from existing assets.
    /// </summary>
    public enum BoosterType
    {
        BRONZE = 0,
        SILVER = 1,
        GOLD = 2,
    }

    [SerializeField]
    private BoosterType m_type;

    [SerializeField]
    private SpritePath m_questRewardSprite;
    
    [SerializeField]
    private PrefabPath m_openBoosterPrefab;

    [SerializeField]
    private PrefabPath m_boosterRewardFXPrefab;

    [SerializeField]
    private GAFAnimationPath m_shopPackAnimation;

    [SerializeField]
    private GAFAnimationPath m_shopSingleAnimation;

    public override BoosterData CreateNewData()
    {
        // The new data carries the same id as the asset, so the two stay matched.
        return new BoosterData { Id = Id };
    }

    public override string GetFileName()
    {
        // For a uuid of 12 this gives "boosters/12.json".
        return "boosters/" + m_uuid + ".json";
    }

    public BoosterId Id
    {
        get
        {
            // This is a plain cast of the uuid, with no lookup involved.
            return (BoosterId)m_uuid;
        }
    }

    public BoosterType Type
    {
        get
        {
            return m_type;
        }
    }

    public SpritePath QuestSpritePath
    {
        get
        {
            return m_questRewardSprite;
        }
    }

    public PrefabPath OpenBoosterPrefabPath
    {
        get
        {
            return m_openBoosterPrefab;
        }
    }

    public PrefabPath BoosterRewardFXPrefabPath
    {
        get
        {
            return m_boosterRewardFXPrefab;
        }
    }

    public GAFAnimationPath ShopPackAnimation
    {
        get
        {
            return m_shopPackAnimation;
        }
    }

    public GAFAnimationPath ShopSingleAnimation
    {
        get
        {
            return m_shopSingleAnimation;
        }
    }

    public Sprite GetQuestRewardSprite()
    {
        // The sprite loads on every call, with no caching here. The two prefab getters below use
        // the same bundle name.
        return m_questRewardSprite.LoadImmediate("boosters");
    }

    public GameObject GetOpenBoosterPrefab()
    {
        return m_openBoosterPrefab.LoadImmediate("boosters");
    }

    public GameObject GetBoosterRewardFXPrefab()
    {
        return m_boosterRewardFXPrefab.LoadImmediate("boosters");
    }
}
