/*
 * Newtonsoft.Json converter that writes an OfferingId as its bare Value and reads a JSON number
 * back as a uint wrapped in a new OfferingId.
 */
using System;
using com.pelnerix.omg.data;
using Newtonsoft.Json;

namespace Assets.Code.Core.Json
{
	internal class JsonOfferingIdConverter : JsonIdConverter<OfferingId>
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			OfferingId offeringId = (OfferingId)value;
			writer.WriteValue(offeringId.Value);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			uint id = serializer.Deserialize<uint>(reader);
			return new OfferingId(id);
		}
	}
}
