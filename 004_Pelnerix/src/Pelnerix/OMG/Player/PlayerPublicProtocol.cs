/*
 * Defines protocol buffer message types for player data, and lets them be parsed, built,
 * serialized, compared and hashed. PlayerRankInfo.Builder reads tagged fields from a coded stream
 * into its pending result. Its setter and clear methods keep each field's presence flag in step
 * with its value. PlayerAccountLoadedEvent is a message whose required fields are checked by
 * IsInitialized and whose byte size is computed once and memoized. Its WriteTo emits fields in
 * ascending field-number order, and it reads SerializedSize first because that pass also stores
 * the packed-list lengths the writer needs.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class PlayerRankInfo : pb::GeneratedMessageLite<PlayerRankInfo, PlayerRankInfo.Builder> {
      #region Builder
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerRankInfo, Builder> {
        #region MergeFrom from input
        /// <summary>
        /// Reads tag after tag until the stream reports no more, storing each known field into
        /// result and setting its presence flag. A field seen twice keeps the last value read.
        /// Returns this so calls can be chained, and returns early when an end-group tag closes an
        /// enclosing group.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // PrepareBuilder runs before result is touched, here and in every setter and clear
          // method below.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name comes from input that identifies fields by name instead of
            // number. The name is mapped to its numeric tag so the same switch handles both forms.
            if(tag == 0 && field_name != null) {
              // BinarySearch with ordinal comparison only finds a name if the names array is
              // sorted in ordinal order and the tags array is parallel to it.
              int field_ordinal = global::System.Array.BinarySearch(_playerRankInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
              if (field_ordinal >= 0)
                tag = _playerRankInfoFieldTags[field_ordinal];
              else {
                // An unrecognized name is handed to ParseUnknownField, and the loop moves on to
                // the next tag without entering the switch.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // Default is listed before the known tags; in C# the order of case labels does not
            // affect which one matches.
            switch (tag) {
              case 0: {
                // Tag 0 without a matching name cannot identify any field, so parsing stops with
                // an exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was embedded as a group, so control returns
                // to the caller that is reading the group.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other tag that this message does not define goes to ParseUnknownField.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Each case value is field number times 8 plus wire type 0 (varint): 8 is field 1,
              // 16 is field 2, and so on up to 48 for field 6.
              case 8: {
                result.hasXp = input.ReadInt32(ref result.xp_);
                break;
              }
              case 16: {
                result.hasLevel = input.ReadInt32(ref result.level_);
                break;
              }
              case 24: {
                result.hasFloorXpForLevel = input.ReadInt32(ref result.floorXpForLevel_);
                break;
              }
              case 32: {
                result.hasCeilXPForLevel = input.ReadInt32(ref result.ceilXPForLevel_);
                break;
              }
              case 40: {
                // Field 5 is the only 64-bit field here; its tag 40 is 5 * 8 + 0.
                result.hasRank = input.ReadInt64(ref result.rank_);
                break;
              }
              case 48: {
                result.hasBestLevel = input.ReadInt32(ref result.bestLevel_);
                break;
              }
            }
          }
          
          // Reached when ReadTag returns false, meaning the input is exhausted.
          return this;
        }
        #endregion
        
        
        #region Properties
        /// <summary>
        /// HasXp reports whether Xp was set or parsed. It is false again after ClearXp, even though
        /// Xp then reads 0.
        /// </summary>
        public bool HasXp {
          get { return result.hasXp; }
        }
        public int Xp {
          get { return result.Xp; }
          set { SetXp(value); }
        }
        public Builder SetXp(int value) {
          PrepareBuilder();
          result.hasXp = true;
          result.xp_ = value;
          return this;
        }
        /// <summary>
        /// Clearing resets both the flag and the value, so a cleared field and a never-set field
        /// look the same to the Has and value getters.
        /// </summary>
        public Builder ClearXp() {
          PrepareBuilder();
          result.hasXp = false;
          result.xp_ = 0;
          return this;
        }
        
        public bool HasLevel {
          get { return result.hasLevel; }
        }
        public int Level {
          get { return result.Level; }
          set { SetLevel(value); }
        }
        public Builder SetLevel(int value) {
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
        
        public bool HasFloorXpForLevel {
          get { return result.hasFloorXpForLevel; }
        }
        public int FloorXpForLevel {
          get { return result.FloorXpForLevel; }
          set { SetFloorXpForLevel(value); }
        }
        public Builder SetFloorXpForLevel(int value) {
          PrepareBuilder();
          result.hasFloorXpForLevel = true;
          result.floorXpForLevel_ = value;
          return this;
        }
        public Builder ClearFloorXpForLevel() {
          PrepareBuilder();
          result.hasFloorXpForLevel = false;
          result.floorXpForLevel_ = 0;
          return this;
        }
        
        public bool HasCeilXPForLevel {
          get { return result.hasCeilXPForLevel; }
        }
        public int CeilXPForLevel {
          get { return result.CeilXPForLevel; }
          set { SetCeilXPForLevel(value); }
        }
        public Builder SetCeilXPForLevel(int value) {
          PrepareBuilder();
          result.hasCeilXPForLevel = true;
          result.ceilXPForLevel_ = value;
          return this;
        }
        public Builder ClearCeilXPForLevel() {
          PrepareBuilder();
          result.hasCeilXPForLevel = false;
          result.ceilXPForLevel_ = 0;
          return this;
        }
        
        public bool HasRank {
          get { return result.hasRank; }
        }
        /// <summary>
        /// Rank is a long, unlike the int fields around it, and ClearRank resets it to 0L.
        /// </summary>
        public long Rank {
          get { return result.Rank; }
          set { SetRank(value); }
        }
        public Builder SetRank(long value) {
          PrepareBuilder();
          result.hasRank = true;
          result.rank_ = value;
          return this;
        }
        public Builder ClearRank() {
          PrepareBuilder();
          result.hasRank = false;
          result.rank_ = 0L;
          return this;
        }
        
        public bool HasBestLevel {
          get { return result.hasBestLevel; }
        }
        public int BestLevel {
          get { return result.BestLevel; }
          set { SetBestLevel(value); }
        }
        public Builder SetBestLevel(int value) {
          PrepareBuilder();
          result.hasBestLevel = true;
          result.bestLevel_ = value;
          return this;
        }
        public Builder ClearBestLevel() {
          PrepareBuilder();
          result.hasBestLevel = false;
          result.bestLevel_ = 0;
          return this;
        }
        #endregion
        
      }
      #endregion
    }
    
    public sealed partial class PlayerAccountLoadedEvent : pb::GeneratedMessageLite<PlayerAccountLoadedEvent, PlayerAccountLoadedEvent.Builder> {
      /// <summary>
      /// Shared empty instance returned by DefaultInstance; MakeReadOnly is applied before it is
      /// stored.
      /// </summary>
      private static readonly PlayerAccountLoadedEvent defaultInstance = new PlayerAccountLoadedEvent().MakeReadOnly();
      /// <summary>
      /// Field names sorted in ordinal order. WriteTo picks entries by index, so inserting a name
      /// shifts the indexes used there.
      /// </summary>
      private static readonly string[] _playerAccountLoadedEventFieldNames = new string[] { "accountType", "admin", "clientPrefs", "decks", "fragments", "godDecksUnlocked", "godLockButPlayable", "hash", "kamas", "nickName", "seasonRank", "seasonsToReward", "selectedCardBack", "tutorialBlocks", "tutorialStep", "wheelTokens" };
      /// <summary>
      /// Tag for the name at the same index, encoded as field number times 8 plus wire type. For
      /// example, accountType is 114 = 14 * 8 + 2 (length-delimited) and admin is 96 = 12 * 8 + 0
      /// (varint). seasonsToReward is 120 = 15 * 8 + 0 because that list is written unpacked, while
      /// the other int lists use wire type 2.
      /// </summary>
      private static readonly uint[] _playerAccountLoadedEventFieldTags = new uint[] { 114, 96, 66, 106, 72, 50, 58, 128, 32, 10, 18, 120, 40, 90, 24, 80 };

      /// <summary>
      /// Identifier returned by MessageId.
      /// </summary>
      public const string _messageId = "230a2eb4-d94b-4524-bb7a-6aa8d16d8474";
      #region Nested types
      #endregion
      
      #region Constructors

      /// <summary>
      /// Reading PlayerPublicProtocol.Descriptor makes the runtime run the outer class's static
      /// initialization before this type is used. The comparison result itself is discarded.
      /// </summary>
      static PlayerAccountLoadedEvent() {
        object.ReferenceEquals(PlayerPublicProtocol.Descriptor, null);
      }
      #endregion
      
      public static PlayerAccountLoadedEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayerAccountLoadedEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override PlayerAccountLoadedEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return _messageId; } }

      /// <summary>
      /// Field numbers feed the tag arithmetic used in parsing and writing: NickName, number 1,
      /// written as a length-delimited string, gets tag 1 * 8 + 2 = 10.
      /// </summary>
      public const int NickNameFieldNumber = 1;
      private bool hasNickName;
      private string nickName_ = "";
      public bool HasNickName {
        get { return hasNickName; }
      }
      public string NickName {
        get { return nickName_; }
      }
      
      public const int SeasonRankFieldNumber = 2;
      private bool hasSeasonRank;
      /// <summary>
      /// May stay null. The SeasonRank getter substitutes PlayerRankInfo.DefaultInstance, so
      /// readers of the property never get null.
      /// </summary>
      private global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo seasonRank_;
      public bool HasSeasonRank {
        get { return hasSeasonRank; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo SeasonRank {
        get { return seasonRank_ ?? global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.DefaultInstance; }
      }
      
      public const int TutorialStepFieldNumber = 3;
      private bool hasTutorialStep;
      private int tutorialStep_;
      public bool HasTutorialStep {
        get { return hasTutorialStep; }
      }
      public int TutorialStep {
        get { return tutorialStep_; }
      }
      
      public const int KamasFieldNumber = 4;
      private bool hasKamas;
      private int kamas_;
      public bool HasKamas {
        get { return hasKamas; }
      }
      public int Kamas {
        get { return kamas_; }
      }
      
      public const int SelectedCardBackFieldNumber = 5;
      private bool hasSelectedCardBack;
      private uint selectedCardBack_;
      public bool HasSelectedCardBack {
        get { return hasSelectedCardBack; }
      }
      [global::System.CLSCompliant(false)]
      public uint SelectedCardBack {
        get { return selectedCardBack_; }
      }
      
      public const int GodDecksUnlockedFieldNumber = 6;
      /// <summary>
      /// Repeated int field written packed. The memoized size beside it holds the byte length of
      /// the packed data and is filled in by SerializedSize.
      /// </summary>
      private pbc::PopsicleList<int> godDecksUnlocked_ = new pbc::PopsicleList<int>();
      private int godDecksUnlockedMemoizedSerializedSize;
      /// <summary>
      /// Callers get a read-only wrapper over the backing list.
      /// </summary>
      public scg::IList<int> GodDecksUnlockedList {
        get { return pbc::Lists.AsReadOnly(godDecksUnlocked_); }
      }
      public int GodDecksUnlockedCount {
        get { return godDecksUnlocked_.Count; }
      }
      public int GetGodDecksUnlocked(int index) {
        return godDecksUnlocked_[index];
      }
      
      public const int GodLockButPlayableFieldNumber = 7;
      private pbc::PopsicleList<int> godLockButPlayable_ = new pbc::PopsicleList<int>();
      private int godLockButPlayableMemoizedSerializedSize;
      public scg::IList<int> GodLockButPlayableList {
        get { return pbc::Lists.AsReadOnly(godLockButPlayable_); }
      }
      public int GodLockButPlayableCount {
        get { return godLockButPlayable_.Count; }
      }
      public int GetGodLockButPlayable(int index) {
        return godLockButPlayable_[index];
      }
      
      public const int ClientPrefsFieldNumber = 8;
      private bool hasClientPrefs;
      private string clientPrefs_ = "";
      public bool HasClientPrefs {
        get { return hasClientPrefs; }
      }
      public string ClientPrefs {
        get { return clientPrefs_; }
      }
      
      public const int FragmentsFieldNumber = 9;
      private bool hasFragments;
      private int fragments_;
      public bool HasFragments {
        get { return hasFragments; }
      }
      public int Fragments {
        get { return fragments_; }
      }
      
      public const int WheelTokensFieldNumber = 10;
      private bool hasWheelTokens;
      private int wheelTokens_;
      public bool HasWheelTokens {
        get { return hasWheelTokens; }
      }
      public int WheelTokens {
        get { return wheelTokens_; }
      }
      
      public const int TutorialBlocksFieldNumber = 11;
      private pbc::PopsicleList<int> tutorialBlocks_ = new pbc::PopsicleList<int>();
      private int tutorialBlocksMemoizedSerializedSize;
      public scg::IList<int> TutorialBlocksList {
        get { return pbc::Lists.AsReadOnly(tutorialBlocks_); }
      }
      public int TutorialBlocksCount {
        get { return tutorialBlocks_.Count; }
      }
      public int GetTutorialBlocks(int index) {
        return tutorialBlocks_[index];
      }
      
      public const int AdminFieldNumber = 12;
      private bool hasAdmin;
      private bool admin_;
      public bool HasAdmin {
        get { return hasAdmin; }
      }
      public bool Admin {
        get { return admin_; }
      }
      
      public const int DecksFieldNumber = 13;
      private pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo> decks_ = new pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo>();
      public scg::IList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo> DecksList {
        get { return decks_; }
      }
      public int DecksCount {
        get { return decks_.Count; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo GetDecks(int index) {
        return decks_[index];
      }
      
      public const int AccountTypeFieldNumber = 14;
      private bool hasAccountType;
      private string accountType_ = "";
      public bool HasAccountType {
        get { return hasAccountType; }
      }
      public string AccountType {
        get { return accountType_; }
      }
      
      public const int SeasonsToRewardFieldNumber = 15;
      /// <summary>
      /// Written as one tagged value per element, so unlike the other int lists it has no memoized
      /// packed size.
      /// </summary>
      private pbc::PopsicleList<int> seasonsToReward_ = new pbc::PopsicleList<int>();
      public scg::IList<int> SeasonsToRewardList {
        get { return pbc::Lists.AsReadOnly(seasonsToReward_); }
      }
      public int SeasonsToRewardCount {
        get { return seasonsToReward_.Count; }
      }
      public int GetSeasonsToReward(int index) {
        return seasonsToReward_[index];
      }
      
      public const int HashFieldNumber = 16;
      private bool hasHash;
      private int hash_;
      public bool HasHash {
        get { return hasHash; }
      }
      public int Hash {
        get { return hash_; }
      }
      
      /// <summary>
      /// Every scalar and string field except SelectedCardBack is required, and so is SeasonRank.
      /// Repeated fields may be empty, but the nested SeasonRank and each DeckInfo must themselves
      /// be initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasNickName) return false;
          if (!hasSeasonRank) return false;
          if (!hasTutorialStep) return false;
          if (!hasKamas) return false;
          if (!hasClientPrefs) return false;
          if (!hasFragments) return false;
          if (!hasWheelTokens) return false;
          if (!hasAdmin) return false;
          if (!hasAccountType) return false;
          if (!hasHash) return false;
          // Goes through the property, so if seasonRank_ is null the default instance is checked
          // instead.
          if (!SeasonRank.IsInitialized) return false;
          foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo element in DecksList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // The result is not used here. Computing SerializedSize, however, stores the three packed
        // data lengths that WritePackedInt32Array needs below; without this call those fields
        // would keep whatever they held before.
        int size = SerializedSize;
        // Names are picked by index in the sorted names array, so field 1 (nickName) uses index 9,
        // not 0.
        string[] field_names = _playerAccountLoadedEventFieldNames;
        // Fields are written in ascending field-number order, and optional fields only when their
        // presence flag is set.
        if (hasNickName) {
          output.WriteString(1, field_names[9], NickName);
        }
        if (hasSeasonRank) {
          output.WriteMessage(2, field_names[10], SeasonRank);
        }
        if (hasTutorialStep) {
          output.WriteInt32(3, field_names[14], TutorialStep);
        }
        if (hasKamas) {
          output.WriteInt32(4, field_names[8], Kamas);
        }
        if (hasSelectedCardBack) {
          output.WriteUInt32(5, field_names[12], SelectedCardBack);
        }
        // Packed lists are skipped when empty, so an empty list writes nothing at all.
        if (godDecksUnlocked_.Count > 0) {
          output.WritePackedInt32Array(6, field_names[5], godDecksUnlockedMemoizedSerializedSize, godDecksUnlocked_);
        }
        if (godLockButPlayable_.Count > 0) {
          output.WritePackedInt32Array(7, field_names[6], godLockButPlayableMemoizedSerializedSize, godLockButPlayable_);
        }
        if (hasClientPrefs) {
          output.WriteString(8, field_names[2], ClientPrefs);
        }
        if (hasFragments) {
          output.WriteInt32(9, field_names[4], Fragments);
        }
        if (hasWheelTokens) {
          output.WriteInt32(10, field_names[15], WheelTokens);
        }
        if (tutorialBlocks_.Count > 0) {
          output.WritePackedInt32Array(11, field_names[13], tutorialBlocksMemoizedSerializedSize, tutorialBlocks_);
        }
        if (hasAdmin) {
          output.WriteBool(12, field_names[1], Admin);
        }
        // Each DeckInfo is written as its own tagged, length-delimited message.
        if (decks_.Count > 0) {
          output.WriteMessageArray(13, field_names[3], decks_);
        }
        if (hasAccountType) {
          output.WriteString(14, field_names[0], AccountType);
        }
        // Unpacked: WriteInt32Array gives every element its own tag.
        if (seasonsToReward_.Count > 0) {
          output.WriteInt32Array(15, field_names[11], seasonsToReward_);
        }
        if (hasHash) {
          output.WriteInt32(16, field_names[7], Hash);
        }
      }
      
      /// <summary>
      /// -1 means the size has not been computed yet; any real size is 0 or more.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          // After the first call, the stored size is returned without recomputing.
          if (size != -1) return size;
          
          size = 0;
          if (hasNickName) {
            size += pb::CodedOutputStream.ComputeStringSize(1, NickName);
          }
          if (hasSeasonRank) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, SeasonRank);
          }
          if (hasTutorialStep) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, TutorialStep);
          }
          if (hasKamas) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, Kamas);
          }
          if (hasSelectedCardBack) {
            size += pb::CodedOutputStream.ComputeUInt32Size(5, SelectedCardBack);
          }
          {
            // A packed list costs its data bytes, plus one tag byte, plus a varint length prefix.
            // For {1, 300}: 1 takes one byte and 300 takes two, so dataSize is 3 and the field
            // adds 3 + 1 + 1 = 5 bytes.
            int dataSize = 0;
            foreach (int element in GodDecksUnlockedList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // An empty list adds no tag or length, matching WriteTo, which skips it.
            if (godDecksUnlocked_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            // Stored even when zero, so WriteTo writes the length that matches this pass.
            godDecksUnlockedMemoizedSerializedSize = dataSize;
          }
          {
            int dataSize = 0;
            foreach (int element in GodLockButPlayableList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            if (godLockButPlayable_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            godLockButPlayableMemoizedSerializedSize = dataSize;
          }
          if (hasClientPrefs) {
            size += pb::CodedOutputStream.ComputeStringSize(8, ClientPrefs);
          }
          if (hasFragments) {
            size += pb::CodedOutputStream.ComputeInt32Size(9, Fragments);
          }
          if (hasWheelTokens) {
            size += pb::CodedOutputStream.ComputeInt32Size(10, WheelTokens);
          }
          {
            int dataSize = 0;
            foreach (int element in TutorialBlocksList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            if (tutorialBlocks_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            tutorialBlocksMemoizedSerializedSize = dataSize;
          }
          if (hasAdmin) {
            size += pb::CodedOutputStream.ComputeBoolSize(12, Admin);
          }
          // Each deck adds its own tag, length prefix and body, as computed by ComputeMessageSize.
          foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo element in DecksList) {
            size += pb::CodedOutputStream.ComputeMessageSize(13, element);
          }
          if (hasAccountType) {
            size += pb::CodedOutputStream.ComputeStringSize(14, AccountType);
          }
          {
            int dataSize = 0;
            foreach (int element in SeasonsToRewardList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // Each element carries a one-byte tag (120 fits in one varint byte), so Count adds one
            // byte per element. For {2, 3} this gives 2 data bytes plus 2 tag bytes, 4 in total.
            size += seasonsToReward_.Count;
          }
          // Field 16's tag, 128, needs two varint bytes; ComputeInt32Size counts them.
          if (hasHash) {
            size += pb::CodedOutputStream.ComputeInt32Size(16, Hash);
          }
          // Stored so the early return above serves later calls.
          memoizedSerializedSize = size;
          return size;
        }
      }
      #region Constructors
      /// <summary>
      /// Private, so no code outside this type and its nested types can create an instance.
      /// </summary>
      private PlayerAccountLoadedEvent() { }
      #endregion
      
      #region Object methods
      #region GetHashCode / Equals / ToString
      /// <summary>
      /// Starts from the type's hash and XORs in each set field and every list element. XOR ignores
      /// order, so lists [1, 2] and [2, 1] hash alike, and two equal elements cancel each other
      /// out. Equals still tells such messages apart.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        
        // Unset fields are left out, so a field's value only affects the hash when its flag is
        // set.
        if (hasNickName) hash ^= nickName_.GetHashCode();
        if (hasSeasonRank) hash ^= seasonRank_.GetHashCode();
        if (hasTutorialStep) hash ^= tutorialStep_.GetHashCode();
        if (hasKamas) hash ^= kamas_.GetHashCode();
        if (hasSelectedCardBack) hash ^= selectedCardBack_.GetHashCode();
        foreach(int i in godDecksUnlocked_)
          hash ^= i.GetHashCode();
        foreach(int i in godLockButPlayable_)
          hash ^= i.GetHashCode();
        if (hasClientPrefs) hash ^= clientPrefs_.GetHashCode();
        if (hasFragments) hash ^= fragments_.GetHashCode();
        if (hasWheelTokens) hash ^= wheelTokens_.GetHashCode();
        foreach(int i in tutorialBlocks_)
          hash ^= i.GetHashCode();
        if (hasAdmin) hash ^= admin_.GetHashCode();
        foreach(global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo i in decks_)
          hash ^= i.GetHashCode();
        if (hasAccountType) hash ^= accountType_.GetHashCode();
        foreach(int i in seasonsToReward_)
          hash ^= i.GetHashCode();
        if (hasHash) hash ^= hash_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Two messages are equal when every presence flag matches, set values are equal, and each
      /// list has the same length with equal elements in the same order.
      /// </summary>
      public override bool Equals(object obj) {
        PlayerAccountLoadedEvent other = obj as PlayerAccountLoadedEvent;
        // Null, or an object of another type, is never equal.
        if (other == null) return false;
        // The value is compared only when both sides have the field, so values stored behind unset
        // flags are ignored.
        if (hasNickName != other.hasNickName || (hasNickName && !nickName_.Equals(other.nickName_))) return false;
        if (hasSeasonRank != other.hasSeasonRank || (hasSeasonRank && !seasonRank_.Equals(other.seasonRank_))) return false;
        if (hasTutorialStep != other.hasTutorialStep || (hasTutorialStep && !tutorialStep_.Equals(other.tutorialStep_))) return false;
        if (hasKamas != other.hasKamas || (hasKamas && !kamas_.Equals(other.kamas_))) return false;
        if (hasSelectedCardBack != other.hasSelectedCardBack || (hasSelectedCardBack && !selectedCardBack_.Equals(other.selectedCardBack_))) return false;
        // The lengths are checked before the loop, so indexing the other message's list cannot go
        // out of range.
        if(godDecksUnlocked_.Count != other.godDecksUnlocked_.Count) return false;
        for (int ix=0; ix < godDecksUnlocked_.Count; ix++) {
          if (!godDecksUnlocked_[ix].Equals(other.godDecksUnlocked_[ix])) return false;
        }
        if(godLockButPlayable_.Count != other.godLockButPlayable_.Count) return false;
        for (int ix=0; ix < godLockButPlayable_.Count; ix++) {
          if (!godLockButPlayable_[ix].Equals(other.godLockButPlayable_[ix])) return false;
        }
        if (hasClientPrefs != other.hasClientPrefs || (hasClientPrefs && !clientPrefs_.Equals(other.clientPrefs_))) return false;
        if (hasFragments != other.hasFragments || (hasFragments && !fragments_.Equals(other.fragments_))) return false;
        if (hasWheelTokens != other.hasWheelTokens || (hasWheelTokens && !wheelTokens_.Equals(other.wheelTokens_))) return false;
        if(tutorialBlocks_.Count != other.tutorialBlocks_.Count) return false;
        for (int ix=0; ix < tutorialBlocks_.Count; ix++) {
          if (!tutorialBlocks_[ix].Equals(other.tutorialBlocks_[ix])) return false;
        }
        if (hasAdmin != other.hasAdmin || (hasAdmin && !admin_.Equals(other.admin_))) return false;
        if(decks_.Count != other.decks_.Count) return false;
        for (int ix=0; ix < decks_.Count; ix++) {
          // Nested DeckInfo messages are compared through their own Equals.
          if (!decks_[ix].Equals(other.decks_[ix])) return false;
        }
        if (hasAccountType != other.hasAccountType || (hasAccountType && !accountType_.Equals(other.accountType_))) return false;
        if(seasonsToReward_.Count != other.seasonsToReward_.Count) return false;
        for (int ix=0; ix < seasonsToReward_.Count; ix++) {
          if (!seasonsToReward_[ix].Equals(other.seasonsToReward_[ix])) return false;
        }
        if (hasHash != other.hasHash || (hasHash && !hash_.Equals(other.hash_))) return false;
        return true;
      }
      
      #endregion
      
      #endregion
      
    }
    #endregion
    
  }
}

#endregion Designer generated code
