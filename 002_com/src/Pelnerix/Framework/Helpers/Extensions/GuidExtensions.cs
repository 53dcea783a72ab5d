using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.Spin.CommonMessages;

namespace Pelnerix.Framework.Helpers.Extensions
{
    public static class GuidExtensions
    {
        /// <summary>
        /// Reverses the last eight Guid bytes, so LowBits reads them in textual order.
        /// </summary>
        private static readonly int[] LOW_BYTES_ORDER = new int[] {7, 6, 5, 4, 3, 2, 1, 0};
        /// <summary>
        /// Guid.ToByteArray stores the first three fields little-endian. For 00112233-4455-6677-…
        /// it yields 33 22 11 00 55 44 77 66, and this order turns that into HighBits
        /// 0x0011223344556677.
        /// </summary>
        private static readonly int[] HIGH_BYTES_ORDER = new int[] {6, 7, 4, 5, 0, 1, 2, 3};
        /// <summary>
        /// The inverse of HIGH_BYTES_ORDER, so ToGuid(ToUuid(g)) returns g.
        /// </summary>
        private static readonly int[] REVERSE_HIGH_BYTES_ORDER = new int[] {4, 5, 6, 7, 2, 3, 0, 1};

        /// <summary>
        /// Convert a Guid object to an Uuid object used for serialization.
        /// Given that Guid is using Little Endian for RFC's reasons and Uuid is using Big Endian.
        /// </summary>
        public static Uuid ToUuid(this Guid guid)
        {
            byte[] guidBytes = guid.ToByteArray();
            UInt64 highBits = BytesToUlong(guidBytes, 0, HIGH_BYTES_ORDER);
            UInt64 lowBits = BytesToUlong(guidBytes, 8, LOW_BYTES_ORDER);

            Uuid uuid = new Uuid.Builder()
            {
                HighBits = highBits,
                LowBits = lowBits
            }.Build();

            return uuid;
        }

        /// <summary>
        /// Convert of Uuid object to a Guid object.
        /// Given that Guid is using Little Endian for RFC's reasons and Uuid is using Big Endian.
        /// </summary>
        public static Guid ToGuid(this Uuid uuid)
        {
            byte[] highBits = UlongToBytes(uuid.HighBits, REVERSE_HIGH_BYTES_ORDER);
            byte[] lowBits = UlongToBytes(uuid.LowBits, LOW_BYTES_ORDER);

            return new Guid(highBits.Concat(lowBits).ToArray());
        }

        /// <summary>
        /// Convert a suite of bytes using Big Endian into an UInt64 using the specified order
        /// </summary>
        private static UInt64 BytesToUlong(IList<byte> src, int startingIndex, IEnumerable<int> order)
        {
            // These orders assume BitConverter is little-endian, as it is on the usual .NET
            // platforms.
            return BitConverter.ToUInt64(order.Select(i => src[startingIndex + i]).ToArray(), 0);
        }

        /// <summary>
        /// Convert an UInt64 into a byte array using the specified order
        /// </summary>
        private static byte[] UlongToBytes(UInt64 src, IEnumerable<int> order)
        {
            byte[] guidBytes = BitConverter.GetBytes(src);
            return order.Select(i => guidBytes[i]).ToArray();
        }
    }
}
