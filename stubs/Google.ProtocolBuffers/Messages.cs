// Stand-in replacement of the protobuf-lite runtime, written for this project (not the original library):
// the message and builder bases that the generated protocol classes derive from.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Google.ProtocolBuffers
{
    public interface IMessageLite
    {
        bool IsInitialized { get; }
        int SerializedSize { get; }
        /// <summary>Routing id of a top-level protocol message; null for nested ones.</summary>
        string MessageId { get; }
        void WriteTo(ICodedOutputStream output);
        void WriteTo(Stream output);
        void WriteDelimitedTo(Stream output);
        ByteString ToByteString();
        byte[] ToByteArray();
        void PrintTo(TextWriter writer);
        IBuilderLite WeakCreateBuilderForType();
    }

    public interface IBuilderLite
    {
        bool IsInitialized { get; }
        IBuilderLite WeakMergeFrom(ICodedInputStream input, ExtensionRegistry registry);
        IMessageLite WeakBuildPartial();
    }

    public abstract class GeneratedMessageLite<TMessage, TBuilder> : IMessageLite
        where TMessage : GeneratedMessageLite<TMessage, TBuilder>
        where TBuilder : GeneratedBuilderLite<TMessage, TBuilder>
    {
        protected abstract TMessage ThisMessage { get; }
        public abstract TMessage DefaultInstanceForType { get; }
        public abstract bool IsInitialized { get; }
        public abstract int SerializedSize { get; }
        public abstract void WriteTo(ICodedOutputStream output);
        public abstract TBuilder ToBuilder();
        public abstract TBuilder CreateBuilderForType();
        public abstract void PrintTo(TextWriter writer);

        public virtual string MessageId
        {
            get { return null; }
        }

        IBuilderLite IMessageLite.WeakCreateBuilderForType()
        {
            return CreateBuilderForType();
        }

        public void WriteTo(Stream output)
        {
            CodedOutputStream codedOutput = CodedOutputStream.CreateInstance(output);
            WriteTo(codedOutput);
            codedOutput.Flush();
        }

        /// <summary>The size as a varint, then the message.</summary>
        public void WriteDelimitedTo(Stream output)
        {
            int size = SerializedSize;
            while (size > 0x7F)
            {
                output.WriteByte((byte) ((size & 0x7F) | 0x80));
                size >>= 7;
            }
            output.WriteByte((byte) size);
            WriteTo(output);
        }

        public byte[] ToByteArray()
        {
            byte[] result = new byte[SerializedSize];
            CodedOutputStream output = CodedOutputStream.CreateInstance(result);
            WriteTo(output);
            output.CheckNoSpaceLeft();
            return result;
        }

        public ByteString ToByteString()
        {
            return new ByteString(ToByteArray());
        }

        public override string ToString()
        {
            StringWriter writer = new StringWriter(CultureInfo.InvariantCulture);
            PrintTo(writer);
            return writer.ToString();
        }

        /// <summary>Prints a set field in text form: `name: value`, or `name { ... }` for a message.</summary>
        protected static void PrintField(string name, bool hasValue, object value, TextWriter writer)
        {
            if (!hasValue)
            {
                return;
            }
            IMessageLite message = value as IMessageLite;
            if (message != null)
            {
                writer.WriteLine("{0} {{", name);
                message.PrintTo(writer);
                writer.WriteLine("}");
            }
            else
            {
                writer.WriteLine("{0}: {1}", name, FormatValue(value));
            }
        }

        protected static void PrintField<T>(string name, IList<T> value, TextWriter writer)
        {
            foreach (T item in value)
            {
                PrintField(name, true, item, writer);
            }
        }

        private static string FormatValue(object value)
        {
            if (value is string)
            {
                return "\"" + Escape(Encoding.UTF8.GetBytes((string) value)) + "\"";
            }
            if (value is ByteString)
            {
                return "\"" + Escape(((ByteString) value).UnsafeBytes) + "\"";
            }
            if (value is bool)
            {
                return (bool) value ? "true" : "false";
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static string Escape(byte[] bytes)
        {
            StringBuilder text = new StringBuilder();
            foreach (byte b in bytes)
            {
                switch (b)
                {
                    case (byte) '"': text.Append("\\\""); break;
                    case (byte) '\\': text.Append("\\\\"); break;
                    case (byte) '\n': text.Append("\\n"); break;
                    case (byte) '\r': text.Append("\\r"); break;
                    case (byte) '\t': text.Append("\\t"); break;
                    default:
                        if (b >= 0x20 && b < 0x7F)
                        {
                            text.Append((char) b);
                        }
                        else
                        {
                            text.Append('\\').Append(Convert.ToString(b, 8).PadLeft(3, '0'));
                        }
                        break;
                }
            }
            return text.ToString();
        }
    }

    public abstract class GeneratedBuilderLite<TMessage, TBuilder> : IBuilderLite
        where TMessage : GeneratedMessageLite<TMessage, TBuilder>
        where TBuilder : GeneratedBuilderLite<TMessage, TBuilder>
    {
        protected abstract TBuilder ThisBuilder { get; }
        protected abstract TMessage MessageBeingBuilt { get; }
        public abstract bool IsInitialized { get; }
        public abstract TMessage DefaultInstanceForType { get; }
        public abstract TBuilder Clear();
        public abstract TBuilder Clone();
        public abstract TMessage BuildPartial();
        public abstract TBuilder MergeFrom(TMessage other);
        public abstract TBuilder MergeFrom(ICodedInputStream input);
        public abstract TBuilder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);

        /// <summary>Generated builders merge their own type; any other message type is refused.</summary>
        public virtual TBuilder MergeFrom(IMessageLite other)
        {
            throw new ArgumentException("Cannot merge a " + other.GetType().Name + " into a " + typeof(TMessage).Name + ".");
        }

        /// <summary>Like BuildPartial, but refuses a message that lacks required fields.</summary>
        public virtual TMessage Build()
        {
            if (!IsInitialized)
            {
                throw new UninitializedMessageException(MessageBeingBuilt);
            }
            return BuildPartial();
        }

        /// <summary>Build for parsed input: a message that lacks required fields is invalid input.</summary>
        public TMessage BuildParsed()
        {
            if (!IsInitialized)
            {
                throw new UninitializedMessageException(MessageBeingBuilt).AsInvalidProtocolBufferException();
            }
            return BuildPartial();
        }

        public TBuilder MergeFrom(ByteString data)
        {
            return MergeFrom(data, ExtensionRegistry.Empty);
        }

        public TBuilder MergeFrom(ByteString data, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(data.UnsafeBytes, extensionRegistry);
        }

        public TBuilder MergeFrom(byte[] data)
        {
            return MergeFrom(data, ExtensionRegistry.Empty);
        }

        public TBuilder MergeFrom(byte[] data, ExtensionRegistry extensionRegistry)
        {
            return MergeWhole(CodedInputStream.CreateInstance(data), extensionRegistry);
        }

        public TBuilder MergeFrom(Stream input)
        {
            return MergeFrom(input, ExtensionRegistry.Empty);
        }

        public TBuilder MergeFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            return MergeWhole(CodedInputStream.CreateInstance(input), extensionRegistry);
        }

        public TBuilder MergeDelimitedFrom(Stream input)
        {
            return MergeDelimitedFrom(input, ExtensionRegistry.Empty);
        }

        /// <summary>Reads a varint size, then a message of that many bytes.</summary>
        public TBuilder MergeDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            int size = 0;
            for (int shift = 0; ; shift += 7)
            {
                // This stub gives up after five size bytes, so a size varint of six to ten bytes
                // throws here, unlike the library, which reads up to ten bytes and drops the bits
                // beyond 32.
                if (shift >= 35)
                {
                    throw new InvalidProtocolBufferException("Encountered a malformed varint.");
                }
                int b = input.ReadByte();
                if (b < 0)
                {
                    throw new InvalidProtocolBufferException("While parsing a protocol message, the input ended unexpectedly in the middle of a field.");
                }
                size |= (b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                {
                    break;
                }
            }
            if (size < 0)
            {
                throw new InvalidProtocolBufferException("Encountered an embedded string or message which claimed to have negative size.");
            }
            // The whole body is read into an array of the claimed size before parsing starts,
            // unlike the library, which parses through a view of the stream capped at that size.
            byte[] data = new byte[size];
            int read = 0;
            while (read < size)
            {
                int count = input.Read(data, read, size - read);
                if (count <= 0)
                {
                    throw new InvalidProtocolBufferException("While parsing a protocol message, the input ended unexpectedly in the middle of a field.");
                }
                read += count;
            }
            return MergeFrom(data, extensionRegistry);
        }

        private TBuilder MergeWhole(CodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            MergeFrom(input, extensionRegistry);
            input.CheckLastTagWas(0);
            return ThisBuilder;
        }

        /// <summary>Skips a field the message does not know; false when the tag ends a group.</summary>
        protected virtual bool ParseUnknownField(ICodedInputStream input, ExtensionRegistry extensionRegistry, uint tag, string fieldName)
        {
            return input.SkipField();
        }

        IBuilderLite IBuilderLite.WeakMergeFrom(ICodedInputStream input, ExtensionRegistry registry)
        {
            return MergeFrom(input, registry);
        }

        IMessageLite IBuilderLite.WeakBuildPartial()
        {
            return BuildPartial();
        }
    }
}
