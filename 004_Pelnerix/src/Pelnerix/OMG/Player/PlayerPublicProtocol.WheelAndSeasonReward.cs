#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {

  public static partial class PlayerPublicProtocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class RemoveDeckEvent : pb::GeneratedMessageLite<RemoveDeckEvent, RemoveDeckEvent.Builder> {
      /// <summary>
      /// The constructor is private, so outside code gets instances only from DefaultInstance, the
      /// ParseFrom family or a Builder; inside the class it is called for the default instance and
      /// by PrepareBuilder when a builder needs a writable copy.
      /// </summary>
      private RemoveDeckEvent() { }
      /// <summary>
      /// Shared empty instance with no fields set. Fresh builders point at it with resultIsReadOnly
      /// true, so nobody writes into it; the first setter call copies it instead.
      /// </summary>
      private static readonly RemoveDeckEvent defaultInstance = new RemoveDeckEvent().MakeReadOnly();
      /// <summary>
      /// Field names kept in ordinal sort order ("deckId" sorts before "success") because the
      /// parser finds a name with Array.BinarySearch; each name's index must line up with the same
      /// index in the tags array below.
      /// </summary>
      private static readonly string[] _removeDeckEventFieldNames = new string[] { "deckId", "success" };
      /// <summary>
      /// Wire tags are the field number shifted left three bits plus the wire type: deckId is field
      /// 1, length-delimited (type 2), so 1&lt;&lt;3|2 = 10; success is field 2, varint (type 0),
      /// so 2&lt;&lt;3|0 = 16. These are the values the switch in the builder's parser matches.
      /// </summary>
      private static readonly uint[] _removeDeckEventFieldTags = new uint[] { 10, 16 };
      /// <summary>
      /// Constant identifier returned by the MessageId override; it is used as an opaque value and
      /// is distinct for each message type here.
      /// </summary>
      public const string _messageId = "49563ba8-af38-4cfb-9eca-f3ef2f0db870";
      static RemoveDeckEvent() {
        // Reads the outer class's static Descriptor so that PlayerPublicProtocol's static
        // initialisation runs before this message type is used; the comparison result itself is
        // discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      public static RemoveDeckEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override RemoveDeckEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override RemoveDeckEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int DeckIdFieldNumber = 1;
      /// <summary>
      /// Presence flag kept apart from the value, so an explicitly set field can be told from an
      /// unset one; WriteTo, SerializedSize, Equals and GetHashCode all test this flag rather than
      /// the value.
      /// </summary>
      private bool hasDeckId;
      private global::Pelnerix.Spin.CommonMessages.Uuid deckId_;
      public bool HasDeckId {
        get { return hasDeckId; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid DeckId {
        // Falls back to the Uuid default instance when nothing was stored, so readers get an empty
        // Uuid rather than null; check HasDeckId to know whether the field was really sent.
        get { return deckId_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }

      public const int SuccessFieldNumber = 2;
      private bool hasSuccess;
      private bool success_;
      public bool HasSuccess {
        get { return hasSuccess; }
      }
      public bool Success {
        // Returns false both when the field was sent as false and when it was never set;
        // HasSuccess tells the two apart.
        get { return success_; }
      }

      /// <summary>
      /// There are no required fields here, so the only thing that can make the message
      /// uninitialised is a present DeckId whose own IsInitialized is false; a message with no
      /// DeckId counts as initialised.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (HasDeckId) {
            if (!DeckId.IsInitialized) return false;
          }
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize first fills memoizedSerializedSize, so the size is computed once
        // before any bytes are written; the local itself is not used afterwards.
        int size = SerializedSize;
        string[] field_names = _removeDeckEventFieldNames;
        // Only fields whose presence flag is set are written, and they go out in ascending field
        // number: deckId (1) before success (2). An instance with neither flag set writes nothing.
        if (hasDeckId) {
          output.WriteMessage(1, field_names[0], DeckId);
        }
        if (hasSuccess) {
          output.WriteBool(2, field_names[1], Success);
        }
      }

      /// <summary>
      /// Minus one marks "not yet computed"; any real size is zero or more, so the first read of
      /// SerializedSize replaces it and later reads return the cached value.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          // Size is the sum of the present fields. Example: if DeckId serializes to 18 bytes,
          // field 1 costs 1 tag byte + 1 length byte + 18 = 20; a set Success adds 1 tag byte + 1
          // value byte = 2; total 22. With no fields set the result is 0.
          size = 0;
          if (hasDeckId) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, DeckId);
          }
          if (hasSuccess) {
            size += pb::CodedOutputStream.ComputeBoolSize(2, Success);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        // Starts from the runtime type's hash so instances of different message types with the
        // same field values tend to hash differently, then XORs in each present field's hash;
        // unset fields contribute nothing.
        int hash = GetType().GetHashCode();
        if (hasDeckId) hash ^= deckId_.GetHashCode();
        if (hasSuccess) hash ^= success_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        RemoveDeckEvent other = obj as RemoveDeckEvent;
        if (other == null) return false;
        // Two instances are equal only if each field has the same presence flag and, where
        // present, equal values; an unset field on both sides matches regardless of its stored
        // value.
        if (hasDeckId != other.hasDeckId || (hasDeckId && !deckId_.Equals(other.deckId_))) return false;
        if (hasSuccess != other.hasSuccess || (hasSuccess && !success_.Equals(other.success_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Hands the field name, presence flag and raw field to the base PrintField, once per field
        // in field-number order, for the text dump of the message.
        PrintField("deckId", hasDeckId, deckId_, writer);
        PrintField("success", hasSuccess, success_, writer);
      }

      public static RemoveDeckEvent ParseFrom(pb::ByteString data) {
        // Every ParseFrom overload creates a fresh builder, merges the input into it and finishes
        // with BuildParsed; they differ only in the input type and whether an extension registry
        // is passed on.
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RemoveDeckEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RemoveDeckEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RemoveDeckEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RemoveDeckEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RemoveDeckEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static RemoveDeckEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        // Delimited variants read a length prefix before the message body, so several messages can
        // follow one another on one stream.
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static RemoveDeckEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static RemoveDeckEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RemoveDeckEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing to freeze here because the message holds no repeated fields; the method still
      /// exists so BuildPartial and the default instance can call it uniformly.
      /// </summary>
      private RemoveDeckEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// ToBuilder passes this instance as the prototype; the builder shares it read-only and
      /// copies only when a setter runs.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RemoveDeckEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<RemoveDeckEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // A new builder points at the shared default instance; resultIsReadOnly true means the
          // first change must copy before writing.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(RemoveDeckEvent cloneFrom) {
          // Shares the given message without copying; the read-only flag makes PrepareBuilder copy
          // it before any edit, so the source message stays unchanged.
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True while result may be shared with other holders (the default instance, a prototype,
        /// or a message already handed out by BuildPartial); every mutating member checks it
        /// through PrepareBuilder.
        /// </summary>
        private bool resultIsReadOnly;
        private RemoveDeckEvent result;

        /// <summary>
        /// Copy-on-write step: when result is shared, a new empty instance takes its place and the
        /// old content is merged in, after which writes go only to the private copy. Every setter,
        /// Clear* method and the stream parser call this before touching result.
        /// </summary>
        private RemoveDeckEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            RemoveDeckEvent original = result;
            result = new RemoveDeckEvent();
            resultIsReadOnly = false;
            // The flag is cleared before merging because the merge calls setters, which call
            // PrepareBuilder again; with the flag still true that nested call would copy once
            // more.
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          // Delegates to the message under construction, so it reflects fields set so far without
          // copying.
          get { return result.IsInitialized; }
        }

        protected override RemoveDeckEvent MessageBeingBuilt {
          // Goes through PrepareBuilder, so asking for the message being built yields a writable
          // private instance.
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Drops the current content by pointing back at the shared default instance instead of
          // clearing fields one by one; the next write copies again.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // A read-only result can be shared by both builders since each copies before writing; a
          // writable result is merged into a fresh builder so later edits in one do not show up in
          // the other.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override RemoveDeckEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.RemoveDeckEvent.DefaultInstance; }
        }

        /// <summary>
        /// Returns result without checking IsInitialized. After the first call result is marked
        /// read-only, so a second call with no edits returns the same instance, and any later
        /// setter copies first instead of changing the returned message.
        /// </summary>
        public override RemoveDeckEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          // Messages of this exact type take the field-by-field merge below; any other message is
          // handed to the base MergeFrom.
          if (other is RemoveDeckEvent) {
            return MergeFrom((RemoveDeckEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(RemoveDeckEvent other) {
          // Merging the default instance (compared with ==) is skipped without copying, which also
          // lets PrepareBuilder's merge of the default end immediately.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.RemoveDeckEvent.DefaultInstance) return this;
          PrepareBuilder();
          // Only fields present on other are taken over: DeckId is merged into any existing Uuid,
          // while Success is overwritten; absent fields leave this builder's values as they are.
          if (other.HasDeckId) {
            MergeDeckId(other.DeckId);
          }
          if (other.HasSuccess) {
            Success = other.Success;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // Uses the empty extension registry, so extension fields are not recognised through this
          // overload.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // The stream is read straight into result, so it must be a private copy first.
          PrepareBuilder();
          uint tag;
          string field_name;
          // Loops until ReadTag reports no more input; each pass handles one field, and a field
          // that appears several times is processed once per occurrence.
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name means the input identified the field by name instead of
            // number; the name is looked up to recover the numeric tag, and names not in the table
            // go to ParseUnknownField.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_removeDeckEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _removeDeckEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A zero tag that could not be resolved by name is not a valid field number, so
                // parsing stops with an exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes the group this message was read from, so the loop
                // returns and leaves the rest of the stream to the enclosing parser.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Fields with tags not handled below are passed to ParseUnknownField and the loop
                // continues.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // A nested Uuid is read into a sub-builder that first takes any DeckId already
                // parsed, so a repeated field 1 merges into the earlier value rather than
                // replacing it, and the merged result is stored through the DeckId setter.
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                if (result.hasDeckId) {
                  subBuilder.MergeFrom(DeckId);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                DeckId = subBuilder.BuildPartial();
                break;
              }
              case 16: {
                // ReadBool writes the value into the field by reference and its return value
                // becomes the presence flag; a later occurrence of tag 16 overwrites the earlier
                // one.
                result.hasSuccess = input.ReadBool(ref result.success_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasDeckId {
          get { return result.hasDeckId; }
        }
        public global::Pelnerix.Spin.CommonMessages.Uuid DeckId {
          get { return result.DeckId; }
          set { SetDeckId(value); }
        }
        public Builder SetDeckId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          // Null is rejected before PrepareBuilder, so a failed call leaves the builder untouched;
          // to unset the field use ClearDeckId.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasDeckId = true;
          result.deckId_ = value;
          return this;
        }
        public Builder SetDeckId(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasDeckId = true;
          // The Uuid builder is finished with Build at this point, so later changes to that
          // builder do not reach this message.
          result.deckId_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Merges rather than replaces: when a non-default DeckId is already present, the two Uuids
        /// are combined through a sub-builder; otherwise value is stored as is. Either way the
        /// field ends up present.
        /// </summary>
        public Builder MergeDeckId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasDeckId &&
              result.deckId_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
              result.deckId_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.deckId_).MergeFrom(value).BuildPartial();
          } else {
            result.deckId_ = value;
          }
          result.hasDeckId = true;
          return this;
        }
        public Builder ClearDeckId() {
          PrepareBuilder();
          result.hasDeckId = false;
          // Resets the reference to null and the flag to false; the DeckId getter then returns the
          // Uuid default instance.
          result.deckId_ = null;
          return this;
        }

        public bool HasSuccess {
          get { return result.hasSuccess; }
        }
        public bool Success {
          get { return result.Success; }
          set { SetSuccess(value); }
        }
        public Builder SetSuccess(bool value) {
          // Setting false still marks the field present, so it is written to the stream as an
          // explicit false.
          PrepareBuilder();
          result.hasSuccess = true;
          result.success_ = value;
          return this;
        }
        public Builder ClearSuccess() {
          PrepareBuilder();
          result.hasSuccess = false;
          // Both flag and value go back to their unset state, so the field is no longer written
          // and Success reads false.
          result.success_ = false;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class UpdateClientPrefsEvent : pb::GeneratedMessageLite<UpdateClientPrefsEvent, UpdateClientPrefsEvent.Builder> {
      /// <summary>
      /// Message with a single optional boolean, created the same way as the other message types:
      /// through the builder, the default instance or parsing.
      /// </summary>
      private UpdateClientPrefsEvent() { }
      private static readonly UpdateClientPrefsEvent defaultInstance = new UpdateClientPrefsEvent().MakeReadOnly();
      /// <summary>
      /// Single-entry name table, so the binary search in the parser either finds index 0 or
      /// returns a negative value for any other name.
      /// </summary>
      private static readonly string[] _updateClientPrefsEventFieldNames = new string[] { "success" };
      /// <summary>
      /// Field 1 with varint wire type gives tag 1&lt;&lt;3|0 = 8, the value the parser's case
      /// matches.
      /// </summary>
      private static readonly uint[] _updateClientPrefsEventFieldTags = new uint[] { 8 };
      /// <summary>
      /// Opaque constant exposed through MessageId; it differs from the identifiers of the other
      /// message types here.
      /// </summary>
      public const string _messageId = "8a2631e5-a3ac-4ee5-a09f-811a78735b4b";
      static UpdateClientPrefsEvent() {
        // Forces the outer class's static Descriptor to be evaluated before this type is used.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      public static UpdateClientPrefsEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override UpdateClientPrefsEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override UpdateClientPrefsEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int SuccessFieldNumber = 1;
      private bool hasSuccess;
      /// <summary>
      /// Holds false when unset; HasSuccess carries the presence information.
      /// </summary>
      private bool success_;
      public bool HasSuccess {
        get { return hasSuccess; }
      }
      public bool Success {
        get { return success_; }
      }

      public override bool IsInitialized {
        get {
          // No required fields and no nested messages, so every instance, including an empty one,
          // counts as initialised.
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        // Fills the size cache before writing; the field is then written only when its presence
        // flag is set.
        int size = SerializedSize;
        string[] field_names = _updateClientPrefsEventFieldNames;
        if (hasSuccess) {
          output.WriteBool(1, field_names[0], Success);
        }
      }

      /// <summary>
      /// Minus one means the size has not been worked out yet.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          // Example: with Success set the size is 1 tag byte + 1 value byte = 2; with it unset the
          // size is 0 and WriteTo emits nothing.
          size = 0;
          if (hasSuccess) {
            size += pb::CodedOutputStream.ComputeBoolSize(1, Success);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // A set field adds the hash of its bool to the type hash; an unset field adds nothing, so
        // an empty instance hashes to just the type hash.
        if (hasSuccess) hash ^= success_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        UpdateClientPrefsEvent other = obj as UpdateClientPrefsEvent;
        if (other == null) return false;
        // Equal only when both have the flag unset, or both have it set with the same value; a set
        // false does not equal an unset field.
        if (hasSuccess != other.hasSuccess || (hasSuccess && !success_.Equals(other.success_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints the single field, passing its presence flag along.
        PrintField("success", hasSuccess, success_, writer);
      }

      public static UpdateClientPrefsEvent ParseFrom(pb::ByteString data) {
        // Fresh builder, merge, then BuildParsed; the overloads only differ in source type and
        // extension registry.
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        // Reads one length-prefixed message from the stream.
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// No repeated fields to freeze, so the instance is returned as is.
      /// </summary>
      private UpdateClientPrefsEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The returned builder shares this message until its first write.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(UpdateClientPrefsEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<UpdateClientPrefsEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts on the shared default instance, marked read-only.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(UpdateClientPrefsEvent cloneFrom) {
          // Shares the prototype; PrepareBuilder copies it before the first change.
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True while result must not be written in place.
        /// </summary>
        private bool resultIsReadOnly;
        private UpdateClientPrefsEvent result;

        /// <summary>
        /// Replaces a shared result with a private copy before any write, carrying the Success
        /// value over by merging.
        /// </summary>
        private UpdateClientPrefsEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            UpdateClientPrefsEvent original = result;
            result = new UpdateClientPrefsEvent();
            // Cleared before the merge so the setter called inside the merge does not copy a
            // second time.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          // Reports the state of the message under construction.
          get { return result.IsInitialized; }
        }

        protected override UpdateClientPrefsEvent MessageBeingBuilt {
          // Returns a writable private instance by way of PrepareBuilder.
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Points back at the shared default instead of clearing the field.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // Shares a read-only result; merges a writable one into a new builder so the two
          // builders stay independent.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override UpdateClientPrefsEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.UpdateClientPrefsEvent.DefaultInstance; }
        }

        /// <summary>
        /// Returns the current result without an initialisation check and marks it read-only so
        /// later edits copy first.
        /// </summary>
        public override UpdateClientPrefsEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          // Exact-type messages use the typed merge; others go to the base implementation.
          if (other is UpdateClientPrefsEvent) {
            return MergeFrom((UpdateClientPrefsEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(UpdateClientPrefsEvent other) {
          // The default instance has nothing to merge, so it returns without copying.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.UpdateClientPrefsEvent.DefaultInstance) return this;
          PrepareBuilder();
          // Success from other overwrites this builder's value only when other has it set.
          if (other.HasSuccess) {
            Success = other.Success;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // Parses with no extensions registered.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Parsing writes directly into result, so it is made private first.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A named field is resolved to its numeric tag; an unknown name is handed to
            // ParseUnknownField and skipped.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_updateClientPrefsEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _updateClientPrefsEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // An unresolved zero tag is rejected as invalid.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // End of an enclosing group: return and let the caller continue.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Tags other than 8 go to ParseUnknownField.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // The bool read from the stream goes into success_ and ReadBool's return value
                // sets the presence flag.
                result.hasSuccess = input.ReadBool(ref result.success_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasSuccess {
          get { return result.hasSuccess; }
        }
        public bool Success {
          get { return result.Success; }
          set { SetSuccess(value); }
        }
        public Builder SetSuccess(bool value) {
          // Makes result private before setting; false counts as a present value.
          PrepareBuilder();
          result.hasSuccess = true;
          result.success_ = value;
          return this;
        }
        public Builder ClearSuccess() {
          PrepareBuilder();
          // Marks the field absent and resets it to false.
          result.hasSuccess = false;
          result.success_ = false;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ListShopPurchasesEvent : pb::GeneratedMessageLite<ListShopPurchasesEvent, ListShopPurchasesEvent.Builder> {
      /// <summary>
      /// Message whose only content is a repeated list of purchase records.
      /// </summary>
      private ListShopPurchasesEvent() { }
      private static readonly ListShopPurchasesEvent defaultInstance = new ListShopPurchasesEvent().MakeReadOnly();
      /// <summary>
      /// One name, one tag; the arrays stay aligned at index 0.
      /// </summary>
      private static readonly string[] _listShopPurchasesEventFieldNames = new string[] { "purchases" };
      /// <summary>
      /// Field 1 carrying length-delimited messages gives tag 1&lt;&lt;3|2 = 10; each element of
      /// the list arrives under this tag.
      /// </summary>
      private static readonly uint[] _listShopPurchasesEventFieldTags = new uint[] { 10 };
      /// <summary>
      /// Opaque identifier exposed through MessageId.
      /// </summary>
      public const string _messageId = "5e72bfd0-2bef-43d7-baa6-fe248638152c";
      static ListShopPurchasesEvent() {
        // Triggers the outer class's static initialisation before this type is used.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      public static ListShopPurchasesEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override ListShopPurchasesEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override ListShopPurchasesEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int PurchasesFieldNumber = 1;
      /// <summary>
      /// Repeated fields have no presence flag: an empty list means no purchases. Each instance
      /// gets its own list from this initializer, which PrepareBuilder relies on when it makes a
      /// fresh copy.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo> purchases_ = new pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo>();
      public scg::IList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo> PurchasesList {
        // Returns the internal list itself rather than a copy; on a built message that list has
        // been frozen by MakeReadOnly.
        get { return purchases_; }
      }
      public int PurchasesCount {
        get { return purchases_.Count; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo GetPurchases(int index) {
        // Indexes straight into the list, so an index outside 0..PurchasesCount-1 throws.
        return purchases_[index];
      }

      public override bool IsInitialized {
        get {
          // The message counts as initialised only if every element does; an empty list passes.
          foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo element in PurchasesList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        // Fills the size cache before writing.
        int size = SerializedSize;
        string[] field_names = _listShopPurchasesEventFieldNames;
        // An empty list writes nothing; otherwise all elements go out under field 1 through
        // WriteMessageArray, in list order.
        if (purchases_.Count > 0) {
          output.WriteMessageArray(1, field_names[0], purchases_);
        }
      }

      /// <summary>
      /// Cached size; minus one means not yet computed.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          // Each element costs its own tag, length prefix and body. Example: two purchases of 10
          // and 12 bytes give (1+1+10) + (1+1+12) = 26.
          foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo element in PurchasesList) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // XOR of element hashes does not depend on order, so lists [a, b] and [b, a] hash the same
        // even though Equals below tells them apart; equal messages still hash equally.
        foreach(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo i in purchases_)
          hash ^= i.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        ListShopPurchasesEvent other = obj as ListShopPurchasesEvent;
        if (other == null) return false;
        // Lists must have the same length and equal elements at each index; order matters.
        if(purchases_.Count != other.purchases_.Count) return false;
        for(int ix=0; ix < purchases_.Count; ix++)
          if(!purchases_[ix].Equals(other.purchases_[ix])) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints the whole list under one field name; there is no presence flag for a repeated
        // field.
        PrintField("purchases", purchases_, writer);
      }

      public static ListShopPurchasesEvent ParseFrom(pb::ByteString data) {
        // Each overload builds through a fresh builder and BuildParsed.
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ListShopPurchasesEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ListShopPurchasesEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ListShopPurchasesEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ListShopPurchasesEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ListShopPurchasesEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ListShopPurchasesEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        // Reads one length-prefixed message.
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ListShopPurchasesEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ListShopPurchasesEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ListShopPurchasesEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private ListShopPurchasesEvent MakeReadOnly() {
        // Freezes the purchase list so further changes to it are rejected; BuildPartial calls this
        // before handing out the message, and the default instance is frozen at creation.
        purchases_.MakeReadOnly();
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The builder shares this message, including its frozen list, until a write forces a copy.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ListShopPurchasesEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ListShopPurchasesEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts from the shared default, whose list is frozen, so the first change must copy.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ListShopPurchasesEvent cloneFrom) {
          // Shares the prototype read-only; the frozen list inside it is not written to.
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True while result and its list may be shared.
        /// </summary>
        private bool resultIsReadOnly;
        private ListShopPurchasesEvent result;

        /// <summary>
        /// A fresh instance brings a new, unfrozen list, and merging the original appends the
        /// original's purchases to it, so edits never touch a frozen list.
        /// </summary>
        private ListShopPurchasesEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            ListShopPurchasesEvent original = result;
            result = new ListShopPurchasesEvent();
            // Cleared before merging; the typed merge calls PrepareBuilder itself and must not
            // copy again.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          // Checks every element of the list being built.
          get { return result.IsInitialized; }
        }

        protected override ListShopPurchasesEvent MessageBeingBuilt {
          // Returns a writable instance with an unfrozen list.
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Dropping back to the shared default discards all added purchases at once.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // Shares a read-only result; otherwise copies the elements into a new builder so adding
          // to one list does not affect the other.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override ListShopPurchasesEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.ListShopPurchasesEvent.DefaultInstance; }
        }

        /// <summary>
        /// Freezes the list of a writable result and marks it read-only; no initialisation check is
        /// made.
        /// </summary>
        public override ListShopPurchasesEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          // Exact-type messages use the typed merge; others go to the base MergeFrom.
          if (other is ListShopPurchasesEvent) {
            return MergeFrom((ListShopPurchasesEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(ListShopPurchasesEvent other) {
          // Merging the default instance changes nothing and returns without copying.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.ListShopPurchasesEvent.DefaultInstance) return this;
          PrepareBuilder();
          // Elements of other are appended after the existing ones, not merged by position;
          // merging a message with 2 purchases into a builder holding 3 leaves 5.
          if (other.purchases_.Count != 0) {
            result.purchases_.Add(other.purchases_);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // Parses without extensions.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // The parser appends into result's list, so result must be private first.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Named fields are mapped to their tag; unknown names go to ParseUnknownField.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_listShopPurchasesEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _listShopPurchasesEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // An unresolved zero tag throws as invalid.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // End of an enclosing group returns control to the caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Other tags go to ParseUnknownField.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // ReadMessageArray appends the elements read at this tag to the list, using the
                // ShopPurchaseInfo default instance as the template; repeated occurrences keep
                // adding, never replacing.
                input.ReadMessageArray(tag, field_name, result.purchases_, global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }

          return this;
        }

        public pbc::IPopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo> PurchasesList {
          // Makes the builder's list private before returning it, so the caller can add to or
          // remove from it directly.
          get { return PrepareBuilder().purchases_; }
        }
        public int PurchasesCount {
          // Reads the count from result without copying.
          get { return result.PurchasesCount; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo GetPurchases(int index) {
          // Reads from result without copying; an out-of-range index throws.
          return result.GetPurchases(index);
        }
        public Builder SetPurchases(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo value) {
          // Null elements are rejected before anything changes.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // Replaces an existing element; it cannot grow the list, so index must already be in
          // range.
          result.purchases_[index] = value;
          return this;
        }
        public Builder SetPurchases(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          // The element builder is finished with Build here, so later changes to it do not reach
          // the list.
          result.purchases_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddPurchases(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // Appends at the end, after any parsed or merged purchases.
          result.purchases_.Add(value);
          return this;
        }
        public Builder AddPurchases(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.purchases_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends every element of values through the list's Add overload, without the per-element
        /// null check done by AddPurchases.
        /// </summary>
        public Builder AddRangePurchases(scg::IEnumerable<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo> values) {
          PrepareBuilder();
          result.purchases_.Add(values);
          return this;
        }
        public Builder ClearPurchases() {
          PrepareBuilder();
          // Empties the private list; the message then writes no purchases.
          result.purchases_.Clear();
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class RunWheelCmd : pb::GeneratedMessageLite<RunWheelCmd, RunWheelCmd.Builder> {
      /// <summary>
      /// Message with no fields at all; its meaning lies entirely in its type and MessageId.
      /// </summary>
      private RunWheelCmd() { }
      private static readonly RunWheelCmd defaultInstance = new RunWheelCmd().MakeReadOnly();
      /// <summary>
      /// Empty name and tag tables: a binary search over them returns a negative value, so any
      /// named field goes to ParseUnknownField.
      /// </summary>
      private static readonly string[] _runWheelCmdFieldNames = new string[] {  };
      private static readonly uint[] _runWheelCmdFieldTags = new uint[] {  };
      /// <summary>
      /// Opaque identifier exposed through MessageId.
      /// </summary>
      public const string _messageId = "8fb46635-e34d-4c22-af4a-ccda0aace843";
      static RunWheelCmd() {
        // Touches the outer class's Descriptor so its static setup has run before this type is
        // used.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      public static RunWheelCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override RunWheelCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override RunWheelCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public override bool IsInitialized {
        get {
          // With no fields there is nothing that can be missing.
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        // Computes and caches the size, which is 0; nothing is written.
        int size = SerializedSize;
        string[] field_names = _runWheelCmdFieldNames;
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          // No fields, so the size is always 0.
          size = 0;
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        // Depends only on the type, so every instance of this type hashes the same.
        int hash = GetType().GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        RunWheelCmd other = obj as RunWheelCmd;
        // Any two instances are equal, as there is no field to compare.
        if (other == null) return false;
        return true;
      }

      /// <summary>
      /// Nothing to print.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      public static RunWheelCmd ParseFrom(pb::ByteString data) {
        // Parsing still reads through the input; every field it meets is passed to
        // ParseUnknownField.
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RunWheelCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RunWheelCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RunWheelCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RunWheelCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RunWheelCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static RunWheelCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        // Reads one length-prefixed message, whose body has no fields this type knows.
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static RunWheelCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static RunWheelCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RunWheelCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing to freeze.
      /// </summary>
      private RunWheelCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RunWheelCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<RunWheelCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts on the shared empty default.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(RunWheelCmd cloneFrom) {
          // Shares the given message read-only.
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private RunWheelCmd result;

        /// <summary>
        /// Copies on first write like the other builders, although no setter exists here; the
        /// parser still calls it before reading.
        /// </summary>
        private RunWheelCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            RunWheelCmd original = result;
            result = new RunWheelCmd();
            // Cleared before merging to avoid a second copy.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override RunWheelCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Returns to the shared default instance.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // Shares or copies the result depending on whether it is read-only.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override RunWheelCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.RunWheelCmd.DefaultInstance; }
        }

        /// <summary>
        /// Marks the result read-only and returns it; with no fields there is nothing to check.
        /// </summary>
        public override RunWheelCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          // Exact-type messages take the typed merge; others go to the base implementation.
          if (other is RunWheelCmd) {
            return MergeFrom((RunWheelCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(RunWheelCmd other) {
          // There are no fields to carry over, so merging only makes the result private unless
          // other is the default instance.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.RunWheelCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // Parses with no extensions registered.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // No names are known, so a named field always ends in ParseUnknownField.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_runWheelCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _runWheelCmdFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // An unresolved zero tag is invalid and throws.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // End of an enclosing group returns to the caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Every numbered field is unknown to this type and goes to ParseUnknownField.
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
    public sealed partial class RunWheelEvent : pb::GeneratedMessageLite<RunWheelEvent, RunWheelEvent.Builder> {
      /// <summary>
      /// Message carrying one optional Reward from the games reward protocol.
      /// </summary>
      private RunWheelEvent() { }
      private static readonly RunWheelEvent defaultInstance = new RunWheelEvent().MakeReadOnly();
      /// <summary>
      /// One name, matching the single tag below.
      /// </summary>
      private static readonly string[] _runWheelEventFieldNames = new string[] { "reward" };
      /// <summary>
      /// Field 1 holding a nested message: 1&lt;&lt;3|2 = 10.
      /// </summary>
      private static readonly uint[] _runWheelEventFieldTags = new uint[] { 10 };
      /// <summary>
      /// Opaque identifier exposed through MessageId.
      /// </summary>
      public const string _messageId = "e5889890-8a09-46d5-a220-52df49b5e2fb";
      static RunWheelEvent() {
        // Forces the outer Descriptor's initialisation first.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      public static RunWheelEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override RunWheelEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override RunWheelEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int RewardFieldNumber = 1;
      private bool hasReward;
      /// <summary>
      /// Null until set; paired with hasReward to tell absent from present.
      /// </summary>
      private global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward reward_;
      public bool HasReward {
        get { return hasReward; }
      }
      public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward Reward {
        // Substitutes the Reward default instance for an unset field so callers do not receive
        // null.
        get { return reward_ ?? global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.DefaultInstance; }
      }

      public override bool IsInitialized {
        get {
          // Only a present Reward can make this message uninitialised, and then only when the
          // Reward itself is not initialised.
          if (HasReward) {
            if (!Reward.IsInitialized) return false;
          }
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        // Caches the size before writing; Reward goes out only when present.
        int size = SerializedSize;
        string[] field_names = _runWheelEventFieldNames;
        if (hasReward) {
          output.WriteMessage(1, field_names[0], Reward);
        }
      }

      /// <summary>
      /// Minus one means not yet computed.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          // Example: a Reward body of 30 bytes costs 1 tag byte + 1 length byte + 30 = 32; an
          // absent Reward costs 0.
          size = 0;
          if (hasReward) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, Reward);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Type hash XOR the Reward's hash when present.
        if (hasReward) hash ^= reward_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        RunWheelEvent other = obj as RunWheelEvent;
        if (other == null) return false;
        // Presence flags must match, and a present Reward must be equal on both sides.
        if (hasReward != other.hasReward || (hasReward && !reward_.Equals(other.reward_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints the reward field with its presence flag.
        PrintField("reward", hasReward, reward_, writer);
      }

      public static RunWheelEvent ParseFrom(pb::ByteString data) {
        // Fresh builder, merge, BuildParsed.
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RunWheelEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RunWheelEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RunWheelEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RunWheelEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RunWheelEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static RunWheelEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        // Reads one length-prefixed message.
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static RunWheelEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static RunWheelEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RunWheelEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Holds no repeated field, so nothing is frozen.
      /// </summary>
      private RunWheelEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RunWheelEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<RunWheelEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts on the shared default instance.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(RunWheelEvent cloneFrom) {
          // Shares the prototype until the first change.
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True while result may be shared.
        /// </summary>
        private bool resultIsReadOnly;
        private RunWheelEvent result;

        /// <summary>
        /// Makes a private copy and merges the old Reward into it before any write.
        /// </summary>
        private RunWheelEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            RunWheelEvent original = result;
            result = new RunWheelEvent();
            // Cleared before the merge so MergeReward does not copy again.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          // Delegates to the message under construction, including the nested Reward check.
          get { return result.IsInitialized; }
        }

        protected override RunWheelEvent MessageBeingBuilt {
          // Yields a writable instance via PrepareBuilder.
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Resets to the shared default, dropping any Reward.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // Shares a read-only result or copies a writable one.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override RunWheelEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.RunWheelEvent.DefaultInstance; }
        }

        /// <summary>
        /// Returns the result without an initialisation check and marks it read-only.
        /// </summary>
        public override RunWheelEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          // Exact-type messages use the typed merge; others the base merge.
          if (other is RunWheelEvent) {
            return MergeFrom((RunWheelEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(RunWheelEvent other) {
          // Nothing to merge from the default instance.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.RunWheelEvent.DefaultInstance) return this;
          PrepareBuilder();
          // A present Reward is merged into the existing one, not simply assigned.
          if (other.HasReward) {
            MergeReward(other.Reward);
          }
          return this;
        }

        /// <summary>
        /// Parses with no extensions registered.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Result must be private before the stream writes into it.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Named fields map to tag 10; others are skipped as unknown.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_runWheelEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _runWheelEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // An unresolved zero tag throws.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // Returns at an end-group tag.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Unhandled tags go to ParseUnknownField.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // Reads the nested Reward into a sub-builder seeded with any Reward already read,
                // so a second occurrence of field 1 merges into the first, then stores it through
                // the Reward setter.
                global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder subBuilder = global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.CreateBuilder();
                if (result.hasReward) {
                  subBuilder.MergeFrom(Reward);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                Reward = subBuilder.BuildPartial();
                break;
              }
            }
          }

          return this;
        }

        public bool HasReward {
          get { return result.hasReward; }
        }
        public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward Reward {
          get { return result.Reward; }
          set { SetReward(value); }
        }
        public Builder SetReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward value) {
          // Rejects null before any copy is made.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasReward = true;
          result.reward_ = value;
          return this;
        }
        public Builder SetReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasReward = true;
          // Finishes the given builder with Build at the moment of the call.
          result.reward_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Merges into a present non-default Reward through a sub-builder; otherwise stores value
        /// directly. The field is marked present in both cases.
        /// </summary>
        public Builder MergeReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasReward &&
              result.reward_ != global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.DefaultInstance) {
              result.reward_ = global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.CreateBuilder(result.reward_).MergeFrom(value).BuildPartial();
          } else {
            result.reward_ = value;
          }
          result.hasReward = true;
          return this;
        }
        public Builder ClearReward() {
          PrepareBuilder();
          result.hasReward = false;
          // Clears the reference and the flag; the getter then falls back to the default Reward.
          result.reward_ = null;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class OptionEvent : pb::GeneratedMessageLite<OptionEvent, OptionEvent.Builder> {
      /// <summary>
      /// Message with one optional boolean option.
      /// </summary>
      private OptionEvent() { }
      private static readonly OptionEvent defaultInstance = new OptionEvent().MakeReadOnly();
      /// <summary>
      /// Single name, so the binary search either hits index 0 or misses.
      /// </summary>
      private static readonly string[] _optionEventFieldNames = new string[] { "allowChallengeUI" };
      /// <summary>
      /// Field 1 as varint: 1&lt;&lt;3|0 = 8.
      /// </summary>
      private static readonly uint[] _optionEventFieldTags = new uint[] { 8 };
      /// <summary>
      /// Opaque identifier exposed through MessageId.
      /// </summary>
      public const string _messageId = "2b27f512-712a-44fd-a5aa-e710d2976a03";
      static OptionEvent() {
        // Ensures the outer class's Descriptor is initialised first.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      public static OptionEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override OptionEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override OptionEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int AllowChallengeUIFieldNumber = 1;
      private bool hasAllowChallengeUI;
      /// <summary>
      /// False when unset; HasAllowChallengeUI tells unset from an explicit false.
      /// </summary>
      private bool allowChallengeUI_;
      public bool HasAllowChallengeUI {
        get { return hasAllowChallengeUI; }
      }
      public bool AllowChallengeUI {
        get { return allowChallengeUI_; }
      }

      public override bool IsInitialized {
        get {
          // Only a bool field, so every instance counts as initialised.
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        // Caches the size; the option is written only when present.
        int size = SerializedSize;
        string[] field_names = _optionEventFieldNames;
        if (hasAllowChallengeUI) {
          output.WriteBool(1, field_names[0], AllowChallengeUI);
        }
      }

      /// <summary>
      /// Minus one marks an uncomputed size.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          // Present option: 1 tag byte + 1 value byte = 2; absent: 0.
          size = 0;
          if (hasAllowChallengeUI) {
            size += pb::CodedOutputStream.ComputeBoolSize(1, AllowChallengeUI);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // XORs in the bool's hash only when the field is present.
        if (hasAllowChallengeUI) hash ^= allowChallengeUI_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        OptionEvent other = obj as OptionEvent;
        if (other == null) return false;
        // Equal when both lack the option, or both have it with the same value.
        if (hasAllowChallengeUI != other.hasAllowChallengeUI || (hasAllowChallengeUI && !allowChallengeUI_.Equals(other.allowChallengeUI_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints the option with its presence flag.
        PrintField("allowChallengeUI", hasAllowChallengeUI, allowChallengeUI_, writer);
      }

      public static OptionEvent ParseFrom(pb::ByteString data) {
        // Parses through a fresh builder and BuildParsed.
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static OptionEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static OptionEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static OptionEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static OptionEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static OptionEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static OptionEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        // Reads one length-prefixed message.
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static OptionEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static OptionEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static OptionEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing to freeze.
      /// </summary>
      private OptionEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(OptionEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<OptionEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts on the shared default instance.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(OptionEvent cloneFrom) {
          // Shares the prototype until first write.
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True while result may be shared.
        /// </summary>
        private bool resultIsReadOnly;
        private OptionEvent result;

        /// <summary>
        /// Copies before the first write and carries over the existing option value.
        /// </summary>
        private OptionEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            OptionEvent original = result;
            result = new OptionEvent();
            // Cleared first so the setter inside the merge does not copy again.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          // Reflects the message being built.
          get { return result.IsInitialized; }
        }

        protected override OptionEvent MessageBeingBuilt {
          // Hands out a writable instance.
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Back to the shared default, with the option unset.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // Shares or copies depending on the read-only flag.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override OptionEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.OptionEvent.DefaultInstance; }
        }

        /// <summary>
        /// Marks the result read-only and returns it without a check.
        /// </summary>
        public override OptionEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          // Exact-type messages use the typed merge; others the base one.
          if (other is OptionEvent) {
            return MergeFrom((OptionEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(OptionEvent other) {
          // Skips the default instance without copying.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.OptionEvent.DefaultInstance) return this;
          PrepareBuilder();
          // Overwrites the option only when other has it set.
          if (other.HasAllowChallengeUI) {
            AllowChallengeUI = other.AllowChallengeUI;
          }
          return this;
        }

        /// <summary>
        /// Uses no extensions.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Result is made private before reading into it.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Named fields map to tag 8; unknown names are skipped.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_optionEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _optionEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Throws on an unresolved zero tag.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // Returns at an end-group tag.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Unhandled tags go to ParseUnknownField.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // ReadBool's return value becomes the presence flag; a later occurrence overwrites
                // the earlier value.
                result.hasAllowChallengeUI = input.ReadBool(ref result.allowChallengeUI_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasAllowChallengeUI {
          get { return result.hasAllowChallengeUI; }
        }
        public bool AllowChallengeUI {
          get { return result.AllowChallengeUI; }
          set { SetAllowChallengeUI(value); }
        }
        public Builder SetAllowChallengeUI(bool value) {
          // Even false counts as present once set.
          PrepareBuilder();
          result.hasAllowChallengeUI = true;
          result.allowChallengeUI_ = value;
          return this;
        }
        public Builder ClearAllowChallengeUI() {
          PrepareBuilder();
          // Removes the option and resets it to false.
          result.hasAllowChallengeUI = false;
          result.allowChallengeUI_ = false;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerGodStatisticsUpdateEvent : pb::GeneratedMessageLite<PlayerGodStatisticsUpdateEvent, PlayerGodStatisticsUpdateEvent.Builder> {
      /// <summary>
      /// Message carrying one optional god statistics record.
      /// </summary>
      private PlayerGodStatisticsUpdateEvent() { }
      private static readonly PlayerGodStatisticsUpdateEvent defaultInstance = new PlayerGodStatisticsUpdateEvent().MakeReadOnly();
      /// <summary>
      /// One name, aligned with the single tag below.
      /// </summary>
      private static readonly string[] _playerGodStatisticsUpdateEventFieldNames = new string[] { "godStat" };
      /// <summary>
      /// Field 1 as nested message: 1&lt;&lt;3|2 = 10.
      /// </summary>
      private static readonly uint[] _playerGodStatisticsUpdateEventFieldTags = new uint[] { 10 };
      /// <summary>
      /// Opaque identifier exposed through MessageId.
      /// </summary>
      public const string _messageId = "cca19007-17d4-4da0-8e73-b0dc8dfc885d";
      static PlayerGodStatisticsUpdateEvent() {
        // Runs the outer class's static setup before this type is used.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      public static PlayerGodStatisticsUpdateEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override PlayerGodStatisticsUpdateEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override PlayerGodStatisticsUpdateEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int GodStatFieldNumber = 1;
      private bool hasGodStat;
      /// <summary>
      /// Null until set; hasGodStat records presence.
      /// </summary>
      private global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics godStat_;
      public bool HasGodStat {
        get { return hasGodStat; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics GodStat {
        // Returns the statistics default instance in place of null.
        get { return godStat_ ?? global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.DefaultInstance; }
      }

      public override bool IsInitialized {
        get {
          // Initialisation depends only on a present GodStat being initialised itself.
          if (HasGodStat) {
            if (!GodStat.IsInitialized) return false;
          }
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        // Caches the size; the record is written only when present.
        int size = SerializedSize;
        string[] field_names = _playerGodStatisticsUpdateEventFieldNames;
        if (hasGodStat) {
          output.WriteMessage(1, field_names[0], GodStat);
        }
      }

      /// <summary>
      /// Minus one means uncomputed.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          // A 40-byte statistics body costs 1 + 1 + 40 = 42 bytes; absent costs 0.
          size = 0;
          if (hasGodStat) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, GodStat);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Type hash XOR the record's hash when present.
        if (hasGodStat) hash ^= godStat_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        PlayerGodStatisticsUpdateEvent other = obj as PlayerGodStatisticsUpdateEvent;
        if (other == null) return false;
        // Presence must match and present records must be equal.
        if (hasGodStat != other.hasGodStat || (hasGodStat && !godStat_.Equals(other.godStat_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints the record with its presence flag.
        PrintField("godStat", hasGodStat, godStat_, writer);
      }

      public static PlayerGodStatisticsUpdateEvent ParseFrom(pb::ByteString data) {
        // Parses through a fresh builder and BuildParsed.
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        // Reads one length-prefixed message.
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// No repeated field to freeze.
      /// </summary>
      private PlayerGodStatisticsUpdateEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayerGodStatisticsUpdateEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerGodStatisticsUpdateEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts on the shared default instance.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(PlayerGodStatisticsUpdateEvent cloneFrom) {
          // Shares the prototype read-only.
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True while result may be shared.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayerGodStatisticsUpdateEvent result;

        /// <summary>
        /// Copies on the first write and merges the old record into the copy.
        /// </summary>
        private PlayerGodStatisticsUpdateEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerGodStatisticsUpdateEvent original = result;
            result = new PlayerGodStatisticsUpdateEvent();
            // Cleared before the merge so MergeGodStat does not copy again.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          // Includes the nested record's initialisation check.
          get { return result.IsInitialized; }
        }

        protected override PlayerGodStatisticsUpdateEvent MessageBeingBuilt {
          // Returns a writable instance.
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Back to the shared default, with no record.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // Shares or copies depending on the read-only flag.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override PlayerGodStatisticsUpdateEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatisticsUpdateEvent.DefaultInstance; }
        }

        /// <summary>
        /// Marks the result read-only and returns it without a check.
        /// </summary>
        public override PlayerGodStatisticsUpdateEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          // Exact-type messages use the typed merge; others the base one.
          if (other is PlayerGodStatisticsUpdateEvent) {
            return MergeFrom((PlayerGodStatisticsUpdateEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(PlayerGodStatisticsUpdateEvent other) {
          // Nothing to merge from the default instance.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatisticsUpdateEvent.DefaultInstance) return this;
          PrepareBuilder();
          // A present record is merged into the existing one rather than assigned.
          if (other.HasGodStat) {
            MergeGodStat(other.GodStat);
          }
          return this;
        }

        /// <summary>
        /// Parses with no extensions.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Makes result private before the stream writes into it.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Named fields map to tag 10; unknown names are skipped.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playerGodStatisticsUpdateEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerGodStatisticsUpdateEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Throws on an unresolved zero tag.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // Returns at an end-group tag.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Unhandled tags go to ParseUnknownField.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // A sub-builder seeded with any record already read merges repeated occurrences of
                // field 1, and the result is stored through the GodStat setter.
                global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.Builder subBuilder = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.CreateBuilder();
                if (result.hasGodStat) {
                  subBuilder.MergeFrom(GodStat);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                GodStat = subBuilder.BuildPartial();
                break;
              }
            }
          }

          return this;
        }

        public bool HasGodStat {
          get { return result.hasGodStat; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics GodStat {
          get { return result.GodStat; }
          set { SetGodStat(value); }
        }
        public Builder SetGodStat(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics value) {
          // Null is rejected before the builder changes.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasGodStat = true;
          result.godStat_ = value;
          return this;
        }
        public Builder SetGodStat(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasGodStat = true;
          // The given builder is finished with Build at call time.
          result.godStat_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Merges into a present non-default record; otherwise stores value as is, and marks the
        /// field present.
        /// </summary>
        public Builder MergeGodStat(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasGodStat &&
              result.godStat_ != global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.DefaultInstance) {
              result.godStat_ = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.CreateBuilder(result.godStat_).MergeFrom(value).BuildPartial();
          } else {
            result.godStat_ = value;
          }
          result.hasGodStat = true;
          return this;
        }
        public Builder ClearGodStat() {
          PrepareBuilder();
          result.hasGodStat = false;
          // Clears reference and flag; the getter then returns the default record.
          result.godStat_ = null;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ClaimRewardForSeasonCmd : pb::GeneratedMessageLite<ClaimRewardForSeasonCmd, ClaimRewardForSeasonCmd.Builder> {
      /// <summary>
      /// Message carrying one optional unsigned season number.
      /// </summary>
      private ClaimRewardForSeasonCmd() { }
      private static readonly ClaimRewardForSeasonCmd defaultInstance = new ClaimRewardForSeasonCmd().MakeReadOnly();
      /// <summary>
      /// Single name for the binary search.
      /// </summary>
      private static readonly string[] _claimRewardForSeasonCmdFieldNames = new string[] { "seasonId" };
      /// <summary>
      /// Field 1 as varint: 1&lt;&lt;3|0 = 8.
      /// </summary>
      private static readonly uint[] _claimRewardForSeasonCmdFieldTags = new uint[] { 8 };
      /// <summary>
      /// Opaque identifier exposed through MessageId.
      /// </summary>
      public const string _messageId = "1eb9567e-f718-480a-ac42-50562c5e41ee";
      static ClaimRewardForSeasonCmd() {
        // Runs the outer class's static initialisation first.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      public static ClaimRewardForSeasonCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override ClaimRewardForSeasonCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override ClaimRewardForSeasonCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int SeasonIdFieldNumber = 1;
      private bool hasSeasonId;
      /// <summary>
      /// Zero when unset; HasSeasonId distinguishes a sent 0 from an absent field.
      /// </summary>
      private uint seasonId_;
      public bool HasSeasonId {
        get { return hasSeasonId; }
      }
      /// <summary>
      /// Marked not CLS-compliant because uint is not a CLS type.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public uint SeasonId {
        get { return seasonId_; }
      }

      public override bool IsInitialized {
        get {
          // A single scalar field leaves nothing that could be uninitialised.
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        // Caches the size; the season number is written only when present.
        int size = SerializedSize;
        string[] field_names = _claimRewardForSeasonCmdFieldNames;
        if (hasSeasonId) {
          output.WriteUInt32(1, field_names[0], SeasonId);
        }
      }

      /// <summary>
      /// Minus one means uncomputed.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          // Varint cost grows with the value: 0 to 127 takes 1 byte, so 1 + 1 = 2; 300 takes 2
          // bytes, so 3; the largest uint, 4294967295, takes 5, so 6.
          size = 0;
          if (hasSeasonId) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, SeasonId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // XORs in the number's hash only when present.
        if (hasSeasonId) hash ^= seasonId_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        ClaimRewardForSeasonCmd other = obj as ClaimRewardForSeasonCmd;
        if (other == null) return false;
        // Presence must match, and present numbers must be equal.
        if (hasSeasonId != other.hasSeasonId || (hasSeasonId && !seasonId_.Equals(other.seasonId_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints the season number with its presence flag.
        PrintField("seasonId", hasSeasonId, seasonId_, writer);
      }

      public static ClaimRewardForSeasonCmd ParseFrom(pb::ByteString data) {
        // Parses through a fresh builder and BuildParsed.
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ClaimRewardForSeasonCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ClaimRewardForSeasonCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ClaimRewardForSeasonCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ClaimRewardForSeasonCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ClaimRewardForSeasonCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ClaimRewardForSeasonCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        // Reads one length-prefixed message.
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ClaimRewardForSeasonCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ClaimRewardForSeasonCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ClaimRewardForSeasonCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing to freeze.
      /// </summary>
      private ClaimRewardForSeasonCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ClaimRewardForSeasonCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ClaimRewardForSeasonCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts on the shared default instance.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ClaimRewardForSeasonCmd cloneFrom) {
          // Shares the prototype until the first change.
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True while result may be shared.
        /// </summary>
        private bool resultIsReadOnly;
        private ClaimRewardForSeasonCmd result;

        /// <summary>
        /// Copies before the first write and carries the season number over.
        /// </summary>
        private ClaimRewardForSeasonCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            ClaimRewardForSeasonCmd original = result;
            result = new ClaimRewardForSeasonCmd();
            // Cleared first so the setter inside the merge does not copy again.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          // Reflects the message being built.
          get { return result.IsInitialized; }
        }

        protected override ClaimRewardForSeasonCmd MessageBeingBuilt {
          // Returns a writable instance.
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Back to the shared default, with no season number.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // Shares or copies depending on the read-only flag.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override ClaimRewardForSeasonCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClaimRewardForSeasonCmd.DefaultInstance; }
        }

        /// <summary>
        /// Marks the result read-only and returns it without a check.
        /// </summary>
        public override ClaimRewardForSeasonCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          // Exact-type messages use the typed merge; others the base one.
          if (other is ClaimRewardForSeasonCmd) {
            return MergeFrom((ClaimRewardForSeasonCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(ClaimRewardForSeasonCmd other) {
          // Skips the default instance without copying.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClaimRewardForSeasonCmd.DefaultInstance) return this;
          PrepareBuilder();
          // Overwrites the season number only when other has one.
          if (other.HasSeasonId) {
            SeasonId = other.SeasonId;
          }
          return this;
        }

        /// <summary>
        /// Parses with no extensions.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Result is made private before reading.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Named fields map to tag 8; unknown names are skipped.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_claimRewardForSeasonCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _claimRewardForSeasonCmdFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Throws on an unresolved zero tag.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // Returns at an end-group tag.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Unhandled tags go to ParseUnknownField.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // ReadUInt32 stores the value by reference and its return value sets the presence
                // flag; the last occurrence wins.
                result.hasSeasonId = input.ReadUInt32(ref result.seasonId_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasSeasonId {
          get { return result.hasSeasonId; }
        }
        [global::System.CLSCompliant(false)]
        public uint SeasonId {
          get { return result.SeasonId; }
          set { SetSeasonId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetSeasonId(uint value) {
          // Zero is stored as a present value and will be written.
          PrepareBuilder();
          result.hasSeasonId = true;
          result.seasonId_ = value;
          return this;
        }
        public Builder ClearSeasonId() {
          PrepareBuilder();
          result.hasSeasonId = false;
          // Marks the field absent and resets it to 0.
          result.seasonId_ = 0;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class RewardForSeasonErrorEvent : pb::GeneratedMessageLite<RewardForSeasonErrorEvent, RewardForSeasonErrorEvent.Builder> {
      /// <summary>
      /// Message with no fields; it is told apart from others only by its type and MessageId.
      /// </summary>
      private RewardForSeasonErrorEvent() { }
      private static readonly RewardForSeasonErrorEvent defaultInstance = new RewardForSeasonErrorEvent().MakeReadOnly();
      /// <summary>
      /// Empty tables: every named field misses the binary search and is treated as unknown.
      /// </summary>
      private static readonly string[] _rewardForSeasonErrorEventFieldNames = new string[] {  };
      private static readonly uint[] _rewardForSeasonErrorEventFieldTags = new uint[] {  };
      /// <summary>
      /// Opaque identifier exposed through MessageId.
      /// </summary>
      public const string _messageId = "8eb8da6b-0ec9-4402-8fd4-f3a59400c7b1";
      static RewardForSeasonErrorEvent() {
        // Touches the outer Descriptor so static setup has run.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      public static RewardForSeasonErrorEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override RewardForSeasonErrorEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override RewardForSeasonErrorEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public override bool IsInitialized {
        get {
          // Nothing can be missing without fields.
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        // Caches a size of 0; nothing is written.
        int size = SerializedSize;
        string[] field_names = _rewardForSeasonErrorEventFieldNames;
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          // Size is 0 for every instance.
          size = 0;
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        // Type hash only, the same for every instance.
        int hash = GetType().GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        RewardForSeasonErrorEvent other = obj as RewardForSeasonErrorEvent;
        // Any two instances are equal.
        if (other == null) return false;
        return true;
      }

      /// <summary>
      /// Nothing to print.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      public static RewardForSeasonErrorEvent ParseFrom(pb::ByteString data) {
        // Parsing passes every field it meets to ParseUnknownField.
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RewardForSeasonErrorEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RewardForSeasonErrorEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RewardForSeasonErrorEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RewardForSeasonErrorEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RewardForSeasonErrorEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static RewardForSeasonErrorEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        // Reads one length-prefixed message.
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static RewardForSeasonErrorEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static RewardForSeasonErrorEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RewardForSeasonErrorEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing to freeze.
      /// </summary>
      private RewardForSeasonErrorEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RewardForSeasonErrorEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<RewardForSeasonErrorEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts on the shared empty default.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(RewardForSeasonErrorEvent cloneFrom) {
          // Shares the given message read-only.
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private RewardForSeasonErrorEvent result;

        /// <summary>
        /// Copies on first write; only the parser and the merge call it here.
        /// </summary>
        private RewardForSeasonErrorEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            RewardForSeasonErrorEvent original = result;
            result = new RewardForSeasonErrorEvent();
            // Cleared before merging to avoid a second copy.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override RewardForSeasonErrorEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Returns to the shared default instance.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // Shares or copies depending on the read-only flag.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override RewardForSeasonErrorEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.RewardForSeasonErrorEvent.DefaultInstance; }
        }

        /// <summary>
        /// Marks the result read-only and returns it.
        /// </summary>
        public override RewardForSeasonErrorEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          // Exact-type messages take the typed merge; others the base one.
          if (other is RewardForSeasonErrorEvent) {
            return MergeFrom((RewardForSeasonErrorEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(RewardForSeasonErrorEvent other) {
          // No fields to carry over; a non-default source only makes result private.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.RewardForSeasonErrorEvent.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // Parses with no extensions.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // No names are known, so named fields go to ParseUnknownField.
              int field_ordinal = global::System.Array.BinarySearch(_rewardForSeasonErrorEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _rewardForSeasonErrorEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Throws on an unresolved zero tag.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // Returns at an end-group tag.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Every numbered field is unknown here and goes to ParseUnknownField.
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
