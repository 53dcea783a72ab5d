/*
 * Newtonsoft.Json converter that writes a SeasonId as its bare Value and reads a JSON number back
 * as a uint wrapped in a new SeasonId.
 */
using System;
using com.pelnerix.omg.data;
using Newtonsoft.Json;

namespace Assets.Code.Core.Json
{
	internal class JsonSeasonIdConverter : JsonIdConverter<SeasonId>
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			SeasonId seasonId = (SeasonId)value;
			writer.WriteValue(seasonId.Value);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			uint id = serializer.Deserialize<uint>(reader);
			return new SeasonId(id);
		}
	}
}
