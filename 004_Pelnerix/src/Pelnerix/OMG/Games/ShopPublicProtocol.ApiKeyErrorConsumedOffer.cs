/*
 * Defines three message types inside ShopPublicProtocol: one with no fields, one with a required
 * string and a required 64-bit id, and one with a required 64-bit remaining time. Each type is
 * paired with a builder. A message is made either by setting fields on a builder and building it,
 * or through ParseFrom, which creates a builder, merges the input into it and builds the result. A
 * builder first points at a shared read-only instance and copies it into a fresh message on the
 * first change. Building marks the message read-only again, so a later change starts a new copy.
 * Writing emits only fields whose presence flag is set, and the computed size is cached on the
 * message.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;

namespace Pelnerix.OMG.Games
{
  #region Messages
  public static partial class ShopPublicProtocol {
    #region Messages
    public sealed partial class ShopApiKeyErrorEvent : pb::GeneratedMessageLite<ShopApiKeyErrorEvent, ShopApiKeyErrorEvent.Builder> {
      /// <summary>
      /// Private, so instances come from the shared default or from a builder's copy step.
      /// </summary>
      private ShopApiKeyErrorEvent() { }
      /// <summary>
      /// Builders start from this shared instance and MergeFrom returns early when given it, so
      /// nothing may write to its fields directly.
      /// </summary>
      private static readonly ShopApiKeyErrorEvent defaultInstance = new ShopApiKeyErrorEvent().MakeReadOnly();
      /// <summary>
      /// Empty because the message has no fields. When a field arrives by name, BinarySearch on an
      /// empty array returns -1, so the field goes to ParseUnknownField.
      /// </summary>
      private static readonly string[] _shopApiKeyErrorEventFieldNames = new string[] {  };
      private static readonly uint[] _shopApiKeyErrorEventFieldTags = new uint[] {  };
      /// <summary>
      /// Returned by MessageId. As a constant it can be compared without creating an instance.
      /// </summary>
      public const string _messageId = "a2abd489-3412-44fc-9aa7-60deca85cd6c";
      /// <summary>
      /// Reading ShopPublicProtocol.Descriptor makes that class run its static initialization
      /// before this type is used. The comparison result itself is discarded.
      /// </summary>
      static ShopApiKeyErrorEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
      public static ShopApiKeyErrorEvent DefaultInstance {
        get { return defaultInstance; }
      }
      public override ShopApiKeyErrorEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      protected override ShopApiKeyErrorEvent ThisMessage {
        get { return this; }
      }
      public override string MessageId {
        get { return _messageId; }
      }
      /// <summary>
      /// No field is required, so every instance counts as complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      /// <summary>
      /// With no fields there is nothing to emit, and the serialized form is zero bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _shopApiKeyErrorEventFieldNames;
      }
      /// <summary>
      /// -1 means the size has not been computed yet. A real size is never negative, so the two
      /// cannot be confused.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Only the type feeds the hash, which matches Equals: all instances are equal and so must
      /// share a hash code.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      /// <summary>
      /// Any non-null instance of this type equals any other, because there are no field values to
      /// compare.
      /// </summary>
      public override bool Equals(object obj) {
        ShopApiKeyErrorEvent other = obj as ShopApiKeyErrorEvent;
        if (other == null) return false;
        return true;
      }
      /// <summary>
      /// Nothing to print for a message without fields.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      /// <summary>
      /// Every ParseFrom overload follows the same path: a fresh builder merges the input, and
      /// BuildParsed returns the message. Fields this type does not know are skipped by the merge
      /// loop.
      /// </summary>
      public static ShopApiKeyErrorEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ShopApiKeyErrorEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ShopApiKeyErrorEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ShopApiKeyErrorEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ShopApiKeyErrorEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ShopApiKeyErrorEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Delimited parsing first reads a varint length prefix, then consumes exactly that many
      /// bytes. This allows several messages to be read one after another from one stream.
      /// </summary>
      public static ShopApiKeyErrorEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ShopApiKeyErrorEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ShopApiKeyErrorEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ShopApiKeyErrorEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same object unchanged; whether it may still be changed is tracked by the
      /// builder's resultIsReadOnly flag, not by the message.
      /// </summary>
      private ShopApiKeyErrorEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance until its first change, which then copies it through
      /// PrepareBuilder.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ShopApiKeyErrorEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<ShopApiKeyErrorEvent, Builder> {
        /// <summary>
        /// True while result may be shared with callers or with the default instance. Every write
        /// path must call PrepareBuilder first so that a shared message is never changed.
        /// </summary>
        private bool resultIsReadOnly;
        private ShopApiKeyErrorEvent result;
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ShopApiKeyErrorEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get {
            return this;
          }
        }

        /// <summary>
        /// Copy-on-write step. When result is shared, a fresh message replaces it and the old one
        /// is merged in. The flag is cleared before MergeFrom runs, because MergeFrom calls
        /// PrepareBuilder again and would otherwise copy in a loop.
        /// </summary>
        private ShopApiKeyErrorEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            ShopApiKeyErrorEvent original = result;
            result = new ShopApiKeyErrorEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        /// <summary>
        /// Reads result directly without copying it, since checking does not change anything.
        /// </summary>
        public override bool IsInitialized { get { return result.IsInitialized; } }

        /// <summary>
        /// The base builder gets a writable message through PrepareBuilder, so it never receives
        /// the shared one.
        /// </summary>
        protected override ShopApiKeyErrorEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Points back at the shared default instead of clearing fields in place, which leaves
        /// earlier built messages untouched.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A read-only result can be shared by both builders. A writable one is merged into a new
        /// builder, so later edits to either builder stay separate.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override ShopApiKeyErrorEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.ShopApiKeyErrorEvent.DefaultInstance; }
        }

        /// <summary>
        /// Hands out result and marks it shared. The next change on this builder copies it, so the
        /// returned message keeps its values.
        /// </summary>
        public override ShopApiKeyErrorEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Messages of this exact type take the typed merge below. Any other message is left to the
        /// base builder.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ShopApiKeyErrorEvent) {
            return MergeFrom((ShopApiKeyErrorEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(ShopApiKeyErrorEvent other) {
          // Merging the empty default would change nothing, so the copy step is skipped as well.
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.ShopApiKeyErrorEvent.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until the input reports its end, so an empty input leaves the builder as it
        /// was.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name means the input reported the field by name rather than by
            // number. The name is looked up in the sorted name table, and the matching tag is
            // taken from the parallel tag table.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_shopApiKeyErrorEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _shopApiKeyErrorEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // Tag 0 is not a valid field key and stops the parse with an exception. Every other
            // tag is handled by the default branch, because this message declares no fields.
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is nested as a group. Returning here
                // leaves the enclosing parse to continue after it.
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
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class GameActionConsumedEvent : pb::GeneratedMessageLite<GameActionConsumedEvent, GameActionConsumedEvent.Builder> {
      private GameActionConsumedEvent() {}
      /// <summary>
      /// Both tables are filled here in a fixed order. Names are sorted ordinally ("external_id"
      /// before "external_type") for the BinarySearch in MergeFrom, and the tag at each index
      /// belongs to the name at the same index.
      /// </summary>
      static GameActionConsumedEvent() {
        defaultInstance = new GameActionConsumedEvent().MakeReadOnly();
        _gameActionConsumedEventFieldNames = new string[] { "external_id", "external_type" };
        // A tag is the field number shifted left by three, plus the wire type. external_id is
        // field 2 as a varint: 2*8+0 = 16. external_type is field 1 as length-delimited: 1*8+2 =
        // 10.
        _gameActionConsumedEventFieldTags = new uint[] { 16, 10 };
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
      
      private static readonly GameActionConsumedEvent defaultInstance;
      private static readonly string[] _gameActionConsumedEventFieldNames;
      private static readonly uint[] _gameActionConsumedEventFieldTags;
      public static GameActionConsumedEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override GameActionConsumedEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override GameActionConsumedEvent ThisMessage {
        get { return this; }
      }
      
      public const string _messageId = "00c96034-7804-44a0-856c-1e889c06174c";
      public override string MessageId { get { return _messageId; } }
      
      /// <summary>
      /// Field numbers here must match the numbers passed to WriteString and WriteInt64 and the
      /// tags in the table above. Otherwise written data would not be read back into the same
      /// field.
      /// </summary>
      public const int ExternalTypeFieldNumber = 1;
      private bool hasExternalType;
      /// <summary>
      /// Defaults to "", so ExternalType is never null even when HasExternalType is false.
      /// </summary>
      private string externalType_ = "";
      public bool HasExternalType {
        get { return hasExternalType; }
      }
      public string ExternalType {
        get { return externalType_; }
      }
      
      public const int ExternalIdFieldNumber = 2;
      private bool hasExternalId;
      /// <summary>
      /// Defaults to 0. HasExternalId is the only way to tell an absent id from an id of 0.
      /// </summary>
      private long externalId_;
      public bool HasExternalId {
        get { return hasExternalId; }
      }
      
      public long ExternalId {
        get { return externalId_; }
      }
      
      /// <summary>
      /// Both fields are required. A message missing either one reports incomplete, whatever the
      /// values of the fields that are present.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasExternalType) return false;
          if (!hasExternalId) return false;
          return true;
        }
      }
      
      /// <summary>
      /// field_names is sorted, so index 1 is "external_type" and index 0 is "external_id", the
      /// reverse of the field numbers. Fields are written in field-number order.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _gameActionConsumedEventFieldNames;
        if (hasExternalType) {
          output.WriteString(1, field_names[1], ExternalType);
        }
        if (hasExternalId) {
          output.WriteInt64(2, field_names[0], ExternalId);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Each field present adds its tag size plus its value size. For ExternalType "ab" and
      /// ExternalId 5, the string costs 1 tag + 1 length + 2 bytes = 4 and the id costs 1 + 1 = 2,
      /// for a total of 6. A negative id always takes a 10-byte varint.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasExternalType) {
            size += pb::CodedOutputStream.ComputeStringSize(1, ExternalType);
          }
          if (hasExternalId) {
            size += pb::CodedOutputStream.ComputeInt64Size(2, ExternalId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Only fields present change the hash, so two messages that are equal under Equals hash
      /// alike. XOR keeps the result the same whatever order the fields are combined in.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasExternalType) hash ^= externalType_.GetHashCode();
        if (hasExternalId) hash ^= externalId_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Presence must match first. Values are compared only when both sides have the field, so
      /// stored defaults of fields that are absent never affect the result.
      /// </summary>
      public override bool Equals(object obj) {
        GameActionConsumedEvent other = obj as GameActionConsumedEvent;
        if (other == null) return false;
        if (hasExternalType != other.hasExternalType ||
            (hasExternalType && !externalType_.Equals(other.externalType_))) return false;
        if (hasExternalId != other.hasExternalId ||
            (hasExternalId && !externalId_.Equals(other.externalId_))) return false;
        return true;
      }
      
      /// <summary>
      /// Each field is printed under its wire name. The presence flag is passed along so that
      /// absent fields can be left out.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("external_type", hasExternalType, externalType_, writer);
        PrintField("external_id", hasExternalId, externalId_, writer);
      }
      
      /// <summary>
      /// All overloads parse through a fresh builder, so the message returned never shares state
      /// with a builder the caller can reach.
      /// </summary>
      public static GameActionConsumedEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static GameActionConsumedEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GameActionConsumedEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static GameActionConsumedEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GameActionConsumedEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GameActionConsumedEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static GameActionConsumedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static GameActionConsumedEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static GameActionConsumedEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GameActionConsumedEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Does nothing beyond returning the instance; read-only status lives only in the builder
      /// flag.
      /// </summary>
      private GameActionConsumedEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(GameActionConsumedEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<GameActionConsumedEvent, Builder> {
        private bool resultIsReadOnly;
        private GameActionConsumedEvent result;
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(GameActionConsumedEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Same copy-on-write step as in the message above. The flag is cleared before the merge so
        /// that the recursive call does not copy again.
        /// </summary>
        private GameActionConsumedEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            GameActionConsumedEvent original = result;
            result = new GameActionConsumedEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized { get { return result.IsInitialized; } }
        
        protected override GameActionConsumedEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// Sharing is enough when result is read-only. Otherwise a copy keeps this builder's
        /// pending edits apart from the clone.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override GameActionConsumedEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.GameActionConsumedEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// After this call the builder treats result as shared, so a following SetExternalId copies
        /// the message first and leaves the returned one unchanged.
        /// </summary>
        public override GameActionConsumedEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is GameActionConsumedEvent) {
            return MergeFrom((GameActionConsumedEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Only fields that other has set overwrite this builder's values; fields absent in other
        /// keep their current values. Assignment goes through the setters, so the string null check
        /// applies here too.
        /// </summary>
        public override Builder MergeFrom(GameActionConsumedEvent other) {
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.GameActionConsumedEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasExternalType) {
            ExternalType = other.ExternalType;
          }
          if (other.HasExternalId) {
            ExternalId = other.ExternalId;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Tags 10 and 16 are read into the fields. Anything else, including a known field number
        /// sent with another wire type (for example tag 8 for field 1), goes to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_gameActionConsumedEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _gameActionConsumedEventFieldTags[field_ordinal];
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
                // The read writes straight into result, which PrepareBuilder made writable at the
                // start of the loop. Its return value becomes the presence flag.
                result.hasExternalType = input.ReadString(ref result.externalType_);
                break;
              }
              case 16: {
                // A repeated tag 16 overwrites the earlier value, so the last id in the input
                // wins.
                result.hasExternalId = input.ReadInt64(ref result.externalId_);
                break;
              }
            }
          }
          
          
          return this;
        }
        
        
        public bool HasExternalType {
          get { return result.hasExternalType; }
        }
        public string ExternalType {
          get { return result.ExternalType; }
          set { SetExternalType(value); }
        }
        /// <summary>
        /// The null check comes before PrepareBuilder, so a rejected value leaves the builder and
        /// any shared message untouched.
        /// </summary>
        public Builder SetExternalType(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasExternalType = true;
          result.externalType_ = value;
          return this;
        }
        /// <summary>
        /// Resets to "" instead of null, keeping the rule that ExternalType is never null.
        /// </summary>
        public Builder ClearExternalType() {
          PrepareBuilder();
          result.hasExternalType = false;
          result.externalType_ = "";
          return this;
        }
        
        public bool HasExternalId {
          get { return result.hasExternalId; }
        }
        public long ExternalId {
          get { return result.ExternalId; }
          set { SetExternalId(value); }
        }
        /// <summary>
        /// Any long is accepted, including 0 and negative values. The presence flag, not the value,
        /// records that the id was set.
        /// </summary>
        public Builder SetExternalId(long value) {
          PrepareBuilder();
          result.hasExternalId = true;
          result.externalId_ = value;
          return this;
        }
        /// <summary>
        /// Clears the flag and stores 0, so Equals and GetHashCode treat the builder's message as
        /// if the id was never set.
        /// </summary>
        public Builder ClearExternalId() {
          PrepareBuilder();
          result.hasExternalId = false;
          result.externalId_ = 0L;
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ShopSpecialOffer : pb::GeneratedMessageLite<ShopSpecialOffer, ShopSpecialOffer.Builder> {
      private ShopSpecialOffer() {}
      /// <summary>
      /// One field, so each table has one entry. The tag is field 1 shifted left by three with
      /// varint wire type 0: 1*8+0 = 8.
      /// </summary>
      static ShopSpecialOffer() {
        defaultInstance = new ShopSpecialOffer().MakeReadOnly();
        _shopSpecialOfferFieldNames = new string[] { "remaining_time" };
        _shopSpecialOfferFieldTags = new uint[] { 8 };
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
      
      private static readonly ShopSpecialOffer defaultInstance;
      private static readonly string[] _shopSpecialOfferFieldNames;
      private static readonly uint[] _shopSpecialOfferFieldTags;
      public static ShopSpecialOffer DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ShopSpecialOffer DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ShopSpecialOffer ThisMessage {
        get { return this; }
      }
      
      public const string _messageId = "ca79623f-695f-4e91-8616-6a8f83467344";
      public override string MessageId { get { return _messageId; } }
      
      public const int RemainingTimeFieldNumber = 1;
      private bool hasRemainingTime;
      /// <summary>
      /// Defaults to 0. HasRemainingTime tells an absent value from an explicit 0.
      /// </summary>
      private long remainingTime_;
      public bool HasRemainingTime {
        get { return hasRemainingTime; }
      }
      public long RemainingTime {
        get { return remainingTime_; }
      }
      
      /// <summary>
      /// The single field is required. A message without it reports incomplete even though it still
      /// serializes, to zero bytes.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasRemainingTime) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Written with field number 1 under the only name in the table.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _shopSpecialOfferFieldNames;
        if (hasRemainingTime) {
          output.WriteInt64(1, field_names[0], RemainingTime);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// For RemainingTime 300 the size is 1 tag byte + 2 varint bytes = 3. A value of 0 costs 1 +
      /// 1 = 2, and a negative value costs 1 + 10 = 11.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasRemainingTime) {
            size += pb::CodedOutputStream.ComputeInt64Size(1, RemainingTime);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// The value is added only when the field is present, matching Equals.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasRemainingTime) hash ^= remainingTime_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Two messages without the field are equal whatever value is stored. With the field, the
      /// values must match.
      /// </summary>
      public override bool Equals(object obj) {
        ShopSpecialOffer other = obj as ShopSpecialOffer;
        if (other == null) return false;
        if (hasRemainingTime != other.hasRemainingTime ||
            (hasRemainingTime && !remainingTime_.Equals(other.remainingTime_))) return false;
        return true;
      }
      
      /// <summary>
      /// Printed under its wire name, with presence passed along.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("remaining_time", hasRemainingTime, remainingTime_, writer);
      }
      
      public static ShopSpecialOffer ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ShopSpecialOffer ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ShopSpecialOffer ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ShopSpecialOffer ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ShopSpecialOffer ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ShopSpecialOffer ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ShopSpecialOffer ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ShopSpecialOffer ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ShopSpecialOffer ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ShopSpecialOffer ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private ShopSpecialOffer MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ShopSpecialOffer prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ShopSpecialOffer, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ShopSpecialOffer cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private ShopSpecialOffer result;

        /// <summary>
        /// The flag is cleared before merging the old message in, because MergeFrom calls back into
        /// this method.
        /// </summary>
        private ShopSpecialOffer PrepareBuilder() {
          if (resultIsReadOnly) {
            ShopSpecialOffer original = result;
            result = new ShopSpecialOffer();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override ShopSpecialOffer MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Sharing a read-only result is enough. A writable one is copied so that the two builders
        /// change independently.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override ShopSpecialOffer DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.ShopSpecialOffer.DefaultInstance; }
        }

        /// <summary>
        /// Marks result as shared so later setters copy it first, leaving the returned message
        /// unchanged.
        /// </summary>
        public override ShopSpecialOffer BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ShopSpecialOffer) {
            return MergeFrom((ShopSpecialOffer) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies the time only when other has it, so merging a message without the field keeps
        /// this builder's value.
        /// </summary>
        public override Builder MergeFrom(ShopSpecialOffer other) {
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.ShopSpecialOffer.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasRemainingTime) {
            RemainingTime = other.RemainingTime;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Only tag 8 fills the field. A repeated tag 8 overwrites it, so the last value wins, and
        /// other tags are handed to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_shopSpecialOfferFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _shopSpecialOfferFieldTags[field_ordinal];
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
              case 8: {
                // The read stores directly into result, which was made writable before the loop.
                // Its return value sets the presence flag.
                result.hasRemainingTime = input.ReadInt64(ref result.remainingTime_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasRemainingTime {
          get { return result.hasRemainingTime; }
        }
        public long RemainingTime {
          get { return result.RemainingTime; }
          set { SetRemainingTime(value); }
        }
        /// <summary>
        /// PrepareBuilder runs before the write, so a message already built from this builder keeps
        /// its old value.
        /// </summary>
        public Builder SetRemainingTime(long value) {
          PrepareBuilder();
          result.hasRemainingTime = true;
          result.remainingTime_ = value;
          return this;
        }
        /// <summary>
        /// Clears the flag and resets the stored value to 0, matching a message where the field was
        /// never set.
        /// </summary>
        public Builder ClearRemainingTime() {
          PrepareBuilder();
          result.hasRemainingTime = false;
          result.remainingTime_ = 0;
          return this;
        }
      }
    }
    #endregion
    
    #region Services
    #endregion
  }
  #endregion
}
#endregion Designer generated code
