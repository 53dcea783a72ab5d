// Stand-in replacement of the protobuf-lite runtime, written for this project (not the original library):
// enum values as read from the wire, and the map from wire numbers to a generated enum type.
using System;
using System.Collections.Generic;

namespace Google.ProtocolBuffers
{
    public interface IEnumLite
    {
        int Number { get; }
    }

    public interface IEnumLiteMap
    {
        /// <summary>The value for a wire number, or null when the enum defines no such number.</summary>
        IEnumLite FindValueByNumber(int number);
    }

    public sealed class EnumLiteMap<TEnum> : IEnumLiteMap where TEnum : struct, Enum
    {
        private sealed class EnumValue : IEnumLite
        {
            private readonly TEnum value;

            internal EnumValue(TEnum value)
            {
                this.value = value;
            }

            public int Number
            {
                get { return Convert.ToInt32(value); }
            }

            public override string ToString()
            {
                return value.ToString();
            }
        }

        private static readonly Dictionary<int, IEnumLite> items = CreateItems();

        private static Dictionary<int, IEnumLite> CreateItems()
        {
            Dictionary<int, IEnumLite> map = new Dictionary<int, IEnumLite>();
            foreach (TEnum value in Enum.GetValues<TEnum>())
            {
                map[Convert.ToInt32(value)] = new EnumValue(value);
            }
            return map;
        }

        public IEnumLite FindValueByNumber(int number)
        {
            IEnumLite value;
            return items.TryGetValue(number, out value) ? value : null;
        }
    }
}
