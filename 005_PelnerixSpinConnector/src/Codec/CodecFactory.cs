using System;
using System.Collections.Generic;

namespace Pelnerix.Spin.Connector.Codec
{
    /// <summary>
    /// Builds codecs.
    /// </summary>
    public static class CodecFactory
    {
        /// <summary>
        /// A codec for the message types of the given protocol classes and their nested types.
        /// </summary>
        public static ICodec ForProtocol(IEnumerable<Type> protocolClasses)
        {
            if (protocolClasses == null) throw new ArgumentNullException("protocolClasses");
            return new ProtocolCodecBuilder(protocolClasses).Build();
        }
    }
}
