// Replacement for the BestHTTP plug-in, written for this project (not the plug-in's code):
// the shared connections. Requests reuse one HttpClient; ForceNewConnection makes the next request go
// out on a connection of its own.
using System;
using System.Net;
using System.Net.Http;

namespace BestHTTP
{
    public static class HTTPManager
    {
        private static readonly HttpClient s_client = CreateClient();
        private static bool s_forceNewConnection;

        public static void ForceNewConnection()
        {
            s_forceNewConnection = true;
        }

        /// <summary>The client for the next request, and whether the caller must dispose of it afterwards.</summary>
        internal static HttpClient TakeClient(out bool ownClient)
        {
            ownClient = s_forceNewConnection;
            s_forceNewConnection = false;
            return ownClient ? CreateClient() : s_client;
        }

        private static HttpClient CreateClient()
        {
            var handler = new SocketsHttpHandler { AutomaticDecompression = DecompressionMethods.All };
            return new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(60) };
        }
    }
}
