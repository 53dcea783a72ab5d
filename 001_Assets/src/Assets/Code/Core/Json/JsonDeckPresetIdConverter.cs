/*
 * Converts a DeckPresetId to and from JSON as the string form of its Guid value, unlike the
 * numeric id converters beside it.
 */
using System;
using com.pelnerix.omg.data;
using Newtonsoft.Json;

namespace Assets.Code.Core.Json
{
	internal class JsonDeckPresetIdConverter : JsonIdConverter<DeckPresetId>
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			DeckPresetId deckPresetId = (DeckPresetId)value;
			writer.WriteValue(deckPresetId.Value.ToString());
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			string text = serializer.Deserialize<string>(reader);
			// new Guid(string) accepts the format Guid.ToString produces, so a written value reads
			// back to the same id.
			return new DeckPresetId(new Guid(text));
		}
	}
}
