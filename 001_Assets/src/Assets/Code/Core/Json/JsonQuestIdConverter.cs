/*
 * Newtonsoft.Json converter that writes a QuestId as its bare Value and reads a JSON number back
 * as a uint wrapped in a new QuestId.
 */
using System;
using com.pelnerix.omg.data;
using Newtonsoft.Json;

namespace Assets.Code.Core.Json
{
	internal class JsonQuestIdConverter : JsonIdConverter<QuestId>
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			QuestId questId = (QuestId)value;
			writer.WriteValue(questId.Value);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			uint id = serializer.Deserialize<uint>(reader);
			return new QuestId(id);
		}
	}
}
