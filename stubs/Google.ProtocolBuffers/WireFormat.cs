// Stand-in replacement of the protobuf-lite runtime, written for this project (not the original library):
// tag layout of the protobuf wire format.
namespace Google.ProtocolBuffers
{
    public static class WireFormat
    {
        public enum WireType : uint
        {
            Varint = 0,
            Fixed64 = 1,
            LengthDelimited = 2,
            StartGroup = 3,
            EndGroup = 4,
            Fixed32 = 5,
        }

        private const int TagTypeBits = 3;
        private const uint TagTypeMask = 7;

        public static uint MakeTag(int fieldNumber, WireType wireType)
        {
            return (uint) (fieldNumber << TagTypeBits) | (uint) wireType;
        }

        public static WireType GetTagWireType(uint tag)
        {
            return (WireType) (tag & TagTypeMask);
        }

        public static int GetTagFieldNumber(uint tag)
        {
            return (int) (tag >> TagTypeBits);
        }

        public static bool IsEndGroupTag(uint tag)
        {
            return GetTagWireType(tag) == WireType.EndGroup;
        }
    }
}
