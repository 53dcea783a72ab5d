/*
 * Newtonsoft.Json converter that writes a TradingCardId as its bare Value and reads a JSON number
 * back as a uint wrapped in a new TradingCardId.
 */
using System;
using com.pelnerix.omg.data;
using Newtonsoft.Json;

namespace Assets.Code.Core.Json
{
	internal class JsonTradingCardIdConverter : JsonIdConverter<TradingCardId>
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			TradingCardId tradingCardId = (TradingCardId)value;
			writer.WriteValue(tradingCardId.Value);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			uint id = serializer.Deserialize<uint>(reader);
			return new TradingCardId(id);
		}
	}
}
