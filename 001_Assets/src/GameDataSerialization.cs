using System.Collections.Generic;
using Assets.Code.Core.Json;
using Newtonsoft.Json;

/// <summary>
/// JSON settings for the game's data types (ids written as their numbers, colours, vectors):
/// the converters that other serializers of game data take over.
/// </summary>
public static class GameDataSerialization
{
	public static readonly JsonSerializerSettings JSON_SETTINGS = new JsonSerializerSettings
	{
		Converters = new List<JsonConverter>
		{
			new JsonCardDataIdConverter(),
			new JsonCustomisationIdConverter(),
			new JsonDeckPresetIdConverter(),
			new JsonEvolutiveCardIdConverter(),
			new JsonOfferingIdConverter(),
			new JsonOfferingSheetIdConverter(),
			new JsonQuestIdConverter(),
			new JsonSeasonIdConverter(),
			new JsonShopEntryIdConverter(),
			new JsonTradingCardIdConverter(),
			new JsonColorConverter(),
			new JsonVector3Converter()
		}
	};
}
