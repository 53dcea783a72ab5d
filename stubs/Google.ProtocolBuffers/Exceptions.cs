// Stand-in replacement of the protobuf-lite runtime, written for this project (not the original library):
// the errors raised for malformed input and for messages that lack required fields.
using System;
using System.IO;

namespace Google.ProtocolBuffers
{
    public class InvalidProtocolBufferException : IOException
    {
        public InvalidProtocolBufferException(string message) : base(message) { }

        internal static InvalidProtocolBufferException TruncatedMessage()
        {
            return new InvalidProtocolBufferException("While parsing a protocol message, the input ended unexpectedly in the middle of a field.");
        }

        internal static InvalidProtocolBufferException NegativeSize()
        {
            return new InvalidProtocolBufferException("Encountered an embedded string or message which claimed to have negative size.");
        }

        internal static InvalidProtocolBufferException MalformedVarint()
        {
            return new InvalidProtocolBufferException("Encountered a malformed varint.");
        }

        public static InvalidProtocolBufferException InvalidTag()
        {
            return new InvalidProtocolBufferException("Protocol message contained an invalid tag (zero).");
        }

        internal static InvalidProtocolBufferException InvalidEndTag()
        {
            return new InvalidProtocolBufferException("Protocol message end-group tag did not match expected tag.");
        }

        internal static InvalidProtocolBufferException InvalidWireType()
        {
            return new InvalidProtocolBufferException("Protocol message tag had invalid wire type.");
        }

        internal static InvalidProtocolBufferException RecursionLimitExceeded()
        {
            return new InvalidProtocolBufferException("Protocol message had too many levels of nesting.");
        }
    }

    public class UninitializedMessageException : Exception
    {
        public UninitializedMessageException(IMessageLite message)
            : base("Message " + message.GetType().Name + " is missing required fields.") { }

        public InvalidProtocolBufferException AsInvalidProtocolBufferException()
        {
            return new InvalidProtocolBufferException(Message);
        }
    }
}
