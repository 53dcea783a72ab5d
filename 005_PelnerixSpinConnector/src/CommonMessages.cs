/*
 * Defines two messages shared by the Spin protocols: a 128-bit Uuid held as two required unsigned
 * 64-bit halves, and a ServiceId holding one required name. CreateServiceId builds a ServiceId
 * from a name. Each message is meant to stay unchanged once built. Its Builder first shares a
 * read-only instance (the default or a prototype), copies it into a fresh instance on the first
 * change, and on build hands that instance out and marks it read-only again. Parsing reads tagged
 * fields from a coded stream and skips unknown ones, while WriteTo and SerializedSize cover only
 * fields whose presence flag is set.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.Spin {
  /// <summary>
  /// Messages shared by every Spin protocol: the uuid and the service id.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class CommonMessages {
    #region Static variables
    /// <summary>
    /// Only read by the message classes' static constructors, whose read forces this class's static
    /// constructor to run first; it holds null after that constructor runs.
    /// </summary>
    internal static readonly object Descriptor;
    static CommonMessages() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    /// <summary>
    /// Empty because neither message here declares extensions, so callers may pass any registry
    /// without effect.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Helpers
    /// <summary>
    /// Builds the service id that routes a message to the named service.
    /// </summary>
    public static ServiceId CreateServiceId(string name) {
      // SetName rejects a null name with an exception before anything is built, and Build expects
      // the required name to be present, which SetName guarantees.
      return ServiceId.CreateBuilder().SetName(name).Build();
    }
    #endregion
    #region Messages
    /// <summary>
    /// A 128-bit id as two unsigned halves, most significant first (see GuidExtensions in 002).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Uuid : pb::GeneratedMessageLite<Uuid, Uuid.Builder> {
      /// <summary>
      /// Shared empty instance with neither half set; builders start from it and MergeFrom treats
      /// it as nothing to copy.
      /// </summary>
      private static readonly Uuid defaultInstance = new Uuid().MakeReadOnly();
      /// <summary>
      /// Must stay in ordinal sorted order, because the parser binary-searches it by field name and
      /// uses the matching index into _uuidFieldTags.
      /// </summary>
      private static readonly string[] _uuidFieldNames = new string[] { "highBits", "lowBits" };
      /// <summary>
      /// Wire tags are field number shifted left by three, plus the wire type: highBits is (1
      /// &lt;&lt; 3) | 0 = 8 and lowBits is (2 &lt;&lt; 3) | 0 = 16, both varints.
      /// </summary>
      private static readonly uint[] _uuidFieldTags = new uint[] { 8, 16 };
      public const string _messageId = "afae8fb1-c8fd-4703-8371-7df04efbe370";

      private Uuid() { }
      static Uuid() {
        // The comparison's result is discarded; reading the static field is what makes the runtime
        // initialize CommonMessages before this type is used.
        object.ReferenceEquals(global::Pelnerix.Spin.CommonMessages.Descriptor, null);
      }
      public static Uuid DefaultInstance {
        get { return defaultInstance; }
      }

      public override Uuid DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override Uuid ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int HighBitsFieldNumber = 1;
      /// <summary>
      /// Presence flags are kept apart from the values, so a half explicitly set to 0 is still
      /// distinct from an unset half in IsInitialized, Equals, WriteTo and the size.
      /// </summary>
      private bool hasHighBits;
      private ulong highBits_;
      public bool HasHighBits {
        get { return hasHighBits; }
      }
      [global::System.CLSCompliant(false)]
      public ulong HighBits {
        get { return highBits_; }
      }

      public const int LowBitsFieldNumber = 2;
      private bool hasLowBits;
      private ulong lowBits_;
      public bool HasLowBits {
        get { return hasLowBits; }
      }
      [global::System.CLSCompliant(false)]
      public ulong LowBits {
        get { return lowBits_; }
      }

      /// <summary>
      /// Minus one means not yet computed; the cached size is only valid because the message is not
      /// changed after it is built.
      /// </summary>
      private int memoizedSerializedSize = -1;

      public override bool IsInitialized {
        get {
          // Both halves are required, so a Uuid with only one of them set reports not initialized.
          if (!hasHighBits) return false;
          if (!hasLowBits) return false;
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _uuidFieldNames;
        // Unset fields are not written at all, matching SerializedSize, which also adds nothing
        // for them.
        if (hasHighBits) {
          output.WriteUInt64(1, field_names[0], HighBits);
        }
        if (hasLowBits) {
          output.WriteUInt64(2, field_names[1], LowBits);
        }
      }

      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          // After the first call the cached value is returned without recomputation.
          if (size != -1) return size;

          size = 0;
          if (hasHighBits) {
            // Each field costs one tag byte plus its varint length. For example, HighBits = 300
            // takes 1 + 2 = 3 bytes, and LowBits = 5 takes 1 + 1 = 2, giving 5 in total.
            size += pb::CodedOutputStream.ComputeUInt64Size(1, HighBits);
          }
          if (hasLowBits) {
            size += pb::CodedOutputStream.ComputeUInt64Size(2, LowBits);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        // Starts from the type's hash and mixes in only the set fields, so two Uuids that Equals
        // calls equal always produce the same hash.
        int hash = GetType().GetHashCode();
        if (hasHighBits) hash ^= highBits_.GetHashCode();
        if (hasLowBits) hash ^= lowBits_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        Uuid other = obj as Uuid;
        if (other == null) return false;
        // Two Uuids are equal only if each half has the same presence on both sides and, when
        // present, the same value.
        if (hasHighBits != other.hasHighBits || (hasHighBits && !highBits_.Equals(other.highBits_))) return false;
        if (hasLowBits != other.hasLowBits || (hasLowBits && !lowBits_.Equals(other.lowBits_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("highBits", hasHighBits, highBits_, writer);
        PrintField("lowBits", hasLowBits, lowBits_, writer);
      }

      public static Uuid ParseFrom(pb::ByteString data) {
        // Every ParseFrom overload merges the input into a new builder and calls BuildParsed, so
        // they differ only in input source and extension registry.
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Uuid ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Uuid ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Uuid ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Uuid ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Uuid ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static Uuid ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static Uuid ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static Uuid ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Uuid ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance; freezing is done by the builder's resultIsReadOnly flag, not by
      /// changing the message.
      /// </summary>
      private Uuid MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Uuid prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<Uuid, Builder> {
        private bool resultIsReadOnly;
        private Uuid result;

        public Builder() {
          // The builder shares the default instance until its first change, so it need not
          // allocate one beforehand.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(Uuid cloneFrom) {
          // The prototype is shared, not copied, and the read-only flag makes the first change
          // copy it before writing.
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// Copy-on-write step called before every change: it swaps a shared read-only result for a
        /// new instance and merges the old values into it, so neither the default instance nor an
        /// already built message is ever modified.
        /// </summary>
        private Uuid PrepareBuilder() {
          if (resultIsReadOnly) {
            Uuid original = result;
            result = new Uuid();
            resultIsReadOnly = false;
            // If original is the default instance, MergeFrom returns at once and the fresh
            // instance stays empty.
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override Uuid MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Returns to the shared default instance without clearing fields in place, which keeps
          // any message built earlier unchanged.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // A read-only result can be shared by both builders because either one copies before
          // writing; a writable result is copied into a new builder so the two never share a
          // mutable instance.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override Uuid DefaultInstanceForType {
          get { return global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
        }

        public override Uuid BuildPartial() {
          // When no change was made since the last build, the same shared instance is returned
          // again, for example the default instance from a fresh builder.
          if (resultIsReadOnly) {
            return result;
          }
          // Marking the result read-only means the next setter call copies first, so later builder
          // use cannot change the message returned here.
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Uuid) {
            return MergeFrom((Uuid) other);
          } else {
            // Messages of any other type are passed to the base builder rather than matched field
            // by field.
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(Uuid other) {
          // Only set fields of other are copied; a field unset in other keeps whatever value this
          // builder already holds.
          if (other == global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasHighBits) {
            HighBits = other.HighBits;
          }
          if (other.HasLowBits) {
            LowBits = other.LowBits;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          // ReadTag returns false at the end of input, which ends the loop normally.
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a field name means the input identifies fields by name, so the name
            // is mapped to its wire tag. For example, "lowBits" is found at index 1 and becomes
            // tag 16.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_uuidFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _uuidFieldTags[field_ordinal];
              else {
                // Unknown field names are skipped, and the loop moves to the next field without
                // reaching the switch.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Tag 0 is never a valid field tag, so it fails the parse with an exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message inside an enclosing group, and reading stops
                // there.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // The read returns whether a value was read, and that result becomes the presence
                // flag directly on the builder's own result instance.
                result.hasHighBits = input.ReadUInt64(ref result.highBits_);
                break;
              }
              case 16: {
                result.hasLowBits = input.ReadUInt64(ref result.lowBits_);
                break;
              }
            }
          }

          return this;
        }


        public bool HasHighBits {
          get { return result.hasHighBits; }
        }
        [global::System.CLSCompliant(false)]
        public ulong HighBits {
          get { return result.HighBits; }
          set { SetHighBits(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetHighBits(ulong value) {
          PrepareBuilder();
          // Setting a half marks it present even when the value is 0, so it counts toward
          // IsInitialized and is written.
          result.hasHighBits = true;
          result.highBits_ = value;
          return this;
        }
        public Builder ClearHighBits() {
          PrepareBuilder();
          result.hasHighBits = false;
          // Clearing resets both the flag and the value, so a later Equals or GetHashCode sees
          // this half as never set.
          result.highBits_ = 0UL;
          return this;
        }

        public bool HasLowBits {
          get { return result.hasLowBits; }
        }
        [global::System.CLSCompliant(false)]
        public ulong LowBits {
          get { return result.LowBits; }
          set { SetLowBits(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetLowBits(ulong value) {
          PrepareBuilder();
          result.hasLowBits = true;
          result.lowBits_ = value;
          return this;
        }
        public Builder ClearLowBits() {
          PrepareBuilder();
          result.hasLowBits = false;
          result.lowBits_ = 0UL;
          return this;
        }
      }
    }
    /// <summary>
    /// Names the server-side service a ClientToProxy is routed to.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ServiceId : pb::GeneratedMessageLite<ServiceId, ServiceId.Builder> {
      /// <summary>
      /// Shared empty ServiceId with no name set; builders start from it and MergeFrom skips it.
      /// </summary>
      private static readonly ServiceId defaultInstance = new ServiceId().MakeReadOnly();
      private static readonly string[] _serviceIdFieldNames = new string[] { "name" };
      /// <summary>
      /// The name is field 1 with length-delimited wire type 2, giving (1 &lt;&lt; 3) | 2 = 10.
      /// </summary>
      private static readonly uint[] _serviceIdFieldTags = new uint[] { 10 };
      public const string _messageId = "e299eb82-44a8-4aea-aef7-9c8287023eb9";

      private ServiceId() { }
      static ServiceId() {
        // Reading the outer class's static field ensures CommonMessages is initialized before this
        // type is used.
        object.ReferenceEquals(global::Pelnerix.Spin.CommonMessages.Descriptor, null);
      }
      public static ServiceId DefaultInstance {
        get { return defaultInstance; }
      }

      public override ServiceId DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override ServiceId ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int NameFieldNumber = 1;
      private bool hasName;
      /// <summary>
      /// Starts as the empty string, so Name never returns null even when HasName is false.
      /// </summary>
      private string name_ = "";
      public bool HasName {
        get { return hasName; }
      }
      public string Name {
        get { return name_; }
      }

      private int memoizedSerializedSize = -1;

      public override bool IsInitialized {
        get {
          // The name is required; a ServiceId without one reports not initialized.
          if (!hasName) return false;
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _serviceIdFieldNames;
        if (hasName) {
          output.WriteString(1, field_names[0], Name);
        }
      }

      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasName) {
            // A string costs a tag byte, a varint length and its UTF-8 bytes; the name "abc" takes
            // 1 + 1 + 3 = 5 bytes.
            size += pb::CodedOutputStream.ComputeStringSize(1, Name);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Only a set name affects the hash, which stays in line with Equals comparing presence and
        // then the text.
        if (hasName) hash ^= name_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        ServiceId other = obj as ServiceId;
        if (other == null) return false;
        // String comparison here is ordinal and case-sensitive, so names that differ only in case
        // are not equal.
        if (hasName != other.hasName || (hasName && !name_.Equals(other.name_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("name", hasName, name_, writer);
      }

      public static ServiceId ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ServiceId ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ServiceId ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ServiceId ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ServiceId ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ServiceId ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ServiceId ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ServiceId ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ServiceId ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ServiceId ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private ServiceId MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ServiceId prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<ServiceId, Builder> {
        private bool resultIsReadOnly;
        private ServiceId result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ServiceId cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// Same copy-on-write step as the Uuid builder: a shared read-only result is replaced by a
        /// new instance holding its values before any write.
        /// </summary>
        private ServiceId PrepareBuilder() {
          if (resultIsReadOnly) {
            ServiceId original = result;
            result = new ServiceId();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override ServiceId MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // A read-only result is shared between clones; a writable one is copied so the clones
          // stay independent.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override ServiceId DefaultInstanceForType {
          get { return global::Pelnerix.Spin.CommonMessages.ServiceId.DefaultInstance; }
        }

        /// <summary>
        /// Returns the current instance and marks it read-only, so any further setter call copies
        /// it before writing.
        /// </summary>
        public override ServiceId BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ServiceId) {
            return MergeFrom((ServiceId) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(ServiceId other) {
          // The default instance carries no name, so merging it changes nothing.
          if (other == global::Pelnerix.Spin.CommonMessages.ServiceId.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasName) {
            Name = other.Name;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A field given by name is mapped to its tag through the sorted _serviceIdFieldNames
            // array, so "name" becomes tag 10.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_serviceIdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _serviceIdFieldTags[field_ordinal];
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
                // An end-group tag ends this message inside an enclosing group; other unknown tags
                // are skipped.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // ReadString writes the read text into the result and returns whether it read one,
                // which becomes the presence flag.
                result.hasName = input.ReadString(ref result.name_);
                break;
              }
            }
          }

          return this;
        }


        public bool HasName {
          get { return result.hasName; }
        }
        public string Name {
          get { return result.Name; }
          set { SetName(value); }
        }
        public Builder SetName(string value) {
          // Null is rejected before PrepareBuilder, so a failed call leaves the builder's result
          // untouched.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasName = true;
          result.name_ = value;
          return this;
        }
        public Builder ClearName() {
          PrepareBuilder();
          result.hasName = false;
          // Clearing restores the empty-string default along with the flag, so Name still never
          // returns null.
          result.name_ = "";
          return this;
        }
      }
    }
    #endregion

  }
}

#endregion Designer generated code
