// Stand-in replacement of the protobuf-lite runtime, written for this project (not the original library):
// writes the protobuf binary wire format (varints, zigzag, fixed 32/64, length-delimited, packed runs)
// and computes the encoded sizes the generated SerializedSize members add up.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// Encodes protobuf wire format into a buffer. With a stream target, the buffer is written out
    /// whenever it fills and on Flush; with an array target, the buffer is the array itself. The
    /// Compute*Size methods give the byte counts that WriteMessage and the packed writers put ahead
    /// of the data, so they have to match what the Write* methods emit.
    /// </summary>
    public interface ICodedOutputStream
    {
        void Flush();

        void WriteDouble(int fieldNumber, string fieldName, double value);
        void WriteFloat(int fieldNumber, string fieldName, float value);
        void WriteUInt64(int fieldNumber, string fieldName, ulong value);
        void WriteInt64(int fieldNumber, string fieldName, long value);
        void WriteInt32(int fieldNumber, string fieldName, int value);
        void WriteFixed64(int fieldNumber, string fieldName, ulong value);
        void WriteFixed32(int fieldNumber, string fieldName, uint value);
        void WriteBool(int fieldNumber, string fieldName, bool value);
        void WriteString(int fieldNumber, string fieldName, string value);
        void WriteMessage(int fieldNumber, string fieldName, IMessageLite value);
        void WriteBytes(int fieldNumber, string fieldName, ByteString value);
        void WriteUInt32(int fieldNumber, string fieldName, uint value);
        void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue);
        void WriteSFixed32(int fieldNumber, string fieldName, int value);
        void WriteSFixed64(int fieldNumber, string fieldName, long value);
        void WriteSInt32(int fieldNumber, string fieldName, int value);
        void WriteSInt64(int fieldNumber, string fieldName, long value);

        void WriteInt32Array(int fieldNumber, string fieldName, IEnumerable<int> list);
        void WriteUInt32Array(int fieldNumber, string fieldName, IEnumerable<uint> list);
        void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list);
        void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessageLite;
        void WriteEnumArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : struct, Enum;
        void WritePackedInt32Array(int fieldNumber, string fieldName, int calculatedSize, IEnumerable<int> list);
        void WritePackedUInt32Array(int fieldNumber, string fieldName, int calculatedSize, IEnumerable<uint> list);
    }

    public sealed class CodedOutputStream : ICodedOutputStream
    {
        private const int DefaultBufferSize = 4096;

        private readonly byte[] buffer;
        private readonly int limit;
        private int position;
        private readonly Stream output;

        private CodedOutputStream(byte[] buffer, int offset, int length, Stream output)
        {
            this.buffer = buffer;
            position = offset;
            limit = offset + length;
            this.output = output;
        }

        public static CodedOutputStream CreateInstance(Stream output)
        {
            return new CodedOutputStream(new byte[DefaultBufferSize], 0, DefaultBufferSize, output);
        }

        /// <summary>Writes into the given array; writing past its end throws.</summary>
        public static CodedOutputStream CreateInstance(byte[] flatArray)
        {
            return new CodedOutputStream(flatArray, 0, flatArray.Length, null);
        }

        /// <summary>Hands the buffered bytes on to the stream (no-op when writing into an array).</summary>
        public void Flush()
        {
            if (output != null)
            {
                output.Write(buffer, 0, position);
                position = 0;
                output.Flush();
            }
        }

        /// <summary>Throws unless an array target has been filled exactly.</summary>
        public void CheckNoSpaceLeft()
        {
            if (output == null && position != limit)
            {
                throw new InvalidOperationException("Did not write as much data as expected.");
            }
        }

        #region Fields

        public void WriteDouble(int fieldNumber, string fieldName, double value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed64);
            WriteRawLittleEndian64((ulong) BitConverter.DoubleToInt64Bits(value));
        }

        public void WriteFloat(int fieldNumber, string fieldName, float value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed32);
            WriteRawLittleEndian32((uint) BitConverter.SingleToInt32Bits(value));
        }

        public void WriteUInt64(int fieldNumber, string fieldName, ulong value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint64(value);
        }

        public void WriteInt64(int fieldNumber, string fieldName, long value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint64((ulong) value);
        }

        public void WriteInt32(int fieldNumber, string fieldName, int value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteInt32NoTag(value);
        }

        public void WriteFixed64(int fieldNumber, string fieldName, ulong value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed64);
            WriteRawLittleEndian64(value);
        }

        public void WriteFixed32(int fieldNumber, string fieldName, uint value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed32);
            WriteRawLittleEndian32(value);
        }

        public void WriteBool(int fieldNumber, string fieldName, bool value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawByte(value ? (byte) 1 : (byte) 0);
        }

        public void WriteString(int fieldNumber, string fieldName, string value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            WriteRawVarint32((uint) bytes.Length);
            WriteRawBytes(bytes);
        }

        public void WriteMessage(int fieldNumber, string fieldName, IMessageLite value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            WriteRawVarint32((uint) value.SerializedSize);
            value.WriteTo(this);
        }

        public void WriteBytes(int fieldNumber, string fieldName, ByteString value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            WriteRawVarint32((uint) value.Length);
            WriteRawBytes(value.UnsafeBytes);
        }

        public void WriteUInt32(int fieldNumber, string fieldName, uint value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint32(value);
        }

        public void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteInt32NoTag(value);
        }

        public void WriteSFixed32(int fieldNumber, string fieldName, int value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed32);
            WriteRawLittleEndian32((uint) value);
        }

        public void WriteSFixed64(int fieldNumber, string fieldName, long value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Fixed64);
            WriteRawLittleEndian64((ulong) value);
        }

        public void WriteSInt32(int fieldNumber, string fieldName, int value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint32(EncodeZigZag32(value));
        }

        public void WriteSInt64(int fieldNumber, string fieldName, long value)
        {
            WriteTag(fieldNumber, WireFormat.WireType.Varint);
            WriteRawVarint64(EncodeZigZag64(value));
        }

        #endregion

        #region Repeated fields

        public void WriteInt32Array(int fieldNumber, string fieldName, IEnumerable<int> list)
        {
            foreach (int value in list)
            {
                WriteInt32(fieldNumber, fieldName, value);
            }
        }

        public void WriteUInt32Array(int fieldNumber, string fieldName, IEnumerable<uint> list)
        {
            foreach (uint value in list)
            {
                WriteUInt32(fieldNumber, fieldName, value);
            }
        }

        public void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list)
        {
            foreach (string value in list)
            {
                WriteString(fieldNumber, fieldName, value);
            }
        }

        public void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessageLite
        {
            foreach (T value in list)
            {
                WriteMessage(fieldNumber, fieldName, value);
            }
        }

        public void WriteEnumArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : struct, Enum
        {
            foreach (T value in list)
            {
                WriteEnum(fieldNumber, fieldName, Convert.ToInt32(value), value);
            }
        }

        /// <summary>One length-delimited run; calculatedSize is the byte size of the values without tag or length.</summary>
        public void WritePackedInt32Array(int fieldNumber, string fieldName, int calculatedSize, IEnumerable<int> list)
        {
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            WriteRawVarint32((uint) calculatedSize);
            foreach (int value in list)
            {
                WriteInt32NoTag(value);
            }
        }

        public void WritePackedUInt32Array(int fieldNumber, string fieldName, int calculatedSize, IEnumerable<uint> list)
        {
            WriteTag(fieldNumber, WireFormat.WireType.LengthDelimited);
            WriteRawVarint32((uint) calculatedSize);
            foreach (uint value in list)
            {
                WriteRawVarint32(value);
            }
        }

        #endregion

        #region Raw encoding

        private void WriteTag(int fieldNumber, WireFormat.WireType type)
        {
            WriteRawVarint32(WireFormat.MakeTag(fieldNumber, type));
        }

        /// <summary>A negative int32 is sign-extended to 64 bits and takes 10 bytes.</summary>
        private void WriteInt32NoTag(int value)
        {
            if (value >= 0)
            {
                WriteRawVarint32((uint) value);
            }
            else
            {
                WriteRawVarint64((ulong) (long) value);
            }
        }

        private void WriteRawByte(byte value)
        {
            if (position == limit)
            {
                if (output == null)
                {
                    // This stub throws InvalidOperationException here, unlike the library, which
                    // throws OutOfSpaceException, an IOException, with this same message. Code
                    // that catches IOException will not see this one.
                    throw new InvalidOperationException("CodedOutputStream was writing to a flat byte array and ran out of space.");
                }
                output.Write(buffer, 0, position);
                position = 0;
            }
            buffer[position++] = value;
        }

        private void WriteRawBytes(byte[] value)
        {
            int offset = 0;
            while (offset < value.Length)
            {
                if (position == limit)
                {
                    WriteRawByte(value[offset++]);
                    continue;
                }
                int count = Math.Min(limit - position, value.Length - offset);
                Buffer.BlockCopy(value, offset, buffer, position, count);
                position += count;
                offset += count;
            }
        }

        private void WriteRawVarint32(uint value)
        {
            WriteRawVarint64(value);
        }

        private void WriteRawVarint64(ulong value)
        {
            while (value > 0x7F)
            {
                WriteRawByte((byte) ((value & 0x7F) | 0x80));
                value >>= 7;
            }
            WriteRawByte((byte) value);
        }

        private void WriteRawLittleEndian32(uint value)
        {
            WriteRawByte((byte) value);
            WriteRawByte((byte) (value >> 8));
            WriteRawByte((byte) (value >> 16));
            WriteRawByte((byte) (value >> 24));
        }

        private void WriteRawLittleEndian64(ulong value)
        {
            WriteRawLittleEndian32((uint) value);
            WriteRawLittleEndian32((uint) (value >> 32));
        }

        private static uint EncodeZigZag32(int n)
        {
            return (uint) ((n << 1) ^ (n >> 31));
        }

        private static ulong EncodeZigZag64(long n)
        {
            return (ulong) ((n << 1) ^ (n >> 63));
        }

        #endregion

        #region Sizes

        public static int ComputeRawVarint32Size(uint value)
        {
            return ComputeRawVarint64Size(value);
        }

        public static int ComputeRawVarint64Size(ulong value)
        {
            int size = 1;
            while (value > 0x7F)
            {
                value >>= 7;
                size++;
            }
            return size;
        }

        public static int ComputeTagSize(int fieldNumber)
        {
            return ComputeRawVarint32Size(WireFormat.MakeTag(fieldNumber, 0));
        }

        public static int ComputeDoubleSizeNoTag(double value) { return 8; }
        public static int ComputeFloatSizeNoTag(float value) { return 4; }
        public static int ComputeUInt64SizeNoTag(ulong value) { return ComputeRawVarint64Size(value); }
        public static int ComputeInt64SizeNoTag(long value) { return ComputeRawVarint64Size((ulong) value); }
        public static int ComputeInt32SizeNoTag(int value) { return value >= 0 ? ComputeRawVarint32Size((uint) value) : 10; }
        public static int ComputeFixed64SizeNoTag(ulong value) { return 8; }
        public static int ComputeFixed32SizeNoTag(uint value) { return 4; }
        public static int ComputeBoolSizeNoTag(bool value) { return 1; }
        public static int ComputeUInt32SizeNoTag(uint value) { return ComputeRawVarint32Size(value); }
        public static int ComputeEnumSizeNoTag(int value) { return ComputeInt32SizeNoTag(value); }
        public static int ComputeSFixed32SizeNoTag(int value) { return 4; }
        public static int ComputeSFixed64SizeNoTag(long value) { return 8; }
        public static int ComputeSInt32SizeNoTag(int value) { return ComputeRawVarint32Size(EncodeZigZag32(value)); }
        public static int ComputeSInt64SizeNoTag(long value) { return ComputeRawVarint64Size(EncodeZigZag64(value)); }

        public static int ComputeStringSizeNoTag(string value)
        {
            int length = Encoding.UTF8.GetByteCount(value);
            return ComputeRawVarint32Size((uint) length) + length;
        }

        public static int ComputeBytesSizeNoTag(ByteString value)
        {
            return ComputeRawVarint32Size((uint) value.Length) + value.Length;
        }

        public static int ComputeMessageSizeNoTag(IMessageLite value)
        {
            int size = value.SerializedSize;
            return ComputeRawVarint32Size((uint) size) + size;
        }

        public static int ComputeDoubleSize(int fieldNumber, double value) { return ComputeTagSize(fieldNumber) + 8; }
        public static int ComputeFloatSize(int fieldNumber, float value) { return ComputeTagSize(fieldNumber) + 4; }
        public static int ComputeUInt64Size(int fieldNumber, ulong value) { return ComputeTagSize(fieldNumber) + ComputeUInt64SizeNoTag(value); }
        public static int ComputeInt64Size(int fieldNumber, long value) { return ComputeTagSize(fieldNumber) + ComputeInt64SizeNoTag(value); }
        public static int ComputeInt32Size(int fieldNumber, int value) { return ComputeTagSize(fieldNumber) + ComputeInt32SizeNoTag(value); }
        public static int ComputeFixed64Size(int fieldNumber, ulong value) { return ComputeTagSize(fieldNumber) + 8; }
        public static int ComputeFixed32Size(int fieldNumber, uint value) { return ComputeTagSize(fieldNumber) + 4; }
        public static int ComputeBoolSize(int fieldNumber, bool value) { return ComputeTagSize(fieldNumber) + 1; }
        public static int ComputeStringSize(int fieldNumber, string value) { return ComputeTagSize(fieldNumber) + ComputeStringSizeNoTag(value); }
        public static int ComputeMessageSize(int fieldNumber, IMessageLite value) { return ComputeTagSize(fieldNumber) + ComputeMessageSizeNoTag(value); }
        public static int ComputeBytesSize(int fieldNumber, ByteString value) { return ComputeTagSize(fieldNumber) + ComputeBytesSizeNoTag(value); }
        public static int ComputeUInt32Size(int fieldNumber, uint value) { return ComputeTagSize(fieldNumber) + ComputeUInt32SizeNoTag(value); }
        public static int ComputeEnumSize(int fieldNumber, int value) { return ComputeTagSize(fieldNumber) + ComputeEnumSizeNoTag(value); }
        public static int ComputeSFixed32Size(int fieldNumber, int value) { return ComputeTagSize(fieldNumber) + 4; }
        public static int ComputeSFixed64Size(int fieldNumber, long value) { return ComputeTagSize(fieldNumber) + 8; }
        public static int ComputeSInt32Size(int fieldNumber, int value) { return ComputeTagSize(fieldNumber) + ComputeSInt32SizeNoTag(value); }
        public static int ComputeSInt64Size(int fieldNumber, long value) { return ComputeTagSize(fieldNumber) + ComputeSInt64SizeNoTag(value); }

        #endregion
    }
}
