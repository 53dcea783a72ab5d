using System;
using Pelnerix.Spin.Connector.Network;

namespace Pelnerix.Framework.Helpers.Extensions
{
	/// <summary>
	/// Invokes the connector's events that may have no listener (null).
	/// </summary>
	public static class ConnectionHandlerExtensions
	{
		public static void SafeInvoke(this ConnectionHandler handler, ConnectionStatus status)
		{
			if (handler != null)
			{
				handler(status);
			}
		}

		public static void SafeInvoke(this ErrorHandler handler, Exception ex)
		{
			if (handler != null)
			{
				handler(ex);
			}
		}
	}
}
