/*
 * Writes an OfferingSheetId as its bare Value and reads the JSON number as a long, then casts it
 * to uint for the OfferingSheetId constructor, so 7 reads back as id 7.
 */
using System;
using com.pelnerix.omg.data;
using Newtonsoft.Json;

namespace Assets.Code.Core.Json
{
	internal class JsonOfferingSheetIdConverter : JsonIdConverter<OfferingSheetId>
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			OfferingSheetId offeringSheetId = (OfferingSheetId)value;
			writer.WriteValue(offeringSheetId.Value);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			long id = serializer.Deserialize<long>(reader);
			return new OfferingSheetId((uint)id);
		}
	}
}
