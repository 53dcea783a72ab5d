/*
 * Defines two lightweight protocol buffer messages for the Pelnerix.Spin auth exchange.
 * SelectScheme carries one optional string field, "scheme", and Start carries no fields. Each
 * message is read-only once built and is created or parsed through its nested Builder, which
 * shares a read-only instance until the first change and then copies it into a fresh one. Every
 * ParseFrom overload runs CreateBuilder, then MergeFrom over the input, then BuildParsed. Both
 * static constructors touch AuthProtocol.Descriptor, so the outer class is initialized before
 * either message is used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.Spin {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class AuthProtocol {

    #region Static variables
    /// <summary>
    /// Set to null by the static constructor. The message static constructors read it so that
    /// AuthProtocol's static initialization runs before theirs.
    /// </summary>
    internal static readonly object Descriptor;
    static AuthProtocol() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    /// <summary>
    /// Registers nothing, because neither message declares extensions; callers can still pass a
    /// registry to the ParseFrom overloads.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class SelectScheme : pb::GeneratedMessageLite<SelectScheme, SelectScheme.Builder> {
      private SelectScheme() { }
      /// <summary>
      /// The shared empty instance. DefaultInstance returns it, every new Builder starts from it,
      /// and MergeFrom skips it because merging it changes nothing.
      /// </summary>
      private static readonly SelectScheme defaultInstance = new SelectScheme().MakeReadOnly();
      /// <summary>
      /// Parallel to _selectSchemeFieldTags: the name at index i pairs with the tag at index i. The
      /// names must stay in ordinal sorted order because the parser looks them up with
      /// Array.BinarySearch.
      /// </summary>
      private static readonly string[] _selectSchemeFieldNames = new string[] { "scheme" };
      /// <summary>
      /// 10 is the wire tag of field 1 with the length-delimited wire type: (1 &lt;&lt; 3) | 2.
      /// </summary>
      private static readonly uint[] _selectSchemeFieldTags = new uint[] { 10 };
      public const string _messageId = "71020834-7309-44a9-a049-80f49db0dc01";
      static SelectScheme() {
        // Reading a static member of AuthProtocol forces its static constructor to run first; the
        // comparison result is discarded.
        object.ReferenceEquals(global::Pelnerix.Spin.AuthProtocol.Descriptor, null);
      }
      public static SelectScheme DefaultInstance {
        get { return defaultInstance; }
      }

      public override SelectScheme DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override SelectScheme ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int SchemeFieldNumber = 1;
      /// <summary>
      /// Presence is tracked apart from the value. A scheme explicitly set to "" is still written
      /// and compared as set, while an unset one also reads back as "".
      /// </summary>
      private bool hasScheme;
      private string scheme_ = "";
      public bool HasScheme {
        get { return hasScheme; }
      }
      public string Scheme {
        get { return scheme_; }
      }

      /// <summary>
      /// Always true because no field is required, so there is nothing to check before building.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Writes field 1 only when a scheme is present. The field name is passed along with the
      /// number for output streams that write by name.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _selectSchemeFieldNames;
        if (hasScheme) {
          output.WriteString(1, field_names[0], Scheme);
        }
      }

      /// <summary>
      /// -1 means the size has not been computed yet. The first SerializedSize call stores the
      /// result here, and later calls return the stored value.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Worked case: with Scheme set to "abc", ComputeStringSize(1, "abc") counts one tag byte,
      /// one length byte and three UTF-8 bytes, giving 5. With no scheme set, the size is 0.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasScheme) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Scheme);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// Starts from the type's hash and mixes in the scheme only when it is present. Two messages
      /// that Equals treats as equal therefore get the same hash.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasScheme) hash ^= scheme_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Two messages are equal when both lack a scheme, or both have schemes that match by ordinal
      /// string equality. Null or any other type gives false.
      /// </summary>
      public override bool Equals(object obj) {
        SelectScheme other = obj as SelectScheme;
        if (other == null) return false;
        if (hasScheme != other.hasScheme || (hasScheme && !scheme_.Equals(other.scheme_))) return false;
        return true;
      }

      /// <summary>
      /// Prints the scheme under its field name; hasScheme is passed so that an unset field can be
      /// left out.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("scheme", hasScheme, scheme_, writer);
      }

      /// <summary>
      /// Every ParseFrom and ParseDelimitedFrom overload takes the same path: a fresh builder,
      /// MergeFrom of the input (with the extension registry when one is given), then BuildParsed
      /// to return the message. The delimited forms read a length prefix first, so several messages
      /// can share one stream.
      /// </summary>
      public static SelectScheme ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SelectScheme ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SelectScheme ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SelectScheme ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SelectScheme ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SelectScheme ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static SelectScheme ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static SelectScheme ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static SelectScheme ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SelectScheme ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance. Read-only status is kept by the Builder's resultIsReadOnly
      /// flag, not by the message itself.
      /// </summary>
      private SelectScheme MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this message until its first change, so ToBuilder does not copy
      /// anything by itself.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(SelectScheme prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<SelectScheme, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts from the shared default instance marked read-only, so the default is never
        /// changed. The first setter or merge copies it via PrepareBuilder.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(SelectScheme cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True while result may be shared with a built message, a prototype or DefaultInstance.
        /// Any change must go through PrepareBuilder first.
        /// </summary>
        private bool resultIsReadOnly;
        private SelectScheme result;

        /// <summary>
        /// Copy-on-write step: swaps the shared result for a new empty message and merges the old
        /// values into it. The flag is cleared before MergeFrom because MergeFrom calls
        /// PrepareBuilder again; if the flag were still set, the call would recurse without end.
        /// </summary>
        private SelectScheme PrepareBuilder() {
          if (resultIsReadOnly) {
            SelectScheme original = result;
            result = new SelectScheme();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override SelectScheme MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Drops pending changes by going back to the shared default; nothing is copied until the
        /// next change.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result can be shared by both builders, since each copies before changing it.
        /// A writable result is merged into a new builder, so the two builders never change the
        /// same instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override SelectScheme DefaultInstanceForType {
          get { return global::Pelnerix.Spin.AuthProtocol.SelectScheme.DefaultInstance; }
        }

        /// <summary>
        /// Returns the current result and marks it read-only, so a later change on this builder
        /// copies first and leaves the returned message unchanged. Calling it twice with no change
        /// in between returns the same instance.
        /// </summary>
        public override SelectScheme BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Any other message type falls through to the base class merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SelectScheme) {
            return MergeFrom((SelectScheme) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Merging the default instance is skipped by reference. Only fields present in other
        /// overwrite this builder, so a source without a scheme leaves the current scheme in place.
        /// </summary>
        public override Builder MergeFrom(SelectScheme other) {
          if (other == global::Pelnerix.Spin.AuthProtocol.SelectScheme.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasScheme) {
            Scheme = other.Scheme;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until the input ends. A tag of 0 with a field name comes from name-based
        /// input: the name is looked up in the sorted name array and replaced by its numeric tag,
        /// and an unknown name goes to ParseUnknownField. A bare 0 tag is rejected as invalid.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_selectSchemeFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _selectSchemeFieldTags[field_ordinal];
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
                // An end-group tag ends this message when it is read as a group inside an outer
                // message, so parsing stops here and returns to the caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // ReadString fills scheme_ through the reference, and its return value sets the
                // presence flag. Each repeat of field 1 overwrites the previous value.
                result.hasScheme = input.ReadString(ref result.scheme_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasScheme {
          get { return result.hasScheme; }
        }
        public string Scheme {
          get { return result.Scheme; }
          set { SetScheme(value); }
        }
        /// <summary>
        /// A null value throws before the builder is touched. PrepareBuilder then ensures the
        /// shared result is not changed in place.
        /// </summary>
        public Builder SetScheme(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasScheme = true;
          result.scheme_ = value;
          return this;
        }
        /// <summary>
        /// Resets the value to "" as well as the flag, so afterwards Scheme reads "", the same as a
        /// field that was never set.
        /// </summary>
        public Builder ClearScheme() {
          PrepareBuilder();
          result.hasScheme = false;
          result.scheme_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Start : pb::GeneratedMessageLite<Start, Start.Builder> {
      private Start() { }
      private static readonly Start defaultInstance = new Start().MakeReadOnly();
      /// <summary>
      /// Empty because Start has no fields, so any named or numbered field met while parsing goes
      /// to ParseUnknownField.
      /// </summary>
      private static readonly string[] _startFieldNames = new string[] {  };
      private static readonly uint[] _startFieldTags = new uint[] {  };
      public const string _messageId = "906aa126-e120-48c6-a559-3d74c541aafa";
      /// <summary>
      /// As in SelectScheme, touching AuthProtocol.Descriptor makes AuthProtocol's static
      /// constructor run first.
      /// </summary>
      static Start() {
        object.ReferenceEquals(global::Pelnerix.Spin.AuthProtocol.Descriptor, null);
      }
      public static Start DefaultInstance {
        get { return defaultInstance; }
      }

      public override Start DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override Start ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Writes no bytes, since Start has no fields.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _startFieldNames;
      }

      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Always 0 once computed; the memo field works as it does in SelectScheme.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }

      /// <summary>
      /// Any two Start instances are equal, and GetHashCode uses only the type's hash, which keeps
      /// the two methods consistent.
      /// </summary>
      public override bool Equals(object obj) {
        Start other = obj as Start;
        if (other == null) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      public static Start ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Start ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Start ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Start ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Start ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Start ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static Start ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static Start ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static Start ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Start ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private Start MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Start prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<Start, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(Start cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private Start result;

        /// <summary>
        /// Same copy-on-write step as in SelectScheme's builder. For Start, MergeFrom copies no
        /// fields, so the fresh instance stays empty.
        /// </summary>
        private Start PrepareBuilder() {
          if (resultIsReadOnly) {
            Start original = result;
            result = new Start();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override Start MessageBeingBuilt {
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

        public override Start DefaultInstanceForType {
          get { return global::Pelnerix.Spin.AuthProtocol.Start.DefaultInstance; }
        }

        public override Start BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Start) {
            return MergeFrom((Start) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// There is nothing to copy; unless other is the default instance, the call only makes the
        /// result writable.
        /// </summary>
        public override Builder MergeFrom(Start other) {
          if (other == global::Pelnerix.Spin.AuthProtocol.Start.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Same tag loop as in SelectScheme, but with no field case. Any nonzero tag other than an
        /// end-group tag goes to ParseUnknownField, and a bare 0 tag throws.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_startFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _startFieldTags[field_ordinal];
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
            }
          }

          return this;
        }
      }
    }

    #endregion

  }
}

#endregion Designer generated code
