using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

using Google.ProtocolBuffers;

namespace Pelnerix.Spin.Connector.Codec
{
    /// <summary>
    /// Help create ProtocolCodec.
    /// All protocol classes will be converted to delegate by Reflection when call method Build so this method is CPU intensive.
    /// </summary>
    internal class ProtocolCodecBuilder
    {
        /// <summary>
        /// Protocol Codec builder with some Protocol class.
        /// </summary>
        public ProtocolCodecBuilder(IEnumerable<Type> protocolClasses)
        {
            this.protocolClasses = protocolClasses;
        }

        /// <summary>
        /// Build a ProtocolCodec with some Protocol class. All protocol class will be converted to ICodec.Parser by Reflection, also get their Uuid.
        /// </summary>
        public ProtocolCodec Build()
        {
            // Lazy query, run by the loop below. A type yields an entry only when it has both a
            // DefaultInstance uuid and a ParseFrom(ByteString); types lacking either are dropped.
            var codecs = from topType in protocolClasses // For each some Protocol class, an Outer.class
                         from type in NestedMessageTypes(topType)
                         from uuid in Uuids(type)
                         from parser in ParserDelegate(type)
                         select new { Type = type, Parser = parser, Uuid = uuid };

            var deserializers = new Dictionary<CommonMessages.Uuid, ProtocolCodec.Parser>(new UuidComparer());
            var guidCache = new Dictionary<Type, CommonMessages.Uuid>();
            foreach (var codec in codecs)
            {
                // Add throws ArgumentException on a repeat: two types sharing a uuid, a type
                // reached twice, or a type yielding more than one uuid.
                deserializers.Add(codec.Uuid, codec.Parser);
                guidCache.Add(codec.Type, codec.Uuid);
            }

            return new ProtocolCodec(deserializers, guidCache);
        }

        /// <summary>
        /// Get Uuid of a Protocol type.
        /// </summary>
        private static IEnumerable<CommonMessages.Uuid> Uuids(Type type)
        {
            var defaultInstProperty = type.GetProperty("DefaultInstance", BindingFlags.Public | BindingFlags.Static);

            if (defaultInstProperty == null) // Case of a message packet without any sub packet.
                return Enumerable.Empty<CommonMessages.Uuid>();

            return Protobuf.UuidOf((IMessageLite)defaultInstProperty.GetValue(null, null));
        }

        /// <summary>
        /// Get deserializer of a Protocol type.
        /// </summary>
        private static IEnumerable<ProtocolCodec.Parser> ParserDelegate(Type type)
        {
            // Only a public static overload taking exactly one ByteString qualifies.
            var parser = type.GetMethod("ParseFrom", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(ByteString) }, null);
            if (parser == null) // Case of a message packet without any sub packet.
                return Enumerable.Empty<ProtocolCodec.Parser>();

            return new[] { (ProtocolCodec.Parser)Delegate.CreateDelegate(typeof(ProtocolCodec.Parser), parser) };
        }

        /// <summary>
        /// Get all sub Protocol types.
        /// </summary>
        private static IEnumerable<Type> NestedMessageTypes(Type source)
        {
            var types = new List<Type>();
            types.Add(source); // Itself also is a Protocol

            // GetNestedTypes() returns public nested types only; the recursion lists the outer
            // type before its nested ones, depth first.
            return types.Concat(source.GetNestedTypes().SelectMany(NestedMessageTypes));
        }

        private class UuidComparer : IEqualityComparer<CommonMessages.Uuid>
        {
            public bool Equals(CommonMessages.Uuid p1, CommonMessages.Uuid p2)
            {
                return p1.LowBits == p2.LowBits && p1.HighBits == p2.HighBits;
            }

            public int GetHashCode(CommonMessages.Uuid p)
            {
                // Equal uuids give equal hashes, and collisions are left to Equals. Example: low
                // 1, high 2 and low 2, high 1 both hash to 3.
                return unchecked((int)(p.LowBits + p.HighBits));
            }
        }

        private readonly IEnumerable<Type> protocolClasses; // All Protocol classes
    }
}
