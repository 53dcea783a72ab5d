/*
 * Defines the quest messages as protocol-buffer lite types. UpdatePlayerQuestEvent carries a list
 * of QuestInfo entries, a daily-reset flag, a reason and a list of rewarded ids.
 * ClaimRewardForQuestCmd, ResetQuestCmd and MarkQuestAsSeenCmd each carry quest ids. Every message
 * is built only through its nested Builder, which shares the message it started from until its
 * first write and then works on a private copy. Parsing goes ParseFrom, then
 * Builder.MergeFrom(input), then BuildParsed; writing asks SerializedSize and then WriteTo, which
 * emits the set fields in field-number order.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Quests {
  /// <summary>
  /// Holds the four top-level message types, a Descriptor that is always null and an empty
  /// extension hook. The messages use this class only to force its static initialization to run
  /// before their own.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class QuestsPublicProtocol {
    #region Static variables
    /// <summary>
    /// Stays null, because the static constructor below assigns null and the readonly field is
    /// never written anywhere else. Each message's static constructor compares it with null only to
    /// make this class initialize first.
    /// </summary>
    internal static readonly object Descriptor;
    static QuestsPublicProtocol() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    /// <summary>
    /// Leaves the registry untouched, so calling it registers nothing for these messages.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Messages
    /// <summary>
    /// Message with four fields: repeated QuestInfo questInfos (field 1), bool dailyResetAvailable
    /// (2), UpdateReason reason (3) and repeated int32 questRewarded (4). IsInitialized requires
    /// dailyResetAvailable and reason to be present and every QuestInfo entry to be initialized.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class UpdatePlayerQuestEvent : pb::GeneratedMessageLite<UpdatePlayerQuestEvent, UpdatePlayerQuestEvent.Builder> {
      /// <summary>
      /// Shared empty instance whose lists are frozen by MakeReadOnly. Builders start from it, and
      /// the typed MergeFrom returns at once when handed this exact instance. Static field
      /// initializers run before the static constructor body, so it exists before that body
      /// executes.
      /// </summary>
      private static readonly UpdatePlayerQuestEvent defaultInstance = new UpdatePlayerQuestEvent().MakeReadOnly();
      /// <summary>
      /// Names are kept in ordinal sort order so that Array.BinarySearch in MergeFrom can find
      /// them. The tag at the same index in the next array is the wire tag for that name: "reason"
      /// is index 3 and maps to 24, which is field 3 with wire type 0 (3 &lt;&lt; 3 | 0). WriteTo
      /// picks names from this array by sorted position, not by field number.
      /// </summary>
      private static readonly string[] _updatePlayerQuestEventFieldNames = new string[] { "dailyResetAvailable", "questInfos", "questRewarded", "reason" };
      /// <summary>
      /// Wire tags parallel to the sorted names: 16 is field 2 varint, 10 is field 1
      /// length-delimited, 32 is field 4 varint and 24 is field 3 varint. Reordering one array
      /// without the other breaks the name-to-tag lookup.
      /// </summary>
      private static readonly uint[] _updatePlayerQuestEventFieldTags = new uint[] { 16, 10, 32, 24 };
      /// <summary>
      /// Constant returned by MessageId to identify this message type. WriteTo never writes it into
      /// the message bytes.
      /// </summary>
      public const string _messageId = "1f98a4f1-ff9a-4d3e-99e1-a2ff6cbdaf92";

      /// <summary>
      /// Private, so instances come only from the static default instance or from a Builder.
      /// </summary>
      private UpdatePlayerQuestEvent() { }
      static UpdatePlayerQuestEvent() {
        // The comparison result is discarded. Reading the outer class's static field makes the
        // runtime run QuestsPublicProtocol's static constructor before this type is used.
        object.ReferenceEquals(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.Descriptor, null);
      }
      public static UpdatePlayerQuestEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override UpdatePlayerQuestEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      /// <summary>
      /// Lets the generic base class return the concrete message type without a cast.
      /// </summary>
      protected override UpdatePlayerQuestEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      #region Nested types
      /// <summary>
      /// Holds the nested QuestInfo message and the two enums used by this event's fields.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        /// <summary>
        /// One quest's entry: required uint32 questId (1), QuestState state (2), int32 value (3),
        /// embedded Reward (4) and bool seen (5). Only questId is needed for IsInitialized to pass.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class QuestInfo : pb::GeneratedMessageLite<QuestInfo, QuestInfo.Builder> {
          /// <summary>
          /// Empty shared QuestInfo. It has no list fields, so its MakeReadOnly has nothing to
          /// freeze and returns the instance unchanged.
          /// </summary>
          private static readonly QuestInfo defaultInstance = new QuestInfo().MakeReadOnly();
          /// <summary>
          /// Sorted for BinarySearch: questId, reward, seen, state, value. Sorting differs from
          /// field order, so WriteTo uses index 3 for state (field 2) and index 4 for value (field
          /// 3).
          /// </summary>
          private static readonly string[] _questInfoFieldNames = new string[] { "questId", "reward", "seen", "state", "value" };
          /// <summary>
          /// Tags paired with the sorted names: 8 is field 1 varint, 34 is field 4 length-delimited
          /// (4 &lt;&lt; 3 | 2), 40 is field 5 varint, 16 is field 2 varint and 24 is field 3
          /// varint.
          /// </summary>
          private static readonly uint[] _questInfoFieldTags = new uint[] { 8, 34, 40, 16, 24 };

          private QuestInfo() { }
          static QuestInfo() {
            // Same discarded null comparison as the enclosing event's static constructor; it
            // serves only to make the outer protocol class initialize first.
            object.ReferenceEquals(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.Descriptor, null);
          }
          public static QuestInfo DefaultInstance {
            get { return defaultInstance; }
          }

          public override QuestInfo DefaultInstanceForType {
            get { return DefaultInstance; }
          }

          protected override QuestInfo ThisMessage {
            get { return this; }
          }

          public override string MessageId {
            // Returns null, whereas each top-level message in this file returns its own _messageId
            // constant.
            get { return null; }
          }

          #region Nested types
          /// <summary>
          /// Mutable companion to QuestInfo. It keeps a result instance and a flag saying whether
          /// that instance is shared. Every setter calls PrepareBuilder before writing, so a shared
          /// instance is never modified.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed class Builder : pb::GeneratedBuilderLite<QuestInfo, Builder> {
            /// <summary>
            /// True while result is shared, whether it is the default instance, a prototype or a
            /// message already returned by BuildPartial. False once result is a private copy that
            /// this builder may write.
            /// </summary>
            private bool resultIsReadOnly;
            private QuestInfo result;

            /// <summary>
            /// Starts by sharing the default instance, so nothing is allocated until the first
            /// change.
            /// </summary>
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            /// <summary>
            /// Shares cloneFrom without copying it; the copy is made on the first write. As a
            /// result, ToBuilder on a message costs nothing if the builder is never changed.
            /// </summary>
            internal Builder(QuestInfo cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }


            protected override Builder ThisBuilder {
              get { return this; }
            }

            /// <summary>
            /// Copy-on-write step. If result is shared, a fresh QuestInfo is swapped in, the flag
            /// is cleared, and the old instance is merged in so every set field carries over. The
            /// flag must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder again
            /// and would otherwise recurse without end. Merging the default instance returns at
            /// once and leaves the fresh, empty object.
            /// </summary>
            private QuestInfo PrepareBuilder() {
              if (resultIsReadOnly) {
                QuestInfo original = result;
                result = new QuestInfo();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }

            /// <summary>
            /// Reads result directly; checking whether questId is set needs no copy.
            /// </summary>
            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }

            /// <summary>
            /// Goes through PrepareBuilder, so base-class code that reaches the message through
            /// this property always gets a private, writable instance.
            /// </summary>
            protected override QuestInfo MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }

            /// <summary>
            /// Drops all changes by pointing back at the shared default instance. The discarded
            /// private copy is not touched again.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }

            /// <summary>
            /// A builder that still shares its result lets the clone share it too. Once this
            /// builder holds a private copy, the clone gets its own copy through MergeFrom, so
            /// later changes to one builder never show in the other.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }

            public override QuestInfo DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo.DefaultInstance; }
            }

            /// <summary>
            /// Returns result without checking required fields. Setting the flag back to true makes
            /// the next setter copy again, so the returned QuestInfo is not changed by later
            /// builder calls. Two calls with no change in between return the same instance.
            /// </summary>
            public override QuestInfo BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }

            /// <summary>
            /// Dispatches to the typed overload when other is a QuestInfo; any other message type
            /// goes to the base-class handling.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is QuestInfo) {
                return MergeFrom((QuestInfo) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }

            /// <summary>
            /// Copies each field set in other over this builder's value, except reward, which
            /// MergeReward combines field by field. Fields unset in other are left alone. Example:
            /// a builder with questId 5 and value 10, merged with an other holding only value 12,
            /// ends with questId 5 and value 12.
            /// </summary>
            public override Builder MergeFrom(QuestInfo other) {
              // Merging the empty default instance changes nothing, so the method returns before
              // PrepareBuilder copies anything.
              if (other == global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasQuestId) {
                QuestId = other.QuestId;
              }
              if (other.HasState) {
                State = other.State;
              }
              if (other.HasValue) {
                Value = other.Value;
              }
              if (other.HasReward) {
                MergeReward(other.Reward);
              }
              if (other.HasSeen) {
                Seen = other.Seen;
              }
              return this;
            }

            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }

            /// <summary>
            /// Reads tags until ReadTag returns false, storing each known field straight into
            /// result. A scalar that appears twice keeps its last value. A second reward is merged
            /// into the first, following protocol-buffer merge rules.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              // The copy must happen first, because the cases below write result's private fields
              // directly instead of going through the setters.
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                // A zero tag that comes with a name means the input named the field instead of
                // numbering it. The name is mapped to its wire tag through the sorted names array.
                // An unrecognised name is handed to ParseUnknownField and the loop continues.
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_questInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _questInfoFieldTags[field_ordinal];
                  else {
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                switch (tag) {
                  case 0: {
                    // A numbered tag of 0 is never valid on the wire, so it is rejected with an
                    // exception instead of being read.
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // An end-group tag ends this message when it is read as a group, so control
                    // returns to the caller with the fields read so far.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      return this;
                    }
                    // Any other tag goes to ParseUnknownField and does not stop the loop.
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    break;
                  }
                  case 8: {
                    // ReadUInt32 fills questId_ by reference and returns whether a value was read;
                    // that result becomes the presence flag.
                    result.hasQuestId = input.ReadUInt32(ref result.questId_);
                    break;
                  }
                  case 16: {
                    object unknown;
                    pb::IEnumLite enumValue = null;
                    pb::EnumLiteMap<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState> enumMap = new pb::EnumLiteMap<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState>();
                    // The EnumLiteMap tells ReadEnum which numbers are QuestState members. For a
                    // number outside the enum, such as 7, ReadEnum returns false and state stays
                    // unset. The value handed back in unknown is not stored anywhere in this case.
                    if(input.ReadEnum(ref enumValue, out unknown, enumMap)) {
                      result.state_ = (global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState) enumValue.Number;
                      result.hasState = true;
                    }
                    break;
                  }
                  case 24: {
                    result.hasValue = input.ReadInt32(ref result.value_);
                    break;
                  }
                  case 34: {
                    global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder subBuilder = global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.CreateBuilder();
                    // If a reward is already set, the sub-builder starts from it, so the new bytes
                    // are merged into the existing reward instead of replacing it. The merged
                    // result is then stored through the Reward setter.
                    if (result.hasReward) {
                      subBuilder.MergeFrom(Reward);
                    }
                    input.ReadMessage(subBuilder, extensionRegistry);
                    Reward = subBuilder.BuildPartial();
                    break;
                  }
                  case 40: {
                    // The bool is read as a varint, and the return value again becomes the
                    // presence flag.
                    result.hasSeen = input.ReadBool(ref result.seen_);
                    break;
                  }
                }
              }

              // Reached when ReadTag reports no more tags, which ends a top-level parse.
              return this;
            }




            public bool HasQuestId {
              get { return result.hasQuestId; }
            }
            /// <summary>
            /// uint is not CLS-compliant, so the attribute marks this member as an exception to the
            /// assembly's CLS check.
            /// </summary>
            [global::System.CLSCompliant(false)]
            public uint QuestId {
              get { return result.QuestId; }
              set { SetQuestId(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetQuestId(uint value) {
              PrepareBuilder();
              result.hasQuestId = true;
              result.questId_ = value;
              return this;
            }
            /// <summary>
            /// Unsets the field and puts the backing value back to 0. A cleared builder then
            /// compares and hashes like one that never had the field set.
            /// </summary>
            public Builder ClearQuestId() {
              PrepareBuilder();
              result.hasQuestId = false;
              result.questId_ = 0;
              return this;
            }

            public bool HasState {
              get { return result.hasState; }
            }
            public global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState State {
              get { return result.State; }
              set { SetState(value); }
            }
            public Builder SetState(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState value) {
              PrepareBuilder();
              result.hasState = true;
              result.state_ = value;
              return this;
            }
            /// <summary>
            /// Resets to RUNNING, the same value as the field initializer, so State reads RUNNING
            /// whether it was never set or was cleared. Only HasState tells the two cases apart.
            /// </summary>
            public Builder ClearState() {
              PrepareBuilder();
              result.hasState = false;
              result.state_ = global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState.RUNNING;
              return this;
            }

            public bool HasValue {
              get { return result.hasValue; }
            }
            public int Value {
              get { return result.Value; }
              set { SetValue(value); }
            }
            public Builder SetValue(int value) {
              PrepareBuilder();
              result.hasValue = true;
              result.value_ = value;
              return this;
            }
            public Builder ClearValue() {
              PrepareBuilder();
              result.hasValue = false;
              result.value_ = 0;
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
            /// Null is rejected before PrepareBuilder runs, so a failed call leaves the builder
            /// exactly as it was.
            /// </summary>
            public Builder SetReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.hasReward = true;
              result.reward_ = value;
              return this;
            }
            /// <summary>
            /// Builds the given sub-builder at this point and stores the finished Reward.
            /// </summary>
            public Builder SetReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.hasReward = true;
              result.reward_ = builderForValue.Build();
              return this;
            }
            /// <summary>
            /// If a non-default reward is already stored, its fields are merged with value's
            /// through a Reward builder. Otherwise value simply replaces it. In both cases the
            /// presence flag ends up true, even when value is the empty default reward.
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
            /// <summary>
            /// Stores null instead of the default reward. The message's Reward getter maps null
            /// back to Reward.DefaultInstance, so readers never see null.
            /// </summary>
            public Builder ClearReward() {
              PrepareBuilder();
              result.hasReward = false;
              result.reward_ = null;
              return this;
            }

            public bool HasSeen {
              get { return result.hasSeen; }
            }
            public bool Seen {
              get { return result.Seen; }
              set { SetSeen(value); }
            }
            /// <summary>
            /// SetSeen(false) still marks the field present. The field is then written on the wire,
            /// and Equals treats it as different from an unset seen.
            /// </summary>
            public Builder SetSeen(bool value) {
              PrepareBuilder();
              result.hasSeen = true;
              result.seen_ = value;
              return this;
            }
            public Builder ClearSeen() {
              PrepareBuilder();
              result.hasSeen = false;
              result.seen_ = false;
              return this;
            }
          }
          #endregion
          /// <summary>
          /// Field numbers from the schema. Each wire tag in the tag tables is this number shifted
          /// left by three, plus the wire type.
          /// </summary>
          public const int QuestIdFieldNumber = 1;
          private bool hasQuestId;
          private uint questId_;
          public bool HasQuestId {
            get { return hasQuestId; }
          }
          [global::System.CLSCompliant(false)]
          public uint QuestId {
            get { return questId_; }
          }

          public const int StateFieldNumber = 2;
          private bool hasState;
          /// <summary>
          /// Starts at RUNNING, the first member of QuestState, because QuestState has no member
          /// numbered 0.
          /// </summary>
          private global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState state_ = global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState.RUNNING;
          public bool HasState {
            get { return hasState; }
          }
          public global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState State {
            get { return state_; }
          }

          public const int ValueFieldNumber = 3;
          private bool hasValue;
          private int value_;
          public bool HasValue {
            get { return hasValue; }
          }
          public int Value {
            get { return value_; }
          }

          public const int RewardFieldNumber = 4;
          private bool hasReward;
          /// <summary>
          /// Null until a reward is set. The Reward property substitutes the default reward, so
          /// callers test HasReward to learn whether a reward was sent.
          /// </summary>
          private global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward reward_;
          public bool HasReward {
            get { return hasReward; }
          }
          public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward Reward {
            get { return reward_ ?? global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.DefaultInstance; }
          }

          public const int SeenFieldNumber = 5;
          private bool hasSeen;
          private bool seen_;
          public bool HasSeen {
            get { return hasSeen; }
          }
          public bool Seen {
            get { return seen_; }
          }

          /// <summary>
          /// A value of -1 means the size has not been computed yet. SerializedSize fills it on the
          /// first call and returns the cached number afterwards.
          /// </summary>
          private int memoizedSerializedSize = -1;

          /// <summary>
          /// Only questId is required; state, value, reward and seen may all be missing. The nested
          /// reward's own IsInitialized is not consulted here.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasQuestId) return false;
              return true;
            }
          }

          /// <summary>
          /// Writes only fields whose flag is set, in field-number order. Reading SerializedSize
          /// first fills the size cache before any bytes go out. The field names passed along come
          /// from the sorted names array, so state uses index 3 and value index 4.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _questInfoFieldNames;
            if (hasQuestId) {
              output.WriteUInt32(1, field_names[0], QuestId);
            }
            if (hasState) {
              output.WriteEnum(2, field_names[3], (int) State, State);
            }
            if (hasValue) {
              output.WriteInt32(3, field_names[4], Value);
            }
            if (hasReward) {
              output.WriteMessage(4, field_names[1], Reward);
            }
            if (hasSeen) {
              output.WriteBool(5, field_names[2], Seen);
            }
          }

          /// <summary>
          /// Sum, over every set field, of its tag plus its encoded value. Example: questId 5,
          /// state DONE and seen true give 2 + 2 + 2 = 6 bytes, one tag byte and one varint byte
          /// each. A negative value costs 11 bytes, because an int32 varint is sign-extended to ten
          /// bytes.
          /// </summary>
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;

              size = 0;
              if (hasQuestId) {
                size += pb::CodedOutputStream.ComputeUInt32Size(1, QuestId);
              }
              if (hasState) {
                size += pb::CodedOutputStream.ComputeEnumSize(2, (int) State);
              }
              if (hasValue) {
                size += pb::CodedOutputStream.ComputeInt32Size(3, Value);
              }
              if (hasReward) {
                size += pb::CodedOutputStream.ComputeMessageSize(4, Reward);
              }
              if (hasSeen) {
                size += pb::CodedOutputStream.ComputeBoolSize(5, Seen);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }

          /// <summary>
          /// Starts from the type's hash and XORs in each set field, so equal messages hash
          /// equally. Unset fields add nothing, which matches Equals ignoring the backing values of
          /// unset fields.
          /// </summary>
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasQuestId) hash ^= questId_.GetHashCode();
            if (hasState) hash ^= state_.GetHashCode();
            if (hasValue) hash ^= value_.GetHashCode();
            if (hasReward) hash ^= reward_.GetHashCode();
            if (hasSeen) hash ^= seen_.GetHashCode();
            return hash;
          }

          /// <summary>
          /// Two QuestInfos are equal when the same fields are set and every set field is equal.
          /// Example: value set to 0 and value unset make two entries unequal, although both read
          /// Value as 0.
          /// </summary>
          public override bool Equals(object obj) {
            QuestInfo other = obj as QuestInfo;
            if (other == null) return false;
            if (hasQuestId != other.hasQuestId || (hasQuestId && !questId_.Equals(other.questId_))) return false;
            if (hasState != other.hasState || (hasState && !state_.Equals(other.state_))) return false;
            if (hasValue != other.hasValue || (hasValue && !value_.Equals(other.value_))) return false;
            if (hasReward != other.hasReward || (hasReward && !reward_.Equals(other.reward_))) return false;
            if (hasSeen != other.hasSeen || (hasSeen && !seen_.Equals(other.seen_))) return false;
            return true;
          }

          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("questId", hasQuestId, questId_, writer);
            PrintField("state", hasState, state_, writer);
            PrintField("value", hasValue, value_, writer);
            PrintField("reward", hasReward, reward_, writer);
            PrintField("seen", hasSeen, seen_, writer);
          }

          /// <summary>
          /// Each ParseFrom overload creates a fresh Builder, merges the input and ends with
          /// BuildParsed. BuildParsed refuses a result whose IsInitialized is false, such as an
          /// entry that has no questId.
          /// </summary>
          public static QuestInfo ParseFrom(pb::ByteString data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static QuestInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static QuestInfo ParseFrom(byte[] data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static QuestInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static QuestInfo ParseFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static QuestInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// Reads a varint length prefix first and parses only that many bytes, so several
          /// messages can follow one another on one stream.
          /// </summary>
          public static QuestInfo ParseDelimitedFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
          }
          public static QuestInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
          }
          public static QuestInfo ParseFrom(pb::ICodedInputStream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static QuestInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// There is nothing to freeze because QuestInfo has no repeated fields; the method
          /// returns the instance so the call can be chained.
          /// </summary>
          private QuestInfo MakeReadOnly() {
            return this;
          }
          
          public static Builder CreateBuilder() { return new Builder(); }
          /// <summary>
          /// The new builder shares this message until its first change, so ToBuilder is cheap and
          /// never alters this instance.
          /// </summary>
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(QuestInfo prototype) {
            return new Builder(prototype);
          }
        }

        #region Enums
        /// <summary>
        /// Numbered from 1, with no member at 0, which is why state_ starts at RUNNING. During
        /// parsing, a number not listed here leaves state unset.
        /// </summary>
        public enum QuestState {
          RUNNING = 1,
          DONE = 2,
          REWARDED = 3,
        }

        /// <summary>
        /// Also numbered from 1. INIT is the starting value of reason_ and the value ClearReason
        /// restores.
        /// </summary>
        public enum UpdateReason {
          INIT = 1,
          UPDATE = 2,
          CLAIM_REWARD = 3,
          MARK_SEEN = 4,
        }

        #endregion
      }
      #endregion

      public const int QuestInfosFieldNumber = 1;
      /// <summary>
      /// Repeated QuestInfo entries, kept in the order they were added or read. MakeReadOnly
      /// freezes this list when the message is built, and the message-side QuestInfosList returns
      /// this same list object.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo> questInfos_ = new pbc::PopsicleList<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo>();
      public scg::IList<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo> QuestInfosList {
        get { return questInfos_; }
      }
      public int QuestInfosCount {
        get { return questInfos_.Count; }
      }
      /// <summary>
      /// Indexes the list directly, so an index outside 0 to QuestInfosCount - 1 throws from the
      /// list.
      /// </summary>
      public global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo GetQuestInfos(int index) {
        return questInfos_[index];
      }

      public const int DailyResetAvailableFieldNumber = 2;
      private bool hasDailyResetAvailable;
      private bool dailyResetAvailable_;
      public bool HasDailyResetAvailable {
        get { return hasDailyResetAvailable; }
      }
      public bool DailyResetAvailable {
        get { return dailyResetAvailable_; }
      }

      public const int ReasonFieldNumber = 3;
      private bool hasReason;
      private global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason reason_ = global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason.INIT;
      public bool HasReason {
        get { return hasReason; }
      }
      public global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason Reason {
        get { return reason_; }
      }

      public const int QuestRewardedFieldNumber = 4;
      /// <summary>
      /// Repeated int32 values, kept in order with duplicates. The public QuestRewardedList exposes
      /// it only through a read-only wrapper.
      /// </summary>
      private pbc::PopsicleList<int> questRewarded_ = new pbc::PopsicleList<int>();
      public scg::IList<int> QuestRewardedList {
        get { return pbc::Lists.AsReadOnly(questRewarded_); }
      }
      public int QuestRewardedCount {
        get { return questRewarded_.Count; }
      }
      public int GetQuestRewarded(int index) {
        return questRewarded_[index];
      }

      private int memoizedSerializedSize = -1;

      /// <summary>
      /// Requires dailyResetAvailable and reason, then checks every QuestInfo in turn. A single
      /// entry without questId makes the whole event uninitialized, while an empty questInfos list
      /// passes.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasDailyResetAvailable) return false;
          if (!hasReason) return false;
          foreach (global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo element in QuestInfosList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }

      /// <summary>
      /// Repeated fields are written only when non-empty, one tag per element. Because the names
      /// array is sorted, reason uses field_names[3] and questRewarded uses field_names[2].
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _updatePlayerQuestEventFieldNames;
        if (questInfos_.Count > 0) {
          output.WriteMessageArray(1, field_names[1], questInfos_);
        }
        if (hasDailyResetAvailable) {
          output.WriteBool(2, field_names[0], DailyResetAvailable);
        }
        if (hasReason) {
          output.WriteEnum(3, field_names[3], (int) Reason, Reason);
        }
        if (questRewarded_.Count > 0) {
          output.WriteInt32Array(4, field_names[2], questRewarded_);
        }
      }

      /// <summary>
      /// Adds each QuestInfo's tagged, length-prefixed size, then the bool, the reason and the
      /// questRewarded block. Example: questRewarded [3, 300] adds 1 + 2 data bytes plus 2 tag
      /// bytes, 5 in total.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          foreach (global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo element in QuestInfosList) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
          if (hasDailyResetAvailable) {
            size += pb::CodedOutputStream.ComputeBoolSize(2, DailyResetAvailable);
          }
          if (hasReason) {
            size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Reason);
          }
          {
            int dataSize = 0;
            foreach (int element in QuestRewardedList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // One tag byte per element: tag 32 fits in a single byte, and the elements are written
            // unpacked, each with its own tag, not under one length prefix.
            size += 1 * questRewarded_.Count;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// XOR ignores order, so lists with the same elements in a different order hash alike, while
      /// Equals compares by position and tells them apart. A pair of equal ints cancels out of the
      /// hash.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo i in questInfos_)
          hash ^= i.GetHashCode();
        if (hasDailyResetAvailable) hash ^= dailyResetAvailable_.GetHashCode();
        if (hasReason) hash ^= reason_.GetHashCode();
        foreach(int i in questRewarded_)
          hash ^= i.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Lists must match in length and element by element in order. Singular fields must match in
      /// both presence and value.
      /// </summary>
      public override bool Equals(object obj) {
        UpdatePlayerQuestEvent other = obj as UpdatePlayerQuestEvent;
        if (other == null) return false;
        if(questInfos_.Count != other.questInfos_.Count) return false;
        for(int ix=0; ix < questInfos_.Count; ix++)
          if(!questInfos_[ix].Equals(other.questInfos_[ix])) return false;
        if (hasDailyResetAvailable != other.hasDailyResetAvailable || (hasDailyResetAvailable && !dailyResetAvailable_.Equals(other.dailyResetAvailable_))) return false;
        if (hasReason != other.hasReason || (hasReason && !reason_.Equals(other.reason_))) return false;
        if(questRewarded_.Count != other.questRewarded_.Count) return false;
        for(int ix=0; ix < questRewarded_.Count; ix++)
          if(!questRewarded_[ix].Equals(other.questRewarded_[ix])) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("questInfos", questInfos_, writer);
        PrintField("dailyResetAvailable", hasDailyResetAvailable, dailyResetAvailable_, writer);
        PrintField("reason", hasReason, reason_, writer);
        PrintField("questRewarded", questRewarded_, writer);
      }

      public static UpdatePlayerQuestEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes both lists, so a built event can't be changed through QuestInfosList or through
      /// the builder that produced it. It runs from BuildPartial and when the default instance is
      /// created.
      /// </summary>
      private UpdatePlayerQuestEvent MakeReadOnly() {
        questInfos_.MakeReadOnly();
        questRewarded_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(UpdatePlayerQuestEvent prototype) {
        return new Builder(prototype);
      }

      /// <summary>
      /// The same copy-on-write builder as QuestInfo's, plus list members that append, replace by
      /// index or clear entries in result's lists.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<UpdatePlayerQuestEvent, Builder> {
        private bool resultIsReadOnly;
        private UpdatePlayerQuestEvent result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(UpdatePlayerQuestEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }


        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// The fresh instance starts with new, empty lists. MergeFrom(original) appends the shared
        /// instance's entries to them, so the original's frozen lists are never written.
        /// </summary>
        private UpdatePlayerQuestEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            UpdatePlayerQuestEvent original = result;
            result = new UpdatePlayerQuestEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override UpdatePlayerQuestEvent MessageBeingBuilt {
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

        public override UpdatePlayerQuestEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.DefaultInstance; }
        }

        /// <summary>
        /// Returns even when dailyResetAvailable or reason is missing; only IsInitialized reports
        /// that. Freezing the lists through MakeReadOnly happens only on the first call after a
        /// change.
        /// </summary>
        public override UpdatePlayerQuestEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is UpdatePlayerQuestEvent) {
            return MergeFrom((UpdatePlayerQuestEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Repeated lists are appended, not replaced: merging an event with 2 quest infos into a
        /// builder holding 3 leaves 5. The bool and the reason take other's values only when other
        /// has them set.
        /// </summary>
        public override Builder MergeFrom(UpdatePlayerQuestEvent other) {
          if (other == global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.questInfos_.Count != 0) {
            result.questInfos_.Add(other.questInfos_);
          }
          if (other.HasDailyResetAvailable) {
            DailyResetAvailable = other.DailyResetAvailable;
          }
          if (other.HasReason) {
            Reason = other.Reason;
          }
          if (other.questRewarded_.Count != 0) {
            result.questRewarded_.Add(other.questRewarded_);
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
              int field_ordinal = global::System.Array.BinarySearch(_updatePlayerQuestEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _updatePlayerQuestEventFieldTags[field_ordinal];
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
                // Each tag-10 record is parsed as a QuestInfo, starting from its default instance,
                // and appended to questInfos_ in the order read.
                input.ReadMessageArray(tag, field_name, result.questInfos_, global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo.DefaultInstance, extensionRegistry);
                break;
              }
              case 16: {
                result.hasDailyResetAvailable = input.ReadBool(ref result.dailyResetAvailable_);
                break;
              }
              case 24: {
                object unknown;
                pb::IEnumLite enumValue = null;
                pb::EnumLiteMap<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason> enumMap = new pb::EnumLiteMap<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason>();
                // Same unknown-number rule as QuestInfo's state. A number outside UpdateReason
                // leaves reason unset, so BuildParsed then refuses the event unless a later reason
                // tag supplies a valid value.
                if(input.ReadEnum(ref enumValue, out unknown, enumMap)) {
                  result.reason_ = (global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason) enumValue.Number;
                  result.hasReason = true;
                }
                break;
              }
              // Tag 32 is a single unpacked int32, and tag 34 is the packed form (field 4, wire
              // type 2) holding several. Both append to the same list, so either encoding parses.
              case 32:
              case 34: {
                input.ReadInt32Array(tag, field_name, result.questRewarded_);
                break;
              }
            }
          }

          return this;
        }


        /// <summary>
        /// Copies result first, so the returned list belongs to this builder and is writable. Once
        /// BuildPartial freezes result, a reference kept from earlier can no longer be changed;
        /// read the property again to get the next copy.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo> QuestInfosList {
          get { return PrepareBuilder().questInfos_; }
        }
        /// <summary>
        /// Reads result without copying, so counting never triggers PrepareBuilder.
        /// </summary>
        public int QuestInfosCount {
          get { return result.QuestInfosCount; }
        }
        public global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo GetQuestInfos(int index) {
          return result.GetQuestInfos(index);
        }
        /// <summary>
        /// Replaces the entry at an index that must already exist; nothing is appended here.
        /// </summary>
        public Builder SetQuestInfos(int index, global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.questInfos_[index] = value;
          return this;
        }
        public Builder SetQuestInfos(int index, global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.questInfos_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddQuestInfos(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.questInfos_.Add(value);
          return this;
        }
        public Builder AddQuestInfos(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.questInfos_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends all values in enumeration order after the existing entries.
        /// </summary>
        public Builder AddRangeQuestInfos(scg::IEnumerable<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo> values) {
          PrepareBuilder();
          result.questInfos_.Add(values);
          return this;
        }
        public Builder ClearQuestInfos() {
          PrepareBuilder();
          result.questInfos_.Clear();
          return this;
        }

        public bool HasDailyResetAvailable {
          get { return result.hasDailyResetAvailable; }
        }
        public bool DailyResetAvailable {
          get { return result.DailyResetAvailable; }
          set { SetDailyResetAvailable(value); }
        }
        public Builder SetDailyResetAvailable(bool value) {
          PrepareBuilder();
          result.hasDailyResetAvailable = true;
          result.dailyResetAvailable_ = value;
          return this;
        }
        /// <summary>
        /// Clearing makes the event fail IsInitialized again until SetDailyResetAvailable is
        /// called, with either value.
        /// </summary>
        public Builder ClearDailyResetAvailable() {
          PrepareBuilder();
          result.hasDailyResetAvailable = false;
          result.dailyResetAvailable_ = false;
          return this;
        }

        public bool HasReason {
          get { return result.hasReason; }
        }
        public global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason Reason {
          get { return result.Reason; }
          set { SetReason(value); }
        }
        public Builder SetReason(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason value) {
          PrepareBuilder();
          result.hasReason = true;
          result.reason_ = value;
          return this;
        }
        public Builder ClearReason() {
          PrepareBuilder();
          result.hasReason = false;
          result.reason_ = global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason.INIT;
          return this;
        }

        /// <summary>
        /// Unlike the message's read-only view, this returns result's own list after
        /// PrepareBuilder, and it accepts direct edits.
        /// </summary>
        public pbc::IPopsicleList<int> QuestRewardedList {
          get { return PrepareBuilder().questRewarded_; }
        }
        public int QuestRewardedCount {
          get { return result.QuestRewardedCount; }
        }
        public int GetQuestRewarded(int index) {
          return result.GetQuestRewarded(index);
        }
        /// <summary>
        /// Overwrites an existing position; use AddQuestRewarded to append.
        /// </summary>
        public Builder SetQuestRewarded(int index, int value) {
          PrepareBuilder();
          result.questRewarded_[index] = value;
          return this;
        }
        public Builder AddQuestRewarded(int value) {
          PrepareBuilder();
          result.questRewarded_.Add(value);
          return this;
        }
        public Builder AddRangeQuestRewarded(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.questRewarded_.Add(values);
          return this;
        }
        public Builder ClearQuestRewarded() {
          PrepareBuilder();
          result.questRewarded_.Clear();
          return this;
        }
      }
    }
    /// <summary>
    /// Message with one repeated uint32 field, questsUuid (field 1). No field is required, so an
    /// empty command still passes IsInitialized.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ClaimRewardForQuestCmd : pb::GeneratedMessageLite<ClaimRewardForQuestCmd, ClaimRewardForQuestCmd.Builder> {
      private static readonly ClaimRewardForQuestCmd defaultInstance = new ClaimRewardForQuestCmd().MakeReadOnly();
      private static readonly string[] _claimRewardForQuestCmdFieldNames = new string[] { "questsUuid" };
      /// <summary>
      /// Only tag 8 (field 1, varint) is used for name lookup. The packed form, tag 10, is matched
      /// by number in the parse switch.
      /// </summary>
      private static readonly uint[] _claimRewardForQuestCmdFieldTags = new uint[] { 8 };
      public const string _messageId = "39d21b32-b6c2-4ee9-9b0a-a3226d39e44b";

      private ClaimRewardForQuestCmd() { }
      static ClaimRewardForQuestCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.Descriptor, null);
      }
      public static ClaimRewardForQuestCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override ClaimRewardForQuestCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override ClaimRewardForQuestCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }


      /// <summary>
      /// Copy-on-write builder for the command. All list edits go through PrepareBuilder, so the
      /// command it started from keeps its frozen list.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<ClaimRewardForQuestCmd, Builder> {
        private bool resultIsReadOnly;
        private ClaimRewardForQuestCmd result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ClaimRewardForQuestCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }


        protected override Builder ThisBuilder {
          get { return this; }
        }

        private ClaimRewardForQuestCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            ClaimRewardForQuestCmd original = result;
            result = new ClaimRewardForQuestCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override ClaimRewardForQuestCmd MessageBeingBuilt {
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

        public override ClaimRewardForQuestCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Quests.QuestsPublicProtocol.ClaimRewardForQuestCmd.DefaultInstance; }
        }

        public override ClaimRewardForQuestCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ClaimRewardForQuestCmd) {
            return MergeFrom((ClaimRewardForQuestCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Appends other's ids after this builder's and keeps duplicates: [4] merged with [4, 9]
        /// gives [4, 4, 9].
        /// </summary>
        public override Builder MergeFrom(ClaimRewardForQuestCmd other) {
          if (other == global::Pelnerix.OMG.Quests.QuestsPublicProtocol.ClaimRewardForQuestCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.questsUuid_.Count != 0) {
            result.questsUuid_.Add(other.questsUuid_);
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
              int field_ordinal = global::System.Array.BinarySearch(_claimRewardForQuestCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _claimRewardForQuestCmdFieldTags[field_ordinal];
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
              // Accepts ids either one varint per tag (tag 8) or as a packed run (tag 10); both
              // forms append to questsUuid_.
              case 8:
              case 10: {
                input.ReadUInt32Array(tag, field_name, result.questsUuid_);
                break;
              }
            }
          }

          return this;
        }


        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> QuestsUuidList {
          get { return PrepareBuilder().questsUuid_; }
        }
        public int QuestsUuidCount {
          get { return result.QuestsUuidCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetQuestsUuid(int index) {
          return result.GetQuestsUuid(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetQuestsUuid(int index, uint value) {
          PrepareBuilder();
          result.questsUuid_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddQuestsUuid(uint value) {
          PrepareBuilder();
          result.questsUuid_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeQuestsUuid(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.questsUuid_.Add(values);
          return this;
        }
        public Builder ClearQuestsUuid() {
          PrepareBuilder();
          result.questsUuid_.Clear();
          return this;
        }
      }
      public const int QuestsUuidFieldNumber = 1;
      private pbc::PopsicleList<uint> questsUuid_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> QuestsUuidList {
        // Read-only wrapper over the list, so callers holding a built command cannot add ids
        // through it.
        get { return pbc::Lists.AsReadOnly(questsUuid_); }
      }
      public int QuestsUuidCount {
        get { return questsUuid_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetQuestsUuid(int index) {
        return questsUuid_[index];
      }

      private int memoizedSerializedSize = -1;

      /// <summary>
      /// Always true: the only field is repeated, and an empty list is allowed.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Nothing is written for an empty list, so an empty command serializes to zero bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _claimRewardForQuestCmdFieldNames;
        if (questsUuid_.Count > 0) {
          output.WriteUInt32Array(1, field_names[0], questsUuid_);
        }
      }

      /// <summary>
      /// Each id costs one tag byte plus its varint length. Example: ids [1, 200] give 1 + 2 data
      /// bytes and 2 tag bytes, 5 in total. A uint32 at or above 2^28 takes 5 data bytes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          {
            int dataSize = 0;
            foreach (uint element in QuestsUuidList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * questsUuid_.Count;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach(uint i in questsUuid_)
          hash ^= i.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Order matters: [1, 2] and [2, 1] are unequal here, even though GetHashCode gives them the
      /// same hash.
      /// </summary>
      public override bool Equals(object obj) {
        ClaimRewardForQuestCmd other = obj as ClaimRewardForQuestCmd;
        if (other == null) return false;
        if(questsUuid_.Count != other.questsUuid_.Count) return false;
        for(int ix=0; ix < questsUuid_.Count; ix++)
          if(!questsUuid_[ix].Equals(other.questsUuid_[ix])) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("questsUuid", questsUuid_, writer);
      }

      public static ClaimRewardForQuestCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private ClaimRewardForQuestCmd MakeReadOnly() {
        questsUuid_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ClaimRewardForQuestCmd prototype) {
        return new Builder(prototype);
      }
    }
    /// <summary>
    /// Message with a single required uint32, questUuid (field 1). It names one quest and fails
    /// IsInitialized until that id is set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ResetQuestCmd : pb::GeneratedMessageLite<ResetQuestCmd, ResetQuestCmd.Builder> {
      private static readonly ResetQuestCmd defaultInstance = new ResetQuestCmd().MakeReadOnly();
      private static readonly string[] _resetQuestCmdFieldNames = new string[] { "questUuid" };
      private static readonly uint[] _resetQuestCmdFieldTags = new uint[] { 8 };
      public const string _messageId = "619989b6-f762-402e-964f-52a19f55788f";

      private ResetQuestCmd() { }
      static ResetQuestCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.Descriptor, null);
      }
      public static ResetQuestCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override ResetQuestCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override ResetQuestCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }


      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<ResetQuestCmd, Builder> {
        private bool resultIsReadOnly;
        private ResetQuestCmd result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ResetQuestCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }


        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// The only field is a scalar, so the copy made here carries just the id and its flag.
        /// </summary>
        private ResetQuestCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            ResetQuestCmd original = result;
            result = new ResetQuestCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override ResetQuestCmd MessageBeingBuilt {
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

        public override ResetQuestCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Quests.QuestsPublicProtocol.ResetQuestCmd.DefaultInstance; }
        }

        public override ResetQuestCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ResetQuestCmd) {
            return MergeFrom((ResetQuestCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Takes other's id only if other has one; otherwise this builder's id, set or not, is
        /// kept.
        /// </summary>
        public override Builder MergeFrom(ResetQuestCmd other) {
          if (other == global::Pelnerix.OMG.Quests.QuestsPublicProtocol.ResetQuestCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasQuestUuid) {
            QuestUuid = other.QuestUuid;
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
              int field_ordinal = global::System.Array.BinarySearch(_resetQuestCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _resetQuestCmdFieldTags[field_ordinal];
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
                // Field 1 is read as a varint. A repeated tag 8 overwrites the earlier id, so the
                // last one in the input wins.
                result.hasQuestUuid = input.ReadUInt32(ref result.questUuid_);
                break;
              }
            }
          }

          return this;
        }


        public bool HasQuestUuid {
          get { return result.hasQuestUuid; }
        }
        [global::System.CLSCompliant(false)]
        public uint QuestUuid {
          get { return result.QuestUuid; }
          set { SetQuestUuid(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetQuestUuid(uint value) {
          PrepareBuilder();
          result.hasQuestUuid = true;
          result.questUuid_ = value;
          return this;
        }
        /// <summary>
        /// After this call, IsInitialized is false until an id is set again.
        /// </summary>
        public Builder ClearQuestUuid() {
          PrepareBuilder();
          result.hasQuestUuid = false;
          result.questUuid_ = 0;
          return this;
        }
      }
      public const int QuestUuidFieldNumber = 1;
      private bool hasQuestUuid;
      private uint questUuid_;
      public bool HasQuestUuid {
        get { return hasQuestUuid; }
      }
      [global::System.CLSCompliant(false)]
      public uint QuestUuid {
        get { return questUuid_; }
      }

      private int memoizedSerializedSize = -1;

      /// <summary>
      /// questUuid is the one required field, and 0 counts as present once it has been set.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasQuestUuid) return false;
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _resetQuestCmdFieldNames;
        if (hasQuestUuid) {
          output.WriteUInt32(1, field_names[0], QuestUuid);
        }
      }

      /// <summary>
      /// Example: questUuid 300 needs one tag byte and a two-byte varint, so the size is 3. With no
      /// id set, the size is 0.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasQuestUuid) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, QuestUuid);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasQuestUuid) hash ^= questUuid_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        ResetQuestCmd other = obj as ResetQuestCmd;
        if (other == null) return false;
        if (hasQuestUuid != other.hasQuestUuid || (hasQuestUuid && !questUuid_.Equals(other.questUuid_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("questUuid", hasQuestUuid, questUuid_, writer);
      }

      public static ResetQuestCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ResetQuestCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ResetQuestCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ResetQuestCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ResetQuestCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ResetQuestCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ResetQuestCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ResetQuestCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ResetQuestCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ResetQuestCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// There are no lists to freeze, so the method returns the instance unchanged.
      /// </summary>
      private ResetQuestCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ResetQuestCmd prototype) {
        return new Builder(prototype);
      }
    }
    /// <summary>
    /// Same shape as ClaimRewardForQuestCmd: a repeated uint32 questsUuid as field 1, with nothing
    /// required. It is a separate type with its own message id, so the two commands never compare
    /// equal, even with the same ids.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class MarkQuestAsSeenCmd : pb::GeneratedMessageLite<MarkQuestAsSeenCmd, MarkQuestAsSeenCmd.Builder> {
      private static readonly MarkQuestAsSeenCmd defaultInstance = new MarkQuestAsSeenCmd().MakeReadOnly();
      private static readonly string[] _markQuestAsSeenCmdFieldNames = new string[] { "questsUuid" };
      private static readonly uint[] _markQuestAsSeenCmdFieldTags = new uint[] { 8 };
      public const string _messageId = "e2abc2c0-f387-41db-a872-cc7afd0196c9";

      private MarkQuestAsSeenCmd() { }
      static MarkQuestAsSeenCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.Descriptor, null);
      }
      public static MarkQuestAsSeenCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override MarkQuestAsSeenCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override MarkQuestAsSeenCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }


      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<MarkQuestAsSeenCmd, Builder> {
        private bool resultIsReadOnly;
        private MarkQuestAsSeenCmd result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(MarkQuestAsSeenCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }


        protected override Builder ThisBuilder {
          get { return this; }
        }

        private MarkQuestAsSeenCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            MarkQuestAsSeenCmd original = result;
            result = new MarkQuestAsSeenCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override MarkQuestAsSeenCmd MessageBeingBuilt {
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

        public override MarkQuestAsSeenCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Quests.QuestsPublicProtocol.MarkQuestAsSeenCmd.DefaultInstance; }
        }

        public override MarkQuestAsSeenCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is MarkQuestAsSeenCmd) {
            return MergeFrom((MarkQuestAsSeenCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Keeps the order of ids: this builder's ids come first, then other's.
        /// </summary>
        public override Builder MergeFrom(MarkQuestAsSeenCmd other) {
          if (other == global::Pelnerix.OMG.Quests.QuestsPublicProtocol.MarkQuestAsSeenCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.questsUuid_.Count != 0) {
            result.questsUuid_.Add(other.questsUuid_);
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
              int field_ordinal = global::System.Array.BinarySearch(_markQuestAsSeenCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _markQuestAsSeenCmdFieldTags[field_ordinal];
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
              // Reads both the one-per-tag form and the packed form. If one input mixes them, ids
              // are appended in the order they appear.
              case 8:
              case 10: {
                input.ReadUInt32Array(tag, field_name, result.questsUuid_);
                break;
              }
            }
          }

          return this;
        }


        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> QuestsUuidList {
          // Returns the writable list behind result after the copy, so edits made through it show
          // up in the next BuildPartial.
          get { return PrepareBuilder().questsUuid_; }
        }
        public int QuestsUuidCount {
          get { return result.QuestsUuidCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetQuestsUuid(int index) {
          return result.GetQuestsUuid(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetQuestsUuid(int index, uint value) {
          PrepareBuilder();
          result.questsUuid_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddQuestsUuid(uint value) {
          PrepareBuilder();
          result.questsUuid_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeQuestsUuid(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.questsUuid_.Add(values);
          return this;
        }
        public Builder ClearQuestsUuid() {
          PrepareBuilder();
          result.questsUuid_.Clear();
          return this;
        }
      }
      public const int QuestsUuidFieldNumber = 1;
      private pbc::PopsicleList<uint> questsUuid_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> QuestsUuidList {
        get { return pbc::Lists.AsReadOnly(questsUuid_); }
      }
      public int QuestsUuidCount {
        get { return questsUuid_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetQuestsUuid(int index) {
        return questsUuid_[index];
      }

      private int memoizedSerializedSize = -1;

      /// <summary>
      /// No field is required, so an empty command is valid and builds without error.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _markQuestAsSeenCmdFieldNames;
        if (questsUuid_.Count > 0) {
          output.WriteUInt32Array(1, field_names[0], questsUuid_);
        }
      }

      /// <summary>
      /// Same per-id cost as the claim command, one tag byte plus the id's varint: an id of 127
      /// takes one data byte and 128 takes two.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          {
            int dataSize = 0;
            foreach (uint element in QuestsUuidList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * questsUuid_.Count;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach(uint i in questsUuid_)
          hash ^= i.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Counts are compared first, so lists of different lengths fail without any element
      /// comparison.
      /// </summary>
      public override bool Equals(object obj) {
        MarkQuestAsSeenCmd other = obj as MarkQuestAsSeenCmd;
        if (other == null) return false;
        if(questsUuid_.Count != other.questsUuid_.Count) return false;
        for(int ix=0; ix < questsUuid_.Count; ix++)
          if(!questsUuid_[ix].Equals(other.questsUuid_[ix])) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("questsUuid", questsUuid_, writer);
      }

      public static MarkQuestAsSeenCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes the id list. The default instance goes through this when the type initializes, so
      /// it never gains ids.
      /// </summary>
      private MarkQuestAsSeenCmd MakeReadOnly() {
        questsUuid_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(MarkQuestAsSeenCmd prototype) {
        return new Builder(prototype);
      }
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
