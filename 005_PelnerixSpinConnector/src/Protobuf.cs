using System;
using System.Collections.Generic;
using System.Globalization;

using Google.ProtocolBuffers;

namespace Pelnerix.Spin.Connector
{
    /// <summary>
    /// Helpers on protocol messages.
    /// </summary>
    public static class Protobuf
    {
        /// <summary>
        /// The uuid of a message's type, taken from its MessageId; none for a type without one
        /// (a message nested in another).
        /// </summary>
        public static IEnumerable<CommonMessages.Uuid> UuidOf(IMessageLite message)
        {
            if (message == null) throw new ArgumentNullException("message");
            if (message.MessageId == null) return new CommonMessages.Uuid[0];

            // "N" gives the 32 hex digits in textual order: the first 16 are the high bits.
            string hex = Guid.Parse(message.MessageId).ToString("N");
            return new[]
            {
                CommonMessages.Uuid.CreateBuilder()
                    .SetHighBits(ulong.Parse(hex.Substring(0, 16), NumberStyles.HexNumber, CultureInfo.InvariantCulture))
                    .SetLowBits(ulong.Parse(hex.Substring(16, 16), NumberStyles.HexNumber, CultureInfo.InvariantCulture))
                    .Build()
            };
        }

        /// <summary>
        /// A one-line text of the message, cut to at most width characters.
        /// </summary>
        public static string Format(IMessageLite message, int width)
        {
            string text = message == null
                ? "null"
                : message.GetType().Name + " { " + string.Join(" ", message.ToString().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)) + " }";
            if (width >= 3 && text.Length > width)
                text = text.Substring(0, width - 3) + "...";
            return text;
        }
    }
}
