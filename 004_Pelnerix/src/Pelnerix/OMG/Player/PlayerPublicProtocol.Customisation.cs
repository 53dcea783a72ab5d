/*
 * Defines protocol-buffer lite messages for player customisation events and adds setters and list
 * helpers to the account-loaded event's builder. Each builder starts out sharing a read-only
 * message, either the type's default instance or a prototype. PrepareBuilder copies it into a
 * fresh mutable instance on the first write, and BuildPartial freezes that instance and hands it
 * out. Parsing always runs CreateBuilder, then MergeFrom on the input, then BuildParsed.
 * CustomisationCollectionEvent holds two packed int32 lists. Its SerializedSize must be computed
 * before the packed data is written, because WriteTo reads the payload sizes that SerializedSize
 * stores.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  
  public static partial class PlayerPublicProtocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerAccountLoadedEvent : pb::GeneratedMessageLite<PlayerAccountLoadedEvent, PlayerAccountLoadedEvent.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerAccountLoadedEvent, Builder> {
        /// <summary>
        /// Appends the given values to the tutorial block list of the prepared copy, so the shared
        /// read-only message is never changed.
        /// </summary>
        public Builder AddRangeTutorialBlocks(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.tutorialBlocks_.Add(values);
          return this;
        }
        /// <summary>
        /// Calls PrepareBuilder first even though the list ends up empty, so that clearing never
        /// touches a message another builder or caller still holds.
        /// </summary>
        public Builder ClearTutorialBlocks() {
          PrepareBuilder();
          result.tutorialBlocks_.Clear();
          return this;
        }
        
        /// <summary>
        /// Reads the presence flag straight from the current result without calling PrepareBuilder,
        /// so querying a builder never forces a copy.
        /// </summary>
        public bool HasAdmin {
          get { return result.hasAdmin; }
        }
        public bool Admin {
          get { return result.Admin; }
          set { SetAdmin(value); }
        }
        /// <summary>
        /// Sets the flag and the value together. Setting false still makes HasAdmin true, which is
        /// different from the field being absent.
        /// </summary>
        public Builder SetAdmin(bool value) {
          PrepareBuilder();
          result.hasAdmin = true;
          result.admin_ = value;
          return this;
        }
        /// <summary>
        /// Restores both the presence flag and the value to their defaults, so a cleared field
        /// reads as false and also reports HasAdmin as false.
        /// </summary>
        public Builder ClearAdmin() {
          PrepareBuilder();
          result.hasAdmin = false;
          result.admin_ = false;
          return this;
        }
        
        /// <summary>
        /// Returns the live list of the prepared result, so reading this property forces the
        /// copy-on-write step. Later edits made through the returned list go straight into the
        /// message being built.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo> DecksList {
          get { return PrepareBuilder().decks_; }
        }
        public int DecksCount {
          get { return result.DecksCount; }
        }
        /// <summary>
        /// Reads from the current result without copying. An index outside 0..DecksCount-1 fails in
        /// the list indexer.
        /// </summary>
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo GetDecks(int index) {
          return result.GetDecks(index);
        }
        /// <summary>
        /// Checks for null before PrepareBuilder, so a null argument throws and leaves the builder
        /// exactly as it was. The index must already exist; this replaces an element and never
        /// grows the list.
        /// </summary>
        public Builder SetDecks(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.decks_[index] = value;
          return this;
        }
        /// <summary>
        /// Stores whatever builderForValue.Build() returns at this call, not the sub-builder
        /// itself.
        /// </summary>
        public Builder SetDecks(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.decks_[index] = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Appends at the end, so the new deck's index is the DecksCount it had before the call.
        /// </summary>
        public Builder AddDecks(global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.decks_.Add(value);
          return this;
        }
        public Builder AddDecks(global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.decks_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends every element of values after the existing decks, in enumeration order.
        /// </summary>
        public Builder AddRangeDecks(scg::IEnumerable<global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo> values) {
          PrepareBuilder();
          result.decks_.Add(values);
          return this;
        }
        public Builder ClearDecks() {
          PrepareBuilder();
          result.decks_.Clear();
          return this;
        }
        
        public bool HasAccountType {
          get { return result.hasAccountType; }
        }
        public string AccountType {
          get { return result.AccountType; }
          set { SetAccountType(value); }
        }
        /// <summary>
        /// Rejects null so the string field is never null. An empty string is accepted and marks
        /// the field as present.
        /// </summary>
        public Builder SetAccountType(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasAccountType = true;
          result.accountType_ = value;
          return this;
        }
        /// <summary>
        /// Clears the flag and resets the value to the empty default, so AccountType still returns
        /// a non-null string after clearing.
        /// </summary>
        public Builder ClearAccountType() {
          PrepareBuilder();
          result.hasAccountType = false;
          result.accountType_ = "";
          return this;
        }
        
        /// <summary>
        /// Like DecksList, this forces a copy and exposes the live list of the prepared result.
        /// </summary>
        public pbc::IPopsicleList<int> SeasonsToRewardList {
          get { return PrepareBuilder().seasonsToReward_; }
        }
        public int SeasonsToRewardCount {
          get { return result.SeasonsToRewardCount; }
        }
        public int GetSeasonsToReward(int index) {
          return result.GetSeasonsToReward(index);
        }
        /// <summary>
        /// Overwrites an existing position only. Use AddSeasonsToReward to grow the list.
        /// </summary>
        public Builder SetSeasonsToReward(int index, int value) {
          PrepareBuilder();
          result.seasonsToReward_[index] = value;
          return this;
        }
        public Builder AddSeasonsToReward(int value) {
          PrepareBuilder();
          result.seasonsToReward_.Add(value);
          return this;
        }
        public Builder AddRangeSeasonsToReward(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.seasonsToReward_.Add(values);
          return this;
        }
        public Builder ClearSeasonsToReward() {
          PrepareBuilder();
          result.seasonsToReward_.Clear();
          return this;
        }
        
        public bool HasHash {
          get { return result.hasHash; }
        }
        public int Hash {
          get { return result.Hash; }
          set { SetHash(value); }
        }
        /// <summary>
        /// Marks Hash as present even when the value is 0, so an explicit zero can be told apart
        /// from a hash that was never set.
        /// </summary>
        public Builder SetHash(int value) {
          PrepareBuilder();
          result.hasHash = true;
          result.hash_ = value;
          return this;
        }
        /// <summary>
        /// Resets the value to 0 and clears the flag, so HasHash tells a cleared field from an
        /// explicit zero.
        /// </summary>
        public Builder ClearHash() {
          PrepareBuilder();
          result.hasHash = false;
          result.hash_ = 0;
          return this;
        }
      }
    }
    
    /// <summary>
    /// Message with two repeated int32 fields, seen (field 1) and new (field 2), both written in
    /// packed form. It has no required fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CustomisationCollectionEvent : pb::GeneratedMessageLite<CustomisationCollectionEvent, CustomisationCollectionEvent.Builder> {
      /// <summary>
      /// Shared empty, frozen instance. Every new builder starts from it, and MergeFrom compares
      /// against it by reference to skip no-op merges.
      /// </summary>
      private static readonly CustomisationCollectionEvent defaultInstance = new CustomisationCollectionEvent().MakeReadOnly();
      /// <summary>
      /// Names are kept in ordinal sorted order because MergeFrom looks them up with
      /// Array.BinarySearch. The tag array runs parallel to them: "new" maps to 18 (field 2
      /// &lt;&lt; 3 | wire type 2) and "seen" maps to 10 (field 1 &lt;&lt; 3 | wire type 2).
      /// </summary>
      private static readonly string[] _customisationCollectionEventFieldNames = new string[] { "new", "seen" };
      private static readonly uint[] _customisationCollectionEventFieldTags = new uint[] { 18, 10 };
      
      /// <summary>
      /// Constant identifier returned through the MessageId override.
      /// </summary>
      public const string _messageId = "284b4338-8501-4656-bc91-65c5b2b34e4d";
      
      public const int SeenFieldNumber = 1;
      /// <summary>
      /// Byte length of the packed seen payload, without its tag and length prefix. SerializedSize
      /// fills it and WriteTo passes it as the length to write.
      /// </summary>
      private int seenMemoizedSerializedSize;
      /// <summary>
      /// Backing list for field 1. MakeReadOnly freezes it once the message is built.
      /// </summary>
      private pbc::PopsicleList<int> seen_ = new pbc::PopsicleList<int>();
      /// <summary>
      /// Wraps the list read-only so callers of a built message cannot change it through this
      /// property.
      /// </summary>
      public scg::IList<int> SeenList {
        get { return pbc::Lists.AsReadOnly(seen_); }
      }
      public int SeenCount {
        get { return seen_.Count; }
      }
      public int GetSeen(int index) {
        return seen_[index];
      }
      
      public const int NewFieldNumber = 2;
      /// <summary>
      /// Packed payload length for the new list, filled by SerializedSize in the same way as
      /// seenMemoizedSerializedSize.
      /// </summary>
      private int newMemoizedSerializedSize;
      private pbc::PopsicleList<int> new_ = new pbc::PopsicleList<int>();
      public scg::IList<int> NewList {
        get { return pbc::Lists.AsReadOnly(new_); }
      }
      public int NewCount {
        get { return new_.Count; }
      }
      public int GetNew(int index) {
        return new_[index];
      }
      
      /// <summary>
      /// -1 means the size has not been computed yet. The first SerializedSize call stores the
      /// total, and later calls return it unchanged.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      private CustomisationCollectionEvent() { }
      /// <summary>
      /// Reads the outer Descriptor property so the outer class's static setup runs before this
      /// type is used. The comparison result itself is discarded.
      /// </summary>
      static CustomisationCollectionEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      public static CustomisationCollectionEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override CustomisationCollectionEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override CustomisationCollectionEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// Always true because neither list is required. An empty message is complete and serializes
      /// to zero bytes.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// SerializedSize is read first so that the memoized packed lengths exist before they are
      /// written. Because the names are sorted, seen is at index 1 and new is at index 0. An empty
      /// list writes nothing at all, not even a tag.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _customisationCollectionEventFieldNames;
        if (seen_.Count > 0) {
          output.WritePackedInt32Array(1, field_names[1], seenMemoizedSerializedSize, seen_);
        }
        if (new_.Count > 0) {
          output.WritePackedInt32Array(2, field_names[0], newMemoizedSerializedSize, new_);
        }
      }
      
      /// <summary>
      /// Each non-empty list costs one tag byte, plus a varint of the payload length, plus the
      /// payload. For example, seen = [1, 300] gives a payload of 1 + 2 = 3 bytes, and the total is
      /// 1 + 1 + 3 = 5. A negative int32 takes 10 bytes as a varint.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          {
            int dataSize = 0;
            foreach (int element in SeenList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // The tag and length prefix are only counted for a non-empty list, matching WriteTo,
            // which skips empty lists.
            if (seen_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            // Stored even when the payload is 0, so WriteTo always finds a value computed in this
            // same pass.
            seenMemoizedSerializedSize = dataSize;
          }
          {
            int dataSize = 0;
            foreach (int element in NewList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            if (new_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            newMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Mixes the elements of both lists by XOR, so the result ignores element order. Equal values
      /// cancel in pairs: seen = [5, 5] hashes the same as an empty list. Equals still compares the
      /// lists in order.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach (int i in seen_)
          hash ^= i.GetHashCode();
        foreach (int i in new_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Two messages are equal only when both lists have the same length and the same values in
      /// the same positions. Any object that is not this type is unequal.
      /// </summary>
      public override bool Equals(object obj) {
        CustomisationCollectionEvent other = obj as CustomisationCollectionEvent;
        if (other == null) return false;
        if(seen_.Count != other.seen_.Count) return false;
        for(int ix=0; ix < seen_.Count; ix++) {
          if(!seen_[ix].Equals(other.seen_[ix])) return false;
        }
        if(new_.Count != other.new_.Count) return false;
        for(int ix=0; ix < new_.Count; ix++) {
          if(!new_[ix].Equals(other.new_[ix])) return false;
        }
        return true;
      }
      
      /// <summary>
      /// Prints seen before new, in field-number order.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("seen", seen_, writer);
        PrintField("new", new_, writer);
      }
      
      #region Static Methods
      /// <summary>
      /// Each ParseFrom overload creates a fresh builder, merges the input into it and finishes
      /// with BuildParsed. The others differ only in input source or extension registry.
      /// </summary>
      public static CustomisationCollectionEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static CustomisationCollectionEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static CustomisationCollectionEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static CustomisationCollectionEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static CustomisationCollectionEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static CustomisationCollectionEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads a length prefix first and then exactly that many bytes as the message, so several
      /// messages can follow one another in one stream.
      /// </summary>
      public static CustomisationCollectionEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static CustomisationCollectionEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static CustomisationCollectionEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static CustomisationCollectionEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezes both lists in place and returns the same instance. It runs once for the default
      /// instance and again each time BuildPartial hands out a mutable result.
      /// </summary>
      private CustomisationCollectionEvent MakeReadOnly() {
        seen_.MakeReadOnly();
        new_.MakeReadOnly();
        return this;
      }
      
      /// <summary>
      /// CreateBuilder(prototype) shares the prototype without copying it. The first change through
      /// the builder makes the copy.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CustomisationCollectionEvent prototype) {
        return new Builder(prototype);
      }
      
      #endregion
      /// <summary>
      /// Mutable builder using copy-on-write. While resultIsReadOnly is true, result may be shared
      /// with other code, so every mutator calls PrepareBuilder before touching it.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<CustomisationCollectionEvent, Builder> {
        /// <summary>
        /// True while result is shared or already handed out. False only for a private copy that
        /// this builder owns.
        /// </summary>
        private bool resultIsReadOnly;
        private CustomisationCollectionEvent result;

        public Builder() {
          result = CustomisationCollectionEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares cloneFrom as a read-only result. Used by ToBuilder and Clone so no copy is made
        /// until a change is requested.
        /// </summary>
        internal Builder(CustomisationCollectionEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copies the shared message into a new instance owned by this builder. The flag is cleared
        /// before MergeFrom runs, because MergeFrom calls PrepareBuilder again; with the flag still
        /// set, that would recurse without end. Merging from the default instance returns at once,
        /// leaving empty lists.
        /// </summary>
        private CustomisationCollectionEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            CustomisationCollectionEvent original = result;
            result = new CustomisationCollectionEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Base-class code that works on the message gets the prepared copy, never the shared
        /// instance.
        /// </summary>
        protected override CustomisationCollectionEvent MessageBeingBuilt {
         get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Returns to the shared default without allocating anything. Lists obtained earlier from
        /// SeenList or NewList still point to the discarded copy.
        /// </summary>
        public override Builder Clear() {
          result = CustomisationCollectionEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared result can be shared again. A private copy is merged into a new builder so the
        /// two builders never change the same lists.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override CustomisationCollectionEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.CustomisationCollectionEvent.DefaultInstance; }
        }
        /// <summary>
        /// Freezes the private copy and marks it as shared, so the next edit on this builder copies
        /// it again and the returned message stays unchanged. When nothing was changed, the shared
        /// instance is returned as is.
        /// </summary>
        public override CustomisationCollectionEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Messages of this exact type take the typed merge. Any other message goes to the base
        /// implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CustomisationCollectionEvent) {
            return MergeFrom((CustomisationCollectionEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Appends rather than replaces. Merging seen = [1, 2] into a builder holding [3] gives [3,
        /// 1, 2]. The reference check against the default instance avoids a copy when there is
        /// nothing to add.
        /// </summary>
        public override Builder MergeFrom(CustomisationCollectionEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.CustomisationCollectionEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.seen_.Count != 0) {
            result.seen_.Add(other.seen_);
          }
          if (other.new_.Count != 0) {
            result.new_.Add(other.new_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until the input ends. A zero tag with a field name is resolved through the
        /// sorted name table, and an unknown name goes to ParseUnknownField. A zero tag without a
        /// name throws. An end-group tag stops the merge, for use inside an enclosing group.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_customisationCollectionEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _customisationCollectionEventFieldTags[field_ordinal];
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
              // Tag 8 is field 1 as a single varint and tag 10 is field 1 packed. Both forms are
              // accepted and append to the same seen list.
              case 8:
              case 10: {
                input.ReadInt32Array(tag, field_name, result.seen_);
                break;
              }
              // Tags 16 and 18 are the unpacked and packed forms of field 2, and both append to
              // new.
              case 16:
              case 18: {
                input.ReadInt32Array(tag, field_name, result.new_);
                break;
              }
            }
          }
          
          return this;
        }

        /// <summary>
        /// Forces the copy and returns the live list. After BuildPartial that list is frozen, so a
        /// reference kept past a build cannot be used to edit the new message.
        /// </summary>
        public pbc::IPopsicleList<int> SeenList {
          get { return PrepareBuilder().seen_; }
        }
        /// <summary>
        /// Reads from the current result and never triggers a copy.
        /// </summary>
        public int SeenCount {
          get { return result.SeenCount; }
        }
        public int GetSeen(int index) {
          return result.GetSeen(index);
        }
        /// <summary>
        /// Replaces an existing element. The index must be within 0..SeenCount-1.
        /// </summary>
        public Builder SetSeen(int index, int value) {
          PrepareBuilder();
          result.seen_[index] = value;
          return this;
        }
        public Builder AddSeen(int value) {
          PrepareBuilder();
          result.seen_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends every value, keeping any elements already in the list.
        /// </summary>
        public Builder AddRangeSeen(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.seen_.Add(values);
          return this;
        }
        public Builder ClearSeen() {
          PrepareBuilder();
          result.seen_.Clear();
          return this;
        }

        /// <summary>
        /// Same contract as SeenList, but for the new list.
        /// </summary>
        public pbc::IPopsicleList<int> NewList {
          get { return PrepareBuilder().new_; }
        }
        public int NewCount {
          get { return result.NewCount; }
        }
        public int GetNew(int index) {
          return result.GetNew(index);
        }
        /// <summary>
        /// Replaces an existing element of new. The index must already be in range.
        /// </summary>
        public Builder SetNew(int index, int value) {
          PrepareBuilder();
          result.new_[index] = value;
          return this;
        }
        public Builder AddNew(int value) {
          PrepareBuilder();
          result.new_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends every value after the current contents of new.
        /// </summary>
        public Builder AddRangeNew(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.new_.Add(values);
          return this;
        }
        public Builder ClearNew() {
          PrepareBuilder();
          result.new_.Clear();
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class CustomisationUnlockedEvent : pb::GeneratedMessageLite<CustomisationUnlockedEvent, CustomisationUnlockedEvent.Builder> {
      /// <summary>
      /// Frozen empty instance with no id set. Builders start from it, and MergeFrom skips it by
      /// reference.
      /// </summary>
      private static readonly CustomisationUnlockedEvent defaultInstance = new CustomisationUnlockedEvent().MakeReadOnly();
      /// <summary>
      /// One field, whose tag is 8 (field 1 &lt;&lt; 3 | wire type 0, a varint). The field name
      /// table is used when input supplies names instead of tags.
      /// </summary>
      private static readonly string[] _customisationUnlockedEventFieldNames = new string[] { "customisationId" };
      private static readonly uint[] _customisationUnlockedEventFieldTags = new uint[] { 8 };
      
      public const string _messageId = "6ef9d3d3-a305-4a9f-99ff-5906f3f192fa";
      
      public const int CustomisationIdFieldNumber = 1;
      /// <summary>
      /// Presence flag kept separately from the value, so an id of 0 can be told apart from no id.
      /// </summary>
      private bool hasCustomisationId;
      private int customisationId_;
      public bool HasCustomisationId {
        get { return hasCustomisationId; }
      }
      public int CustomisationId {
        get { return customisationId_; }
      }
      
      /// <summary>
      /// -1 until SerializedSize first runs, then the cached byte count.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      private CustomisationUnlockedEvent() { }
      /// <summary>
      /// Reads the outer Descriptor so the outer class's static setup runs first. The result is
      /// discarded.
      /// </summary>
      static CustomisationUnlockedEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      public static CustomisationUnlockedEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override CustomisationUnlockedEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override CustomisationUnlockedEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// The id is required, so the message reports itself incomplete until SetCustomisationId or
      /// parsing has set it.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasCustomisationId) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes the id only when it is present, so an incomplete message serializes to zero bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _customisationUnlockedEventFieldNames;
        if (hasCustomisationId) {
          output.WriteInt32(1, field_names[0], CustomisationId);
        }
      }
      
      /// <summary>
      /// Tag byte plus the varint value. An id of 150 costs 1 + 2 = 3 bytes, an explicit 0 costs 2,
      /// and a negative id costs 11. An absent id costs 0.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasCustomisationId) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, CustomisationId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// An absent id and an id of 0 give the same hash, since XOR with 0 changes nothing. Equals
      /// still tells them apart.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasCustomisationId) hash ^= customisationId_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Presence must match first. Values are compared only when both sides have the id, so two
      /// messages without it are equal.
      /// </summary>
      public override bool Equals(object obj) {
        CustomisationUnlockedEvent other = obj as CustomisationUnlockedEvent;
        if (other == null) return false;
        if (hasCustomisationId != other.hasCustomisationId || (hasCustomisationId && !customisationId_.Equals(other.customisationId_))) return false;
        return true;
      }
      
      /// <summary>
      /// Passes the presence flag along with the value, so printing can show whether the id was
      /// set.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("customisationId", hasCustomisationId, customisationId_, writer);
      }
      
      #region Static Methods
      /// <summary>
      /// These overloads follow the same builder, MergeFrom, BuildParsed path as the collection
      /// event.
      /// </summary>
      public static CustomisationUnlockedEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static CustomisationUnlockedEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static CustomisationUnlockedEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      #endregion
      /// <summary>
      /// Same path as the overloads above, without the explicit Builder cast.
      /// </summary>
      public static CustomisationUnlockedEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CustomisationUnlockedEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CustomisationUnlockedEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Expects a length prefix before the message bytes, as in delimited streams.
      /// </summary>
      public static CustomisationUnlockedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static CustomisationUnlockedEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static CustomisationUnlockedEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CustomisationUnlockedEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// There is no list to freeze, so nothing changes. BuildPartial still sets the builder's
      /// flag, which makes the next edit copy the message.
      /// </summary>
      private CustomisationUnlockedEvent MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      /// <summary>
      /// Shares the prototype read-only. The copy happens on the first change.
      /// </summary>
      public static Builder CreateBuilder(CustomisationUnlockedEvent prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<CustomisationUnlockedEvent, Builder> {
        /// <summary>
        /// Builder with the same copy-on-write contract as the collection event's builder, for a
        /// single required int32.
        /// </summary>
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(CustomisationUnlockedEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True while result is the shared default, a prototype, or a message already handed out by
        /// BuildPartial.
        /// </summary>
        private bool resultIsReadOnly;
        private CustomisationUnlockedEvent result;

        /// <summary>
        /// Clears the flag before MergeFrom to stop PrepareBuilder from re-entering itself, then
        /// copies the id from the shared message if it has one.
        /// </summary>
        private CustomisationUnlockedEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            CustomisationUnlockedEvent original = result;
            result = new CustomisationUnlockedEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override CustomisationUnlockedEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Returns to the shared default, so HasCustomisationId reads false afterwards.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A shared result is shared again. A private copy is merged into a new builder so the two
        /// never change the same instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override CustomisationUnlockedEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.CustomisationUnlockedEvent.DefaultInstance; }
        }

        /// <summary>
        /// Does not check IsInitialized, so a message without the required id can still come out of
        /// this method.
        /// </summary>
        public override CustomisationUnlockedEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CustomisationUnlockedEvent) {
            return MergeFrom((CustomisationUnlockedEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// The last writer wins. If the builder holds 3 and other holds 7, the result is 7. If
        /// other has no id, 3 is kept. The assignment goes through the property and therefore
        /// through SetCustomisationId.
        /// </summary>
        public override Builder MergeFrom(CustomisationUnlockedEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.CustomisationUnlockedEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasCustomisationId) {
            CustomisationId = other.CustomisationId;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Only tag 8 is recognized. Any other tag goes to ParseUnknownField, except an end-group
        /// tag, which returns. If the id appears more than once, the last value read is kept.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_customisationUnlockedEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _customisationUnlockedEventFieldTags[field_ordinal];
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
                // The bool that ReadInt32 returns becomes the presence flag, and the value is read
                // straight into the prepared result's field.
                result.hasCustomisationId = input.ReadInt32(ref result.customisationId_);
                break;
              }
            }
          }

          return this;
        }

        /// <summary>
        /// Reads without copying, so checking presence on a fresh builder allocates nothing.
        /// </summary>
        public bool HasCustomisationId {
          get { return result.hasCustomisationId; }
        }
        public int CustomisationId {
          get { return result.CustomisationId; }
          set { SetCustomisationId(value); }
        }
        /// <summary>
        /// Sets the flag and the value together. An id of 0 counts as present and satisfies
        /// IsInitialized.
        /// </summary>
        public Builder SetCustomisationId(int value) {
          PrepareBuilder();
          result.hasCustomisationId = true;
          result.customisationId_ = value;
          return this;
        }
        /// <summary>
        /// Returns the field to absent with value 0, so IsInitialized becomes false again.
        /// </summary>
        public Builder ClearCustomisationId() {
          PrepareBuilder();
          result.hasCustomisationId = false;
          result.customisationId_ = 0;
          return this;
        }
      }
    }
    
    #endregion
  }
}

#endregion Designer generated code
