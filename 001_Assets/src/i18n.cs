/*
 * Mostly extension methods that turn game data into displayed text by building a localization key
 * from a fixed prefix plus an Id or enum value and passing it to GameSingleton.GetText. Each key
 * family has its own prefix, so the same Id under different prefixes gives different strings.
 */
using UnityEngine;
using Assets.Code.Chat;
using Assets.Code.Game.Datas.Cards;
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Games.ShopPublicProtocol;
// ReSharper disable InconsistentNaming

public static class i18n
{
    /// <summary>
    /// Shares its prefix with the ShopEntryAsset overload, so an item and an asset with the same Id
    /// show the same title.
    /// </summary>
    public static string DisplayedTitle(this ItemListEvent.Types.Item item)
    {
        return GameSingleton.GetText("SHOP_ENTRY_NAME_" + item.Id);
    }
    
    public static string DisplayedDescription(this ItemListEvent.Types.Item item)
    {
        return GameSingleton.GetText("SHOP_ENTRY_DESCRIPTION_" + item.Id);
    }
    
    public static string DisplayedTitle(this ShopEntryAsset asset)
    {
        return GameSingleton.GetText("SHOP_ENTRY_NAME_" + asset.Id);
    }
    
    public static string DisplayedDescription(this ShopEntryAsset asset)
    {
        return GameSingleton.GetText("SHOP_ENTRY_DESCRIPTION_" + asset.Id);
    }
    
    public static string DisplayedName(this CardDataAsset cardData)
    {
        return GameSingleton.GetText("CARD_NAME_" + cardData.Id);
    }
    
    /// <summary>
    /// Uses the Id of Data under its own EVOLUTIVECARD_NAME_ prefix rather than the CARD_NAME_ key
    /// of a plain card.
    /// </summary>
    public static string DisplayedName(this EvolutiveCardAsset cardData)
    {
        return GameSingleton.GetText("EVOLUTIVECARD_NAME_" + cardData.Data.Id);
    }
    
    /// <summary>
    /// Delegates to the CardDataAsset overload, so a trading card shows the same name key as its
    /// card data; a null CardDataAsset throws when its Id is read.
    /// </summary>
    public static string DisplayedName(this TradingCardAsset card)
    {
        return card.CardDataAsset.DisplayedName();
    }
    
    public static string DisplayedName(this CardBackAsset cardBack)
    {
        return GameSingleton.GetText("CARDBACK_NAME_" + cardBack.Id);
    }
    
    public static string DisplayedDescription(this CardBackAsset cardBack)
    {
        return GameSingleton.GetText("CARDBACK_DESC_" + cardBack.Id);
    }

    public static string DisplayedDescription(this CardDataAsset cardData)
    {
        return GameSingleton.GetText("CARD_DESC_" + cardData.Id);
    }

    public static string DisplayedDescription(this TradingCardAsset card)
    {
        return card.CardDataAsset.DisplayedDescription();
    }
    
    /// <summary>
    /// Concatenating an enum uses its member name, so the key is GOD_ followed by that name; a
    /// value without a named member gives its number instead.
    /// </summary>
    public static string DisplayedText(this God god)
    {
        return GameSingleton.GetText("GOD_" + god);
    }

    public static string DisplayedFullNameText(this God god)
    {
        return GameSingleton.GetText("GOD_FULLNAME_" + god);
    }

    public static string DisplayedText(this DofusType dofus)
    {
        return GameSingleton.GetText("DOFUS_" + dofus);
    }

    public static string DisplayedText(this SummonFamily family)
    {
        return GameSingleton.GetText("FAMILY_" + family);
    }

    /// <summary>
    /// Pairs with DisplayedName below, using CAPACITY_DESC_ instead of CAPACITY_NAME_.
    /// </summary>
    public static string DisplayeDescription(this CardCapacity capacity )
    {
        return GameSingleton.GetText("CAPACITY_DESC_" + capacity);
    }

    public static string DisplayedName(this CardCapacity capacity)
    {
        return GameSingleton.GetText("CAPACITY_NAME_" + capacity);
    }

    public static string DisplayedText(this CardRarity rarity)
    {
        return GameSingleton.GetText("RARITY_" + rarity);
    }

    public static string DisplayedText(this ChatStatus status)
    {
        return GameSingleton.GetText("CHAT_OCCUPATION_" + status);
    }

    /// <summary>
    /// Not an extension method, and valid numbers start at 1. Example: 3 gives EXTENSION_NAME_3,
    /// while 0 logs an error and returns the unlocalized "extension 0".
    /// </summary>
    public static string DisplayedExtensionName(int extension)
    {
        if (extension <= 0)
        {
            Debug.LogError("Extension " + extension + " not valid");
            return "extension " + extension;
        }
        return GameSingleton.GetText("EXTENSION_NAME_" + extension);
    }

    /// <summary>
    /// Quest names and descriptions use separate QUEST_NAME_ and QUEST_DESC_ keys on the same Id.
    /// </summary>
    public static string DisplayedName(this Quest quest)
    {
        return GameSingleton.GetText("QUEST_NAME_" + quest.Id);
    }

    public static string DisplayedDescription(this Quest quest)
    {
        return GameSingleton.GetText("QUEST_DESC_" + quest.Id);
    }
    
    public static string DisplayedText(this OfferingType type)
    {
        return GameSingleton.GetText("OFFERING_TYPE_" + type);
    }

    /// <summary>
    /// Offerings key on their Id, while OfferingType above keys on the enum name.
    /// </summary>
    public static string DisplayedName(this OfferingAsset offering)
    {
        return GameSingleton.GetText("OFFERING_NAME_" + offering.Id);
    }

    public static string DisplayedDescription(this OfferingAsset offering)
    {
        return GameSingleton.GetText("OFFERING_DESC_" + offering.Id);
    }
}
