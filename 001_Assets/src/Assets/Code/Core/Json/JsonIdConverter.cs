/*
 * Generic base for the id converters: CanConvert accepts exactly type T, and TypeOfId exposes T
 * through IJsonIdConverter.
 */
using System;
using Newtonsoft.Json;

namespace Assets.Code.Core.Json
{
	public abstract class JsonIdConverter<T> : JsonConverter, IJsonIdConverter
	{
		public Type TypeOfId
		{
			get
			{
				return typeof(T);
			}
		}

		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(T);
		}
	}
}
