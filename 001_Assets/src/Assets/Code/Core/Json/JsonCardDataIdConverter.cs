/*
 * Newtonsoft.Json converter that writes a CardDataId as its bare Value and reads a JSON number
 * back as a uint wrapped in a new CardDataId; type matching comes from JsonIdConverter.
 */
using System;
using com.pelnerix.omg.data;
using Newtonsoft.Json;

namespace Assets.Code.Core.Json
{
	internal class JsonCardDataIdConverter : JsonIdConverter<CardDataId>
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			CardDataId cardDataId = (CardDataId)value;
			writer.WriteValue(cardDataId.Value);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			uint id = serializer.Deserialize<uint>(reader);
			return new CardDataId(id);
		}
	}
}
