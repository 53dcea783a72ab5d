/*
 * Serializes a Unity Vector3 as a JSON array of three floats in x, y, z order and reads such an
 * array back into a Vector3.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;

namespace Assets.Code.Core.Json
{
	internal class JsonVector3Converter : JsonConverter
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			Vector3 vector = (Vector3)value;
			writer.WriteStartArray();
			writer.WriteValue(vector.x);
			writer.WriteValue(vector.y);
			writer.WriteValue(vector.z);
			writer.WriteEndArray();
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			// Reading needs at least three numbers in that order: [1,2,3] becomes (1,2,3), and any
			// elements after the third are ignored.
			float[] xyz = serializer.Deserialize<float[]>(reader);
			return new Vector3(xyz[0], xyz[1], xyz[2]);
		}

		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(Vector3);
		}
	}
}
