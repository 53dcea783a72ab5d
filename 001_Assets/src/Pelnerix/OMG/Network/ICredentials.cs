using System.Collections.Generic;
using Google.ProtocolBuffers;
using static Pelnerix.Spin.Sessions.PelnerixAuthProtocol;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// The player's credentials, turned into the message of an authentication scheme.
    /// </summary>
    public interface ICredentials
    {
        /// <param name="details">the server's certificate and salt; null for a scheme without encryption</param>
        IMessageLite CreateMessage(string scheme, EncryptionDetails details);

        List<string> ValidSchemes();
    }
}
