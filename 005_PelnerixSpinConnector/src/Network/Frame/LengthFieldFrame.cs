using System;
using System.IO;

using Pelnerix.Spin.Connector.Network.Channel;

namespace Pelnerix.Spin.Connector.Network.Frame
{
    /// <summary>
    /// Splits the transport's byte stream into frames, each a length field followed by that many
    /// bytes, and puts a length field before each byte array written. A frame longer than the
    /// maximum size is refused: it is reported through OnError and never handed over.
    /// </summary>
    public sealed class LengthFieldFrame : ChannelBase
    {
        /// <param name="transport">the transport carrying the frames</param>
        /// <param name="maxFrameSize">largest frame content in bytes</param>
        /// <param name="byteOrder">byte order of the length field</param>
        /// <param name="lengthFieldSize">size of the length field in bytes (1 to 8)</param>
        /// <param name="failFast">true: a frame too long is refused as soon as its length is read, and the
        /// connection is closed, since the stream can no longer be trusted; false: its bytes are skipped
        /// and it is refused once skipped, the connection going on.</param>
        public LengthFieldFrame(Transport.ITransport transport, int maxFrameSize, ByteOrder byteOrder, int lengthFieldSize, bool failFast)
            : base(transport)
        {
            if (maxFrameSize < 0) throw new ArgumentOutOfRangeException("maxFrameSize");
            if (lengthFieldSize < 1 || lengthFieldSize > 8) throw new ArgumentOutOfRangeException("lengthFieldSize");

            this.maxFrameSize = maxFrameSize;
            this.byteOrder = byteOrder;
            this.lengthFieldSize = lengthFieldSize;
            this.failFast = failFast;
        }

        /// <summary>
        /// Writes a byte array as one frame.
        /// </summary>
        /// <exception cref="ArgumentException">If data is not a byte array or is longer than the maximum frame size.</exception>
        public override void Write(object data)
        {
            var content = data as byte[];
            if (content == null) throw new ArgumentException("LengthFieldFrame writes byte arrays only", "data");
            if (content.Length > maxFrameSize)
                throw new ArgumentException("Frame of " + content.Length + " bytes is longer than the maximum of " + maxFrameSize, "data");

            var frame = new byte[lengthFieldSize + content.Length];
            ulong length = (ulong)content.Length;
            for (int i = 0; i < lengthFieldSize; i++)
            {
                int shift = byteOrder == ByteOrder.BigEndian ? 8 * (lengthFieldSize - 1 - i) : 8 * i;
                frame[i] = (byte)(length >> shift);
            }
            Buffer.BlockCopy(content, 0, frame, lengthFieldSize, content.Length);
            base.Write(frame);
        }

        /// <summary>
        /// Takes the bytes received (read by one thread at a time) and hands over each whole frame.
        /// </summary>
        protected override void HandleData(object data)
        {
            var chunk = (byte[])data;
            Append(chunk);

            int offset = 0;
            while (true)
            {
                if (skipping > 0)
                {
                    int skipped = (int)Math.Min(skipping, (ulong)(count - offset));
                    offset += skipped;
                    skipping -= (ulong)skipped;
                    if (skipping > 0) break;
                    RaiseError(refused);
                    refused = null;
                    continue;
                }

                if (count - offset < lengthFieldSize) break;

                ulong length = ReadLength(offset);
                if (length > (ulong)maxFrameSize)
                {
                    var error = new InvalidDataException("Frame of " + length + " bytes is longer than the maximum of " + maxFrameSize);
                    if (failFast)
                    {
                        count = 0;
                        RaiseError(error);
                        Inner.Disconnect();
                        return;
                    }
                    offset += lengthFieldSize;
                    skipping = length;
                    refused = error;
                    continue;
                }

                if ((ulong)(count - offset - lengthFieldSize) < length) break;

                var frame = new byte[length];
                Buffer.BlockCopy(buffer, offset + lengthFieldSize, frame, 0, (int)length);
                offset += lengthFieldSize + (int)length;
                RaiseDataReceived(frame);
            }

            // Keeps the incomplete rest at the start of the buffer.
            Buffer.BlockCopy(buffer, offset, buffer, 0, count - offset);
            count -= offset;
        }

        /// <summary>
        /// A new connection starts with no bytes pending.
        /// </summary>
        protected override void HandleStateChange(ConnectionStatus status)
        {
            if (status != ConnectionStatus.CONNECTED)
            {
                count = 0;
                skipping = 0;
                refused = null;
            }
            base.HandleStateChange(status);
        }

        private void Append(byte[] chunk)
        {
            if (count + chunk.Length > buffer.Length)
            {
                var larger = new byte[Math.Max(buffer.Length * 2, count + chunk.Length)];
                Buffer.BlockCopy(buffer, 0, larger, 0, count);
                buffer = larger;
            }
            Buffer.BlockCopy(chunk, 0, buffer, count, chunk.Length);
            count += chunk.Length;
        }

        private ulong ReadLength(int offset)
        {
            ulong length = 0;
            for (int i = 0; i < lengthFieldSize; i++)
            {
                int shift = byteOrder == ByteOrder.BigEndian ? 8 * (lengthFieldSize - 1 - i) : 8 * i;
                length |= (ulong)buffer[offset + i] << shift;
            }
            return length;
        }

        private readonly int maxFrameSize;
        private readonly ByteOrder byteOrder;
        private readonly int lengthFieldSize;
        private readonly bool failFast;

        private byte[] buffer = new byte[4096];
        private int count;
        private ulong skipping;
        private Exception refused;
    }
}
