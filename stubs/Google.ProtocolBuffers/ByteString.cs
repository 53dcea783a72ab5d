// Stand-in replacement of the protobuf-lite runtime, written for this project (not the original library):
// an immutable run of bytes, the value of protobuf `bytes` fields.
using System;
using System.Text;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// Holds bytes that CopyFrom and CopyFromUtf8 take in and ToByteArray copies out, with equality
    /// and hash going by content. Unlike the library's ByteString, it cannot be enumerated byte by
    /// byte and has no CreateCodedInput.
    /// </summary>
    public sealed class ByteString : IEquatable<ByteString>
    {
        private static readonly ByteString empty = new ByteString(new byte[0]);

        private readonly byte[] bytes;

        /// <summary>Takes ownership of the array; callers pass a private copy.</summary>
        internal ByteString(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public static ByteString Empty
        {
            get { return empty; }
        }

        public int Length
        {
            get { return bytes.Length; }
        }

        public static ByteString CopyFrom(byte[] bytes)
        {
            return new ByteString((byte[]) bytes.Clone());
        }

        public static ByteString CopyFrom(byte[] bytes, int offset, int count)
        {
            byte[] copy = new byte[count];
            Buffer.BlockCopy(bytes, offset, copy, 0, count);
            return new ByteString(copy);
        }

        public static ByteString CopyFromUtf8(string text)
        {
            return new ByteString(Encoding.UTF8.GetBytes(text));
        }

        public byte[] ToByteArray()
        {
            return (byte[]) bytes.Clone();
        }

        public string ToStringUtf8()
        {
            return Encoding.UTF8.GetString(bytes);
        }

        internal byte[] UnsafeBytes
        {
            get { return bytes; }
        }

        public bool Equals(ByteString other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            return bytes.AsSpan().SequenceEqual(other.bytes);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ByteString);
        }

        public override int GetHashCode()
        {
            int hash = 23;
            foreach (byte b in bytes)
            {
                hash = unchecked(hash * 31 + b);
            }
            return hash;
        }

        public static bool operator ==(ByteString a, ByteString b)
        {
            return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(ByteString a, ByteString b)
        {
            return !(a == b);
        }
    }
}
