/*
 * Player event and statistics messages for the protocol-buffers lite runtime. Each message type
 * pairs an immutable message with a Builder that works copy-on-write: the builder starts from a
 * shared read-only message, copies it into a private writable instance before its first change,
 * and freezes that instance again when built. Parsing reads a stream of tags, or field names that
 * are mapped to tags through a sorted name table, and dispatches on them. Writing a message with
 * repeated fields reads SerializedSize first, because computing it caches the packed-field lengths
 * that the write then needs.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {

  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class PlayerFragmentEvent : pb::GeneratedMessageLite<PlayerFragmentEvent, PlayerFragmentEvent.Builder> {

      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerFragmentEvent, Builder> {

        /// <summary>
        /// Returns the shared empty message, the same instance that the typed MergeFrom treats as
        /// having nothing to merge.
        /// </summary>
        public override PlayerFragmentEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerFragmentEvent.DefaultInstance; }
        }

        /// <summary>
        /// Returns the built message directly when it is already frozen. Otherwise it marks the
        /// builder read-only and freezes the result, so the next setter call on this builder copies
        /// the result instead of changing the message just handed out.
        /// </summary>
        public override PlayerFragmentEvent BuildPartial() {
          if (resultIsReadOnly) return result;
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Routes a message of this exact type to the typed field-by-field merge below. Any other
        /// message type goes to the base class merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayerFragmentEvent) {
            return MergeFrom((PlayerFragmentEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Overwrites only the fields that are set in other, so unset fields in other leave this
        /// builder's values alone. The default instance has no fields set and is skipped without
        /// preparing a copy.
        /// </summary>
        public override Builder MergeFrom(PlayerFragmentEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerFragmentEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFragments) {
            Fragments = other.Fragments;
          }
          if (other.HasFromReward) {
            FromReward = other.FromReward;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until ReadTag reports the end of input. Each known tag stores its value and
        /// sets the matching has-flag, and unknown tags are handed to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Tag 0 together with a field name means the input identified the field by name. The
            // name is resolved to its wire tag through the sorted name table, and unknown names
            // are skipped.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playerFragmentEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerFragmentEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // A zero tag that could not be resolved from a name is not a legal protobuf tag, so
              // parsing stops with an exception.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes an enclosing group, so the merge returns and leaves the
                // rest of the stream to the caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 8 is field 1 with varint wire type. ReadInt32 returns whether a value was
              // read, and that result becomes the has-flag.
              case 8: {
                result.hasFragments = input.ReadInt32(ref result.fragments_);
                break;
              }
              // Tag 16 is field 2 with varint wire type, read as a bool.
              case 16: {
                result.hasFromReward = input.ReadBool(ref result.fromReward_);
                break;
              }
            }
          }
          
          return this;
        }
        

        public bool HasFragments {
          get { return result.hasFragments; }
        }
        public int Fragments {
          get { return result.Fragments; }
          set { SetFragments(value); }
        }
        /// <summary>
        /// Setting any value, including 0, marks the field as present, so it is written on
        /// serialization and copied by merges.
        /// </summary>
        public Builder SetFragments(int value) {
          PrepareBuilder();
          result.hasFragments = true;
          result.fragments_ = value;
          return this;
        }
        /// <summary>
        /// Clearing resets both the presence flag and the value, so HasFragments becomes false and
        /// Fragments reads 0.
        /// </summary>
        public Builder ClearFragments() {
          PrepareBuilder();
          result.hasFragments = false;
          result.fragments_ = 0;
          return this;
        }

        public bool HasFromReward {
          get { return result.hasFromReward; }
        }
        public bool FromReward {
          get { return result.FromReward; }
          set { SetFromReward(value); }
        }
        /// <summary>
        /// Like SetFragments, setting false still counts as present and is distinct from a cleared
        /// field.
        /// </summary>
        public Builder SetFromReward(bool value) {
          PrepareBuilder();
          result.hasFromReward = true;
          result.fromReward_ = value;
          return this;
        }
        public Builder ClearFromReward() {
          PrepareBuilder();
          result.hasFromReward = false;
          result.fromReward_ = false;
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerGodDecksUnlockedOrPlayableEvent : pb::GeneratedMessageLite<PlayerGodDecksUnlockedOrPlayableEvent, PlayerGodDecksUnlockedOrPlayableEvent.Builder> {
      /// <summary>
      /// Shared empty, frozen instance. Builders start from it, and the typed MergeFrom skips it.
      /// </summary>
      private static readonly PlayerGodDecksUnlockedOrPlayableEvent defaultInstance = new PlayerGodDecksUnlockedOrPlayableEvent().MakeReadOnly();
      /// <summary>
      /// Kept in ordinal sorted order ("lockedButPlayable" before "unlocked") because the parser
      /// looks names up with Array.BinarySearch and StringComparer.Ordinal.
      /// </summary>
      private static readonly string[] _playerGodDecksUnlockedOrPlayableEventFieldNames = new string[] { "lockedButPlayable", "unlocked" };
      /// <summary>
      /// Parallel to the name table: index 0 maps lockedButPlayable to tag 18 (field 2,
      /// length-delimited) and index 1 maps unlocked to tag 10 (field 1, length-delimited), the
      /// packed encodings.
      /// </summary>
      private static readonly uint[] _playerGodDecksUnlockedOrPlayableEventFieldTags = new uint[] { 18, 10 };
      /// <summary>
      /// Constant identifier returned by MessageId for this message type.
      /// </summary>
      public const string _messageId = "803ddb72-5904-45a4-a632-b72a05b70a7c";
      private PlayerGodDecksUnlockedOrPlayableEvent() { }
      /// <summary>
      /// Reading the outer Descriptor forces the outer class's static initialization to run before
      /// this message type is used.
      /// </summary>
      static PlayerGodDecksUnlockedOrPlayableEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      public static PlayerGodDecksUnlockedOrPlayableEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayerGodDecksUnlockedOrPlayableEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override PlayerGodDecksUnlockedOrPlayableEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }
      

      public const int UnlockedFieldNumber = 1;
      /// <summary>
      /// Backing list for field 1. It is mutable only while owned by a builder and is frozen by
      /// MakeReadOnly.
      /// </summary>
      private pbc::PopsicleList<int> unlocked_ = new pbc::PopsicleList<int>();
      /// <summary>
      /// Callers get a read-only view, so the message's contents cannot be changed through this
      /// property.
      /// </summary>
      public scg::IList<int> UnlockedList {
        get { return pbc::Lists.AsReadOnly(unlocked_); }
      }
      public int UnlockedCount {
        get { return unlocked_.Count; }
      }
      public int GetUnlocked(int index) {
        return unlocked_[index];
      }
      /// <summary>
      /// Byte length of the packed unlocked payload. It is filled in by SerializedSize and used by
      /// WriteTo as the length prefix.
      /// </summary>
      private int unlockedMemoizedSerializedSize;
      
      public const int LockedButPlayableFieldNumber = 2;
      private pbc::PopsicleList<int> lockedButPlayable_ = new pbc::PopsicleList<int>();
      public scg::IList<int> LockedButPlayableList {
        get { return pbc::Lists.AsReadOnly(lockedButPlayable_); }
      }
      public int LockedButPlayableCount {
        get { return lockedButPlayable_.Count; }
      }
      public int GetLockedButPlayable(int index) {
        return lockedButPlayable_[index];
      }
      private int lockedButPlayableMemoizedSerializedSize;
      
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// SerializedSize is read first so that both memoized packed lengths are filled in before
      /// WritePackedInt32Array writes them as length prefixes. Empty lists are not written at all.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _playerGodDecksUnlockedOrPlayableEventFieldNames;
        if (unlocked_.Count > 0) {
          // field_names[1] is "unlocked" because the name table is sorted, not ordered by field
          // number.
          output.WritePackedInt32Array(1, field_names[1], unlockedMemoizedSerializedSize, unlocked_);
        }
        if (lockedButPlayable_.Count > 0) {
          output.WritePackedInt32Array(2, field_names[0], lockedButPlayableMemoizedSerializedSize, lockedButPlayable_);
        }
      }
      
      /// <summary>
      /// -1 means the size has not been computed yet. After the first computation the getter
      /// returns the cached value.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Adds, for each non-empty list, the varint sizes of its elements plus one tag byte and the
      /// varint length prefix. For unlocked = {1, 300}, the elements take 1 + 2 = 3 bytes and the
      /// prefix takes 1 + 1, for a total of 5. A negative int32 takes 10 bytes as a varint.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          {
            int dataSize = 0;
            foreach (int element in UnlockedList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // An empty repeated field contributes neither a tag nor a length prefix, which matches
            // WriteTo skipping empty lists.
            if (unlocked_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            // Stored even when the list is empty (value 0). WriteTo only uses it when the list has
            // elements.
            unlockedMemoizedSerializedSize = dataSize;
          }
          {
            int dataSize = 0;
            foreach (int element in LockedButPlayableList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            if (lockedButPlayable_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            lockedButPlayableMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// XOR of the type hash and every element. This ignores element order, and equal pairs cancel
      /// out: {5, 5} hashes like an empty list. Lists that Equals treats as equal still get equal
      /// hashes.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach(int i in unlocked_)
          hash ^= i.GetHashCode();
        foreach(int i in lockedButPlayable_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Compares both lists by count and then element by element in order. Any object that is not
      /// this message type, or is null, is unequal.
      /// </summary>
      public override bool Equals(object obj) {
        PlayerGodDecksUnlockedOrPlayableEvent other = obj as PlayerGodDecksUnlockedOrPlayableEvent;
        if (other == null) return false;
        if(unlocked_.Count != other.unlocked_.Count) return false;
        for (int ix = 0; ix < unlocked_.Count; ix++)
          if(!unlocked_[ix].Equals(other.unlocked_[ix])) return false;
        if(lockedButPlayable_.Count != other.lockedButPlayable_.Count) return false;
        for (int ix = 0; ix < lockedButPlayable_.Count; ix++)
          if(!lockedButPlayable_[ix].Equals(other.lockedButPlayable_[ix])) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("unlocked", unlocked_, writer);
        PrintField("lockedButPlayable", lockedButPlayable_, writer);
      }
      
      /// <summary>
      /// Each ParseFrom overload merges its input into a new builder and finishes with BuildParsed.
      /// The ExtensionRegistry variants pass their registry on to unknown-field handling.
      /// </summary>
      public static PlayerGodDecksUnlockedOrPlayableEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerGodDecksUnlockedOrPlayableEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerGodDecksUnlockedOrPlayableEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerGodDecksUnlockedOrPlayableEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerGodDecksUnlockedOrPlayableEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerGodDecksUnlockedOrPlayableEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads a length-prefixed message from the stream instead of consuming the whole stream.
      /// </summary>
      public static PlayerGodDecksUnlockedOrPlayableEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static PlayerGodDecksUnlockedOrPlayableEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerGodDecksUnlockedOrPlayableEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerGodDecksUnlockedOrPlayableEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezes both lists so the message can be shared. It is called for the default instance and
      /// by the builder's BuildPartial.
      /// </summary>
      private PlayerGodDecksUnlockedOrPlayableEvent MakeReadOnly() {
        unlocked_.MakeReadOnly();
        lockedButPlayable_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this message until its first change, when PrepareBuilder copies it.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayerGodDecksUnlockedOrPlayableEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerGodDecksUnlockedOrPlayableEvent, Builder> {

        /// <summary>
        /// True while result may be shared (the default instance, a prototype or an already built
        /// message). While it is true, result must not be changed in place.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayerGodDecksUnlockedOrPlayableEvent result;
        
        public Builder() {
          result = PlayerGodDecksUnlockedOrPlayableEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(PlayerGodDecksUnlockedOrPlayableEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// Copy-on-write step that every mutating builder member calls first. If result is shared,
        /// it is swapped for a fresh instance and the original's lists are merged into it. The
        /// original message is left untouched.
        /// </summary>
        private PlayerGodDecksUnlockedOrPlayableEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerGodDecksUnlockedOrPlayableEvent original = result;
            result = new PlayerGodDecksUnlockedOrPlayableEvent();
            // The flag is cleared before MergeFrom, because MergeFrom calls PrepareBuilder again.
            // Leaving it true would start another copy and recurse without end.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized { 
          get { return result.IsInitialized; }
        }

        protected override PlayerGodDecksUnlockedOrPlayableEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Resets to the shared default without allocating. The next change allocates a fresh
        /// instance through PrepareBuilder.
        /// </summary>
        public override Builder Clear() {
          result = PlayerGodDecksUnlockedOrPlayableEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A frozen result can be shared by both builders. A writable one is copied by merging into
        /// a new builder, so later changes to either builder stay separate.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override PlayerGodDecksUnlockedOrPlayableEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodDecksUnlockedOrPlayableEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezing the result and setting the flag hands the instance out as an immutable message.
        /// Any later change on this builder copies it first.
        /// </summary>
        public override PlayerGodDecksUnlockedOrPlayableEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayerGodDecksUnlockedOrPlayableEvent) {
            return MergeFrom((PlayerGodDecksUnlockedOrPlayableEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Repeated fields are concatenated, not replaced: merging {3} into a builder that holds
        /// {1, 2} gives {1, 2, 3}.
        /// </summary>
        public override Builder MergeFrom(PlayerGodDecksUnlockedOrPlayableEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodDecksUnlockedOrPlayableEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.unlocked_.Count != 0) {
            result.unlocked_.Add(other.unlocked_);
          }
          if (other.lockedButPlayable_.Count != 0) {
            result.lockedButPlayable_.Add(other.lockedButPlayable_);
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
              int field_ordinal = global::System.Array.BinarySearch(_playerGodDecksUnlockedOrPlayableEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerGodDecksUnlockedOrPlayableEventFieldTags[field_ordinal];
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
              // Field 1 is accepted both unpacked (tag 8, one varint per element) and packed (tag
              // 10, length-delimited block). ReadInt32Array uses the tag to choose between them,
              // and both append to the list.
              case 8:
              case 10: {
                input.ReadInt32Array(tag, field_name, result.unlocked_);
                break;
              }
              // The same two encodings for field 2 (tags 16 and 18), appending to
              // lockedButPlayable.
              case 16:
              case 18: {
                input.ReadInt32Array(tag, field_name, result.lockedButPlayable_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        /// <summary>
        /// Calls PrepareBuilder, so the returned list is the builder's own writable copy. Changes
        /// made through it alter the message being built.
        /// </summary>
        public pbc::IPopsicleList<int> UnlockedList {
          get { return PrepareBuilder().unlocked_; }
        }
        /// <summary>
        /// Read-only queries read result without copying it, so they work while the builder still
        /// shares a frozen message.
        /// </summary>
        public int UnlockedCount {
          get { return result.UnlockedCount; }
        }
        public int GetUnlocked(int index) {
          return result.GetUnlocked(index);
        }
        /// <summary>
        /// Replaces an existing element, so index must be within the current count. It does not
        /// grow the list.
        /// </summary>
        public Builder SetUnlocked(int index, int value) {
          PrepareBuilder();
          result.unlocked_[index] = value;
          return this;
        }
        public Builder AddUnlocked(int value) {
          PrepareBuilder();
          result.unlocked_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends every value in order after the existing elements.
        /// </summary>
        public Builder AddRangeUnlocked(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.unlocked_.Add(values);
          return this;
        }
        public Builder ClearUnlocked() {
          PrepareBuilder();
          result.unlocked_.Clear();
          return this;
        }
        
        /// <summary>
        /// Same copy-on-write behavior as UnlockedList, for field 2.
        /// </summary>
        public pbc::IPopsicleList<int> LockedButPlayableList {
          get { return PrepareBuilder().lockedButPlayable_; }
        }
        public int LockedButPlayableCount {
          get { return result.LockedButPlayableCount; }
        }
        public int GetLockedButPlayable(int index) {
          return result.GetLockedButPlayable(index);
        }
        public Builder SetLockedButPlayable(int index, int value) {
          PrepareBuilder();
          result.lockedButPlayable_[index] = value;
          return this;
        }
        public Builder AddLockedButPlayable(int value) {
          PrepareBuilder();
          result.lockedButPlayable_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends every value in order after the existing elements of field 2.
        /// </summary>
        public Builder AddRangeLockedButPlayable(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.lockedButPlayable_.Add(values);
          return this;
        }
        public Builder ClearLockedButPlayable() {
          PrepareBuilder();
          result.lockedButPlayable_.Clear();
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerGodStatistics : pb::GeneratedMessageLite<PlayerGodStatistics, PlayerGodStatistics.Builder> {
      /// <summary>
      /// Shared empty, frozen statistics message. All three fields are unset in it, so it does not
      /// pass IsInitialized.
      /// </summary>
      private static readonly PlayerGodStatistics defaultInstance = new PlayerGodStatistics().MakeReadOnly();
      /// <summary>
      /// Sorted ordinally for the binary-search name lookup. Tags run parallel: gamesCount is 24
      /// (field 3), god is 8 (field 1) and victories is 16 (field 2), all varint.
      /// </summary>
      private static readonly string[] _playerGodStatisticsFieldNames = new string[] { "gamesCount", "god", "victories" };
      private static readonly uint[] _playerGodStatisticsFieldTags = new uint[] { 24, 8, 16 };
      private PlayerGodStatistics() { }
      static PlayerGodStatistics() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      public static PlayerGodStatistics DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayerGodStatistics DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override PlayerGodStatistics ThisMessage {
        get { return this; }
      }

      /// <summary>
      /// This message type has no message identifier and returns null.
      /// </summary>
      public override string MessageId {
        get { return null; }
      }
      

      public const int GodFieldNumber = 1;
      /// <summary>
      /// Presence flag kept apart from god_, so an explicit 0 can be told apart from an unset
      /// field.
      /// </summary>
      private bool hasGod;
      private int god_;
      public bool HasGod {
        get { return hasGod; }
      }
      public int God {
        get { return god_; }
      }
      
      public const int VictoriesFieldNumber = 2;
      private bool hasVictories;
      private int victories_;
      public bool HasVictories {
        get { return hasVictories; }
      }
      public int Victories {
        get { return victories_; }
      }
      
      public const int GamesCountFieldNumber = 3;
      private bool hasGamesCount;
      private int gamesCount_;
      public bool HasGamesCount {
        get { return hasGamesCount; }
      }
      public int GamesCount {
        get { return gamesCount_; }
      }
      
      /// <summary>
      /// All three fields must have been set. A message missing any of them reports false even when
      /// the set values are 0.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasGod) return false;
          if (!hasVictories) return false;
          if (!hasGamesCount) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes only the fields whose has-flag is set, in field-number order 1, 2, 3.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _playerGodStatisticsFieldNames;
        if (hasGod) {
          // Names are taken from the sorted table, so "god" is at index 1, "victories" at index 2
          // and "gamesCount" at index 0.
          output.WriteInt32(1, field_names[1], God);
        }
        if (hasVictories) {
          output.WriteInt32(2, field_names[2], Victories);
        }
        if (hasGamesCount) {
          output.WriteInt32(3, field_names[0], GamesCount);
        }
      }
      
      /// <summary>
      /// -1 marks the serialized size as not yet computed.
      /// </summary>
      private int memoizedSerializedSize = -1;
    }
    #endregion
  }
}
