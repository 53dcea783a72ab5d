/*
 * Newtonsoft.Json converter that writes a ShopEntryId as its bare Value and reads a JSON number
 * back as a uint wrapped in a new ShopEntryId.
 */
using System;
using com.pelnerix.omg.data;
using Newtonsoft.Json;

namespace Assets.Code.Core.Json
{
	internal class JsonShopEntryIdConverter : JsonIdConverter<ShopEntryId>
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			ShopEntryId shopEntryId = (ShopEntryId)value;
			writer.WriteValue(shopEntryId.Value);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			uint id = serializer.Deserialize<uint>(reader);
			return new ShopEntryId(id);
		}
	}
}
