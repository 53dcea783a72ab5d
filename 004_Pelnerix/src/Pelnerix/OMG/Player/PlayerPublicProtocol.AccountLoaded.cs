/*
 * Holds the message for a player's loaded account and its Builder, built on the
 * Google.ProtocolBuffers lite runtime. Every static ParseFrom and ParseDelimitedFrom creates a
 * Builder, merges wire data into it through the tag-dispatch loop, and then calls BuildParsed. The
 * Builder and the messages it produces can share one instance, and the resultIsReadOnly flag
 * records whether that instance is shared. Before any write, PrepareBuilder copies a shared
 * instance. BuildPartial freezes the repeated lists through MakeReadOnly and marks the instance
 * shared again, so a built message cannot change through the builder.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
    public sealed partial class PlayerAccountLoadedEvent : pb::GeneratedMessageLite<PlayerAccountLoadedEvent, PlayerAccountLoadedEvent.Builder> {
      /// <summary>
      /// Freezes the five repeated lists so they cannot be changed through the message.
      /// BuildPartial calls this once, when the builder hands over its private instance. Scalar
      /// fields are not touched here. They stay fixed because the builder copies before writing
      /// once resultIsReadOnly is set again.
      /// </summary>
      private PlayerAccountLoadedEvent MakeReadOnly() {
        godDecksUnlocked_.MakeReadOnly();
        godLockButPlayable_.MakeReadOnly();
        tutorialBlocks_.MakeReadOnly();
        decks_.MakeReadOnly();
        seasonsToReward_.MakeReadOnly();
        return this;
      }
      
      /// <summary>
      /// Prints fields in field-number order. Each scalar or string field passes its has-flag with
      /// its value, and each repeated field passes only its list.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("nickName", hasNickName, nickName_, writer);
        PrintField("seasonRank", hasSeasonRank, seasonRank_, writer);
        PrintField("tutorialStep", hasTutorialStep, tutorialStep_, writer);
        PrintField("kamas", hasKamas, kamas_, writer);
        PrintField("selectedCardBack", hasSelectedCardBack, selectedCardBack_, writer);
        PrintField("godDecksUnlocked", godDecksUnlocked_, writer);
        PrintField("godLockButPlayable", godLockButPlayable_, writer);
        PrintField("clientPrefs", hasClientPrefs, clientPrefs_, writer);
        PrintField("fragments", hasFragments, fragments_, writer);
        PrintField("wheelTokens", hasWheelTokens, wheelTokens_, writer);
        PrintField("tutorialBlocks", tutorialBlocks_, writer);
        PrintField("admin", hasAdmin, admin_, writer);
        PrintField("decks", decks_, writer);
        PrintField("accountType", hasAccountType, accountType_, writer);
        PrintField("seasonsToReward", seasonsToReward_, writer);
        PrintField("hash", hasHash, hash_, writer);
      }

      #region Static Methods
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static PlayerAccountLoadedEvent ParseFrom(pb::ByteString data) {
        // Each parse overload follows the same path: a fresh builder, a merge of the whole input,
        // and then BuildParsed. The registry overloads pass the registry down to unknown-field
        // handling.
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static PlayerAccountLoadedEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static PlayerAccountLoadedEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static PlayerAccountLoadedEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static PlayerAccountLoadedEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static PlayerAccountLoadedEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static PlayerAccountLoadedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        // The delimited forms read a length prefix before the message, so several messages can
        // follow one another on one stream.
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static PlayerAccountLoadedEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static PlayerAccountLoadedEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static PlayerAccountLoadedEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
    #endregion
      #region Builder
      /// <summary>
      /// A builder from CreateBuilder(prototype) or ToBuilder starts out pointing at the prototype
      /// itself, marked read-only. The copy is made lazily on the first write.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayerAccountLoadedEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerAccountLoadedEvent, Builder> {
        /// <summary>
        /// Lets methods on the base builder return this derived builder, so calls can be chained.
        /// </summary>
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts on the shared DefaultInstance, marked read-only, so the first write copies and
        /// the default is never changed.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(PlayerAccountLoadedEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// When true, result may be shared with DefaultInstance, a prototype, or a message already
        /// returned by BuildPartial, and it must be copied before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayerAccountLoadedEvent result;
        
        /// <summary>
        /// Copy-on-write step that every mutator calls first. For example, with a builder made from
        /// prototype P, the first SetKamas(5) creates a new instance, clears the flag and merges
        /// P's fields into it, and only then sets kamas. P is left unchanged. The nested MergeFrom
        /// calls PrepareBuilder again, but the flag is already false by then, so it does not
        /// recurse. If this step were skipped, writes would land in a shared message.
        /// </summary>
        private PlayerAccountLoadedEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerAccountLoadedEvent original = result;
            result = new PlayerAccountLoadedEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          // Reads result directly without calling PrepareBuilder, so checking does not force a
          // copy.
          get { return result.IsInitialized; }
        }
        
        protected override PlayerAccountLoadedEvent MessageBeingBuilt {
          // Goes through PrepareBuilder so that base-class code writing into the message gets a
          // private copy.
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          // Drops the reference instead of emptying the instance, so messages built earlier keep
          // their contents.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        public override Builder Clone() {
          // While result is read-only, both builders can share it, because each one copies before
          // writing. Otherwise the fields are copied now, so two builders never write to one
          // instance.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override PlayerAccountLoadedEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerAccountLoadedEvent.DefaultInstance; }
        }
        
        public override PlayerAccountLoadedEvent BuildPartial() {
          // A second call with no writes in between returns the same instance without copying. No
          // IsInitialized check is made here.
          if (resultIsReadOnly) {
            return result;
          }
          // Sets the flag before returning, so any later write through this builder copies first
          // and leaves the returned message unchanged.
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          // Messages of this exact type take the typed field-by-field merge below. Any other type
          // goes to the base implementation.
          if (other is PlayerAccountLoadedEvent) {
            return MergeFrom((PlayerAccountLoadedEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(PlayerAccountLoadedEvent other) {
          // The DefaultInstance is compared by reference. Merging it changes nothing and skips the
          // copy.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerAccountLoadedEvent.DefaultInstance) return this;
          // Scalar and string fields that are set in other overwrite the ones here. SeasonRank is
          // merged field by field. The repeated lists are appended, never replaced.
          PrepareBuilder();
          if (other.HasNickName) {
            NickName = other.NickName;
          }
          if (other.HasSeasonRank) {
            MergeSeasonRank(other.SeasonRank);
          }
          if (other.HasTutorialStep) {
            TutorialStep = other.TutorialStep;
          }
          if (other.HasKamas) {
            Kamas = other.Kamas;
          }
          if (other.HasSelectedCardBack) {
            SelectedCardBack = other.SelectedCardBack;
          }
          // Appending keeps existing elements. For example, [1,2] here merged with [3] from other
          // gives [1,2,3]. Empty lists are skipped.
          if (other.godDecksUnlocked_.Count != 0) {
            result.godDecksUnlocked_.Add(other.godDecksUnlocked_);
          }
          if (other.godLockButPlayable_.Count != 0) {
            result.godLockButPlayable_.Add(other.godLockButPlayable_);
          }
          if (other.HasClientPrefs) {
            ClientPrefs = other.ClientPrefs;
          }
          if (other.HasFragments) {
            Fragments = other.Fragments;
          }
          if (other.HasWheelTokens) {
            WheelTokens = other.WheelTokens;
          }
          if (other.tutorialBlocks_.Count != 0) {
            result.tutorialBlocks_.Add(other.tutorialBlocks_);
          }
          if (other.HasAdmin) {
            Admin = other.Admin;
          }
          if (other.decks_.Count != 0) {
            result.decks_.Add(other.decks_);
          }
          if (other.HasAccountType) {
            AccountType = other.AccountType;
          }
          if (other.seasonsToReward_.Count != 0) {
            result.seasonsToReward_.Add(other.seasonsToReward_);
          }
          if (other.HasHash) {
            Hash = other.Hash;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // Uses an empty registry, so any extension data is treated as unknown fields.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until ReadTag returns false at the end of input. Every field read assigns
        /// into result, so PrepareBuilder must run first.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Tag 0 with a field name comes from inputs that identify fields by name. The name is
            // binary-searched with ordinal comparison, so _playerAccountLoadedEventFieldNames must
            // be sorted that way. The index found then picks the tag at the same position in
            // _playerAccountLoadedEventFieldTags.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playerAccountLoadedEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerAccountLoadedEventFieldTags[field_ordinal];
              else {
                // A name that does not match is passed to ParseUnknownField, and the loop moves to
                // the next field without reaching the switch.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // Each tag is the field number shifted left by three, ORed with the wire type. For
            // example, 10 = (1<<3)|2 is nickName, length-delimited, and 24 = (3<<3)|0 is
            // tutorialStep as a varint.
            switch (tag) {
              case 0: {
                // A tag still 0 here was not produced by a name lookup, so the input is rejected.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is being read as a group, and control
                // returns to the enclosing reader. Any other unrecognised tag goes to
                // ParseUnknownField.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // The reader writes into the field through ref and returns whether it read a
                // value. The has-flag is taken from that return value.
                result.hasNickName = input.ReadString(ref result.nickName_);
                break;
              }
              case 18: {
                // If seasonRank is already set, the incoming bytes are merged into it rather than
                // replacing it. So field 2 appearing twice in the input yields the combination of
                // both occurrences.
                PlayerPublicProtocol.PlayerRankInfo.Builder subBuilder = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.CreateBuilder();
                if (result.hasSeasonRank) {
                  subBuilder.MergeFrom(SeasonRank);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // Assigns through the property setter, which calls SetSeasonRank, runs its null
                // check and sets the has-flag.
                SeasonRank = subBuilder.BuildPartial();
                break;
              }
              case 24: {
                result.hasTutorialStep = input.ReadInt32(ref result.tutorialStep_);
                break;
              }
              case 32: {
                result.hasKamas = input.ReadInt32(ref result.kamas_);
                break;
              }
              case 40: {
                // 40 = (5<<3)|0. The card back is read as an unsigned varint into a uint.
                result.hasSelectedCardBack = input.ReadUInt32(ref result.selectedCardBack_);
                break;
              }
              // Field 6 accepts two encodings. 48 is a single varint element, and 50 is a packed
              // length-delimited run of elements. Both append to the list.
              case 48:
              case 50: {
                input.ReadInt32Array(tag, field_name, result.godDecksUnlocked_);
                break;
              }
              case 56:
              case 58: {
                input.ReadInt32Array(tag, field_name, result.godLockButPlayable_);
                break;
              }
              case 66: {
                result.hasClientPrefs = input.ReadString(ref result.clientPrefs_);
                break;
              }
              case 72: {
                result.hasFragments = input.ReadInt32(ref result.fragments_);
                break;
              }
              case 80: {
                result.hasWheelTokens = input.ReadInt32(ref result.wheelTokens_);
                break;
              }
              case 88:
              case 90: {
                input.ReadInt32Array(tag, field_name, result.tutorialBlocks_);
                break;
              }
              case 96: {
                result.hasAdmin = input.ReadBool(ref result.admin_);
                break;
              }
              case 106: {
                // 106 = (13<<3)|2. Each occurrence parses one DeckInfo, using its DefaultInstance
                // as the prototype, and appends it to decks_.
                input.ReadMessageArray(tag, field_name, result.decks_, global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo.DefaultInstance, extensionRegistry);
                break;
              }
              case 114: {
                result.hasAccountType = input.ReadString(ref result.accountType_);
                break;
              }
              case 120:
              // 120 and 122 are field 15, single and packed. Both append to seasonsToReward_.
              case 122: {
                input.ReadInt32Array(tag, field_name, result.seasonsToReward_);
                break;
              }
              // 128 = 16<<3. The field number is high enough that the tag needs a two-byte varint.
              case 128: {
                result.hasHash = input.ReadInt32(ref result.hash_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        #region Properties
        /// <summary>
        /// Has-flags and getters read result directly and never copy. Only the setters and clearers
        /// go through PrepareBuilder.
        /// </summary>
        public bool HasNickName {
          get { return result.hasNickName; }
        }
        public string NickName {
          get { return result.NickName; }
          set { SetNickName(value); }
        }
        /// <summary>
        /// Null is rejected. To unset the field, call ClearNickName, which clears the flag and
        /// resets the value to "".
        /// </summary>
        public Builder SetNickName(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasNickName = true;
          result.nickName_ = value;
          return this;
        }
        public Builder ClearNickName() {
          PrepareBuilder();
          result.hasNickName = false;
          result.nickName_ = "";
          return this;
        }
        
        public bool HasSeasonRank {
          get { return result.hasSeasonRank; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo SeasonRank {
          get { return result.SeasonRank; }
          set { SetSeasonRank(value); }
        }
        public Builder SetSeasonRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasSeasonRank = true;
          result.seasonRank_ = value;
          return this;
        }
        /// <summary>
        /// Stores the result of Build() on the passed builder, not the builder itself.
        /// </summary>
        public Builder SetSeasonRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasSeasonRank = true;
          result.seasonRank_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// If a non-default rank is already set, value is merged into a builder over the existing
        /// rank. CreateBuilder(existing) starts read-only, so the existing object is not changed.
        /// Otherwise value is stored as is. For example, an existing rank with field A set, merged
        /// with a value with field B set, ends with both fields set.
        /// </summary>
        public Builder MergeSeasonRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasSeasonRank &&
              result.seasonRank_ != global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.DefaultInstance) {
            result.seasonRank_ = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.CreateBuilder(result.seasonRank_).MergeFrom(value).BuildPartial();
          } else {
            result.seasonRank_ = value;
          }
          result.hasSeasonRank = true;
          return this;
        }
        public Builder ClearSeasonRank() {
          PrepareBuilder();
          result.hasSeasonRank = false;
          // Clears both the flag and the stored reference.
          result.seasonRank_ = null;
          return this;
        }
        
        public bool HasTutorialStep {
          get { return result.hasTutorialStep; }
        }
        public int TutorialStep {
          get { return result.TutorialStep; }
          set { SetTutorialStep(value); }
        }
        public Builder SetTutorialStep(int value) {
          PrepareBuilder();
          result.hasTutorialStep = true;
          result.tutorialStep_ = value;
          return this;
        }
        public Builder ClearTutorialStep() {
          PrepareBuilder();
          result.hasTutorialStep = false;
          result.tutorialStep_ = 0;
          return this;
        }
        
        public bool HasKamas {
          get { return result.hasKamas; }
        }
        public int Kamas {
          get { return result.Kamas; }
          set { SetKamas(value); }
        }
        public Builder SetKamas(int value) {
          PrepareBuilder();
          result.hasKamas = true;
          result.kamas_ = value;
          return this;
        }
        public Builder ClearKamas() {
          PrepareBuilder();
          result.hasKamas = false;
          result.kamas_ = 0;
          return this;
        }
        
        public bool HasSelectedCardBack {
          get { return result.hasSelectedCardBack; }
        }
        /// <summary>
        /// Marked this way because uint is not a CLS-compliant type.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public uint SelectedCardBack {
          get { return result.SelectedCardBack; }
          set { SetSelectedCardBack(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetSelectedCardBack(uint value) {
          PrepareBuilder();
          result.hasSelectedCardBack = true;
          result.selectedCardBack_ = value;
          return this;
        }
        public Builder ClearSelectedCardBack() {
          PrepareBuilder();
          result.hasSelectedCardBack = false;
          result.selectedCardBack_ = 0;
          return this;
        }
        
        /// <summary>
        /// Calls PrepareBuilder because callers may change the returned list. The count and index
        /// getters below read result directly and do not copy.
        /// </summary>
        public pbc::IPopsicleList<int> GodDecksUnlockedList {
          get { return PrepareBuilder().godDecksUnlocked_; }
        }
        public int GodDecksUnlockedCount {
          get { return result.GodDecksUnlockedCount; }
        }
        public int GetGodDecksUnlocked(int index) {
          return result.GetGodDecksUnlocked(index);
        }
        public Builder SetGodDecksUnlocked(int index, int value) {
          // Replaces the element at index in the private copy. Adding to the list is done through
          // the Add methods.
          PrepareBuilder();
          result.godDecksUnlocked_[index] = value;
          return this;
        }
        public Builder AddGodDecksUnlocked(int value) {
          PrepareBuilder();
          result.godDecksUnlocked_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends every element of values in enumeration order.
        /// </summary>
        public Builder AddRangeGodDecksUnlocked(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.godDecksUnlocked_.Add(values);
          return this;
        }
        public Builder ClearGodDecksUnlocked() {
          // Empties only the private copy. Messages already built keep their lists.
          PrepareBuilder();
          result.godDecksUnlocked_.Clear();
          return this;
        }
        
        public pbc::IPopsicleList<int> GodLockButPlayableList {
          get { return PrepareBuilder().godLockButPlayable_; }
        }
        public int GodLockButPlayableCount {
          get { return result.GodLockButPlayableCount; }
        }
        public int GetGodLockButPlayable(int index) {
          return result.GetGodLockButPlayable(index);
        }
        public Builder SetGodLockButPlayable(int index, int value) {
          PrepareBuilder();
          result.godLockButPlayable_[index] = value;
          return this;
        }
        public Builder AddGodLockButPlayable(int value) {
          PrepareBuilder();
          result.godLockButPlayable_.Add(value);
          return this;
        }
        public Builder AddRangeGodLockButPlayable(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.godLockButPlayable_.Add(values);
          return this;
        }
        public Builder ClearGodLockButPlayable() {
          PrepareBuilder();
          result.godLockButPlayable_.Clear();
          return this;
        }
        
        public bool HasClientPrefs {
          get { return result.hasClientPrefs; }
        }
        public string ClientPrefs {
          get { return result.ClientPrefs; }
          set { SetClientPrefs(value); }
        }
        public Builder SetClientPrefs(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasClientPrefs = true;
          result.clientPrefs_ = value;
          return this;
        }
        public Builder ClearClientPrefs() {
          PrepareBuilder();
          result.hasClientPrefs = false;
          result.clientPrefs_ = "";
          return this;
        }
        
        public bool HasFragments {
          get { return result.hasFragments; }
        }
        public int Fragments {
          get { return result.Fragments; }
          set { SetFragments(value); }
        }
        public Builder SetFragments(int value) {
          PrepareBuilder();
          result.hasFragments = true;
          result.fragments_ = value;
          return this;
        }
        public Builder ClearFragments() {
          PrepareBuilder();
          result.hasFragments = false;
          result.fragments_ = 0;
          return this;
        }
        
        public bool HasWheelTokens {
          get { return result.hasWheelTokens; }
        }
        public int WheelTokens {
          get { return result.WheelTokens; }
          set { SetWheelTokens(value); }
        }
        public Builder SetWheelTokens(int value) {
          PrepareBuilder();
          result.hasWheelTokens = true;
          result.wheelTokens_ = value;
          return this;
        }
        public Builder ClearWheelTokens() {
          PrepareBuilder();
          result.hasWheelTokens = false;
          result.wheelTokens_ = 0;
          return this;
        }
        
        /// <summary>
        /// Follows the same copy-before-return rule as GodDecksUnlockedList, because the list may
        /// be changed by the caller.
        /// </summary>
        public pbc::IPopsicleList<int> TutorialBlocksList {
          get { return PrepareBuilder().tutorialBlocks_; }
        }
        public int TutorialBlocksCount {
          get { return result.TutorialBlocksCount; }
        }
        public int GetTutorialBlocks(int index) {
          return result.GetTutorialBlocks(index);
        }
        public Builder SetTutorialBlocks(int index, int value) {
          PrepareBuilder();
          result.tutorialBlocks_[index] = value;
          return this;
        }
        /// <summary>
        /// Appends one element after making sure the builder owns its instance.
        /// </summary>
        public Builder AddTutorialBlocks(int value) {
          PrepareBuilder();
          result.tutorialBlocks_.Add(value);
          return this;
        }
        #endregion
      }
      #endregion
      
    }

  }
}
