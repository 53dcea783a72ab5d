/*
 * Defines lite protocol buffer messages for the player's public protocol. RemoveDeckCmd carries
 * one required Uuid. SaveDeckCmd's builder sets DeckId, an integer GodId, a Name and a repeated
 * list of uint card values. SaveDeckEvent carries an optional DeckInfo and a required Success
 * flag. Each message exposes getters that fall back to defaults, while its nested Builder writes
 * the fields, sharing an instance until the first change and then working on a copy. Parsing runs
 * static ParseFrom into CreateBuilder, MergeFrom over the input's tags, then BuildParsed; writing
 * runs WriteTo, which emits only the fields whose presence flag is set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using static Pelnerix.Spin.CommonMessages;

namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class RemoveDeckCmd : pb::GeneratedMessageLite<RemoveDeckCmd, RemoveDeckCmd.Builder> {
      /// <summary>
      /// Private, so instances come only from the static default or from a Builder; a freshly
      /// constructed instance has no uuid set.
      /// </summary>
      private RemoveDeckCmd() { }
      /// <summary>
      /// Shared empty message returned by DefaultInstance; builders start by pointing at it and
      /// copy it before their first change, so it is never written to.
      /// </summary>
      private static readonly RemoveDeckCmd defaultInstance = new RemoveDeckCmd().MakeReadOnly();
      /// <summary>
      /// Field names and tags are parallel arrays: the index found by binary search over the names
      /// in MergeFrom selects the tag, so the names must stay in ordinal order with their tags
      /// aligned.
      /// </summary>
      private static readonly string[] _removeDeckCmdFieldNames = new[] { "uuid" };
      /// <summary>
      /// Tag 10 is field number 1 shifted left three bits with wire type 2 (length-delimited): 1
      /// &lt;&lt; 3 | 2 = 10.
      /// </summary>
      private static readonly uint[] _removeDeckCmdFieldTags = new uint[] { 10 };
      
      public const int UuidFieldNumber = 1;
      /// <summary>
      /// The presence flag is kept apart from the value because the Uuid getter never returns null;
      /// HasUuid is how callers tell an unset field from one holding the default.
      /// </summary>
      private bool hasUuid;
      private global::Pelnerix.Spin.CommonMessages.Uuid uuid_;
      public bool HasUuid {
        get { return hasUuid; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid Uuid {
        // Falls back to the shared default Uuid when the field was never set or was cleared, so
        // reading never yields null.
        get { return uuid_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }

      public override bool IsInitialized {
        get {
          // The uuid is required: a message without it, or whose nested Uuid is itself incomplete,
          // reports false.
          if (!hasUuid) return false;
          if (!Uuid.IsInitialized) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _removeDeckCmdFieldNames;
        // Unset fields are left out of the output entirely, so a message with no uuid writes zero
        // bytes.
        if (hasUuid) {
          output.WriteMessage(1, field_names[0], Uuid);
        }
      }
      
      /// <summary>
      /// -1 marks the size as not yet computed; 0 is a real size for an empty message, so it cannot
      /// serve as the marker.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasUuid) {
            // ComputeMessageSize counts the tag, the length prefix and the nested Uuid's own
            // encoded bytes.
            size += pb::CodedOutputStream.ComputeMessageSize(1, Uuid);
          }
          // Cached for later calls; the builder's setters do not reset this cache.
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Fixed identifier string that MessageId returns for this message type.
      /// </summary>
      public const string _messageId = "8e73a1e9-fbbb-4e2f-8133-4638228a9d96";
      
      public static RemoveDeckCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override RemoveDeckCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override RemoveDeckCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      static RemoveDeckCmd() {
        // Reading the outer class's Descriptor runs PlayerPublicProtocol's static initialization
        // before this type is first used; the comparison result itself is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      public override int GetHashCode() {
        // Starts from the type's hash so messages of different types tend to differ, then XORs in
        // the uuid's hash only when the uuid is present.
        int hash = GetType().GetHashCode();
        if (hasUuid) hash ^= uuid_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        RemoveDeckCmd other = obj as RemoveDeckCmd;
        if (other == null) return false;
        // Presence flags must match, and the uuids are compared only when both are set; two
        // messages without a uuid are equal.
        if (hasUuid != other.hasUuid || (hasUuid && !uuid_.Equals(other.uuid_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        // PrintField is given the presence flag, so an unset uuid is left out of the text.
        PrintField("uuid", hasUuid, uuid_, writer);
      }
      #region MessageLite methods
      public static RemoveDeckCmd ParseFrom(pb::ByteString data) {
        // Each ParseFrom overload fills a fresh builder from the input and finishes with
        // BuildParsed, which checks IsInitialized, so input lacking the uuid fails to parse.
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static RemoveDeckCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static RemoveDeckCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      #endregion
      
      #region Extensions
      #endregion
      
      #region Static variables
      #endregion
      /// <summary>
      /// The remaining overloads take the same fresh-builder, merge, BuildParsed path for byte
      /// arrays, streams and coded streams.
      /// </summary>
      public static RemoveDeckCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RemoveDeckCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RemoveDeckCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Delimited variants first read a length prefix and consume only that many bytes, so several
      /// messages can be read back to back from one stream.
      /// </summary>
      public static RemoveDeckCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static RemoveDeckCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static RemoveDeckCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RemoveDeckCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing is frozen here; whether the instance may still change is tracked only by the
      /// builder's resultIsReadOnly flag.
      /// </summary>
      private RemoveDeckCmd MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// ToBuilder wraps this instance without copying; a copy is made only when the new builder is
      /// first changed.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RemoveDeckCmd prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<RemoveDeckCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts out sharing the default instance; resultIsReadOnly makes the first change copy
          // it instead of altering the shared object.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(RemoveDeckCmd cloneFrom) {
          // Shares the given message until the first change, so a builder that is only read never
          // copies.
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private RemoveDeckCmd result;

        /// <summary>
        /// Copy-on-write step that every mutator calls before touching result.
        /// </summary>
        private RemoveDeckCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            RemoveDeckCmd original = result;
            result = new RemoveDeckCmd();
            // The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder itself;
            // in the other order that call would copy again and recurse without end.
            resultIsReadOnly = false;
            // Copies the old message's fields into the fresh one; when the old one is the default
            // instance MergeFrom returns at once, leaving the fresh instance empty.
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        /// <summary>
        /// The base builder reaches the message through this property, so it always gets the
        /// writable copy.
        /// </summary>
        protected override RemoveDeckCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Drops any partly built instance and returns to the shared default without allocating.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // A read-only result can be shared by both builders; a result still being changed is
          // copied so later edits to one builder do not show in the other.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override RemoveDeckCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.RemoveDeckCmd.DefaultInstance; }
        }

        public override RemoveDeckCmd BuildPartial() {
          // A second BuildPartial with no change in between returns the same instance.
          if (resultIsReadOnly) {
            return result;
          }
          // Marking the result read-only before returning it means the next change to this builder
          // copies first, leaving the returned message unchanged; unlike Build, required fields
          // are not checked here.
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          // A message of this exact type goes to the typed merge; any other type falls to the base
          // class.
          if (other is RemoveDeckCmd) {
            return MergeFrom((RemoveDeckCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(RemoveDeckCmd other) {
          // Reference test against the shared default: merging the empty default changes nothing,
          // so even the copy step is skipped.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.RemoveDeckCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasUuid) {
            // The incoming uuid is combined with any existing one by MergeUuid rather than simply
            // replacing it.
            MergeUuid(other.Uuid);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // With no registry given, the empty registry is used.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // The copy is made once before the loop, so every field read below writes into this
          // builder's own instance.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Some inputs name fields instead of numbering them and report tag 0 with a name; the
            // name is mapped to its numeric tag so the switch handles both forms, for example
            // "uuid" is found at index 0 and becomes tag 10.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_removeDeckCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _removeDeckCmdFieldTags[field_ordinal];
              else {
                // A name not in the list is handed to ParseUnknownField and the loop moves on to
                // the next field.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Tag 0 with no name cannot be a valid field.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is nested inside a group, returning
                // control to the reader of the enclosing group.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Unknown numbered fields go to ParseUnknownField instead of failing, so input
                // carrying extra fields still parses.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                // If a uuid was already read, the new bytes are merged into it, so a field
                // occurring twice in the input ends up as the merge of both occurrences.
                if (result.hasUuid) {
                  subBuilder.MergeFrom(Uuid);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // BuildPartial stores a nested uuid even if it lacks its own required fields; the
                // outer IsInitialized then reports false because it checks Uuid.IsInitialized.
                Uuid = subBuilder.BuildPartial();
                break;
              }
            }
          }

          return this;
        }

        public bool HasUuid {
          get { return result.hasUuid; }
        }
        public global::Pelnerix.Spin.CommonMessages.Uuid Uuid {
          // Reads through to the message getter, so it yields the default Uuid when unset.
          get { return result.Uuid; }
          set { SetUuid(value); }
        }
        public Builder SetUuid(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          // Null is rejected; ClearUuid is the way to unset the field.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasUuid = true;
          result.uuid_ = value;
          return this;
        }
        public Builder SetUuid(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasUuid = true;
          // The passed builder is built at this moment; later changes to builderForValue do not
          // reach this message.
          result.uuid_ = builderForValue.Build();
          return this;
        }
        public Builder MergeUuid(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // An existing non-default uuid is combined field by field with value through a Uuid
          // builder; otherwise value is stored as is. The test is by reference, so a separately
          // built empty Uuid still takes the merge path.
          if (result.hasUuid &&
              result.uuid_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
              result.uuid_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.uuid_).MergeFrom(value).BuildPartial();
          } else {
            result.uuid_ = value;
          }
          result.hasUuid = true;
          return this;
        }
        public Builder ClearUuid() {
          PrepareBuilder();
          result.hasUuid = false;
          // With uuid_ null, the Uuid getter falls back to the default instance.
          result.uuid_ = null;
          return this;
        }
      }
    }
    
    public sealed partial class SaveDeckCmd : pb::GeneratedMessageLite<SaveDeckCmd, SaveDeckCmd.Builder> {
      
      #region Nested types
      public sealed partial class Builder : pb::GeneratedBuilderLite<SaveDeckCmd, Builder> {
        #region Single fields
        /// <summary>
        /// DeckId follows the same presence-flag and copy-on-write pattern as RemoveDeckCmd's uuid,
        /// read from tag 10.
        /// </summary>
        public bool HasDeckId {
          get { return result.hasDeckId; }
        }
        public global::Pelnerix.Spin.CommonMessages.Uuid DeckId {
          get { return result.DeckId; }
          set { SetDeckId(value); }
        }
        public Builder SetDeckId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          // Null is rejected; ClearDeckId is the way to unset the deck id.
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
          // Built immediately, so later changes to builderForValue are not seen here.
          result.deckId_ = builderForValue.Build();
          return this;
        }
        public Builder MergeDeckId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // A non-default existing deck id is merged with value through a Uuid builder, otherwise
          // it is replaced; the comparison is by reference.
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
          result.deckId_ = null;
          return this;
        }
        
        public bool HasGodId {
          get { return result.hasGodId; }
        }
        public int GodId {
          get { return result.GodId; }
          set { SetGodId(value); }
        }
        /// <summary>
        /// GodId is a plain int, so there is no null check and no merge method; each call
        /// overwrites the previous value and marks it present.
        /// </summary>
        public Builder SetGodId(int value) {
          PrepareBuilder();
          result.hasGodId = true;
          result.godId_ = value;
          return this;
        }
        public Builder ClearGodId() {
          PrepareBuilder();
          result.hasGodId = false;
          // The stored value goes back to 0 together with the presence flag.
          result.godId_ = 0;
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
          // Null names are rejected; ClearName unsets the field.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasName = true;
          result.name_ = value;
          return this;
        }
        public Builder ClearName() {
          PrepareBuilder();
          result.hasName = false;
          result.name_ = "";
          return this;
        }
        
        #endregion
        
        #region Repeated fields
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CardsList {
          // Runs the copy step first and returns the list held by the builder's own instance, so
          // edits through it change the message being built.
          get { return PrepareBuilder().cards_; }
        }
        public int CardsCount {
          // Reads go straight to result without the copy step, since reading does not change the
          // shared instance.
          get { return result.CardsCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetCards(int index) {
          return result.GetCards(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetCards(int index, uint value) {
          PrepareBuilder();
          // Replaces an element at an existing index; it does not grow the list.
          result.cards_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddCards(uint value) {
          PrepareBuilder();
          result.cards_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeCards(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          // Appends every value from the sequence, in order, after the cards already present.
          result.cards_.Add(values);
          return this;
        }
        public Builder ClearCards() {
          PrepareBuilder();
          // Empties the list in place.
          result.cards_.Clear();
          return this;
        }
        #endregion
        
        /// <summary>
        /// Same tag loop as RemoveDeckCmd's, extended to four fields; a tag is the field number
        /// times eight plus the wire type, so 16 is field 2 as a varint, 26 is field 3
        /// length-delimited, and 32 and 34 are field 4 as a single varint or a packed block.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // Names are found by ordinal binary search, so _saveDeckCmdFieldNames must be sorted
              // with _saveDeckCmdFieldTags aligned to it.
              int field_ordinal = global::System.Array.BinarySearch(_saveDeckCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _saveDeckCmdFieldTags[field_ordinal];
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
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                // As with the uuid in RemoveDeckCmd, a repeated deck id occurrence is merged into
                // the one read earlier.
                if (result.hasDeckId) {
                  subBuilder.MergeFrom(DeckId);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                DeckId = subBuilder.BuildPartial();
                break;
              }
              case 16: {
                // ReadInt32 writes straight into the field and its result becomes the presence
                // flag; a later tag 16 overwrites the earlier value.
                result.hasGodId = input.ReadInt32(ref result.godId_);
                break;
              }
              case 26: {
                // The string is read straight into name_ and the read result sets hasName; a later
                // tag 26 replaces the earlier name.
                result.hasName = input.ReadString(ref result.name_);
                break;
              }
              case 32:
              // Both encodings of field 4 are accepted: tag 32 carries one value and tag 34 a
              // length-prefixed packed run, and passing the tag lets ReadUInt32Array tell them
              // apart. Values are appended, so repeated occurrences accumulate.
              case 34: {
                input.ReadUInt32Array(tag, field_name, result.cards_);
                break;
              }
            }
          }
          
          return this;
        }
      }
      #endregion
      
      #region Extensions
      #endregion
      
      #region Static variables
      #endregion
    }
    
    /// <summary>
    /// Message with an optional DeckInfo and a required Success flag, using the same default
    /// instance, copy-on-write builder and tag-loop parsing as RemoveDeckCmd.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class SaveDeckEvent : pb::GeneratedMessageLite<SaveDeckEvent, SaveDeckEvent.Builder> {
      private SaveDeckEvent() { }
      private static readonly SaveDeckEvent defaultInstance = new SaveDeckEvent().MakeReadOnly();
      /// <summary>
      /// Kept in ordinal order, "deck" before "success", for the binary search in MergeFrom, with
      /// tags at matching positions.
      /// </summary>
      private static readonly string[] _saveDeckEventFieldNames = new[] { "deck", "success" };
      /// <summary>
      /// 10 is field 1 length-delimited and 16 is field 2 as a varint: 2 &lt;&lt; 3 | 0 = 16.
      /// </summary>
      private static readonly uint[] _saveDeckEventFieldTags = new uint[] { 10, 16 };
      
      public const int DeckFieldNumber = 1;
      private bool hasDeck;
      private global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo deck_;
      public bool HasDeck {
        get { return hasDeck; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo Deck {
        // Falls back to DeckInfo's default instance when no deck is set, so reading never yields
        // null.
        get { return deck_ ?? global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo.DefaultInstance; }
      }
      
      public const int SuccessFieldNumber = 2;
      private bool hasSuccess;
      private bool success_;
      public bool HasSuccess {
        get { return hasSuccess; }
      }
      /// <summary>
      /// Reads false both when unset and when set to false; HasSuccess separates the two cases.
      /// </summary>
      public bool Success {
        get { return success_; }
      }
      
      public override bool IsInitialized {
        get {
          // Only success is required; the deck may be absent, but a present deck must itself be
          // complete.
          if (!hasSuccess) return false;
          if (HasDeck) {
            if (!Deck.IsInitialized) return false;
          }
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _saveDeckEventFieldNames;
        // Fields are written in field-number order, deck before success, and each only when
        // present.
        if (hasDeck) {
          output.WriteMessage(1, field_names[0], Deck);
        }
        if (hasSuccess) {
          output.WriteBool(2, field_names[1], Success);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasDeck) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, Deck);
          }
          if (hasSuccess) {
            // A bool on field 2 takes one tag byte plus one value byte, so this adds 2.
            size += pb::CodedOutputStream.ComputeBoolSize(2, Success);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public const string _messageId = "54b70407-de8f-4778-b9d4-fcd373f610e2";
      
      public static SaveDeckEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override SaveDeckEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override SaveDeckEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasDeck) hash ^= deck_.GetHashCode();
        // Both present fields are folded in with XOR, so the order in which they are added does
        // not change the hash.
        if (hasSuccess) hash ^= success_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        SaveDeckEvent other = obj as SaveDeckEvent;
        if (other == null) return false;
        if (hasDeck != other.hasDeck || (hasDeck && !deck_.Equals(other.deck_))) return false;
        // Presence must match before values are compared, so an unset success and a success set to
        // false are not equal.
        if (hasSuccess != other.hasSuccess || (hasSuccess && !success_.Equals(other.success_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("deck", hasDeck, deck_, writer);
        PrintField("success", hasSuccess, success_, writer);
      }
      #region MessageLite methods
      public static SaveDeckEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static SaveDeckEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static SaveDeckEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static SaveDeckEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static SaveDeckEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static SaveDeckEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static SaveDeckEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static SaveDeckEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static SaveDeckEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static SaveDeckEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      private SaveDeckEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(SaveDeckEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<SaveDeckEvent, Builder> {
        /// <summary>
        /// Same roles as in RemoveDeckCmd's builder: share result while resultIsReadOnly is true,
        /// then work on a private copy after the first change.
        /// </summary>
        private bool resultIsReadOnly;
        private SaveDeckEvent result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(SaveDeckEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        #region Single fields
        public bool HasDeck {
          get { return result.hasDeck; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo Deck {
          get { return result.Deck; }
          set { SetDeck(value); }
        }
        /// <summary>
        /// Null is rejected; ClearDeck is the way to unset the deck.
        /// </summary>
        public Builder SetDeck(global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasDeck = true;
          result.deck_ = value;
          return this;
        }
        public Builder SetDeck(global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasDeck = true;
          // Built immediately, so later changes to the passed builder are not seen by this
          // message.
          result.deck_ = builderForValue.Build();
          return this;
        }
        public Builder MergeDeck(global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // An existing non-default deck is merged with value through a DeckInfo builder; an unset
          // or default deck is replaced by value. The test is a reference comparison with the
          // shared default.
          if (result.hasDeck &&
              result.deck_ != global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo.DefaultInstance) {
            result.deck_ = global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo.CreateBuilder(result.deck_).MergeFrom(value).BuildPartial();
          } else {
            result.deck_ = value;
          }
          result.hasDeck = true;
          return this;
        }
        public Builder ClearDeck() {
          PrepareBuilder();
          result.hasDeck = false;
          // With deck_ null, the Deck getter falls back to DeckInfo's default instance.
          result.deck_ = null;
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
          // No null check is needed for a bool; each call overwrites the previous value and marks
          // it present.
          PrepareBuilder();
          result.hasSuccess = true;
          result.success_ = value;
          return this;
        }
        public Builder ClearSuccess() {
          PrepareBuilder();
          result.hasSuccess = false;
          result.success_ = false;
          return this;
        }
        
        #endregion
        
        private SaveDeckEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            SaveDeckEvent original = result;
            result = new SaveDeckEvent();
            // Cleared before the merge because MergeFrom calls PrepareBuilder again; with the flag
            // already false that inner call does not copy a second time.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override SaveDeckEvent MessageBeingBuilt {
         // Every access through the base class goes through the copy step, so the shared instance
         // is never written to.
         get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        public override Builder Clone() {
          // A read-only result can be shared; a result still being edited is copied into the new
          // builder.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override SaveDeckEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.SaveDeckEvent.DefaultInstance; }
        }
        
        public override SaveDeckEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          // From here on the built message is shared, so the next change to this builder copies it
          // first.
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SaveDeckEvent) {
            return MergeFrom((SaveDeckEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(SaveDeckEvent other) {
          // Merging the empty default is a no-op and skips the copy step.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.SaveDeckEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasDeck) {
            // The deck is merged into any existing one, while Success, a scalar, is simply
            // overwritten when the other message has it.
            MergeDeck(other.Deck);
          }
          if (other.HasSuccess) {
            Success = other.Success;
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
            if(tag == 0 && field_name != null) {
              // Name-based input is mapped to tags: "deck" is index 0 and tag 10, "success" index
              // 1 and tag 16; an unknown name is handled as an unknown field.
              int field_ordinal = global::System.Array.BinarySearch(_saveDeckEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _saveDeckEventFieldTags[field_ordinal];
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
                // An end-group tag hands control back to the reader of the enclosing group.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo.Builder subBuilder = global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo.CreateBuilder();
                if (result.hasDeck) {
                  // A second deck occurrence in the input is merged into the first rather than
                  // replacing it.
                  subBuilder.MergeFrom(Deck);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // Stored through the Deck setter, which runs the null check and marks the deck
                // present.
                Deck = subBuilder.BuildPartial();
                break;
              }
              case 16: {
                // ReadBool's return value becomes the presence flag, so a later tag 16 replaces an
                // earlier value.
                result.hasSuccess = input.ReadBool(ref result.success_);
                break;
              }
            }
          }
          
          return this;
        }
      }
      static SaveDeckEvent() {
        // Touching the outer Descriptor runs PlayerPublicProtocol's static initialization before
        // SaveDeckEvent is first used.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      #endregion
      #region Extensions
      #endregion
      
      #region Static variables
      #endregion
    }
    
    #endregion
  }
}

#endregion Designer generated code
