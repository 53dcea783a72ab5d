namespace Pelnerix.Spin.Connector
{
    /// <summary>
    /// Services that the Spin proxy itself provides.
    /// </summary>
    public static class CoreSpinServices
    {
        /// <summary>
        /// The proxy: pings, versions and the session handshake go to it.
        /// </summary>
        public static readonly CommonMessages.ServiceId ProxyService = CommonMessages.CreateServiceId("proxy");
    }
}
