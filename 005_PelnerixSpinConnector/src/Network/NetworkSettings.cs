using System;
using System.Collections.Generic;
using System.Globalization;

namespace Pelnerix.Spin.Connector.Network
{
    /// <summary>
    /// Network settings of a connection, read from a dictionary of named settings
    /// ("hostname", "port").
    /// </summary>
    public sealed class NetworkSettings
    {
        /// <summary>
        /// Largest frame accepted or sent when the settings do not say otherwise: 1 MiB.
        /// </summary>
        public const uint DefaultMaximumFrameSize = 1024 * 1024;

        /// <summary>
        /// Reads the settings. "hostname" and "port" are required.
        /// </summary>
        /// <exception cref="ArgumentNullException">If the dictionary is null.</exception>
        /// <exception cref="ArgumentException">If hostname or port is missing or the port is not a number.</exception>
        public NetworkSettings(IDictionary<string, string> settings)
        {
            if (settings == null) throw new ArgumentNullException("settings");

            string hostname;
            if (!settings.TryGetValue("hostname", out hostname) || string.IsNullOrEmpty(hostname))
                throw new ArgumentException("Missing network setting: hostname");

            string port;
            int portNumber;
            if (!settings.TryGetValue("port", out port) || !int.TryParse(port, NumberStyles.Integer, CultureInfo.InvariantCulture, out portNumber))
                throw new ArgumentException("Missing or invalid network setting: port");

            this.Hostname = hostname;
            this.Port = portNumber;
            this.MaximumFrameSize = DefaultMaximumFrameSize;
        }

        public string Hostname { get; private set; }

        public int Port { get; private set; }

        /// <summary>
        /// Largest frame content, in bytes, that the frame layer accepts or sends.
        /// </summary>
        public uint MaximumFrameSize { get; private set; }

        public override string ToString()
        {
            return Hostname + ":" + Port;
        }
    }
}
