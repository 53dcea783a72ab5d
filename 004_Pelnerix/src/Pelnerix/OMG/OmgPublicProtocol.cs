/*
 * Defines three protocol-buffer messages on the Google.ProtocolBuffers lite runtime: a fatal error
 * carrying an id string, a player profile with counters, a ranking and a list of customisation
 * slots, and a service notice with a type, a translation key and its arguments, and French and
 * English text. Each message is read-only once built and is made through its nested Builder, which
 * starts from a shared frozen default instance and copies it on its first write. Parsing runs from
 * ParseFrom through Builder.MergeFrom to BuildParsed. Writing reads SerializedSize, then WriteTo
 * emits every field whose presence flag is set.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class OmgPublicProtocol {
    /// <summary>
    /// Set to null by the static constructor and not assigned anywhere else here; the message
    /// classes read it only so that this class's static constructor runs before theirs.
    /// </summary>
    internal static readonly object Descriptor;
    static OmgPublicProtocol() {
      Descriptor = null;
    }
    #region Static variables
    #endregion
    /// <summary>
    /// Registers nothing, because none of the messages here declare extensions, so the registry
    /// passed in is left unchanged.
    /// </summary>
    public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
    }
    #region Messages
    /// <summary>
    /// Message with one required string field, id. IsInitialized stays false until the id is set,
    /// so parsing input that lacks it fails at BuildParsed.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class FatalError : global::Google.ProtocolBuffers.GeneratedMessageLite<FatalError, FatalError.Builder> {
      /// <summary>
      /// Shared empty instance that every new Builder starts from. It is never written, because
      /// builders copy it through PrepareBuilder before making any change.
      /// </summary>
      private static readonly FatalError defaultInstance = new FatalError().MakeReadOnly();
      /// <summary>
      /// Field names in ordinal order for the binary search in Builder.MergeFrom, parallel to
      /// _fatalErrorFieldTags. WriteTo indexes this array to label each field it writes.
      /// </summary>
      private static readonly string[] _fatalErrorFieldNames = new string[] { "id" };
      /// <summary>
      /// Wire tag for each name above, computed as field number shifted left three bits plus wire
      /// type. For id, field 1 with length-delimited type 2, that gives (1 &lt;&lt; 3) | 2 = 10.
      /// </summary>
      private static readonly uint[] _fatalErrorFieldTags = new uint[] { 10 };
      /// <summary>
      /// Fixed literal returned by MessageId; its content is not interpreted anywhere in this
      /// class.
      /// </summary>
      public const string _messageId = "ef65509c-c251-494a-9d5c-e05a4e56c4b5";
      #region Constructors
      private FatalError() {  }
      #endregion
      #region Statics
      /// <summary>
      /// Reading OmgPublicProtocol.Descriptor forces the outer class's static constructor to run
      /// before this type is used; the comparison result is thrown away.
      /// </summary>
      static FatalError() {
        object.ReferenceEquals(global::Pelnerix.OMG.OmgPublicProtocol.Descriptor, null);
      }
      #endregion
      public static FatalError DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override FatalError DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override FatalError ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int IdFieldNumber = 1;
      /// <summary>
      /// hasId records presence apart from id_, so an id explicitly set to the empty string still
      /// counts as present. It is then written, sized and compared in Equals like any other value.
      /// </summary>
      private bool hasId;
      private string id_ = "";
      public bool HasId {
        get { return hasId; }
      }
      public string Id {
        get { return id_; }
      }
      
      public override bool IsInitialized {
        get {
          if (!hasId) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes only fields whose presence flag is set. Reading SerializedSize first fills
      /// memoizedSerializedSize before any bytes go out.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _fatalErrorFieldNames;
        if (hasId) {
          output.WriteString(1, field_names[0], Id);
        }
      }
      
      /// <summary>
      /// -1 means the size has not been computed yet. A real encoded size is never negative, so
      /// this marker can't be mistaken for a result.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Sums the encoded size of each present field and caches the total. For Id "abc" that is one
      /// tag byte, one length byte and three bytes of text, giving 5; an unset id gives 0.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasId) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Id);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Starts from the type's hash, then XORs in the hash of each present field. Equal messages
      /// have the same flags and values, so they always get the same hash.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasId) hash ^= id_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Equal only when presence flags match and, if an id is present, both ids are equal by
      /// ordinal comparison. A null argument or an object of another type yields false.
      /// </summary>
      public override bool Equals(object obj) {
        FatalError other = obj as FatalError;
        if (other == null) return false;
        if (hasId != other.hasId || (hasId && !id_.Equals(other.id_))) return false;

        return true;
      }
      
      /// <summary>
      /// PrintField receives the presence flag, so an absent id is left out of the text form.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("id", hasId, id_, writer);
      }
      #region MergeFrom
      /// <summary>
      /// Each ParseFrom overload creates a fresh Builder, merges the whole input into it and
      /// finishes with BuildParsed. BuildParsed reports a parse error when a required field is
      /// missing rather than returning a partial message.
      /// </summary>
      public static FatalError ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static FatalError ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static FatalError ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static FatalError ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static FatalError ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static FatalError ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited variants read a length prefix first and consume only that many bytes, so
      /// several messages can be read one after another from the same stream.
      /// </summary>
      public static FatalError ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static FatalError ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static FatalError ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static FatalError ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      #endregion
      
      /// <summary>
      /// FatalError has no repeated fields, so there is nothing to freeze; the instance stays
      /// unchanged once no builder holds it as writable.
      /// </summary>
      private FatalError MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance and copies it on its first change, so this message is
      /// never modified.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(FatalError prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Mutable front for one FatalError, holding result and resultIsReadOnly. While the flag is
      /// true, result may be shared with others: the default instance, a prototype, or a message
      /// already returned by BuildPartial. It must be copied before any write.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<FatalError, Builder> {
        private bool resultIsReadOnly;
        private FatalError result;

        /// <summary>
        /// Starts from the shared default without allocating; the first setter or merge allocates a
        /// private copy.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }

        internal Builder(FatalError cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copy-on-write guard called before every mutation. When result is shared, it allocates a
        /// new message, clears the flag, and only then merges the old contents in. The order
        /// matters because MergeFrom calls PrepareBuilder again; with the flag still true that call
        /// would recurse without end. Merging the default instance returns at once and leaves the
        /// new message empty.
        /// </summary>
        private FatalError PrepareBuilder() {
          if (resultIsReadOnly) {
            FatalError original = result;
            result = new FatalError();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// Delegates to the message's own required-field check, so it is true only once Id has been
        /// set on this builder.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Returns a writable message, allocating the private copy first if result is still shared.
        /// </summary>
        protected override FatalError MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops all fields by pointing back at the shared default; nothing is allocated until the
        /// next write.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A read-only result can be shared by both builders, because neither writes to it without
        /// copying first. A writable result is instead merged into a fresh builder, so the two
        /// builders don't share one mutable message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override FatalError DefaultInstanceForType {
          get { return global::Pelnerix.OMG.OmgPublicProtocol.FatalError.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns without checking required fields. Marking result read-only here hands the
        /// message off: any later write to this builder goes through PrepareBuilder and copies it
        /// first. A second call returns the same instance.
        /// </summary>
        public override FatalError BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Messages of any other type fall through to the base class merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is FatalError) {
            return MergeFrom((FatalError) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Singular fields present in other overwrite this builder's values, and absent ones leave
        /// them untouched. Merging the default instance is detected by reference before
        /// PrepareBuilder runs, so it does not even make a copy.
        /// </summary>
        public override Builder MergeFrom(FatalError other) {
          if (other == global::Pelnerix.OMG.OmgPublicProtocol.FatalError.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasId) {
            Id = other.Id;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until the input ends or an end-group tag appears, merging each known field
        /// into result. If a field appears twice, the last value wins.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a field name comes from input that identifies fields by name. The
            // name is mapped to its numeric tag through the sorted _fatalErrorFieldNames; for
            // example, "id" is index 0 and becomes tag 10. Unknown names go to ParseUnknownField
            // and the loop moves on.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_fatalErrorFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _fatalErrorFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // A real zero tag is not valid in the wire format, so it raises an invalid-tag
              // error.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was read as a nested group and its end has
                // been reached, so control returns to the caller without reading further.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other tag is a field this message does not know. ParseUnknownField consumes
                // it so the following fields can still be read.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // ReadString fills id_ through the ref and returns whether a value was read; that
                // result becomes the presence flag.
                result.hasId = input.ReadString(ref result.id_);
                break;
              }
            }
          }
          return this;
        }
        
        
        public bool HasId {
          get { return result.hasId; }
        }
        public string Id {
          get { return result.Id; }
          set { SetId(value); }
        }
        /// <summary>
        /// Null is rejected before PrepareBuilder, so a failed call leaves the builder unchanged.
        /// The empty string is accepted and marks the field present.
        /// </summary>
        public Builder SetId(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasId = true;
          result.id_ = value;
          return this;
        }
        /// <summary>
        /// Restores the unset state: the flag becomes false and id_ goes back to the empty default,
        /// so Equals and SerializedSize treat the id as never set.
        /// </summary>
        public Builder ClearId() {
          PrepareBuilder();
          result.hasId = false;
          result.id_ = "";
          return this;
        }
      }
    }
    
    /// <summary>
    /// Profile message. nickName, level, victoryCount and defeatCount are required; cardBack and
    /// ranking are optional; field 7 holds a repeated list of SelectedCustomisationSlot messages.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class PlayerProfile : global::Google.ProtocolBuffers.GeneratedMessageLite<PlayerProfile, PlayerProfile.Builder> {
      private static readonly PlayerProfile defaultInstance = new PlayerProfile().MakeReadOnly();
      /// <summary>
      /// Names in ordinal order for the binary search in MergeFrom. This order differs from
      /// field-number order, so WriteTo looks each name up by index; for example, nickName, field
      /// 1, sits at index 4.
      /// </summary>
      private static readonly string[] _playerProfileFieldNames = new string[] { "cardBack", "custom", "defeatCount", "level", "nickName", "ranking", "victoryCount" };
      /// <summary>
      /// Parallel to the names, with tag = (field number &lt;&lt; 3) | wire type. Varint fields use
      /// type 0, so level, field 2, gives 16. nickName and custom are length-delimited type 2,
      /// giving 10 and (7 &lt;&lt; 3) | 2 = 58.
      /// </summary>
      private static readonly uint[] _playerProfileFieldTags = new uint[] { 24, 58, 40, 16, 10, 48, 32 };
      #region Constructors
      private PlayerProfile() {  }
      #endregion
      #region Statics
      static PlayerProfile() {
        object.ReferenceEquals(global::Pelnerix.OMG.OmgPublicProtocol.Descriptor, null);
      }
      #endregion
      public static PlayerProfile DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayerProfile DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override PlayerProfile ThisMessage {
        get { return this; }
      }

      /// <summary>
      /// Returns null, whereas FatalError and ServiceMessage each return a fixed id string.
      /// </summary>
      public override string MessageId {
        get { return null; }
      }
      
      public const int NickNameFieldNumber = 1;
      private bool hasNickName;
      private string nickName_ = "";
      public bool HasNickName {
        get { return hasNickName; }
      }
      public string NickName {
        get { return nickName_; }
      }
      
      public const int LevelFieldNumber = 2;
      private bool hasLevel;
      private int level_;
      public bool HasLevel {
        get { return hasLevel; }
      }
      public int Level {
        get { return level_; }
      }
      
      public const int CardBackFieldNumber = 3;
      private bool hasCardBack;
      /// <summary>
      /// Stored as uint and read and written as an unsigned varint. The accessors carry
      /// CLSCompliant(false) because uint is not CLS-compliant.
      /// </summary>
      private uint cardBack_;
      public bool HasCardBack {
        get { return hasCardBack; }
      }
      [global::System.CLSCompliant(false)]
      public uint CardBack {
        get { return cardBack_; }
      }
      
      public const int VictoryCountFieldNumber = 4;
      private bool hasVictoryCount;
      private int victoryCount_;
      public bool HasVictoryCount {
        get { return hasVictoryCount; }
      }
      public int VictoryCount {
        get { return victoryCount_; }
      }
      
      public const int DefeatCountFieldNumber = 5;
      private bool hasDefeatCount;
      private int defeatCount_;
      public bool HasDefeatCount {
        get { return hasDefeatCount; }
      }
      public int DefeatCount {
        get { return defeatCount_; }
      }
      
      public const int RankingFieldNumber = 6;
      private bool hasRanking;
      /// <summary>
      /// A 64-bit value written as a varint, so a large or negative ranking takes up to ten bytes.
      /// </summary>
      private long ranking_;
      public bool HasRanking {
        get { return hasRanking; }
      }
      public long Ranking {
        get { return ranking_; }
      }
      
      public const int CustomFieldNumber = 7;
      /// <summary>
      /// A repeated field has no presence flag: an empty list means absent. MakeReadOnly freezes
      /// the list, so once the message is built, changes through CustomList are rejected.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> custom_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot>();
      public scg::IList<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> CustomList {
        get { return custom_; }
      }
      public int CustomCount {
        get { return custom_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot GetCustom(int index) {
        return custom_[index];
      }
      
      /// <summary>
      /// Besides the four required scalars, every nested slot must itself be initialized. cardBack,
      /// ranking and an empty list don't affect the result.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasNickName) return false;
          if (!hasLevel) return false;
          if (!hasVictoryCount) return false;
          if (!hasDefeatCount) return false;
          foreach (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot element in CustomList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      /// <summary>
      /// Writes the fields in field-number order, 1 through 7; an empty custom list writes nothing.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _playerProfileFieldNames;
        if (hasNickName) {
          output.WriteString(1, field_names[4], NickName);
        }
        if (hasLevel) {
          output.WriteInt32(2, field_names[3], Level);
        }
        if (hasCardBack) {
          output.WriteUInt32(3, field_names[0], CardBack);
        }
        if (hasVictoryCount) {
          output.WriteInt32(4, field_names[6], VictoryCount);
        }
        if (hasDefeatCount) {
          output.WriteInt32(5, field_names[2], DefeatCount);
        }
        if (hasRanking) {
          output.WriteInt64(6, field_names[5], Ranking);
        }
        // Each slot is written as its own tag-58 entry with a length prefix ahead of its bytes.
        if (custom_.Count > 0) {
          output.WriteMessageArray(7, field_names[1], custom_);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasNickName) {
            size += pb::CodedOutputStream.ComputeStringSize(1, NickName);
          }
          // Int32 sizes sign-extend negatives, so a negative level or counter costs ten value
          // bytes plus the tag byte. Level 5, by contrast, costs one tag byte plus one value byte,
          // 2 in total.
          if (hasLevel) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, Level);
          }
          if (hasCardBack) {
            size += pb::CodedOutputStream.ComputeUInt32Size(3, CardBack);
          }
          if (hasVictoryCount) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, VictoryCount);
          }
          if (hasDefeatCount) {
            size += pb::CodedOutputStream.ComputeInt32Size(5, DefeatCount);
          }
          if (hasRanking) {
            size += pb::CodedOutputStream.ComputeInt64Size(6, Ranking);
          }
          // Each slot adds its tag byte, its length prefix and its own encoded size.
          foreach (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot element in CustomList) {
            size += pb::CodedOutputStream.ComputeMessageSize(7, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// XORs the type hash with the hash of each present scalar and of every slot. Slot order
      /// doesn't change the hash while Equals compares in order; the two stay consistent because
      /// equal messages still hash alike.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasNickName) hash ^= nickName_.GetHashCode();
        if (hasLevel) hash ^= level_.GetHashCode();
        if (hasCardBack) hash ^= cardBack_.GetHashCode();
        if (hasVictoryCount) hash ^= victoryCount_.GetHashCode();
        if (hasDefeatCount) hash ^= defeatCount_.GetHashCode();
        if (hasRanking) hash ^= ranking_.GetHashCode();
        foreach(object o in custom_)
          hash ^= o.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Compares presence and value field by field. The slot lists must also have the same length
      /// and pairwise equal elements in the same order.
      /// </summary>
      public override bool Equals(object obj) {
        PlayerProfile other = obj as PlayerProfile;
        if (other == null) return false;
        if (hasNickName != other.hasNickName || (hasNickName && !nickName_.Equals(other.nickName_))) return false;
        if (hasLevel != other.hasLevel || (hasLevel && !level_.Equals(other.level_))) return false;
        if (hasCardBack != other.hasCardBack || (hasCardBack && !cardBack_.Equals(other.cardBack_))) return false;
        if (hasVictoryCount != other.hasVictoryCount || (hasVictoryCount && !victoryCount_.Equals(other.victoryCount_))) return false;
        if (hasDefeatCount != other.hasDefeatCount || (hasDefeatCount && !defeatCount_.Equals(other.defeatCount_))) return false;
        if (hasRanking != other.hasRanking || (hasRanking && !ranking_.Equals(other.ranking_))) return false;
        if(custom_.Count != other.custom_.Count) return false;
        for (int ix = 0; ix < custom_.Count; ix++)
          if (!custom_[ix].Equals(other.custom_[ix])) return false;

        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("nickName", hasNickName, nickName_, writer);
        PrintField("level", hasLevel, level_, writer);
        PrintField("cardBack", hasCardBack, cardBack_, writer);
        PrintField("victoryCount", hasVictoryCount, victoryCount_, writer);
        PrintField("defeatCount", hasDefeatCount, defeatCount_, writer);
        PrintField("ranking", hasRanking, ranking_, writer);
        PrintField("custom", custom_, writer);
      }
      #region MergeFrom
      /// <summary>
      /// Same parse path as FatalError: fresh builder, full merge, then BuildParsed. Input missing
      /// a required scalar or holding an uninitialized slot is rejected.
      /// </summary>
      public static PlayerProfile ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerProfile ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerProfile ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerProfile ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerProfile ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerProfile ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerProfile ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static PlayerProfile ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerProfile ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerProfile ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      #endregion
      
      /// <summary>
      /// Freezes the custom list so it can't be changed after the message is built. The scalar
      /// fields need no freezing because only builders write them.
      /// </summary>
      private PlayerProfile MakeReadOnly() {
        custom_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayerProfile prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<PlayerProfile, Builder> {
        private bool resultIsReadOnly;
        private PlayerProfile result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }

        internal Builder(PlayerProfile cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// When copying, MergeFrom appends the original's slots to the new message's empty list, so
        /// the copy owns a fresh list rather than the frozen one.
        /// </summary>
        private PlayerProfile PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerProfile original = result;
            result = new PlayerProfile();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override PlayerProfile MessageBeingBuilt {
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
        
        public override PlayerProfile DefaultInstanceForType {
          get { return global::Pelnerix.OMG.OmgPublicProtocol.PlayerProfile.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezing the list through MakeReadOnly protects the returned message. This builder can't
        /// reach that list again without first copying in PrepareBuilder.
        /// </summary>
        public override PlayerProfile BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayerProfile) {
            return MergeFrom((PlayerProfile) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Scalars present in other overwrite this builder's values. Custom slots are appended
        /// after the ones already here rather than replacing them, so merging a profile with 2
        /// slots into a builder holding 1 gives 3.
        /// </summary>
        public override Builder MergeFrom(PlayerProfile other) {
          if (other == global::Pelnerix.OMG.OmgPublicProtocol.PlayerProfile.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasNickName) {
            NickName = other.NickName;
          }
          if (other.HasLevel) {
            Level = other.Level;
          }
          if (other.HasCardBack) {
            CardBack = other.CardBack;
          }
          if (other.HasVictoryCount) {
            VictoryCount = other.VictoryCount;
          }
          if (other.HasDefeatCount) {
            DefeatCount = other.DefeatCount;
          }
          if (other.HasRanking) {
            Ranking = other.Ranking;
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
        /// Same loop as FatalError's. Fields given by name are mapped through the sorted name
        /// table, tag 0 is invalid, an end-group tag stops the read, and unknown tags are skipped.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // For example, the name "victoryCount" is found at index 6 and becomes tag 32; it
              // then goes through the switch as if it had been read from binary input.
              int field_ordinal = global::System.Array.BinarySearch(_playerProfileFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerProfileFieldTags[field_ordinal];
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
                result.hasNickName = input.ReadString(ref result.nickName_);
                break;
              }
              case 16: {
                // The return value of ReadInt32 becomes the presence flag, so a decoded zero still
                // marks level as present.
                result.hasLevel = input.ReadInt32(ref result.level_);
                break;
              }
              case 24: {
                result.hasCardBack = input.ReadUInt32(ref result.cardBack_);
                break;
              }
              case 32: {
                result.hasVictoryCount = input.ReadInt32(ref result.victoryCount_);
                break;
              }
              case 40: {
                result.hasDefeatCount = input.ReadInt32(ref result.defeatCount_);
                break;
              }
              case 48: {
                result.hasRanking = input.ReadInt64(ref result.ranking_);
                break;
              }
              case 58: {
                // Each tag-58 entry appends parsed slots to result.custom_, using the slot's
                // default instance as the prototype. Repeated entries accumulate rather than
                // replace.
                input.ReadMessageArray(tag, field_name, result.custom_, global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          return this;
        }
        
        
        public bool HasNickName {
          get { return result.hasNickName; }
        }
        public string NickName {
          get { return result.NickName; }
          set { SetNickName(value); }
        }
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
        
        public bool HasLevel {
          get { return result.hasLevel; }
        }
        public int Level {
          get { return result.Level; }
          set { SetLevel(value); }
        }
        /// <summary>
        /// A value type needs no null check; any int, including a negative one, is stored and marks
        /// the field present.
        /// </summary>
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
        
        public bool HasCardBack {
          get { return result.hasCardBack; }
        }
        [global::System.CLSCompliant(false)]
        public uint CardBack {
          get { return result.CardBack; }
          set { SetCardBack(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetCardBack(uint value) {
          PrepareBuilder();
          result.hasCardBack = true;
          result.cardBack_ = value;
          return this;
        }
        public Builder ClearCardBack() {
          PrepareBuilder();
          result.hasCardBack = false;
          result.cardBack_ = 0;
          return this;
        }
        
        public bool HasVictoryCount {
          get { return result.hasVictoryCount; }
        }
        public int VictoryCount {
          get { return result.VictoryCount; }
          set { SetVictoryCount(value); }
        }
        public Builder SetVictoryCount(int value) {
          PrepareBuilder();
          result.hasVictoryCount = true;
          result.victoryCount_ = value;
          return this;
        }
        public Builder ClearVictoryCount() {
          PrepareBuilder();
          result.hasVictoryCount = false;
          result.victoryCount_ = 0;
          return this;
        }
        
        public bool HasDefeatCount {
          get { return result.hasDefeatCount; }
        }
        public int DefeatCount {
          get { return result.DefeatCount; }
          set { SetDefeatCount(value); }
        }
        public Builder SetDefeatCount(int value) {
          PrepareBuilder();
          result.hasDefeatCount = true;
          result.defeatCount_ = value;
          return this;
        }
        public Builder ClearDefeatCount() {
          PrepareBuilder();
          result.hasDefeatCount = false;
          result.defeatCount_ = 0;
          return this;
        }
        
        public bool HasRanking {
          get { return result.hasRanking; }
        }
        public long Ranking {
          get { return result.Ranking; }
          set { SetRanking(value); }
        }
        public Builder SetRanking(long value) {
          PrepareBuilder();
          result.hasRanking = true;
          result.ranking_ = value;
          return this;
        }
        public Builder ClearRanking() {
          PrepareBuilder();
          result.hasRanking = false;
          result.ranking_ = 0L;
          return this;
        }
        
        /// <summary>
        /// Calls PrepareBuilder before returning the list, so callers edit this builder's private
        /// copy rather than a frozen or shared list.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> CustomList {
          get { return PrepareBuilder().custom_; }
        }
        /// <summary>
        /// Reads result without copying, so counting and indexing never allocate.
        /// </summary>
        public int CustomCount {
          get { return result.CustomCount; }
        }
        public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot GetCustom(int index) {
          return result.GetCustom(index);
        }
        /// <summary>
        /// The index must lie between 0 and CustomCount - 1. This replaces an existing slot and
        /// can't append one.
        /// </summary>
        public Builder SetCustom(int index, global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.custom_[index] = value;
          return this;
        }
        /// <summary>
        /// Stores the message returned by builderForValue.Build(), not the builder itself.
        /// </summary>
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
        /// Appends every element of values to the list, in order.
        /// </summary>
        public Builder AddRangeCustom(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> values) {
          PrepareBuilder();
          result.custom_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the private list. On a builder still pointing at the default, PrepareBuilder
        /// first makes a copy, which is then cleared.
        /// </summary>
        public Builder ClearCustom() {
          PrepareBuilder();
          result.custom_.Clear();
          return this;
        }
      }
    }
    
    /// <summary>
    /// Service notice with a required messageType, an optional translationKey with repeated string
    /// arguments, and optional French and English text.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ServiceMessage : global::Google.ProtocolBuffers.GeneratedMessageLite<ServiceMessage, ServiceMessage.Builder> {
      private static readonly ServiceMessage defaultInstance = new ServiceMessage().MakeReadOnly();
      /// <summary>
      /// Ordinal order puts textEn before textFr and translationArgs before translationKey, and
      /// WriteTo indexes the names accordingly; for example, textFr, field 4, is index 2.
      /// </summary>
      private static readonly string[] _serviceMessageFieldNames = new string[] { "messageType", "textEn", "textFr", "translationArgs", "translationKey" };
      /// <summary>
      /// Tags follow (field number &lt;&lt; 3) | wire type. messageType, field 1, is a varint enum
      /// giving 8; the strings are length-delimited, so textEn, field 5, gives (5 &lt;&lt; 3) | 2 =
      /// 42.
      /// </summary>
      private static readonly uint[] _serviceMessageFieldTags = new uint[] { 8, 42, 34, 26, 18 };
      public const string _messageId = "aeb85445-4f7e-4235-8fac-e3bd38ae5890";
      #region Constructors
      private ServiceMessage() {  }
      #endregion
      #region Statics
      static ServiceMessage() {
        object.ReferenceEquals(global::Pelnerix.OMG.OmgPublicProtocol.Descriptor, null);
      }
      #endregion
      public static ServiceMessage DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ServiceMessage DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ServiceMessage ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }
      
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        /// <summary>
        /// The enum has no zero member, so messageType_ starts at INFO explicitly, and
        /// ClearMessageType also resets to INFO.
        /// </summary>
        public enum MessageType {
          INFO = 1,
          ALERT = 2,
        }
        
      }
      #endregion
      
      public const int MessageTypeFieldNumber = 1;
      private bool hasMessageType;
      /// <summary>
      /// Holds INFO by default, but hasMessageType stays false until the type is set or parsed, so
      /// an unset type still fails IsInitialized.
      /// </summary>
      private global::Pelnerix.OMG.OmgPublicProtocol.ServiceMessage.Types.MessageType messageType_ = global::Pelnerix.OMG.OmgPublicProtocol.ServiceMessage.Types.MessageType.INFO;
      public bool HasMessageType {
        get { return hasMessageType; }
      }
      public global::Pelnerix.OMG.OmgPublicProtocol.ServiceMessage.Types.MessageType MessageType {
        get { return messageType_; }
      }
      
      public const int TranslationKeyFieldNumber = 2;
      private bool hasTranslationKey;
      private string translationKey_ = "";
      public bool HasTranslationKey {
        get { return hasTranslationKey; }
      }
      public string TranslationKey {
        get { return translationKey_; }
      }
      
      public const int TranslationArgsFieldNumber = 3;
      private pbc::PopsicleList<string> translationArgs_ = new pbc::PopsicleList<string>();
      /// <summary>
      /// Returns a read-only wrapper over the list, so callers can't edit a message's arguments
      /// through this property.
      /// </summary>
      public scg::IList<string> TranslationArgsList {
        get { return pbc::Lists.AsReadOnly(translationArgs_); }
      }
      public int TranslationArgsCount {
        get { return translationArgs_.Count; }
      }
      public string GetTranslationArgs(int index) {
        return translationArgs_[index];
      }
      
      public const int TextFrFieldNumber = 4;
      private bool hasTextFr;
      private string textFr_ = "";
      public bool HasTextFr {
        get { return hasTextFr; }
      }
      public string TextFr {
        get { return textFr_; }
      }
      
      public const int TextEnFieldNumber = 5;
      private bool hasTextEn;
      private string textEn_ = "";
      public bool HasTextEn {
        get { return hasTextEn; }
      }
      public string TextEn {
        get { return textEn_; }
      }
      
      public override bool IsInitialized {
        get {
          if (!hasMessageType) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _serviceMessageFieldNames;
        if (hasMessageType) {
          // The enum is written as its number: INFO as 1 and ALERT as 2.
          output.WriteEnum(1, field_names[0], (int) MessageType, MessageType);
        }
        if (hasTranslationKey) {
          output.WriteString(2, field_names[4], TranslationKey);
        }
        // Each argument gets its own tag-26 entry; an empty list writes nothing.
        if (translationArgs_.Count > 0) {
          output.WriteStringArray(3, field_names[3], translationArgs_);
        }
        if (hasTextFr) {
          output.WriteString(4, field_names[2], TextFr);
        }
        if (hasTextEn) {
          output.WriteString(5, field_names[1], TextEn);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasMessageType) {
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) MessageType);
          }
          if (hasTranslationKey) {
            size += pb::CodedOutputStream.ComputeStringSize(2, TranslationKey);
          }
          {
            // dataSize adds the length prefix and UTF-8 bytes of each argument. One tag byte per
            // element is added after, since tag 26 fits in a single byte. For ["a", "bc"] that is
            // (1+1) + (1+2) = 5, plus 2 tag bytes, giving 7.
            int dataSize = 0;
            foreach (string element in TranslationArgsList) {
              dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
            }
            size += dataSize;
            size += 1 * translationArgs_.Count;
          }
          if (hasTextFr) {
            size += pb::CodedOutputStream.ComputeStringSize(4, TextFr);
          }
          if (hasTextEn) {
            size += pb::CodedOutputStream.ComputeStringSize(5, TextEn);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Argument hashes are XORed in regardless of position, while Equals compares arguments in
      /// order; equal messages still always hash alike.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasMessageType) hash ^= messageType_.GetHashCode();
        if (hasTranslationKey) hash ^= translationKey_.GetHashCode();
        foreach(object o in translationArgs_)
          hash ^= o.GetHashCode();
        if (hasTextFr) hash ^= textFr_.GetHashCode();
        if (hasTextEn) hash ^= textEn_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Each singular field must match in presence and value. The arguments must match in count
      /// and in order, compared as ordinal strings.
      /// </summary>
      public override bool Equals(object obj) {
        ServiceMessage other = obj as ServiceMessage;
        if (other == null) return false;
        if (hasMessageType != other.hasMessageType || (hasMessageType && !messageType_.Equals(other.messageType_))) return false;
        if (hasTranslationKey != other.hasTranslationKey || (hasTranslationKey && !translationKey_.Equals(other.translationKey_))) return false;
        if(translationArgs_.Count != other.translationArgs_.Count) return false;
        for (int ix = 0; ix < translationArgs_.Count; ix++)
          if (!translationArgs_[ix].Equals(other.translationArgs_[ix])) return false;
        if (hasTextFr != other.hasTextFr || (hasTextFr && !textFr_.Equals(other.textFr_))) return false;
        if (hasTextEn != other.hasTextEn || (hasTextEn && !textEn_.Equals(other.textEn_))) return false;

        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("messageType", hasMessageType, messageType_, writer);
        PrintField("translationKey", hasTranslationKey, translationKey_, writer);
        PrintField("translationArgs", translationArgs_, writer);
        PrintField("textFr", hasTextFr, textFr_, writer);
        PrintField("textEn", hasTextEn, textEn_, writer);
      }
      #region MergeFrom
      public static ServiceMessage ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ServiceMessage ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ServiceMessage ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ServiceMessage ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ServiceMessage ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ServiceMessage ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static ServiceMessage ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static ServiceMessage ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static ServiceMessage ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ServiceMessage ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      #endregion
      
      /// <summary>
      /// Freezes translationArgs_; the other fields are singular and only builders write them.
      /// </summary>
      private ServiceMessage MakeReadOnly() {
        translationArgs_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ServiceMessage prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<ServiceMessage, Builder> {
        private bool resultIsReadOnly;
        private ServiceMessage result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }

        internal Builder(ServiceMessage cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copies through MergeFrom, which appends the original's arguments to the new message's
        /// own list.
        /// </summary>
        private ServiceMessage PrepareBuilder() {
          if (resultIsReadOnly) {
            ServiceMessage original = result;
            result = new ServiceMessage();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ServiceMessage MessageBeingBuilt {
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
        
        public override ServiceMessage DefaultInstanceForType {
          get { return global::Pelnerix.OMG.OmgPublicProtocol.ServiceMessage.DefaultInstance; }
        }
        
        public override ServiceMessage BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ServiceMessage) {
            return MergeFrom((ServiceMessage) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Singular fields present in other overwrite this builder's values, while arguments are
        /// appended: merging ["x"] into a builder holding ["a", "b"] yields ["a", "b", "x"].
        /// </summary>
        public override Builder MergeFrom(ServiceMessage other) {
          if (other == global::Pelnerix.OMG.OmgPublicProtocol.ServiceMessage.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasMessageType) {
            MessageType = other.MessageType;
          }
          if (other.HasTranslationKey) {
            TranslationKey = other.TranslationKey;
          }
          if (other.translationArgs_.Count != 0) {
            result.translationArgs_.Add(other.translationArgs_);
          }
          if (other.HasTextFr) {
            TextFr = other.TextFr;
          }
          if (other.HasTextEn) {
            TextEn = other.TextEn;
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
              int field_ordinal = global::System.Array.BinarySearch(_serviceMessageFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _serviceMessageFieldTags[field_ordinal];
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
                object unknown;
                pb::IEnumLite enum_value = null;
                pb::EnumLiteMap<global::Pelnerix.OMG.OmgPublicProtocol.ServiceMessage.Types.MessageType> mapping = new pb::EnumLiteMap<global::Pelnerix.OMG.OmgPublicProtocol.ServiceMessage.Types.MessageType>();
                // ReadEnum uses the mapping to accept only numbers defined in MessageType. A known
                // number is stored and marks the field present. Any other number comes back
                // through unknown and leaves messageType_ and hasMessageType as they were.
                if (input.ReadEnum(ref enum_value, out unknown, mapping)) {
                  result.messageType_ = (global::Pelnerix.OMG.OmgPublicProtocol.ServiceMessage.Types.MessageType) enum_value.Number;
                  result.hasMessageType = true;
                } else if(unknown is int) {
                }
                break;
              }
              case 18: {
                result.hasTranslationKey = input.ReadString(ref result.translationKey_);
                break;
              }
              case 26: {
                // Appends every argument read for tag 26; repeated entries accumulate.
                input.ReadStringArray(tag, field_name, result.translationArgs_);
                break;
              }
              case 34: {
                result.hasTextFr = input.ReadString(ref result.textFr_);
                break;
              }
              case 42: {
                result.hasTextEn = input.ReadString(ref result.textEn_);
                break;
              }
            }
          }
          return this;
        }
        
        
        public bool HasMessageType {
          get { return result.hasMessageType; }
        }
        public global::Pelnerix.OMG.OmgPublicProtocol.ServiceMessage.Types.MessageType MessageType {
          get { return result.MessageType; }
          set { SetMessageType(value); }
        }
        /// <summary>
        /// Enums are value types, so there is no null check. Setting INFO marks the field present
        /// even though INFO is also the default value.
        /// </summary>
        public Builder SetMessageType(global::Pelnerix.OMG.OmgPublicProtocol.ServiceMessage.Types.MessageType value) {
          PrepareBuilder();
          result.hasMessageType = true;
          result.messageType_ = value;
          return this;
        }
        public Builder ClearMessageType() {
          PrepareBuilder();
          result.hasMessageType = false;
          result.messageType_ = global::Pelnerix.OMG.OmgPublicProtocol.ServiceMessage.Types.MessageType.INFO;
          return this;
        }
        
        public bool HasTranslationKey {
          get { return result.hasTranslationKey; }
        }
        public string TranslationKey {
          get { return result.TranslationKey; }
          set { SetTranslationKey(value); }
        }
        public Builder SetTranslationKey(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasTranslationKey = true;
          result.translationKey_ = value;
          return this;
        }
        public Builder ClearTranslationKey() {
          PrepareBuilder();
          result.hasTranslationKey = false;
          result.translationKey_ = "";
          return this;
        }
        
        /// <summary>
        /// Unlike the message's read-only view, this returns the builder's mutable private list,
        /// reached only after PrepareBuilder has run.
        /// </summary>
        public pbc::IPopsicleList<string> TranslationArgsList {
          get { return PrepareBuilder().translationArgs_; }
        }
        public int TranslationArgsCount {
          get { return result.TranslationArgsCount; }
        }
        public string GetTranslationArgs(int index) {
          return result.GetTranslationArgs(index);
        }
        /// <summary>
        /// Replaces an existing argument: null is rejected, and the index must lie between 0 and
        /// TranslationArgsCount - 1.
        /// </summary>
        public Builder SetTranslationArgs(int index, string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.translationArgs_[index] = value;
          return this;
        }
        public Builder AddTranslationArgs(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.translationArgs_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends each string of values, in order.
        /// </summary>
        public Builder AddRangeTranslationArgs(scg::IEnumerable<string> values) {
          PrepareBuilder();
          result.translationArgs_.Add(values);
          return this;
        }
        public Builder ClearTranslationArgs() {
          PrepareBuilder();
          result.translationArgs_.Clear();
          return this;
        }
        
        public bool HasTextFr {
          get { return result.hasTextFr; }
        }
        public string TextFr {
          get { return result.TextFr; }
          set { SetTextFr(value); }
        }
        public Builder SetTextFr(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasTextFr = true;
          result.textFr_ = value;
          return this;
        }
        public Builder ClearTextFr() {
          PrepareBuilder();
          result.hasTextFr = false;
          result.textFr_ = "";
          return this;
        }
        
        public bool HasTextEn {
          get { return result.hasTextEn; }
        }
        public string TextEn {
          get { return result.TextEn; }
          set { SetTextEn(value); }
        }
        public Builder SetTextEn(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasTextEn = true;
          result.textEn_ = value;
          return this;
        }
        /// <summary>
        /// Resets textEn_ to the empty string and clears its flag, so the English text is no longer
        /// written or compared.
        /// </summary>
        public Builder ClearTextEn() {
          PrepareBuilder();
          result.hasTextEn = false;
          result.textEn_ = "";
          return this;
        }
      }
    }
    #endregion
    
  }
}
