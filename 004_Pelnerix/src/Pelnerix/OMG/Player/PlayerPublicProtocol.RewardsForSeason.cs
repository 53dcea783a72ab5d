/*
 * Defines a protocol-buffer message that carries a season id, a level and a reward, together with
 * the builder that creates, merges and parses it. Values arrive through the Builder's setters, its
 * MergeFrom overloads or the static ParseFrom methods, and all of these fill a private result
 * instance that BuildPartial hands out as the finished message. The builder shares its result with
 * the default instance or a prototype until the first change, then works on a copy, so a message
 * it has already handed out is not altered by later edits. The message serializes its fields in
 * field-number order, caches its encoded size, and compares and hashes only the fields marked as
 * present. IsInitialized holds only when all three fields are set.
 */
using pb = global::Google.ProtocolBuffers;

namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
  #region Messages
    public sealed partial class RewardsForSeasonEvent : pb::GeneratedMessageLite<RewardsForSeasonEvent, RewardsForSeasonEvent.Builder> {
      private RewardsForSeasonEvent() { }
      /// <summary>
      /// Shared empty message with no field set; builders start from it and only copy it on their
      /// first change.
      /// </summary>
      private static readonly RewardsForSeasonEvent defaultInstance = new RewardsForSeasonEvent().MakeReadOnly();
      /// <summary>
      /// Kept in ordinal order ("level" &lt; "reward" &lt; "seasonId") so the stream parser can
      /// binary-search it, which is also why WriteTo looks up seasonId at index 2.
      /// </summary>
      private static readonly string[] _rewardsForSeasonEventFieldNames = new string[] { "level", "reward", "seasonId" };
      /// <summary>
      /// Parallel to the name array: each entry is the wire tag for the name at the same index,
      /// computed as field number times 8 plus wire type, e.g. seasonId is 1*8+0 = 8 and reward is
      /// 3*8+2 = 26.
      /// </summary>
      private static readonly uint[] _rewardsForSeasonEventFieldTags = new uint[] { 16, 26, 8 };
      /// <summary>
      /// Returned as-is by the MessageId override.
      /// </summary>
      public const string _messageId = "368c7c02-e961-4774-876b-f88fec0e174d";
      static RewardsForSeasonEvent() {
        // Reading the outer class's static Descriptor makes its static initialization run before
        // this type is first used; the comparison result itself is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      public const int SeasonIdFieldNumber = 1;
      private bool hasSeasonId;
      private uint seasonId_;
      public const int LevelFieldNumber = 2;
      private bool hasLevel;
      private uint level_;
      public const int RewardFieldNumber = 3;
      private bool hasReward;
      private global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward reward_;
      /// <summary>
      /// A value of -1 means the size has not been computed yet; SerializedSize fills it on the
      /// first read.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      public static RewardsForSeasonEvent DefaultInstance {
        get {
          return defaultInstance; 
        }
      }
      
      public override RewardsForSeasonEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override RewardsForSeasonEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasSeasonId {
        get { return hasSeasonId; }
      }
      [global::System.CLSCompliant(false)]
      public uint SeasonId {
        get { return seasonId_; }
      }
      
      public bool HasLevel {
        get { return hasLevel; }
      }
      [global::System.CLSCompliant(false)]
      public uint Level {
        get { return level_; }
      }
      
      public bool HasReward {
        get { return hasReward; }
      }
      public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward Reward {
        // Never returns null: when no reward was stored, the shared default Reward comes back, so
        // HasReward is the only way to tell an absent reward from an empty one.
        get { return reward_ ?? global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.DefaultInstance; }
      }
      
      /// <summary>
      /// All three fields are required, so a message that is missing any one of them reports false,
      /// even if that field would hold 0.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasSeasonId) return false;
          if (!hasLevel) return false;
          if (!hasReward) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _rewardsForSeasonEventFieldNames;
        if (hasSeasonId) {
          // Fields are written in field-number order (1, 2, 3), and an absent field writes nothing
          // at all.
          output.WriteUInt32(1, field_names[2], SeasonId);
        }
        if (hasLevel) {
          output.WriteUInt32(2, field_names[0], Level);
        }
        if (hasReward) {
          output.WriteMessage(3, field_names[1], Reward);
        }
      }
      
      public override int SerializedSize {
        get {
          // The cached size stays valid because no method on the message side changes a field
          // after construction.
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasSeasonId) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, SeasonId);
          }
          if (hasLevel) {
            size += pb::CodedOutputStream.ComputeUInt32Size(2, Level);
          }
          if (hasReward) {
            // The message size counts the tag, the length prefix and the nested Reward's own
            // encoded bytes.
            size += pb::CodedOutputStream.ComputeMessageSize(3, Reward);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Starts from the type's hash and XORs in each present field, so equal messages hash alike.
      /// For example, seasonId 7 with level 7 cancel each other out.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasSeasonId) hash ^= seasonId_.GetHashCode();
        if (hasLevel) hash ^= level_.GetHashCode();
        if (hasReward) hash ^= reward_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        RewardsForSeasonEvent other = obj as RewardsForSeasonEvent;
        if (other == null) return false;
        // A field counts as different when its presence differs, so seasonId explicitly set to 0
        // is not equal to seasonId never set.
        if (hasSeasonId != other.hasSeasonId || (hasSeasonId && !seasonId_.Equals(other.seasonId_))) return false;
        if (hasLevel != other.hasLevel || (hasLevel && !level_.Equals(other.level_))) return false;
        if (hasReward != other.hasReward || (hasReward && !reward_.Equals(other.reward_))) return false;
        return true;
      }


      /// <summary>
      /// Passes each field's presence flag along with its value, so PrintField can decide per field
      /// whether to print it.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("seasonId", hasSeasonId, seasonId_, writer);
        PrintField("level", hasLevel, level_, writer);
        PrintField("reward", hasReward, reward_, writer);
      }

      /// <summary>
      /// Each ParseFrom overload creates a fresh builder, merges the input into it and finishes
      /// with BuildParsed from the base builder class.
      /// </summary>
      public static RewardsForSeasonEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited variants read a length prefix first, so several messages can follow each
      /// other on a single stream.
      /// </summary>
      public static RewardsForSeasonEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Only returns the instance: the message has no setters of its own, and immutability comes
      /// from the builder, which stops writing to a result once it is flagged read-only.
      /// </summary>
      private RewardsForSeasonEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance until its first change, so calling ToBuilder alone
      /// copies nothing.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RewardsForSeasonEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<RewardsForSeasonEvent, Builder> {
        /// <summary>
        /// True while result is shared with another owner (the default instance, a prototype or an
        /// already built message) and so must not be written to.
        /// </summary>
        private bool resultIsReadOnly;
        private RewardsForSeasonEvent result;
        public Builder() {
          result = RewardsForSeasonEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(RewardsForSeasonEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copy-on-write step that every mutator calls first: on the first change it swaps in a new
        /// instance and copies the shared one's fields into it, so DefaultInstance and any built
        /// message stay untouched.
        /// </summary>
        private RewardsForSeasonEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            RewardsForSeasonEvent original = result;
            result = new RewardsForSeasonEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override RewardsForSeasonEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = RewardsForSeasonEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by both builders. A writable one is copied through
        /// MergeFrom, so the two builders never edit the same instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override RewardsForSeasonEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.RewardsForSeasonEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Does not check IsInitialized. It flags the result read-only, so the next setter call on
        /// this builder copies it instead of changing the returned message.
        /// </summary>
        public override RewardsForSeasonEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Only the same message type takes the field-by-field path; any other message goes to the
        /// base class handling.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is RewardsForSeasonEvent) {
            return MergeFrom((RewardsForSeasonEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(RewardsForSeasonEvent other) {
          // A reference check: the default instance has no fields set, so merging it would change
          // nothing.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.RewardsForSeasonEvent.DefaultInstance) return this;
          PrepareBuilder();
          // Scalar fields present in the other message overwrite this one, while the reward is
          // merged field by field through MergeReward.
          if (other.HasSeasonId) {
            SeasonId = other.SeasonId;
          }
          if (other.HasLevel) {
            Level = other.Level;
          }
          if (other.HasReward) {
            MergeReward(other.Reward);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until the stream ends or an end-group tag appears. Known tags fill fields
        /// directly, and every other tag goes to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A tag of 0 together with a field name means the input named the field instead of
            // numbering it; the name is mapped to its tag through the sorted arrays, and an
            // unknown name is skipped.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_rewardsForSeasonEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _rewardsForSeasonEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Tag 0 without a name is not a valid field, so parsing stops with an exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends the message nested in the enclosing group, so control goes
                // back to the caller without reading further.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                result.hasSeasonId = input.ReadUInt32(ref result.seasonId_);
                break;
              }
              case 16: {
                result.hasLevel = input.ReadUInt32(ref result.level_);
                break;
              }
              case 26: {
                global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder subBuilder = global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.CreateBuilder();
                // If field 3 appears twice, the earlier reward is loaded into the sub-builder
                // first and the new bytes are merged over it instead of replacing it.
                if (result.hasReward) {
                  subBuilder.MergeFrom(Reward);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // Goes through the Reward setter, which sets hasReward and stores the merged
                // value.
                Reward = subBuilder.BuildPartial();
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
          PrepareBuilder();
          result.hasSeasonId = true;
          result.seasonId_ = value;
          return this;
        }
        /// <summary>
        /// Resets the value to 0 as well as the flag, so the getter reads 0 after clearing.
        /// </summary>
        public Builder ClearSeasonId() {
          PrepareBuilder();
          result.hasSeasonId = false;
          result.seasonId_ = 0;
          return this;
        }
        
        public bool HasLevel {
          get { return result.hasLevel; }
        }
        [global::System.CLSCompliant(false)]
        public uint Level {
          get { return result.Level; }
          set { SetLevel(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetLevel(uint value) {
          PrepareBuilder();
          result.hasLevel = true;
          result.level_ = value;
          return this;
        }
        public Builder ClearLevel() {
          PrepareBuilder();
          result.hasLevel = false;
          result.level_ = 0;
          return this;
        }
        
        public bool HasReward {
          get { return result.hasReward; }
        }
        public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward Reward {
          get { return result.Reward; }
          set { SetReward(value); }
        }
        /// <summary>
        /// Rejects null, because an absent reward is expressed with ClearReward and HasReward
        /// rather than with a null value.
        /// </summary>
        public Builder SetReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasReward = true;
          result.reward_ = value;
          return this;
        }
        /// <summary>
        /// Stores the message built from builderForValue at the time of this call.
        /// </summary>
        public Builder SetReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasReward = true;
          result.reward_ = builderForValue.Build();
          return this;
        }
        public Builder MergeReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // When a real reward is already present, the two are combined through a builder seeded
          // with the existing one; otherwise, including when the stored reward is the shared
          // default, the new value is taken as it is.
          if (result.hasReward &&
              result.reward_ != global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.DefaultInstance) {
            result.reward_ = global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.CreateBuilder(result.reward_).MergeFrom(value).BuildPartial();
          } else {
            result.reward_ = value;
          }
          result.hasReward = true;
          return this;
        }
        /// <summary>
        /// Setting the field to null makes the Reward getter fall back to the default instance.
        /// </summary>
        public Builder ClearReward() {
          PrepareBuilder();
          result.hasReward = false;
          result.reward_ = null;
          return this;
        }
      }
    }
    
    #endregion
    
  }
}
