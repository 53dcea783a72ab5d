// Stand-in replacement of the protobuf-lite runtime, written for this project (not the original library):
// reads the protobuf binary wire format (varints, zigzag, fixed 32/64, length-delimited, packed runs)
// and refuses truncated or malformed input with InvalidProtocolBufferException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// Decodes protobuf wire-format bytes held in one array. position walks forward, and limit
    /// marks the end of the current message: PushLimit narrows it for each nested message or packed
    /// run, and it is set back afterwards. lastTag keeps the last tag read, so that SkipField and
    /// CheckLastTagWas can act on it.
    /// </summary>
    public interface ICodedInputStream
    {
        bool IsAtEnd { get; }
        bool ReadTag(out uint fieldTag, out string fieldName);
        bool SkipField();

        bool ReadDouble(ref double value);
        bool ReadFloat(ref float value);
        bool ReadUInt64(ref ulong value);
        bool ReadInt64(ref long value);
        bool ReadInt32(ref int value);
        bool ReadFixed64(ref ulong value);
        bool ReadFixed32(ref uint value);
        bool ReadBool(ref bool value);
        bool ReadString(ref string value);
        bool ReadBytes(ref ByteString value);
        bool ReadUInt32(ref uint value);
        bool ReadSFixed32(ref int value);
        bool ReadSFixed64(ref long value);
        bool ReadSInt32(ref int value);
        bool ReadSInt64(ref long value);
        bool ReadEnum(ref IEnumLite value, out object unknown, IEnumLiteMap mapping);
        void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry);

        void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list);
        void ReadUInt32Array(uint fieldTag, string fieldName, ICollection<uint> list);
        void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list);
        void ReadEnumArray(uint fieldTag, string fieldName, ICollection<IEnumLite> list, out ICollection<object> unknown, IEnumLiteMap mapping);
        void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry) where T : IMessageLite;
    }

    public sealed class CodedInputStream : ICodedInputStream
    {
        private const int RecursionLimit = 64;

        private readonly byte[] buffer;
        private int position;
        private int limit;
        private uint lastTag;
        private int recursionDepth;

        private CodedInputStream(byte[] buffer, int offset, int length)
        {
            this.buffer = buffer;
            position = offset;
            limit = offset + length;
        }

        /// <summary>
        /// No overall size limit is kept, unlike the library's reader, which refuses input past its
        /// size limit; here only the nesting depth is capped, at RecursionLimit.
        /// </summary>
        public static CodedInputStream CreateInstance(byte[] buffer)
        {
            return new CodedInputStream(buffer, 0, buffer.Length);
        }

        /// <summary>Reads the stream to its end; the message is then parsed from memory.</summary>
        public static CodedInputStream CreateInstance(Stream input)
        {
            MemoryStream copy = new MemoryStream();
            input.CopyTo(copy);
            return CreateInstance(copy.ToArray());
        }

        public bool IsAtEnd
        {
            get { return position >= limit; }
        }

        /// <summary>Throws unless the last tag read was the given one (0: the input ended cleanly).</summary>
        public void CheckLastTagWas(uint value)
        {
            if (lastTag != value)
            {
                throw InvalidProtocolBufferException.InvalidEndTag();
            }
        }

        public bool ReadTag(out uint fieldTag, out string fieldName)
        {
            fieldName = null;
            if (IsAtEnd)
            {
                lastTag = 0;
                fieldTag = 0;
                return false;
            }
            fieldTag = ReadRawVarint32();
            if (WireFormat.GetTagFieldNumber(fieldTag) == 0)
            {
                throw InvalidProtocolBufferException.InvalidTag();
            }
            lastTag = fieldTag;
            return true;
        }

        /// <summary>Skips the field whose tag was read last; false when that tag ends a group.</summary>
        public bool SkipField()
        {
            uint tag = lastTag;
            switch (WireFormat.GetTagWireType(tag))
            {
                case WireFormat.WireType.Varint:
                    ReadRawVarint64();
                    return true;
                case WireFormat.WireType.Fixed64:
                    SkipRawBytes(8);
                    return true;
                case WireFormat.WireType.LengthDelimited:
                    SkipRawBytes(ReadLength());
                    return true;
                case WireFormat.WireType.StartGroup:
                    EnterNested();
                    uint nestedTag;
                    string nestedName;
                    while (ReadTag(out nestedTag, out nestedName) && SkipField())
                    {
                    }
                    recursionDepth--;
                    CheckLastTagWas(WireFormat.MakeTag(WireFormat.GetTagFieldNumber(tag), WireFormat.WireType.EndGroup));
                    return true;
                case WireFormat.WireType.EndGroup:
                    return false;
                case WireFormat.WireType.Fixed32:
                    SkipRawBytes(4);
                    return true;
                default:
                    throw InvalidProtocolBufferException.InvalidWireType();
            }
        }

        public bool ReadDouble(ref double value)
        {
            value = BitConverter.Int64BitsToDouble((long) ReadRawLittleEndian64());
            return true;
        }

        public bool ReadFloat(ref float value)
        {
            value = BitConverter.Int32BitsToSingle((int) ReadRawLittleEndian32());
            return true;
        }

        public bool ReadUInt64(ref ulong value)
        {
            value = ReadRawVarint64();
            return true;
        }

        public bool ReadInt64(ref long value)
        {
            value = (long) ReadRawVarint64();
            return true;
        }

        public bool ReadInt32(ref int value)
        {
            value = (int) ReadRawVarint32();
            return true;
        }

        public bool ReadFixed64(ref ulong value)
        {
            value = ReadRawLittleEndian64();
            return true;
        }

        public bool ReadFixed32(ref uint value)
        {
            value = ReadRawLittleEndian32();
            return true;
        }

        public bool ReadBool(ref bool value)
        {
            value = ReadRawVarint64() != 0;
            return true;
        }

        public bool ReadString(ref string value)
        {
            int length = ReadLength();
            CheckAvailable(length);
            value = Encoding.UTF8.GetString(buffer, position, length);
            position += length;
            return true;
        }

        public bool ReadBytes(ref ByteString value)
        {
            int length = ReadLength();
            CheckAvailable(length);
            value = length == 0 ? ByteString.Empty : ByteString.CopyFrom(buffer, position, length);
            position += length;
            return true;
        }

        public bool ReadUInt32(ref uint value)
        {
            value = ReadRawVarint32();
            return true;
        }

        public bool ReadSFixed32(ref int value)
        {
            value = (int) ReadRawLittleEndian32();
            return true;
        }

        public bool ReadSFixed64(ref long value)
        {
            value = (long) ReadRawLittleEndian64();
            return true;
        }

        public bool ReadSInt32(ref int value)
        {
            uint n = ReadRawVarint32();
            value = (int) (n >> 1) ^ -(int) (n & 1);
            return true;
        }

        public bool ReadSInt64(ref long value)
        {
            ulong n = ReadRawVarint64();
            value = (long) (n >> 1) ^ -(long) (n & 1);
            return true;
        }

        /// <summary>
        /// False, with the number in unknown, when the enum defines no value for the number read.
        /// </summary>
        public bool ReadEnum(ref IEnumLite value, out object unknown, IEnumLiteMap mapping)
        {
            int number = (int) ReadRawVarint32();
            IEnumLite found = mapping.FindValueByNumber(number);
            if (found == null)
            {
                unknown = number;
                return false;
            }
            value = found;
            unknown = null;
            return true;
        }

        public void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry)
        {
            int length = ReadLength();
            EnterNested();
            int oldLimit = PushLimit(length);
            builder.WeakMergeFrom(this, extensionRegistry);
            CheckLastTagWas(0);
            limit = oldLimit;
            recursionDepth--;
        }

        /// <summary>
        /// For an unpacked tag these array readers take exactly one element per call, while the
        /// library's also take the elements with the same tag that follow directly. A packed run is
        /// read whole in both.
        /// </summary>
        public void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list)
        {
            if (IsPacked(fieldTag))
            {
                int oldLimit = PushLimit(ReadLength());
                while (!IsAtEnd)
                {
                    list.Add((int) ReadRawVarint32());
                }
                limit = oldLimit;
            }
            else
            {
                list.Add((int) ReadRawVarint32());
            }
        }

        public void ReadUInt32Array(uint fieldTag, string fieldName, ICollection<uint> list)
        {
            if (IsPacked(fieldTag))
            {
                int oldLimit = PushLimit(ReadLength());
                while (!IsAtEnd)
                {
                    list.Add(ReadRawVarint32());
                }
                limit = oldLimit;
            }
            else
            {
                list.Add(ReadRawVarint32());
            }
        }

        public void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list)
        {
            string value = null;
            ReadString(ref value);
            list.Add(value);
        }

        /// <summary>
        /// Known values go to list; numbers the enum does not define go to unknown (null when there are none).
        /// </summary>
        public void ReadEnumArray(uint fieldTag, string fieldName, ICollection<IEnumLite> list, out ICollection<object> unknown, IEnumLiteMap mapping)
        {
            unknown = null;
            bool packed = IsPacked(fieldTag);
            int oldLimit = packed ? PushLimit(ReadLength()) : limit;
            do
            {
                int number = (int) ReadRawVarint32();
                IEnumLite value = mapping.FindValueByNumber(number);
                if (value != null)
                {
                    list.Add(value);
                }
                else
                {
                    if (unknown == null)
                    {
                        unknown = new List<object>();
                    }
                    unknown.Add(number);
                }
            } while (packed && !IsAtEnd);
            limit = oldLimit;
        }

        public void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry) where T : IMessageLite
        {
            IBuilderLite builder = messageType.WeakCreateBuilderForType();
            ReadMessage(builder, registry);
            list.Add((T) builder.WeakBuildPartial());
        }

        private static bool IsPacked(uint fieldTag)
        {
            return WireFormat.GetTagWireType(fieldTag) == WireFormat.WireType.LengthDelimited;
        }

        private void EnterNested()
        {
            if (++recursionDepth > RecursionLimit)
            {
                throw InvalidProtocolBufferException.RecursionLimitExceeded();
            }
        }

        /// <summary>Narrows the readable end to length bytes ahead; returns the old end.</summary>
        private int PushLimit(int length)
        {
            CheckAvailable(length);
            int oldLimit = limit;
            limit = position + length;
            return oldLimit;
        }

        /// <summary>A length prefix: a varint that must not be negative.</summary>
        private int ReadLength()
        {
            int length = (int) ReadRawVarint32();
            if (length < 0)
            {
                throw InvalidProtocolBufferException.NegativeSize();
            }
            return length;
        }

        private void CheckAvailable(int length)
        {
            if (length < 0)
            {
                throw InvalidProtocolBufferException.NegativeSize();
            }
            if (length > limit - position)
            {
                throw InvalidProtocolBufferException.TruncatedMessage();
            }
        }

        private void SkipRawBytes(int length)
        {
            CheckAvailable(length);
            position += length;
        }

        private byte ReadRawByte()
        {
            if (position >= limit)
            {
                throw InvalidProtocolBufferException.TruncatedMessage();
            }
            return buffer[position++];
        }

        /// <summary>A varint of up to 10 bytes (negative int32 values take 10); keeps the low 32 bits.</summary>
        private uint ReadRawVarint32()
        {
            return (uint) ReadRawVarint64();
        }

        private ulong ReadRawVarint64()
        {
            ulong result = 0;
            for (int shift = 0; shift < 70; shift += 7)
            {
                byte b = ReadRawByte();
                result |= (ulong) (b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                {
                    return result;
                }
            }
            throw InvalidProtocolBufferException.MalformedVarint();
        }

        private uint ReadRawLittleEndian32()
        {
            CheckAvailable(4);
            uint value = (uint) (buffer[position] | buffer[position + 1] << 8 | buffer[position + 2] << 16 | buffer[position + 3] << 24);
            position += 4;
            return value;
        }

        private ulong ReadRawLittleEndian64()
        {
            ulong low = ReadRawLittleEndian32();
            ulong high = ReadRawLittleEndian32();
            return low | high << 32;
        }
    }
}
