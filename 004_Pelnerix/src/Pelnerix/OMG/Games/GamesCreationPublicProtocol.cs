/*
 * Defines two protocol buffer messages: a command to create a game, carrying a required game type,
 * an optional deck id and a list of customisation slot choices, and the slot choice itself, a pair
 * of required integers. Each message is immutable once built. Its nested Builder shares a
 * read-only instance until the first change, copies it in PrepareBuilder, and freezes it again in
 * BuildPartial. Parsing runs from ParseFrom into Builder.MergeFrom(ICodedInputStream), which
 * switches on wire tags and fills the builder's instance. WriteTo and SerializedSize walk the same
 * fields in field-number order.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  
  public static partial class GamesCreationPublicProtocol {
    #region Static variables
    /// <summary>
    /// Stays null; each message's static constructor reads it, which makes the runtime initialise
    /// this outer class first.
    /// </summary>
    internal static readonly object Descriptor;
    static GamesCreationPublicProtocol() {
      Descriptor = null;
    }
    #endregion
    /// <summary>
    /// Does nothing, because neither message declares extensions; a registry passed here comes back
    /// unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class CreateGameCmd : pb::GeneratedMessageLite<CreateGameCmd, CreateGameCmd.Builder> {
      /// <summary>
      /// Frozen empty instance with every field unset, type at its RANDOM_RANKED default and an
      /// empty custom list. New builders start from it, and MergeFrom recognises it by reference
      /// and skips it.
      /// </summary>
      private static readonly CreateGameCmd defaultInstance = new CreateGameCmd().MakeReadOnly();
      /// <summary>
      /// Names are sorted by ordinal comparison because the parser binary-searches this array;
      /// _createGameCmdFieldTags is parallel, so "custom"→26, "deckId"→18, "type"→8. Adding a field
      /// means inserting its name in sorted position and its tag at the same index.
      /// </summary>
      private static readonly string[] _createGameCmdFieldNames = new string[] { "custom", "deckId", "type" };
      /// <summary>
      /// Each tag is (field number &lt;&lt; 3) | wire type: 1&lt;&lt;3|0 = 8 for the varint enum,
      /// and 2&lt;&lt;3|2 = 18 and 3&lt;&lt;3|2 = 26 for the length-delimited messages.
      /// </summary>
      private static readonly uint[] _createGameCmdFieldTags = new uint[] { 26, 18, 8 };
      /// <summary>
      /// Constant returned by MessageId for this message type; SelectedCustomisationSlot returns
      /// null instead.
      /// </summary>
      public const string _messageId = "e8a0fb6a-b1d9-442f-ab31-c62c955cf0ca";
      public const int TypeFieldNumber = 1;
      /// <summary>
      /// Presence is tracked apart from the value because type_ always holds some GameType;
      /// HasType, Equals, hashing and WriteTo consult this flag, not the value.
      /// </summary>
      private bool hasType;
      private global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType type_ = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.RANDOM_RANKED;
      public const int DeckIdFieldNumber = 2;
      private bool hasDeckId;
      /// <summary>
      /// Null until a deck id is set or after ClearDeckId; the DeckId getter substitutes
      /// Uuid.DefaultInstance.
      /// </summary>
      private global::Pelnerix.Spin.CommonMessages.Uuid deckId_;
      public const int CustomFieldNumber = 3;
      /// <summary>
      /// Frozen by MakeReadOnly once the message is built; only a builder that owns a fresh,
      /// unfrozen instance adds to it.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> custom_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot>();
      
      /// <summary>
      /// -1 means the size has not been computed yet; SerializedSize fills it on first read and
      /// returns the cached value afterwards.
      /// </summary>
      private int memoizedSerializedSize = -1;
      private CreateGameCmd() { }
      static CreateGameCmd() {
        // Reading the outer class's static field forces GamesCreationPublicProtocol's static
        // constructor to run before this type is used; the comparison result is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      
      public static CreateGameCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override CreateGameCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override CreateGameCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasType {
        get { return hasType; }
      }
      public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType Type {
        get { return type_; }
      }
      
      public bool HasDeckId {
        get { return hasDeckId; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid DeckId {
        // Never returns null: an unset deck id reads as Uuid.DefaultInstance, so use HasDeckId to
        // tell "unset" from "empty".
        get { return deckId_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out the backing list itself rather than a copy; on a built message it has already
      /// been frozen by MakeReadOnly.
      /// </summary>
      public scg::IList<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> CustomList {
        get { return custom_; }
      }
      public int CustomCount {
        get { return custom_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot GetCustom(int index) {
        // The index must lie in 0..CustomCount-1; anything else fails in the list indexer.
        return custom_[index];
      }
      
      /// <summary>
      /// Type is required. The deck id is optional, but if present it must itself be initialized.
      /// Every listed slot must be initialized, which for a slot means both slot and customId are
      /// set. An empty list passes.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasType) return false;
          if (HasDeckId) {
            if (!DeckId.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot element in CustomList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize here fills memoizedSerializedSize before anything is written.
        int size = SerializedSize;
        // Indexes follow the sorted name array, so [2] is "type", [1] is "deckId" and [0] is
        // "custom". Fields are still written in field-number order 1, 2, 3.
        string[] field_names = _createGameCmdFieldNames;
        if (hasType) {
          output.WriteEnum(1, field_names[2], (int) Type, Type);
        }
        if (hasDeckId) {
          output.WriteMessage(2, field_names[1], DeckId);
        }
        // An empty list writes no bytes at all, and parsing such input yields an empty list again.
        if (custom_.Count > 0) {
          output.WriteMessageArray(3, field_names[0], custom_);
        }
      }
      
      /// <summary>
      /// Sums the encoded size of each present field once and caches it. Example: only type =
      /// TOURNAMENT (4) gives one tag byte (8) plus one varint byte, so 2.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasType) {
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
          }
          if (hasDeckId) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, DeckId);
          }
          // Each slot adds its own tag, length prefix and body through ComputeMessageSize, so n
          // slots cost n separate entries.
          foreach (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot element in CustomList) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Starts from the runtime type's hash so that other message types with matching values
      /// differ, then XORs in each present field; unset fields contribute nothing. XOR ignores
      /// order, so two lists with the same slots in different order hash alike even though Equals
      /// tells them apart.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasType) hash ^= type_.GetHashCode();
        if (hasDeckId) hash ^= DeckId.GetHashCode();
        foreach (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot element in custom_) {
          hash ^= element.GetHashCode();
        }
        return hash;
      }
      
      /// <summary>
      /// Presence flags must match first; values are compared only where both are present. The
      /// custom lists must have equal length and equal elements at each position.
      /// </summary>
      public override bool Equals(object obj) {
        CreateGameCmd other = obj as CreateGameCmd;
        if (other == null) return false;
        if (hasType != other.hasType || hasType && !type_.Equals(other.type_)) return false;
        if (hasDeckId != other.hasDeckId || hasDeckId && !deckId_.Equals(other.deckId_)) return false;
        if(custom_.Count != other.custom_.Count) return false;
        for (int ix = 0; ix < custom_.Count; ix++) {
          if(!custom_[ix].Equals(other.custom_[ix])) return false;
        }
        return true;
      }
      
      /// <summary>
      /// Text output in field-number order, with each scalar's presence flag passed to PrintField
      /// alongside its value.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("type", hasType, type_, writer);
        PrintField("deckId", hasDeckId, deckId_, writer);
        PrintField("custom", custom_, writer);
      }
      
      /// <summary>
      /// Every ParseFrom and ParseDelimitedFrom overload follows one path: a fresh builder, a merge
      /// of the input, then BuildParsed. The delimited forms first read a varint length prefix, so
      /// several messages can follow one another in a single stream.
      /// </summary>
      public static CreateGameCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CreateGameCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CreateGameCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CreateGameCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CreateGameCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CreateGameCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static CreateGameCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static CreateGameCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static CreateGameCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CreateGameCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes custom_ so the built message's list cannot change later; returns this so the
      /// default instance and BuildPartial can chain the call.
      /// </summary>
      private CreateGameCmd MakeReadOnly() {
        custom_.MakeReadOnly();
        return this;
      }
      
      /// <summary>
      /// CreateBuilder() starts from DefaultInstance. CreateBuilder(prototype) and ToBuilder start
      /// from an existing message, which is not copied until the builder's first change.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CreateGameCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<CreateGameCmd, Builder> {
        /// <summary>
        /// True while result is shared, either with a built message or with DefaultInstance. Every
        /// mutator calls PrepareBuilder first, so a shared instance is never written.
        /// </summary>
        private bool resultIsReadOnly;
        private CreateGameCmd result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(CreateGameCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copy-on-write. On the first change after construction, Clear or BuildPartial, this swaps
        /// the shared instance for a new one and merges the old values in. When the old one is
        /// DefaultInstance, MergeFrom returns at once and the new instance keeps its defaults. The
        /// flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder again, which
        /// would otherwise recurse.
        /// </summary>
        private CreateGameCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            CreateGameCmd original = result;
            result = new CreateGameCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Access from the base class goes through PrepareBuilder, so it always receives a writable
        /// instance.
        /// </summary>
        protected override CreateGameCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops all changes by pointing back at the shared default; nothing is allocated until the
        /// next change.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by both builders, because each copies it before
        /// writing. A writable one is merged into a new builder so the two never share a mutable
        /// instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override CreateGameCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes and returns the instance without checking required fields. This builder keeps
        /// the reference, but marked read-only it copies before any later change, so the returned
        /// message stays as built. A second call with no changes in between returns the same
        /// instance.
        /// </summary>
        public override CreateGameCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Messages of any other type go to the base class's generic merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CreateGameCmd) {
            return MergeFrom((CreateGameCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// A present type overwrites; a present deck id is merged into the current one through
        /// MergeDeckId; custom slots are appended. Merging a message with 1 slot into a builder
        /// holding 2 leaves 3. Absent fields leave the builder's values untouched.
        /// </summary>
        public override Builder MergeFrom(CreateGameCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasType) {
            Type = other.Type;
          }
          if (other.HasDeckId) {
            MergeDeckId(other.DeckId);
          }
          if (other.custom_.Count != 0) {
            result.custom_.Add(other.custom_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads until ReadTag reports the end of input. A zero tag that comes with a field name is
        /// mapped to its tag by binary search in the sorted name array; a name that is not found
        /// goes to ParseUnknownField. A zero tag with no name throws InvalidTag. An end-group tag
        /// ends this message when it is nested in a group, and any other unexpected tag goes to
        /// ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_createGameCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _createGameCmdFieldTags[field_ordinal];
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
              // The number read is checked against a GameType EnumLiteMap. Only when ReadEnum
              // reports a match are its Number stored and hasType set. result is written directly
              // because PrepareBuilder already made it writable.
              case 8: {
                object unknown;
                pb::IEnumLite enum_value = null;
                pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType> enum_map = new pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType>();
                if(input.ReadEnum(ref enum_value, out unknown, enum_map)) {
                  result.type_ = (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType) enum_value.Number;
                  result.hasType = true;
                } else if(unknown is int) {
                }
                break;
              }
              // A second occurrence of field 2 is merged into the deck id read so far rather than
              // replacing it, as protobuf does for embedded messages. Assigning DeckId goes
              // through SetDeckId, which sets hasDeckId.
              case 18: {
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                if (result.hasDeckId) {
                  subBuilder.MergeFrom(DeckId);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                DeckId = subBuilder.BuildPartial();
                break;
              }
              // Appends each slot read to the existing list, with
              // SelectedCustomisationSlot.DefaultInstance as the template for parsing each
              // element.
              case 26: {
                input.ReadMessageArray(tag, field_name, result.custom_, global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        /// <summary>
        /// Builder getters read result directly without copying; only the mutators call
        /// PrepareBuilder.
        /// </summary>
        public bool HasType {
          get { return result.hasType; }
        }
        public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType Type {
          get { return result.Type; }
          set { SetType(value); }
        }
        /// <summary>
        /// Overwrites any earlier type and marks it present; since GameType is a value type, no
        /// null check is needed.
        /// </summary>
        public Builder SetType(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType value) {
          PrepareBuilder();
          result.hasType = true;
          result.type_ = value;
          return this;
        }
        /// <summary>
        /// Puts back RANDOM_RANKED (1), the declared default, because GameType has no zero member;
        /// HasType turns false.
        /// </summary>
        public Builder ClearType() {
          PrepareBuilder();
          result.hasType = false;
          result.type_ = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.RANDOM_RANKED;
          return this;
        }
        
        public bool HasDeckId {
          get { return result.hasDeckId; }
        }
        public global::Pelnerix.Spin.CommonMessages.Uuid DeckId {
          get { return result.DeckId; }
          set { SetDeckId(value); }
        }
        /// <summary>
        /// A null value throws in ThrowIfNull before PrepareBuilder runs, so a failed call leaves
        /// the builder as it was.
        /// </summary>
        public Builder SetDeckId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasDeckId = true;
          result.deckId_ = value;
          return this;
        }
        /// <summary>
        /// Calls Build on the given Uuid builder immediately and stores the message it returns.
        /// </summary>
        public Builder SetDeckId(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasDeckId = true;
          result.deckId_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// If a non-default deck id is already set, value's fields are merged into a copy of it,
        /// following Uuid's own merge rules; otherwise value replaces it. Either way HasDeckId
        /// becomes true.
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
        /// <summary>
        /// deckId_ becomes null, so DeckId reads Uuid.DefaultInstance again.
        /// </summary>
        public Builder ClearDeckId() {
          PrepareBuilder();
          result.hasDeckId = false;
          result.deckId_ = null;
          return this;
        }
        
        /// <summary>
        /// Returns the live list of the builder's own instance, so edits through it change the
        /// builder directly. PrepareBuilder runs first, so a built message's frozen list is never
        /// handed out here.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> CustomList {
          get { return PrepareBuilder().custom_; }
        }
        public int CustomCount {
          get { return result.CustomCount; }
        }
        public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot GetCustom(int index) {
          return result.GetCustom(index);
        }
        /// <summary>
        /// The index must already exist; this replaces an element and never extends the list.
        /// </summary>
        public Builder SetCustom(int index, global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.custom_[index] = value;
          return this;
        }
        public Builder SetCustom(int index, global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.custom_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddCustom(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.custom_.Add(value);
          return this;
        }
        public Builder AddCustom(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.custom_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends every element of values in order, duplicates included, after the existing slots.
        /// </summary>
        public Builder AddRangeCustom(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> values) {
          PrepareBuilder();
          result.custom_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the list of the builder's own instance; a shared instance is copied first, so
        /// built messages keep their slots.
        /// </summary>
        public Builder ClearCustom() {
          PrepareBuilder();
          result.custom_.Clear();
          return this;
        }
      }
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        /// <summary>
        /// Numbers run from 1 to 15 with no zero member, which is why the field default is
        /// RANDOM_RANKED and presence is tracked by hasType.
        /// </summary>
        public enum GameType {
          RANDOM_RANKED = 1,
          RANDOM_UNRANKED = 2,
          VERSUS_IA = 3,
          TOURNAMENT = 4,
          TUTORIAL_STEP_1 = 5,
          TUTORIAL_STEP_2 = 6,
          TUTORIAL_STEP_3 = 7,
          FRIENDLY = 8,
          UNLOCK_CRA = 9,
          UNLOCK_ECAFLIP = 10,
          UNLOCK_ENIRIPSA = 11,
          UNLOCK_SACRIER = 12,
          UNLOCK_XELOR = 13,
          UNLOCK_SRAM = 14,
          UNLOCK_SADIDA = 15,
        }
        
      }
      #endregion
      
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class SelectedCustomisationSlot : pb::GeneratedMessageLite<SelectedCustomisationSlot, SelectedCustomisationSlot.Builder> {
      /// <summary>
      /// Frozen default instance. MakeReadOnly has nothing to freeze here because the message holds
      /// only two ints.
      /// </summary>
      private static readonly SelectedCustomisationSlot defaultInstance = new SelectedCustomisationSlot().MakeReadOnly();
      /// <summary>
      /// Sorted for the parser's binary search, with tags in parallel: "customId"→16 (2&lt;&lt;3|0)
      /// and "slot"→8 (1&lt;&lt;3|0), both varints.
      /// </summary>
      private static readonly string[] _selectedCustomisationSlotFieldNames = new string[] { "customId", "slot" };
      private static readonly uint[] _selectedCustomisationSlotFieldTags = new uint[] { 16, 8 };
      
      public const int SlotFieldNumber = 1;
      /// <summary>
      /// Presence is tracked apart from the value, so a slot explicitly set to 0 differs from an
      /// unset one in HasSlot, Equals and serialization.
      /// </summary>
      private bool hasSlot;
      private int slot_;
      public const int CustomIdFieldNumber = 2;
      private bool hasCustomId;
      private int customId_;
      
      private int memoizedSerializedSize = -1;
      private SelectedCustomisationSlot() { }
      static SelectedCustomisationSlot() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      
      public static SelectedCustomisationSlot DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override SelectedCustomisationSlot DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override SelectedCustomisationSlot ThisMessage {
        get { return this; }
      }
      
      /// <summary>
      /// This type has no message id; in this file it appears only as an element of CreateGameCmd's
      /// custom list.
      /// </summary>
      public override string MessageId {
        get { return null; }
      }
      
      public bool HasSlot {
        get { return hasSlot; }
      }
      public int Slot {
        get { return slot_; }
      }
      
      public bool HasCustomId {
        get { return hasCustomId; }
      }
      public int CustomId {
        get { return customId_; }
      }
      
      /// <summary>
      /// Both fields are required. A missing one makes this slot uninitialized, and with it any
      /// CreateGameCmd that lists the slot.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasSlot) return false;
          if (!hasCustomId) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes slot (field 1) and then customId (field 2); the name indexes follow the sorted
      /// array, so [1] is "slot" and [0] is "customId".
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _selectedCustomisationSlotFieldNames;
        if (hasSlot) {
          output.WriteInt32(1, field_names[1], Slot);
        }
        if (hasCustomId) {
          output.WriteInt32(2, field_names[0], CustomId);
        }
      }
      
      /// <summary>
      /// Example: slot = 3 and customId = 200 give 1 tag byte plus 1 byte for 3, and 1 tag byte
      /// plus 2 bytes for 200, since varints above 127 need a second byte. The total is 5.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasSlot) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, Slot);
          }
          if (hasCustomId) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, CustomId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// An int's hash code is its own value. So slot = 5 with customId = 5 XOR to 0 and hash the
      /// same as an empty slot, while Equals still tells the two apart.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasSlot) hash ^= slot_.GetHashCode();
        if (hasCustomId) hash ^= customId_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Presence flags are compared before values, so two slots that both lack a field are equal
      /// whatever their stored defaults.
      /// </summary>
      public override bool Equals(object obj) {
        SelectedCustomisationSlot other = obj as SelectedCustomisationSlot;
        if (other == null) return false;
        if (hasSlot != other.hasSlot || hasSlot && !slot_.Equals(other.slot_)) return false;
        if (hasCustomId != other.hasCustomId || hasCustomId && !customId_.Equals(other.customId_)) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("slot", hasSlot, slot_, writer);
        PrintField("customId", hasCustomId, customId_, writer);
      }

      /// <summary>
      /// Same parse path as CreateGameCmd: a fresh builder, a merge of the input, then BuildParsed.
      /// </summary>
      public static SelectedCustomisationSlot ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Has nothing to freeze for two ints; it returns this for BuildPartial and the default
      /// instance.
      /// </summary>
      private SelectedCustomisationSlot MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(SelectedCustomisationSlot prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<SelectedCustomisationSlot, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(SelectedCustomisationSlot cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// The same copy-on-write pair as in CreateGameCmd.Builder: result is shared while
        /// resultIsReadOnly is true and must be copied before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private SelectedCustomisationSlot result;

        /// <summary>
        /// The flag is cleared before MergeFrom so that the PrepareBuilder call inside MergeFrom
        /// does not copy again.
        /// </summary>
        private SelectedCustomisationSlot PrepareBuilder() {
          if (resultIsReadOnly) {
            SelectedCustomisationSlot original = result;
            result = new SelectedCustomisationSlot();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override SelectedCustomisationSlot MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A shared read-only result may be shared by the clone as well; a writable one is copied
        /// through MergeFrom.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override SelectedCustomisationSlot DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot.DefaultInstance; }
        }

        /// <summary>
        /// Returns the instance without checking that both required fields are set; a later change
        /// copies it first.
        /// </summary>
        public override SelectedCustomisationSlot BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SelectedCustomisationSlot) {
            return MergeFrom((SelectedCustomisationSlot) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Present fields overwrite the builder's values and absent ones leave them;
        /// DefaultInstance is skipped by reference.
        /// </summary>
        public override Builder MergeFrom(SelectedCustomisationSlot other) {
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasSlot) {
            Slot = other.Slot;
          }
          if (other.HasCustomId) {
            CustomId = other.CustomId;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Same loop as CreateGameCmd's parser: names map to tags through the sorted array, a zero
        /// tag without a name throws, and unknown tags go to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_selectedCustomisationSlotFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _selectedCustomisationSlotFieldTags[field_ordinal];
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
              // ReadInt32 writes into slot_ by reference and returns whether a value was read;
              // that result becomes hasSlot.
              case 8: {
                result.hasSlot = input.ReadInt32(ref result.slot_);
                break;
              }
              case 16: {
                result.hasCustomId = input.ReadInt32(ref result.customId_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasSlot {
          get { return result.hasSlot; }
        }
        public int Slot {
          get { return result.Slot; }
          set { SetSlot(value); }
        }
        /// <summary>
        /// Overwrites any earlier value; 0 counts as set here.
        /// </summary>
        public Builder SetSlot(int value) {
          PrepareBuilder();
          result.hasSlot = true;
          result.slot_ = value;
          return this;
        }
        /// <summary>
        /// The value returns to 0 and the flag to false, so the slot counts as unset again and
        /// IsInitialized fails.
        /// </summary>
        public Builder ClearSlot() {
          PrepareBuilder();
          result.hasSlot = false;
          result.slot_ = 0;
          return this;
        }

        public bool HasCustomId {
          get { return result.hasCustomId; }
        }
        public int CustomId {
          get { return result.CustomId; }
          set { SetCustomId(value); }
        }
        public Builder SetCustomId(int value) {
          PrepareBuilder();
          result.hasCustomId = true;
          result.customId_ = value;
          return this;
        }
        /// <summary>
        /// The same reset as ClearSlot, for customId.
        /// </summary>
        public Builder ClearCustomId() {
          PrepareBuilder();
          result.hasCustomId = false;
          result.customId_ = 0;
          return this;
        }
      }
    }
    
    #endregion
    
  }
}
