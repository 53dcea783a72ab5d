/*
 * Defines a protocol-buffer message that holds one optional password string, together with a
 * Builder for creating, copying and parsing it. Callers create a Builder, set or merge fields, and
 * then build. The builder reads from a shared read-only instance until its first change, when
 * PrepareBuilder copies that instance into a private one. Every ParseFrom overload follows the
 * same path: it makes a builder, merges the input into it and builds. Writing emits field 1 only
 * when its has-flag is set, and each message caches its byte size after the first computation.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.Spin {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class SimpleAuthProtocol {

    #region Static variables
    internal static readonly object Descriptor;
    static SimpleAuthProtocol() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Credentials : pb::GeneratedMessageLite<Credentials, Credentials.Builder> {
      private Credentials() { }
      private static readonly Credentials defaultInstance = new Credentials().MakeReadOnly();
      /// <summary>
      /// Field names in ordinal sorted order, with each name's wire tag at the same index in the
      /// next array. The parser binary-searches this array, so any name added later must keep the
      /// sort order.
      /// </summary>
      private static readonly string[] _credentialsFieldNames = new string[] { "password" };
      /// <summary>
      /// Tag 10 is the field number shifted left three bits, combined with wire type 2
      /// (length-delimited): (1 &lt;&lt; 3) | 2 = 10.
      /// </summary>
      private static readonly uint[] _credentialsFieldTags = new uint[] { 10 };
      public const string _messageId = "0f624fef-a26a-48e9-be30-b8eedcd1f587";
      static Credentials() {
        // Reading the outer class's static field makes the runtime run that class's static
        // constructor first. The result of the comparison is discarded.
        object.ReferenceEquals(global::Pelnerix.Spin.SimpleAuthProtocol.Descriptor, null);
      }
      public static Credentials DefaultInstance {
        get { return defaultInstance; }
      }

      public override Credentials DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override Credentials ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int PasswordFieldNumber = 1;
      /// <summary>
      /// Presence is tracked apart from the value, so a password set to the empty string still
      /// counts as set and is written.
      /// </summary>
      private bool hasPassword;
      private string password_ = "";
      public bool HasPassword {
        get { return hasPassword; }
      }
      public string Password {
        get { return password_; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _credentialsFieldNames;
        if (hasPassword) {
          output.WriteString(1, field_names[0], Password);
        }
      }

      /// <summary>
      /// -1 marks the size as not yet computed. It cannot be 0, because a message with no field set
      /// really has size 0.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasPassword) {
            // For Password "abc" this adds 1 tag byte, 1 length byte and 3 UTF-8 bytes, which
            // gives 5.
            size += pb::CodedOutputStream.ComputeStringSize(1, Password);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasPassword) hash ^= password_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        Credentials other = obj as Credentials;
        if (other == null) return false;
        // The has-flags must match, and the strings are compared only when both are set, so two
        // instances with no password are equal.
        if (hasPassword != other.hasPassword || (hasPassword && !password_.Equals(other.password_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("password", hasPassword, password_, writer);
      }

      public static Credentials ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Credentials ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Credentials ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Credentials ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Credentials ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Credentials ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static Credentials ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static Credentials ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static Credentials ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Credentials ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private Credentials MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Credentials prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<Credentials, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(Credentials cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private Credentials result;

        /// <summary>
        /// Every mutating member calls this copy-on-write step first. A shared result is replaced
        /// by a new instance, and the flag is cleared before MergeFrom copies the old fields in.
        /// The clearing must come first because MergeFrom calls PrepareBuilder again, and with the
        /// flag still set that call would recurse without end.
        /// </summary>
        private Credentials PrepareBuilder() {
          if (resultIsReadOnly) {
            Credentials original = result;
            result = new Credentials();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override Credentials MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override Credentials DefaultInstanceForType {
          get { return global::Pelnerix.Spin.SimpleAuthProtocol.Credentials.DefaultInstance; }
        }

        /// <summary>
        /// Marks the result read-only before returning it, so a later setter on this builder copies
        /// first and never changes a message already handed out.
        /// </summary>
        public override Credentials BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Credentials) {
            return MergeFrom((Credentials) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(Credentials other) {
          if (other == global::Pelnerix.Spin.SimpleAuthProtocol.Credentials.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasPassword) {
            Password = other.Password;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until ReadTag reports no more, or until an end-group tag ends a nested group.
        /// A tag of 0 that comes with a field name is mapped through the sorted names to its tag:
        /// "password" is found at index 0 and becomes 10, so case 10 reads the string. A name that
        /// is not found goes to ParseUnknownField. A tag of 0 with no name reaches case 0 and
        /// throws.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_credentialsFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _credentialsFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                result.hasPassword = input.ReadString(ref result.password_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasPassword {
          get { return result.hasPassword; }
        }
        public string Password {
          get { return result.Password; }
          set { SetPassword(value); }
        }
        /// <summary>
        /// Null is rejected before any copy is made. To unset the field, use ClearPassword, which
        /// restores "" and clears the flag.
        /// </summary>
        public Builder SetPassword(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasPassword = true;
          result.password_ = value;
          return this;
        }
        public Builder ClearPassword() {
          PrepareBuilder();
          result.hasPassword = false;
          result.password_ = "";
          return this;
        }
      }
    }

    #endregion

  }
}

#endregion Designer generated code
