/*
 * Defines two small protocol-buffer messages: an empty command with a fixed message id, and a rank
 * record of six integer fields, each with its own presence flag. Once built, a message is never
 * changed. Each is built through its nested Builder, which shares a read-only instance until the
 * first change and then works on a private copy. Parsing always runs CreateBuilder, then one
 * MergeFrom overload, then BuildParsed. Serializing reads SerializedSize, which is computed once
 * and cached, and WriteTo emits only fields whose flag is set. The outer class's null Descriptor
 * is read only to make sure its static constructor runs first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class PlayerPublicProtocol {
    #region Static variables
    /// <summary>
    /// Always null here. The message types read it only in their static constructors, which makes
    /// sure this class is initialized before they are used.
    /// </summary>
    internal static readonly object Descriptor;
    #endregion
    /// <summary>
    /// Each message's static constructor reads Descriptor, so this constructor has run by the time
    /// either message type is initialized.
    /// </summary>
    static PlayerPublicProtocol() {
      Descriptor = null;
    }
    /// <summary>
    /// Left empty because no message here declares extensions, so there is nothing to add to the
    /// registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Message with no fields. It serializes to zero bytes, always reports itself initialized, and
    /// treats every instance as equal to every other, so it carries meaning only through its type
    /// and MessageId.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class GetPlayerInitialDataCmd : pb::GeneratedMessageLite<GetPlayerInitialDataCmd, GetPlayerInitialDataCmd.Builder> {
      /// <summary>
      /// Shared read-only instance returned by DefaultInstance and used by new builders as their
      /// starting value. A builder never writes to it, because PrepareBuilder makes a copy before
      /// any change.
      /// </summary>
      private static readonly GetPlayerInitialDataCmd defaultInstance = new GetPlayerInitialDataCmd().MakeReadOnly();
      /// <summary>
      /// Name and tag tables used when the input identifies fields by name. Both are empty, so
      /// every named field is treated as unknown.
      /// </summary>
      private static readonly string[] _getPlayerInitialDataCmdFieldNames = new string[] { };
      private static readonly uint[] _getPlayerInitialDataCmdFieldTags = new uint[] { };
      
      /// <summary>
      /// Constant returned by MessageId so that receivers can tell this command type apart.
      /// </summary>
      public const string _messageId = "bde2ec45-03a6-4dcc-83ef-b54949653a20";
  
      /// <summary>
      /// -1 means the size has not been computed yet. SerializedSize fills it on the first call and
      /// returns the cached value after that.
      /// </summary>
      private int memoizedSerializedSize = -1;
      private GetPlayerInitialDataCmd() { }
      
      static GetPlayerInitialDataCmd() {
        // The result of the comparison is thrown away. What matters is reading the outer class's
        // static field, which makes sure PlayerPublicProtocol's static constructor has run by the
        // time this type is initialized.
        object.ReferenceEquals(Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      public static GetPlayerInitialDataCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override GetPlayerInitialDataCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override GetPlayerInitialDataCmd ThisMessage {
        get { return this; }
      }
      public override string MessageId { get { return _messageId; } }
      
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Reads SerializedSize so the size cache gets filled, then writes nothing, since there are
      /// no fields.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
      }
      
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) {
            return size;
          }
          
          size = 0;
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// The hash depends only on the runtime type. This matches Equals, which treats every
      /// instance of this type as equal.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        GetPlayerInitialDataCmd other = obj as GetPlayerInitialDataCmd;
        if (other == null) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      /// <summary>
      /// Every ParseFrom and ParseDelimitedFrom overload follows the same path: a fresh Builder,
      /// one MergeFrom on the input (with or without an extension registry), then BuildParsed to
      /// get the finished message.
      /// </summary>
      public static GetPlayerInitialDataCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance and copies nothing. Read-only state is tracked by the builder's
      /// resultIsReadOnly flag, not by the message itself.
      /// </summary>
      private GetPlayerInitialDataCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance, and its first change works on a copy, so this
      /// message is never altered.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(GetPlayerInitialDataCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<GetPlayerInitialDataCmd, Builder> {
        /// <summary>
        /// True while result is shared and must be copied before any change. Result is shared when
        /// it is the default instance, a prototype, or a message already handed out by
        /// BuildPartial.
        /// </summary>
        private bool resultIsReadOnly;
        private GetPlayerInitialDataCmd result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(GetPlayerInitialDataCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copy-on-write step: replaces a shared result with a new instance and merges the old
        /// values into it. The flag is cleared before MergeFrom because MergeFrom calls
        /// PrepareBuilder itself; if the flag were still set, the two calls would recurse without
        /// end.
        /// </summary>
        private GetPlayerInitialDataCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            GetPlayerInitialDataCmd original = result;
            result = new GetPlayerInitialDataCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override GetPlayerInitialDataCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Throws away changes by pointing back at the shared default instance. Nothing is copied
        /// until the next change.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared result can simply be shared again. A private one is copied by merging it into a
        /// fresh builder, so the two builders never write to the same object.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override GetPlayerInitialDataCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.GetPlayerInitialDataCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Hands out the current result and marks it shared. A later change through this builder
        /// then works on a copy, and the returned message stays as it was.
        /// </summary>
        public override GetPlayerInitialDataCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// A message of this exact type takes the typed path. Any other message goes to the base
        /// class's generic merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is GetPlayerInitialDataCmd) {
            return MergeFrom((GetPlayerInitialDataCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(GetPlayerInitialDataCmd other) {
          // Reference check: merging the default instance adds nothing, so no copy is made.
          // Because this type has no fields, merging any other instance only makes the result
          // private.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.GetPlayerInitialDataCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until ReadTag reports that the input has ended. Since no field here is known,
        /// every tag that reaches the end of the loop is handed to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          // A zero tag that comes with a name means the input identifies fields by name. The name
          // is searched for in the sorted names array using ordinal comparison, and a hit is
          // replaced by the tag at the same index.
          while (input.ReadTag(out tag, out field_name)) {if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_getPlayerInitialDataCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _getPlayerInitialDataCmdFieldTags[field_ordinal];
              else {
                // A name that is not found, which is every name here, is passed on as an unknown
                // field, and reading goes on with the next tag.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // A zero tag with no name to resolve it is not a valid field key, so parsing stops
            // with an exception.
            if (tag == 0) {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            // An end-group tag ends this message when it is nested inside an enclosing group,
            // handing control back to the caller.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              return this;
            }
            ParseUnknownField(input, extensionRegistry, tag, field_name);
          }
          
          return this;
        }
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerRankInfo : pb::GeneratedMessageLite<PlayerRankInfo, PlayerRankInfo.Builder> {
      /// <summary>
      /// Rank record with five int fields that IsInitialized requires and a long Rank that it does
      /// not. Each field's presence flag decides whether that field is written, sized, hashed,
      /// compared, printed or merged.
      /// </summary>
      private static readonly PlayerRankInfo defaultInstance = new PlayerRankInfo().MakeReadOnly();
      /// <summary>
      /// Names are sorted in ordinal order so that MergeFrom can binary-search them, and the tags
      /// array runs parallel to them. Each tag is the field number shifted left three bits with
      /// varint wire type 0. For example, bestLevel is field 6, and 6 &lt;&lt; 3 = 48; xp is field
      /// 1, giving 8.
      /// </summary>
      private static readonly string[] _playerRankInfoFieldNames = new string[] { "bestLevel", "ceilXPForLevel", "floorXpForLevel", "level", "rank", "xp" };
      private static readonly uint[] _playerRankInfoFieldTags = new uint[] { 48, 32, 24, 16, 40, 8 };
      
      public const int XpFieldNumber = 1;
      /// <summary>
      /// Presence flag for xp_. The value counts only when the flag is true: Equals, GetHashCode,
      /// WriteTo and SerializedSize all skip it otherwise, and the same holds for each flag below.
      /// </summary>
      private bool hasXp;
      private int xp_;
      public const int LevelFieldNumber = 2;
      private bool hasLevel;
      private int level_;
      public const int FloorXpForLevelFieldNumber = 3;
      private bool hasFloorXpForLevel;
      private int floorXpForLevel_;
      public const int CeilXPForLevelFieldNumber = 4;
      private bool hasCeilXPForLevel;
      private int ceilXPForLevel_;
      public const int RankFieldNumber = 5;
      private bool hasRank;
      /// <summary>
      /// Rank is the only 64-bit field, so it is sized and written with the Int64 calls rather than
      /// the Int32 ones.
      /// </summary>
      private long rank_;
      public const int BestLevelFieldNumber = 6;
      private bool hasBestLevel;
      private int bestLevel_;
  
      private int memoizedSerializedSize = -1;
      private PlayerRankInfo() { }
      
      static PlayerRankInfo() {
        object.ReferenceEquals(Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      public static PlayerRankInfo DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayerRankInfo DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override PlayerRankInfo ThisMessage {
        get { return this; }
      }
      /// <summary>
      /// Returns null, because this record has no message id of its own.
      /// </summary>
      public override string MessageId { get { return null; } }
      
      public bool HasXp {
        get { return hasXp; }
      }
      public int Xp {
        get { return xp_; }
      }
      
      public bool HasLevel {
        get { return hasLevel; }
      }
      public int Level {
        get { return level_; }
      }
      
      public bool HasFloorXpForLevel {
        get { return hasFloorXpForLevel; }
      }
      public int FloorXpForLevel {
        get { return floorXpForLevel_; }
      }
      
      public bool HasCeilXPForLevel {
        get { return hasCeilXPForLevel; }
      }
      public int CeilXPForLevel {
        get { return ceilXPForLevel_; }
      }
      
      public bool HasRank {
        get { return hasRank; }
      }
      public long Rank {
        get { return rank_; }
      }
      
      public bool HasBestLevel {
        get { return hasBestLevel; }
      }
      public int BestLevel {
        get { return bestLevel_; }
      }
      
      /// <summary>
      /// Rank is left out of this check, so a record without a rank still counts as initialized.
      /// Missing any of the other five fields makes it false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasXp) return false;
          if (!hasLevel) return false;
          if (!hasFloorXpForLevel) return false;
          if (!hasCeilXPForLevel) return false;
          if (!hasBestLevel) return false;
          return true;
        }
      }
      
      /// <summary>
      /// field_names is in alphabetical order, not field-number order, so each write picks its name
      /// by index: xp is 5, level 3, floorXpForLevel 2, ceilXPForLevel 1, rank 4 and bestLevel 0.
      /// Fields are written in ascending field-number order, 1 to 6.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Computing the size first fills the cache before any bytes are written.
        int size = SerializedSize;
        string[] field_names = _playerRankInfoFieldNames;
        if (hasXp) {
          output.WriteInt32(1, field_names[5], Xp);
        }
        if (hasLevel) {
          output.WriteInt32(2, field_names[3], Level);
        }
        if (hasFloorXpForLevel) {
          output.WriteInt32(3, field_names[2], FloorXpForLevel);
        }
        if (hasCeilXPForLevel) {
          output.WriteInt32(4, field_names[1], CeilXPForLevel);
        }
        if (hasRank) {
          output.WriteInt64(5, field_names[4], Rank);
        }
        if (hasBestLevel) {
          output.WriteInt32(6, field_names[0], BestLevel);
        }
      }
      
      /// <summary>
      /// Adds up the encoded size of each present field, tag included, and caches the total; an
      /// empty record comes to 0. For example, with only xp = 5 set, ComputeInt32Size(1, 5) is one
      /// tag byte plus one varint byte, so the total is 2.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) {
            return size;
          }
          
          size = 0;
          if (hasXp) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, Xp);
          }
          if (hasLevel) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, Level);
          }
          if (hasFloorXpForLevel) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, FloorXpForLevel);
          }
          if (hasCeilXPForLevel) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, CeilXPForLevel);
          }
          if (hasRank) {
            size += pb::CodedOutputStream.ComputeInt64Size(5, Rank);
          }
          if (hasBestLevel) {
            size += pb::CodedOutputStream.ComputeInt32Size(6, BestLevel);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Starts from the type's hash and XORs in each present field. Unset fields therefore have no
      /// effect, and records that Equals treats as equal get the same hash.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasXp) hash ^= xp_.GetHashCode();
        if (hasLevel) hash ^= level_.GetHashCode();
        if (hasFloorXpForLevel) hash ^= floorXpForLevel_.GetHashCode();
        if (hasCeilXPForLevel) hash ^= ceilXPForLevel_.GetHashCode();
        if (hasRank) hash ^= rank_.GetHashCode();
        if (hasBestLevel) hash ^= bestLevel_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Two records are equal when every field's presence matches and, wherever a field is
      /// present, the values match too. Values left behind in absent fields are ignored.
      /// </summary>
      public override bool Equals(object obj) {
        PlayerRankInfo other = obj as PlayerRankInfo;
        if (other == null) return false;
        if (hasXp != other.hasXp || (hasXp && !xp_.Equals(other.xp_))) return false;
        if (hasLevel != other.hasLevel || (hasLevel && !level_.Equals(other.level_))) return false;
        if (hasFloorXpForLevel != other.hasFloorXpForLevel || (hasFloorXpForLevel && !floorXpForLevel_.Equals(other.floorXpForLevel_))) return false;
        if (hasCeilXPForLevel != other.hasCeilXPForLevel || (hasCeilXPForLevel && !ceilXPForLevel_.Equals(other.ceilXPForLevel_))) return false;
        if (hasRank != other.hasRank || (hasRank && !rank_.Equals(other.rank_))) return false;
        if (hasBestLevel != other.hasBestLevel || (hasBestLevel && !bestLevel_.Equals(other.bestLevel_))) return false;
        return true;
      }
      
      /// <summary>
      /// Passes each field's name, presence flag and value to the base PrintField, in field-number
      /// order.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("xp", hasXp, xp_, writer);
        PrintField("level", hasLevel, level_, writer);
        PrintField("floorXpForLevel", hasFloorXpForLevel, floorXpForLevel_, writer);
        PrintField("ceilXPForLevel", hasCeilXPForLevel, ceilXPForLevel_, writer);
        PrintField("rank", hasRank, rank_, writer);
        PrintField("bestLevel", hasBestLevel, bestLevel_, writer);
      }
      public static PlayerRankInfo ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerRankInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerRankInfo ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerRankInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerRankInfo ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerRankInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerRankInfo ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static PlayerRankInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerRankInfo ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerRankInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      private PlayerRankInfo MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayerRankInfo prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerRankInfo, Builder> {
        /// <summary>
        /// Same copy-on-write scheme as the command builder: true while result is shared and must
        /// be copied before any change.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayerRankInfo result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(PlayerRankInfo cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Clearing the flag before MergeFrom(original) keeps MergeFrom's own PrepareBuilder call
        /// from coming back here. The merge then copies every present field of the shared record
        /// into the new one.
        /// </summary>
        private PlayerRankInfo PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerRankInfo original = result;
            result = new PlayerRankInfo();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override PlayerRankInfo MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops all fields by going back to the shared default instance.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A private result is copied through MergeFrom into a new builder, so later changes to
        /// either builder do not affect the other.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override PlayerRankInfo DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.DefaultInstance; }
        }
        
        /// <summary>
        /// The returned record is marked shared, so the next change through this builder works on a
        /// copy and leaves the returned record untouched.
        /// </summary>
        public override PlayerRankInfo BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayerRankInfo) {
            return MergeFrom((PlayerRankInfo) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Assigns only the fields that other has set. A field already set in this builder is
        /// replaced only where other also has it; the default-instance check skips the copy when
        /// there is nothing to merge.
        /// </summary>
        public override Builder MergeFrom(PlayerRankInfo other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasXp) {
            Xp = other.Xp;
          }
          if (other.HasLevel) {
            Level = other.Level;
          }
          if (other.HasFloorXpForLevel) {
            FloorXpForLevel = other.FloorXpForLevel;
          }
          if (other.HasCeilXPForLevel) {
            CeilXPForLevel = other.CeilXPForLevel;
          }
          if (other.HasRank) {
            Rank = other.Rank;
          }
          if (other.HasBestLevel) {
            BestLevel = other.BestLevel;
          }
          return this;
        }
        
        /// <summary>
        /// With no registry given, parsing uses the empty registry, so no extensions are
        /// recognized.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
      }
    }
    
    
  }
  
}

#endregion

#pragma warning restore 1591, 0612
