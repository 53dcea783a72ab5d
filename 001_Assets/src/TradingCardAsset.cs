using System;
using com.pelnerix.omg.data;
using com.pelnerix.omg.bundle;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Editor asset for a collectible card; its visuals load from a bundle named after this asset.
/// </summary>
public class TradingCardAsset : SerializableData<TradingCard>
{
	/// <summary>
	/// The server will receive this value as insteadof the name.
	/// Please do not change without back :)
	/// </summary>
	[SerializeField, NonEditable]
	private uint m_uuid;
	
	[SerializeField]
	private MaterialPath m_infiniteMaterial;

	[SerializeField]
	private SpritePath m_illustration;

	[SerializeField]
	private CardDataAsset m_cardDataAsset;

	public TradingCardId Id
	{
		get
		{
			return (TradingCardId)m_uuid;
		}
	}

	public MaterialPath InfiniteMaterialPath
	{
		get
		{
			return m_infiniteMaterial;
		}
	}

	/// <summary>
	/// The bundle name comes from the asset name, so renaming the asset changes which bundle is
	/// read.
	/// </summary>
	public Material LoadInfiniteMaterialImmediate()
	{
		return m_infiniteMaterial.LoadImmediate(AssetBundleUtility.GetTradingCardAssetsBundleName(name));
	}

	public SpritePath IllustrationPath
	{
		get
		{
			return m_illustration;
		}
	}

	public Sprite LoadIllustrationImmediate()
	{
		return m_illustration.LoadImmediate(AssetBundleUtility.GetTradingCardAssetsBundleName(name));
	}

	/// <summary>
	/// Card data asset type of this card.
	/// </summary>
	public CardType CardType
	{
		// Throws when no card data asset is linked, unlike ModelDefinition, which returns null.
		get
		{
			return m_cardDataAsset.Type;
		}
	}

	/// <summary>
	/// The card model definition associated with this card.
	/// May be different depending on the card type.
	/// </summary>
	public CardModelDefinition ModelDefinition
	{
		get
		{
			if (m_cardDataAsset == null)
			{
				return null;
			}

			return m_cardDataAsset.ModelDefinition;
		}
	}

	public SummonDefinition SummonModelDefinition
	{
		get
		{
			return ModelDefinition as SummonDefinition;
		}
	}

	public AoeDefinition AoeModelDefinition
	{
		get
		{
			return ModelDefinition as AoeDefinition;
		}
	}

	/// <summary>
	/// Underlying card data.
	/// </summary>
	public CardData CardData
	{
		get
		{
			if (m_cardDataAsset == null)
			{
				return null;
			}

			return m_cardDataAsset.Data;
		}
	}

	/// <summary>
	/// Indicates whether the card is a debug card.
	/// </summary>
	public bool IsDebugCard
	{
		get
		{
			// Throws when CardData is null, for example when no card data asset is linked.
			return CardData.IsDebugCard;
		}
	}

	public bool IsVisibleInCollection
	{
		get
		{
			// Collection cards must be a spell, summon or AoE, not debug, not a token, and have an
			// extension id above zero.
			return m_cardDataAsset.IsSpellOrSummonOrAoe && !IsDebugCard && !CardData.IsToken && Data.ExtensionId > 0;
		}
	}

	public CardDataAsset CardDataAsset
	{
		get
		{
			return m_cardDataAsset;
		}
	}

	public override TradingCard CreateNewData()
	{
		// New trading card data starts with a default card data id.
		return new TradingCard(Id, default(CardDataId), 0, true, false);
	}

	public override string GetFileName()
	{
		return "tradingCards/" + m_uuid + ".json";
	}

	public override void LoadData()
	{
		// The linked card data loads first, so it is ready when this card's own data loads.
		if (m_cardDataAsset != null)
		{
			m_cardDataAsset.LoadData();
		}
		base.LoadData();
	}
}
