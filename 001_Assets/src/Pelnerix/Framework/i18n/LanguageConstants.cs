/*
 * Holds the key prefixes that are joined with an item or enum name to form i18n text keys, plus
 * two scans that pull runs of keys out of i18nTextKey by prefix. Both scans expect the matching
 * names to sit next to each other in the enum. They also cast a name's index directly to
 * i18nTextKey, so each name's position must equal its value.
 */
using System;
using System.Collections.Generic;
using com.pelnerix.omg.data;

namespace Pelnerix.Framework.i18n
{
	/// <summary>
	/// Static class providing constants to build runtime access to language file.
	/// </summary>
	public static class LanguageConstants
	{
		public const string PREFIX_CARDBACK_NAME = "CARDBACK_NAME_";
		public const string PREFIX_CARDBACK_DESC = "CARDBACK_DESC_";
		public const string PREFIX_CARD_NAME = "CARD_NAME_";
		public const string PREFIX_CARD_DESC = "CARD_DESC_";
		public const string PREFIX_EVOLUTIVECARD_NAME = "EVOLUTIVECARD_NAME_";
		public const string PREFIX_OFFERING_NAME = "OFFERING_NAME_";
		public const string PREFIX_OFFERING_DESC = "OFFERING_DESC_";
		public const string PREFIX_ENUM_OFFERING_TYPE = "OFFERING_TYPE_";
		public const string PREFIX_ENUM_FAMILY = "FAMILY_";
		public const string PREFIX_ENUM_GOD = "GOD_";
		public const string PREFIX_ENUM_GOD_FULLNAME = "GOD_FULLNAME_";
		public const string PREFIX_ENUM_DOFUS = "DOFUS_";
		public const string PREFIX_ENUM_RARITY = "RARITY_";
		public const string PREFIX_ENUM_CAPACITY_NAME = "CAPACITY_NAME_";
		public const string PREFIX_ENUM_CAPACITY_DESC = "CAPACITY_DESC_";
		public const string PREFIX_ENUM_CHAT_OCCUPATION= "CHAT_OCCUPATION_";
		public const string PREFIX_FASTCHAT_ENTRY= "FASTCHAT_ENTRY_";
		public const string PREFIX_QUEST_NAME = "QUEST_NAME_";
		public const string PREFIX_QUEST_DESC = "QUEST_DESC_";
		public const string PREFIX_EXTENSION_NAME = "EXTENSION_NAME_";
		public const string PREFIX_TIPS = "UI_TIPS_";
		public const string PREFIX_BG = "UI_BG_";
		public const string PREFIX_TUTO_DIALOG = "TUTO_DIALOG_";
		public const string PREFIX_SHOP_BUY_ERROR = "SHOP_ITEM_BUY_ERROR_";
		public const string PREFIX_PLAY_CARD_ERROR_SECONDARY_COST = "PLAY_CARD_ERROR_SECONDARY_COST_";
		public const string PREFIX_SHOP_ENTRY_NAME = "SHOP_ENTRY_NAME_";
		public const string PREFIX_SHOP_ENTRY_DESCRIPTION = "SHOP_ENTRY_DESCRIPTION_";
		public const string PREFIX_SHOP_ENTRY_DETAILS = "SHOP_ENTRY_DETAILS_";
		public const string PREFIX_BOOSTER_NAME = "BOOSTER_NAME_";
		public const string PREFIX_OFFERING_SHEET_NAME = "OFFERING_SHEET_NAME_";
		public const string PREFIX_CUSTOMISATION_NAME = "CUSTOMISATION_NAME_";

		/// <summary>
		/// Starts at index 37 and collects names containing UI_TIPS_ until the first name that does
		/// not match. If the name at index 37 does not match, the result is empty.
		/// </summary>
		public static i18nTextKey[] getTipsKeys()
		{
			var textKeys = Enum.GetNames(typeof(i18nTextKey));
			var listKeys = new List<i18nTextKey>();
			for (int i = 37; i < textKeys.Length; i++)
			{
				// Contains, not StartsWith, so the prefix may appear anywhere in the name.
				if (textKeys[i].Contains(PREFIX_TIPS))
				{
					listKeys.Add((i18nTextKey)i);
				}
				else
				{
					break; // sorted enum
				}
			}
			return listKeys.ToArray();
		}

		/// <summary>
		/// Scans from index 0, skips names until the first match, collects the run of matches that
		/// follows and stops at the first miss after it. When nothing matches, the result is an
		/// empty array.
		/// </summary>
		public static i18nTextKey[] getBackgroundKeys(God god)
		{
			var textKeys = Enum.GetNames(typeof(i18nTextKey));
			var listKeys = new List<i18nTextKey>();
			// For a God value named Abc the prefix is UI_BG_ABC_.
			var prefix = PREFIX_BG + god.ToString().ToUpperInvariant() + "_";
			for (int i = 0; i < textKeys.Length; i++)
			{
				if (textKeys[i].Contains(prefix))
				{
					listKeys.Add((i18nTextKey)i);
				}
				else if (listKeys.Count > 0)
				{
					break; // sorted enum
				}
			}
			return listKeys.ToArray();
		}
	}
}
