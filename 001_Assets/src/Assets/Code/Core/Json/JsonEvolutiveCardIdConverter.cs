/*
 * Newtonsoft.Json converter that writes an EvolutiveCardId as its bare Value and reads a JSON
 * number back as a uint wrapped in a new EvolutiveCardId.
 */
using System;
using com.pelnerix.omg.data;
using Newtonsoft.Json;

namespace Assets.Code.Core.Json
{
	internal class JsonEvolutiveCardIdConverter : JsonIdConverter<EvolutiveCardId>
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			EvolutiveCardId evolutiveCardId = (EvolutiveCardId)value;
			writer.WriteValue(evolutiveCardId.Value);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			uint id = serializer.Deserialize<uint>(reader);
			return new EvolutiveCardId(id);
		}
	}
}
