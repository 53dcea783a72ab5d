using System;

namespace Assets.Code.Core.Json
{
	/// <summary>
	/// A JSON converter for one id type, which it names through TypeOfId.
	/// </summary>
	public interface IJsonIdConverter
	{
		Type TypeOfId { get; }
	}
}
