/*
 * Holds part of two protocol-buffer message types for player decks: the mutators and parsing of
 * DeckInfo's builder, and the immutable SaveDeckCmd message with the start of its builder.
 * SaveDeckCmd carries a deck id, a god id, a name and a packed list of card numbers, and each
 * builder fills the same fields from another message, from a coded stream or from setters.
 * SaveDeckCmd.Builder works copy-on-write: it shares a read-only message until the first change,
 * then PrepareBuilder copies it into a private mutable one. BuildPartial freezes that copy and
 * hands it out. Parsing entry points on SaveDeckCmd all go through a new builder and finish with
 * BuildParsed.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  
  #region Messages
  public static partial class PlayerPublicProtocol {
    #region Classes
    public sealed partial class DeckInfo : pb::GeneratedMessageLite<DeckInfo, DeckInfo.Builder> {
      #region Builders
      public sealed partial class Builder : pb::GeneratedBuilderLite<DeckInfo, Builder> {

        #region Buildy bits

        /// <summary>
        /// Dispatches on the runtime type: a DeckInfo takes the typed field-by-field merge below,
        /// and any other message goes to the base builder's generic merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is DeckInfo) {
            return MergeFrom((DeckInfo) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Merge rules: a set Uuid is merged into the current one, set GodId and Name overwrite,
        /// and the three card lists are appended, not replaced, so merging the same message twice
        /// doubles its card entries.
        /// </summary>
        public override Builder MergeFrom(DeckInfo other) {
          // The shared default instance has nothing set, so merging it would change nothing and
          // would only force an unneeded copy.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasUuid) {
            MergeUuid(other.Uuid);
          }
          if (other.HasGodId) {
            GodId = other.GodId;
          }
          if (other.HasName) {
            Name = other.Name;
          }
          // Appends the other message's whole list at once; an empty list is skipped so no copy is
          // made for it.
          if (other.cardsWithQty1_.Count != 0) {
            result.cardsWithQty1_.Add(other.cardsWithQty1_);
          }
          if (other.cardsWithQty2_.Count != 0) {
            result.cardsWithQty2_.Add(other.cardsWithQty2_);
          }
          if (other.cardsWithQty3_.Count != 0) {
            result.cardsWithQty3_.Add(other.cardsWithQty3_);
          }
          return this;
        }
        
        /// <summary>
        /// Parses with an empty extension registry, so any extension fields in the input go through
        /// the unknown-field path.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until the stream reports no more, routing each one to its field; the loop
        /// also returns early at an end-group tag, which is how a nested DeckInfo ends inside a
        /// group.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          // ReadTag yields either a numeric wire tag or, for inputs keyed by name, a tag of 0
          // together with a field name.
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // Looks the name up in the field-name table, which must stay sorted in ordinal order
              // for BinarySearch; the matching slot of the tag table gives the wire tag to use.
              int field_ordinal = global::System.Array.BinarySearch(_deckInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _deckInfoFieldTags[field_ordinal];
              else {
                // A name with no matching field is passed on as an unknown field and the loop
                // moves to the next tag.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // Tag 0 without a usable name is not a valid wire tag, so parsing stops with an
              // exception.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes the enclosing group; any other unrecognised tag is kept
                // or skipped as an unknown field.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 10 is field 1 with wire type 2 (length-delimited), the embedded Uuid message.
              case 10: {
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                // When a Uuid is already set, the incoming bytes are merged on top of it, so a
                // Uuid split across several occurrences in the stream is combined, not replaced.
                if (result.hasUuid) {
                  subBuilder.MergeFrom(Uuid);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                Uuid = subBuilder.BuildPartial();
                break;
              }
              // Tag 16 is field 2 as a varint; the Read call returns whether it succeeded, and
              // that result becomes the presence flag.
              case 16: {
                result.hasGodId = input.ReadInt32(ref result.godId_);
                break;
              }
              case 26: {
                result.hasName = input.ReadString(ref result.name_);
                break;
              }
              // Field 4 arrives as tag 32 when each card is its own varint, or as tag 34 when the
              // values are packed into one length-delimited block; both forms append to the same
              // list. Fields 5 and 6 below follow the same pattern with 40/42 and 48/50.
              case 32:
              case 34: {
                input.ReadUInt32Array(tag, field_name, result.cardsWithQty1_);
                break;
              }
              case 40:
              case 42: {
                input.ReadUInt32Array(tag, field_name, result.cardsWithQty2_);
                break;
              }
              case 48:
              case 50: {
                input.ReadUInt32Array(tag, field_name, result.cardsWithQty3_);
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
          get { return result.Uuid; }
          set { SetUuid(value); }
        }
        /// <summary>
        /// Rejects null; use ClearUuid to unset the field.
        /// </summary>
        public Builder SetUuid(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasUuid = true;
          result.uuid_ = value;
          return this;
        }
        /// <summary>
        /// Builds the passed builder at the moment of the call, so later changes to that builder do
        /// not reach this message.
        /// </summary>
        public Builder SetUuid(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasUuid = true;
          result.uuid_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// A set, non-default Uuid is combined field by field with the new value; if none is set,
        /// or it is the default instance, the new value is stored as is.
        /// </summary>
        public Builder MergeUuid(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasUuid &&
              result.uuid_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
            result.uuid_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.uuid_).MergeFrom(value).BuildPartial();
          } else {
            result.uuid_ = value;
          }
          result.hasUuid = true;
          return this;
        }
        /// <summary>
        /// Drops the stored reference as well as the flag, so the old Uuid is no longer held by
        /// this builder.
        /// </summary>
        public Builder ClearUuid() {
          PrepareBuilder();
          result.hasUuid = false;
          result.uuid_ = null;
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
        /// Any int, zero included, marks the field present; presence is tracked by the flag, not by
        /// the value.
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
        /// <summary>
        /// Null is rejected, but an empty string is accepted and counts as a set name.
        /// </summary>
        public Builder SetName(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasName = true;
          result.name_ = value;
          return this;
        }
        /// <summary>
        /// Resets to the empty string, not null, so readers of Name never see null.
        /// </summary>
        public Builder ClearName() {
          PrepareBuilder();
          result.hasName = false;
          result.name_ = "";
          return this;
        }
        
        /// <summary>
        /// Returns the builder's live list after PrepareBuilder, so changes made through it go
        /// straight into the message being built; even a read through this property forces the
        /// copy-on-write step.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CardsWithQty1List {
          get { return PrepareBuilder().cardsWithQty1_; }
        }
        public int CardsWithQty1Count {
          get { return result.CardsWithQty1Count; }
        }
        /// <summary>
        /// Count and Get read the current result without calling PrepareBuilder, so they never
        /// trigger a copy.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public uint GetCardsWithQty1(int index) {
          return result.GetCardsWithQty1(index);
        }
        /// <summary>
        /// Replaces the card at an existing position; it does not grow the list.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public Builder SetCardsWithQty1(int index, uint value) {
          PrepareBuilder();
          result.cardsWithQty1_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddCardsWithQty1(uint value) {
          PrepareBuilder();
          result.cardsWithQty1_.Add(value);
          return this;
        }
        /// <summary>
        /// Adds the values in enumeration order after the existing entries.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public Builder AddRangeCardsWithQty1(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.cardsWithQty1_.Add(values);
          return this;
        }
        public Builder ClearCardsWithQty1() {
          PrepareBuilder();
          result.cardsWithQty1_.Clear();
          return this;
        }
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CardsWithQty2List {
          get { return PrepareBuilder().cardsWithQty2_; }
        }
        public int CardsWithQty2Count {
          get { return result.CardsWithQty2Count; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetCardsWithQty2(int index) {
          return result.GetCardsWithQty2(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetCardsWithQty2(int index, uint value) {
          PrepareBuilder();
          result.cardsWithQty2_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddCardsWithQty2(uint value) {
          PrepareBuilder();
          result.cardsWithQty2_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeCardsWithQty2(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.cardsWithQty2_.Add(values);
          return this;
        }
        public Builder ClearCardsWithQty2() {
          PrepareBuilder();
          result.cardsWithQty2_.Clear();
          return this;
        }
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CardsWithQty3List {
          get { return PrepareBuilder().cardsWithQty3_; }
        }
        public int CardsWithQty3Count {
          get { return result.CardsWithQty3Count; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetCardsWithQty3(int index) {
          return result.GetCardsWithQty3(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetCardsWithQty3(int index, uint value) {
          PrepareBuilder();
          result.cardsWithQty3_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddCardsWithQty3(uint value) {
          PrepareBuilder();
          result.cardsWithQty3_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeCardsWithQty3(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.cardsWithQty3_.Add(values);
          return this;
        }
        public Builder ClearCardsWithQty3() {
          PrepareBuilder();
          result.cardsWithQty3_.Clear();
          return this;
        }
        #endregion
      }
      #endregion
      
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class SaveDeckCmd : pb::GeneratedMessageLite<SaveDeckCmd, SaveDeckCmd.Builder> {
      /// <summary>
      /// The shared empty message; it is frozen at creation so every builder can share it until its
      /// first write.
      /// </summary>
      private static readonly SaveDeckCmd defaultInstance = new SaveDeckCmd().MakeReadOnly();
      /// <summary>
      /// Field names in ordinal sorted order, so BinarySearch can find them; WriteTo picks names
      /// out of this array by index.
      /// </summary>
      private static readonly string[] _saveDeckCmdFieldNames = new string[] { "cards", "deckId", "godId", "name" };
      /// <summary>
      /// Wire tags parallel to the names: cards → 34 (field 4, packed), deckId → 10, godId → 16,
      /// name → 26.
      /// </summary>
      private static readonly uint[] _saveDeckCmdFieldTags = new uint[] { 34, 10, 16, 26 };
      
      #region Constructors
      private SaveDeckCmd() { }
      /// <summary>
      /// Touches the outer class's Descriptor so its static setup runs before this type is used;
      /// the comparison result itself is discarded.
      /// </summary>
      static SaveDeckCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      #endregion
      
      #region Fields
      /// <summary>
      /// MessageId returns this fixed string for every SaveDeckCmd instance.
      /// </summary>
      public const string _messageId = "38285c04-8f69-4698-ab06-607d95dbbc96";
      
      public const int DeckIdFieldNumber = 1;
      private bool hasDeckId;
      private global::Pelnerix.Spin.CommonMessages.Uuid deckId_;
      public const int GodIdFieldNumber = 2;
      private bool hasGodId;
      private int godId_;
      public const int NameFieldNumber = 3;
      private bool hasName;
      private string name_ = "";
      public const int CardsFieldNumber = 4;
      private pbc::PopsicleList<uint> cards_ = new pbc::PopsicleList<uint>();
      /// <summary>
      /// Byte length of the packed card values alone, without tag or length prefix; SerializedSize
      /// fills it in and WriteTo needs it for the length prefix.
      /// </summary>
      private int cardsMemoizedSerializedSize;
      /// <summary>
      /// -1 means the size has not been computed yet; once a value is stored it is returned as is.
      /// </summary>
      private int memoizedSerializedSize = -1;
      #endregion
      
      #region Properties
      /// <summary>
      /// Every default-constructed builder starts from this instance and Clear returns to it.
      /// </summary>
      public static SaveDeckCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override SaveDeckCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override SaveDeckCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasDeckId {
        get { return hasDeckId; }
      }
      /// <summary>
      /// An unset deck id reads as the default Uuid instead of null.
      /// </summary>
      public global::Pelnerix.Spin.CommonMessages.Uuid DeckId {
        get { return deckId_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }
      
      public bool HasGodId {
        get { return hasGodId; }
      }
      public int GodId {
        get { return godId_; }
      }
      
      public bool HasName {
        get { return hasName; }
      }
      public string Name {
        get { return name_; }
      }
      
      /// <summary>
      /// Hands out a read-only wrapper, so callers cannot change the message's cards through it.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> CardsList {
        get { return pbc::Lists.AsReadOnly(cards_); }
      }
      public int CardsCount {
        get { return cards_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetCards(int index) {
        return cards_[index];
      }
      #endregion
      
      #region Methods
      /// <summary>
      /// Deck id, god id and name are required, and the deck id must itself be initialized; cards
      /// may be empty.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasDeckId) return false;
          if (!hasGodId) return false;
          if (!hasName) return false;
          if (!DeckId.IsInitialized) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes the fields in field-number order and leaves out any field that is unset, or, for
      /// cards, empty.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // The value is not used, but reading SerializedSize is what fills
        // cardsMemoizedSerializedSize before the packed write below needs it.
        int size = SerializedSize;
        string[] field_names = _saveDeckCmdFieldNames;
        if (hasDeckId) {
          output.WriteMessage(1, field_names[1], DeckId);
        }
        if (hasGodId) {
          output.WriteInt32(2, field_names[2], GodId);
        }
        if (hasName) {
          output.WriteString(3, field_names[3], Name);
        }
        // Writes tag 34, then the memoized byte length, then the values as varints.
        if (cards_.Count > 0) {
          output.WritePackedUInt32Array(4, field_names[0], cardsMemoizedSerializedSize, cards_);
        }
      }
      
      /// <summary>
      /// Adds up the encoded size of each present field and stores the total so later reads are
      /// free.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasDeckId) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, DeckId);
          }
          if (hasGodId) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, GodId);
          }
          if (hasName) {
            size += pb::CodedOutputStream.ComputeStringSize(3, Name);
          }
          {
            // Packed size example: cards {1, 300} take 1 and 2 varint bytes, so dataSize is 3, and
            // one tag byte plus one length byte make 5 bytes for the field.
            int dataSize = 0;
            foreach (uint element in CardsList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            // An empty list writes nothing, so no tag or length bytes are counted for it.
            if (cards_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            cardsMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Combines field hashes with XOR, so the order of cards does not change the hash and a pair
      /// of equal cards cancels out; for example cards {5, 5} add nothing. Equal messages still get
      /// equal hashes.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasDeckId) hash ^= DeckId.GetHashCode();
        if (hasGodId) hash ^= GodId.GetHashCode();
        if (hasName) hash ^= Name.GetHashCode();
        // Only present fields take part, the same fields that Equals compares.
        foreach(uint i in CardsList)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Two messages are equal when the same fields are present with equal values and the card
      /// lists match in length, order and content.
      /// </summary>
      public override bool Equals(object obj) {
        SaveDeckCmd other = obj as SaveDeckCmd;
        if (other == null) return false;
        if (hasDeckId != other.hasDeckId || (hasDeckId && !DeckId.Equals(other.DeckId))) return false;
        if (hasGodId != other.hasGodId || (hasGodId && !GodId.Equals(other.GodId))) return false;
        if (hasName != other.hasName || (hasName && !Name.Equals(other.Name))) return false;
        // Card order matters here: {1, 2} and {2, 1} are not equal, even though their hashes
        // match.
        if(cards_.Count != other.cards_.Count) return false;
        for(int ix=0; ix < cards_.Count; ix++)
          if(!cards_[ix].Equals(other.cards_[ix])) return false;
        return true;
      }
      
      /// <summary>
      /// Passes each presence flag along with its value so PrintField can decide whether an unset
      /// field is printed.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("deckId", hasDeckId, deckId_, writer);
        PrintField("godId", hasGodId, godId_, writer);
        PrintField("name", hasName, name_, writer);
        PrintField("cards", cards_, writer);
      }
      #endregion
      
      /// <summary>
      /// Each overload below makes a new builder, merges the given input and calls BuildParsed,
      /// which checks that the required fields are present.
      /// </summary>
      public static SaveDeckCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static SaveDeckCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static SaveDeckCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static SaveDeckCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static SaveDeckCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static SaveDeckCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static SaveDeckCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static SaveDeckCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static SaveDeckCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static SaveDeckCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezes the card list so the finished message cannot change; it returns this so it can be
      /// chained during construction.
      /// </summary>
      private SaveDeckCmd MakeReadOnly() {
        cards_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this message read-only and copies it only on first change.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(SaveDeckCmd prototype) {
        return new Builder(prototype);
      }
      
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<SaveDeckCmd, Builder> {
        /// <summary>
        /// True while result is shared or already handed out; any write must first go through
        /// PrepareBuilder.
        /// </summary>
        private bool resultIsReadOnly;
        private SaveDeckCmd result;
        
        #region Constructors
        
        /// <summary>
        /// Starts from the shared default without allocating a message.
        /// </summary>
        public Builder() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.SaveDeckCmd.DefaultInstance;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Shares the prototype instead of copying it; copy-on-write keeps the prototype unchanged.
        /// </summary>
        internal Builder(SaveDeckCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        #endregion
        
        #region Fields
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// On the first write after sharing or building, replaces result with a fresh message and
        /// merges the old one into it. resultIsReadOnly is cleared before MergeFrom runs, because
        /// that merge calls PrepareBuilder itself, and a still-true flag would repeat this branch.
        /// </summary>
        private SaveDeckCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            SaveDeckCmd original = result;
            result = new SaveDeckCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        #endregion
        
        #region Properties
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Going through PrepareBuilder means base-class code that asks for this message always
        /// gets a writable one.
        /// </summary>
        protected override SaveDeckCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Points back at the shared default instead of clearing fields, so no message is
        /// allocated.
        /// </summary>
        public override Builder Clear() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.SaveDeckCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by both builders; a writable one must be copied, or the
        /// two builders would change the same message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override SaveDeckCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.SaveDeckCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes the current result and returns it; because the flag is set, the next change on
        /// this builder makes a new copy, so the returned message stays unchanged. Required fields
        /// are not checked here.
        /// </summary>
        public override SaveDeckCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        #endregion
        
        /// <summary>
        /// A SaveDeckCmd goes to the typed merge; any other message is left to the base builder.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SaveDeckCmd) {
            return MergeFrom((SaveDeckCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Set scalar fields overwrite, a set deck id is merged into the existing one, and cards
        /// are appended to any already present.
        /// </summary>
        public override Builder MergeFrom(SaveDeckCmd other) {
          // Merging the empty default would change nothing, so it returns before PrepareBuilder
          // copies anything.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.SaveDeckCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasDeckId) {
            MergeDeckId(other.DeckId);
          }
          if (other.HasGodId) {
            GodId = other.GodId;
          }
          if (other.HasName) {
            Name = other.Name;
          }
          // Appends every card from the other message after the existing ones, so duplicates are
          // kept.
          if (other.cards_.Count != 0) {
            result.cards_.Add(other.cards_);
          }
          return this;
        }
        
        /// <summary>
        /// Same as the two-argument overload, but with the empty registry, so extensions in the
        /// input are treated as unknown fields.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
      }
      #endregion
      
    }
    
    #endregion
    
  }
  #endregion
  
}
#endregion Designer generated code
