/*
 * Newtonsoft.Json converter that writes a CustomisationId as its bare Value and reads a JSON
 * number back as a uint wrapped in a new CustomisationId.
 */
using System;
using com.pelnerix.omg.data;
using Newtonsoft.Json;

namespace Assets.Code.Core.Json
{
	internal class JsonCustomisationIdConverter : JsonIdConverter<CustomisationId>
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			CustomisationId customisationId = (CustomisationId)value;
			writer.WriteValue(customisationId.Value);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			uint id = serializer.Deserialize<uint>(reader);
			return new CustomisationId(id);
		}
	}
}
