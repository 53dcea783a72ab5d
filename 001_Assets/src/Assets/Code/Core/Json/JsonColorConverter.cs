/*
 * Serializes a Unity Color as a JSON array of four floats in r, g, b, a order and reads such an
 * array back into a Color.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;

namespace Assets.Code.Core.Json
{
	internal class JsonColorConverter : JsonConverter
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			Color color = (Color)value;
			writer.WriteStartArray();
			writer.WriteValue(color.r);
			writer.WriteValue(color.g);
			writer.WriteValue(color.b);
			writer.WriteValue(color.a);
			writer.WriteEndArray();
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			// Reading needs at least four numbers in that order: [1,0,0,1] becomes opaque red, and
			// any elements after the fourth are ignored.
			float[] rgba = serializer.Deserialize<float[]>(reader);
			return new Color(rgba[0], rgba[1], rgba[2], rgba[3]);
		}

		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(Color);
		}
	}
}
