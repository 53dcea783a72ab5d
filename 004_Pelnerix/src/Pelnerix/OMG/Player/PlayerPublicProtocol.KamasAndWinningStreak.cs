/*
 * Defines protocol-buffer messages for player events, namely the rest of the XpModification
 * builder, PlayerKamasEvent and WinningStreakUpdateEvent, each with a Builder that reads and
 * writes the binary wire format. A message is never changed after it leaves its builder. The
 * builder holds a result instance plus a resultIsReadOnly flag, copies that result on the first
 * write through PrepareBuilder, and hands it out from BuildPartial. Any edit made after that
 * forces a fresh copy. Parsing runs from the static ParseFrom helpers into a new builder, whose
 * MergeFrom loop maps each tag or field name to a field before the message is built. Every field
 * carries a has-flag, and equality, hashing, printing, size and writing only look at fields whose
 * flag is set.
 */
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
    public sealed partial class XpModification : pb::GeneratedMessageLite<XpModification, XpModification.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<XpModification, Builder> {
        
        /// <summary>
        /// While the builder still shares a read-only result, the clone can share it too, because
        /// either builder copies before its first write. Once this builder holds a private mutable
        /// result, the clone gets its own copy through MergeFrom, so edits to one never show in the
        /// other.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          return new Builder().MergeFrom(result);
        }
        
        public override XpModification DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns the message without checking IsInitialized. Setting resultIsReadOnly before
        /// returning hands result to the caller: any later setter on this builder goes through
        /// PrepareBuilder and copies first, so the returned message is not changed afterwards. Two
        /// calls with no edit between them return the same instance.
        /// </summary>
        public override XpModification BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Dispatches on the runtime type. An XpModification gets the field-by-field merge below,
        /// and any other message is left to the base builder's general merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is XpModification) {
            return MergeFrom((XpModification) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Overwrites only the fields that other has set, and fields unset in other keep this
        /// builder's values. For example, merging a message holding only Ratio = 0.5 into a builder
        /// holding Result = 3 leaves Result = 3 and Ratio = 0.5. The reference check skips the copy
        /// step for the shared default instance, but any other instance, even one with no fields
        /// set, still makes PrepareBuilder copy.
        /// </summary>
        public override Builder MergeFrom(XpModification other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.DefaultInstance) return this;
          // Runs before the property setters so their writes land in a private copy; the setters
          // call it again, which is then a no-op.
          PrepareBuilder();
          if (other.HasResult) {
            Result = other.Result;
          }
          if (other.HasDofusDestroyed) {
            DofusDestroyed = other.DofusDestroyed;
          }
          if (other.HasDofusDestroyedXp) {
            DofusDestroyedXp = other.DofusDestroyedXp;
          }
          if (other.HasFakeDofusDestroyed) {
            FakeDofusDestroyed = other.FakeDofusDestroyed;
          }
          if (other.HasFakeDofusDestroyedXp) {
            FakeDofusDestroyedXp = other.FakeDofusDestroyedXp;
          }
          if (other.HasOwnDofusDestroyed) {
            OwnDofusDestroyed = other.OwnDofusDestroyed;
          }
          if (other.HasOwnDofusDestroyedXp) {
            OwnDofusDestroyedXp = other.OwnDofusDestroyedXp;
          }
          if (other.HasNewRankBonusXp) {
            NewRankBonusXp = other.NewRankBonusXp;
          }
          if (other.HasRatio) {
            Ratio = other.Ratio;
          }
          return this;
        }
        
        /// <summary>
        /// Parses with an empty extension registry.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tag/value pairs until ReadTag returns false at the end of input, storing each
        /// known field straight into result once PrepareBuilder has made it private. A field that
        /// appears twice keeps the last value read.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a field name comes from input that names fields instead of numbering
            // them. The name is looked up by ordinal binary search, so _xpModificationFieldNames
            // must stay sorted ordinally and _xpModificationFieldTags must hold each name's tag at
            // the same index. Unknown names go to ParseUnknownField and the loop moves on.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_xpModificationFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _xpModificationFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // A tag is the field number shifted left three bits plus the wire type. So 8 is field
            // 1 as a varint, 64 is field 8 as a varint, and 77 is 9 × 8 + 5, field 9 as a 32-bit
            // value, which matches the float read for Ratio.
            switch (tag) {
              case 0: {
                // Tag 0 with no name is never a valid field, so parsing stops with an exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is read as a nested group, handing
                // control back to the enclosing parser. Any other unrecognised tag is passed to
                // ParseUnknownField.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // ReadInt32 stores into the field by reference, and its return value becomes the
                // has-flag, so a field is only marked present when a value was read.
                result.hasResult = input.ReadInt32(ref result.result_);
                break;
              }
              case 16: {
                result.hasDofusDestroyed = input.ReadInt32(ref result.dofusDestroyed_);
                break;
              }
              case 24: {
                result.hasDofusDestroyedXp = input.ReadInt32(ref result.dofusDestroyedXp_);
                break;
              }
              case 32: {
                result.hasFakeDofusDestroyed = input.ReadInt32(ref result.fakeDofusDestroyed_);
                break;
              }
              case 40: {
                result.hasFakeDofusDestroyedXp = input.ReadInt32(ref result.fakeDofusDestroyedXp_);
                break;
              }
              case 48: {
                result.hasOwnDofusDestroyed = input.ReadInt32(ref result.ownDofusDestroyed_);
                break;
              }
              case 56: {
                result.hasOwnDofusDestroyedXp = input.ReadInt32(ref result.ownDofusDestroyedXp_);
                break;
              }
              case 64: {
                result.hasNewRankBonusXp = input.ReadInt32(ref result.newRankBonusXp_);
                break;
              }
              case 77: {
                result.hasRatio = input.ReadFloat(ref result.ratio_);
                break;
              }
            }
          }
          
          return this;
        }
        
        public bool HasResult {
          get { return result.hasResult; }
        }
        public int Result {
          get { return result.Result; }
          set { SetResult(value); }
        }
        /// <summary>
        /// Each setter first calls PrepareBuilder, so a shared or already built message is copied
        /// before it is changed. It then sets the has-flag together with the value and returns this
        /// so calls can be chained.
        /// </summary>
        public Builder SetResult(int value) {
          PrepareBuilder();
          result.hasResult = true;
          result.result_ = value;
          return this;
        }
        /// <summary>
        /// Clearing resets both the flag and the value, so a cleared field reads as 0 through the
        /// getter, the same as a field that was never set.
        /// </summary>
        public Builder ClearResult() {
          PrepareBuilder();
          result.hasResult = false;
          result.result_ = 0;
          return this;
        }
        
        public bool HasDofusDestroyed {
          get { return result.hasDofusDestroyed; }
        }
        public int DofusDestroyed {
          get { return result.DofusDestroyed; }
          set { SetDofusDestroyed(value); }
        }
        public Builder SetDofusDestroyed(int value) {
          PrepareBuilder();
          result.hasDofusDestroyed = true;
          result.dofusDestroyed_ = value;
          return this;
        }
        public Builder ClearDofusDestroyed() {
          PrepareBuilder();
          result.hasDofusDestroyed = false;
          result.dofusDestroyed_ = 0;
          return this;
        }
        
        public bool HasDofusDestroyedXp {
          get { return result.hasDofusDestroyedXp; }
        }
        public int DofusDestroyedXp {
          get { return result.DofusDestroyedXp; }
          set { SetDofusDestroyedXp(value); }
        }
        public Builder SetDofusDestroyedXp(int value) {
          PrepareBuilder();
          result.hasDofusDestroyedXp = true;
          result.dofusDestroyedXp_ = value;
          return this;
        }
        public Builder ClearDofusDestroyedXp() {
          PrepareBuilder();
          result.hasDofusDestroyedXp = false;
          result.dofusDestroyedXp_ = 0;
          return this;
        }
        
        public bool HasFakeDofusDestroyed {
          get { return result.hasFakeDofusDestroyed; }
        }
        public int FakeDofusDestroyed {
          get { return result.FakeDofusDestroyed; }
          set { SetFakeDofusDestroyed(value); }
        }
        public Builder SetFakeDofusDestroyed(int value) {
          PrepareBuilder();
          result.hasFakeDofusDestroyed = true;
          result.fakeDofusDestroyed_ = value;
          return this;
        }
        public Builder ClearFakeDofusDestroyed() {
          PrepareBuilder();
          result.hasFakeDofusDestroyed = false;
          result.fakeDofusDestroyed_ = 0;
          return this;
        }
        
        public bool HasFakeDofusDestroyedXp {
          get { return result.hasFakeDofusDestroyedXp; }
        }
        public int FakeDofusDestroyedXp {
          get { return result.FakeDofusDestroyedXp; }
          set { SetFakeDofusDestroyedXp(value); }
        }
        public Builder SetFakeDofusDestroyedXp(int value) {
          PrepareBuilder();
          result.hasFakeDofusDestroyedXp = true;
          result.fakeDofusDestroyedXp_ = value;
          return this;
        }
        public Builder ClearFakeDofusDestroyedXp() {
          PrepareBuilder();
          result.hasFakeDofusDestroyedXp = false;
          result.fakeDofusDestroyedXp_ = 0;
          return this;
        }
        
        public bool HasOwnDofusDestroyed {
          get { return result.hasOwnDofusDestroyed; }
        }
        public int OwnDofusDestroyed {
          get { return result.OwnDofusDestroyed; }
          set { SetOwnDofusDestroyed(value); }
        }
        public Builder SetOwnDofusDestroyed(int value) {
          PrepareBuilder();
          result.hasOwnDofusDestroyed = true;
          result.ownDofusDestroyed_ = value;
          return this;
        }
        public Builder ClearOwnDofusDestroyed() {
          PrepareBuilder();
          result.hasOwnDofusDestroyed = false;
          result.ownDofusDestroyed_ = 0;
          return this;
        }
        
        public bool HasOwnDofusDestroyedXp {
          get { return result.hasOwnDofusDestroyedXp; }
        }
        public int OwnDofusDestroyedXp {
          get { return result.OwnDofusDestroyedXp; }
          set { SetOwnDofusDestroyedXp(value); }
        }
        public Builder SetOwnDofusDestroyedXp(int value) {
          PrepareBuilder();
          result.hasOwnDofusDestroyedXp = true;
          result.ownDofusDestroyedXp_ = value;
          return this;
        }
        public Builder ClearOwnDofusDestroyedXp() {
          PrepareBuilder();
          result.hasOwnDofusDestroyedXp = false;
          result.ownDofusDestroyedXp_ = 0;
          return this;
        }
        
        public bool HasNewRankBonusXp {
          get { return result.hasNewRankBonusXp; }
        }
        public int NewRankBonusXp {
          get { return result.NewRankBonusXp; }
          set { SetNewRankBonusXp(value); }
        }
        public Builder SetNewRankBonusXp(int value) {
          PrepareBuilder();
          result.hasNewRankBonusXp = true;
          result.newRankBonusXp_ = value;
          return this;
        }
        public Builder ClearNewRankBonusXp() {
          PrepareBuilder();
          result.hasNewRankBonusXp = false;
          result.newRankBonusXp_ = 0;
          return this;
        }
        
        public bool HasRatio {
          get { return result.hasRatio; }
        }
        public float Ratio {
          get { return result.Ratio; }
          set { SetRatio(value); }
        }
        public Builder SetRatio(float value) {
          PrepareBuilder();
          result.hasRatio = true;
          result.ratio_ = value;
          return this;
        }
        public Builder ClearRatio() {
          PrepareBuilder();
          result.hasRatio = false;
          result.ratio_ = 0F;
          return this;
        }
      }
    }
    
    /// <summary>
    /// Message with a required int32 kamas field (number 1) and a required bool fromReward field
    /// (number 2). Its constructor is private and its fields have no public setters, so values come
    /// only through its Builder.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class PlayerKamasEvent : pb::GeneratedMessageLite<PlayerKamasEvent, PlayerKamasEvent.Builder> {
      /// <summary>
      /// Shared empty instance. Every new builder starts from it, and MergeFrom compares against it
      /// by reference.
      /// </summary>
      private static readonly PlayerKamasEvent defaultInstance = new PlayerKamasEvent().MakeReadOnly();
      /// <summary>
      /// Field names in ordinal order for the binary search in MergeFrom, with the tags array
      /// aligned by index: fromReward maps to 16 (field 2, varint) and kamas to 8 (field 1,
      /// varint). A new field needs its name inserted in sorted position and its tag at the same
      /// index.
      /// </summary>
      private static readonly string[] _playerKamasEventFieldNames = new string[] { "fromReward", "kamas" };
      private static readonly uint[] _playerKamasEventFieldTags = new uint[] { 16, 8 };
      /// <summary>
      /// Constant identifier returned unchanged by MessageId.
      /// </summary>
      public const string _messageId = "5da0b78a-8efe-4d86-997f-359cfa56044c";
      
      public const int KamasFieldNumber = 1;
      private bool hasKamas;
      private int kamas_;
      public const int FromRewardFieldNumber = 2;
      private bool hasFromReward;
      private bool fromReward_;
      /// <summary>
      /// -1 marks the size as not yet computed; SerializedSize fills it in on first use.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      private PlayerKamasEvent() { }
      
      public static PlayerKamasEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayerKamasEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override PlayerKamasEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasKamas {
        get { return hasKamas; }
      }
      public int Kamas {
        get { return kamas_; }
      }
      
      public bool HasFromReward {
        get { return hasFromReward; }
      }
      public bool FromReward {
        get { return fromReward_; }
      }
      
      /// <summary>
      /// Both fields are required, so a message missing either one reports false. A builder reports
      /// the same through its own IsInitialized, which forwards here.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasKamas) return false;
          if (!hasFromReward) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes set fields in field-number order and leaves unset fields out entirely. field_names
      /// is indexed by sorted name order, so index 1 is kamas and index 0 is fromReward.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _playerKamasEventFieldNames;
        if (hasKamas) {
          output.WriteInt32(1, field_names[1], Kamas);
        }
        if (hasFromReward) {
          output.WriteBool(2, field_names[0], FromReward);
        }
      }
      
      /// <summary>
      /// Computes the encoded length once and caches it. For example, kamas = 300 and fromReward =
      /// true take 1 tag byte plus 2 varint bytes for 300, then 1 tag byte plus 1 byte for the
      /// bool, 5 in total. A negative int32 takes 10 varint bytes because it is sign-extended to 64
      /// bits.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasKamas) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, Kamas);
          }
          if (hasFromReward) {
            size += pb::CodedOutputStream.ComputeBoolSize(2, FromReward);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Starts from the type's hash and XORs in each set field, so unset fields contribute nothing
      /// and the order of fields does not matter.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasKamas) hash ^= kamas_.GetHashCode();
        if (hasFromReward) hash ^= fromReward_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Two messages are equal only if the same fields are set and each set field holds the same
      /// value; values behind unset flags are not compared.
      /// </summary>
      public override bool Equals(object obj) {
        PlayerKamasEvent other = obj as PlayerKamasEvent;
        if (other == null) return false;
        if (hasKamas != other.hasKamas || (hasKamas && !kamas_.Equals(other.kamas_))) return false;
        if (hasFromReward != other.hasFromReward || (hasFromReward && !fromReward_.Equals(other.fromReward_))) return false;
        return true;
      }
      
      /// <summary>
      /// Hands each field to PrintField along with its has-flag.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("kamas", hasKamas, kamas_, writer);
        PrintField("fromReward", hasFromReward, fromReward_, writer);
      }
      
      /// <summary>
      /// Each ParseFrom overload makes a fresh builder, merges the whole input and finishes with
      /// BuildParsed. The overloads differ only in the input type and the optional extension
      /// registry.
      /// </summary>
      public static PlayerKamasEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerKamasEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerKamasEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerKamasEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerKamasEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerKamasEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Delimited variants read a length prefix first and merge only that many bytes, so several
      /// messages can follow one another in one stream.
      /// </summary>
      public static PlayerKamasEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static PlayerKamasEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerKamasEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerKamasEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Returns the instance itself. Read-only status lives in the builder's resultIsReadOnly
      /// flag, not in anything this method changes.
      /// </summary>
      private PlayerKamasEvent MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// CreateBuilder() starts empty. CreateBuilder(prototype) and ToBuilder share the given
      /// message until the first edit, so making a builder from an existing message does not copy
      /// it.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayerKamasEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<PlayerKamasEvent, Builder> {
        /// <summary>
        /// True while result may be seen outside this builder, as the default instance, a prototype
        /// or a message returned by BuildPartial. Any write must then copy it first.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayerKamasEvent result;
        
        /// <summary>
        /// Starts from the shared default instance, marked read-only, so nothing is allocated until
        /// the first write.
        /// </summary>
        public Builder() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerKamasEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(PlayerKamasEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copy-on-write step: when result is shared, it swaps in a new private instance and copies
        /// the old values into it. The flag is cleared before MergeFrom, so the setters inside
        /// MergeFrom, which call back into this method, find a private result and do not recurse.
        /// </summary>
        private PlayerKamasEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerKamasEvent original = result;
            result = new PlayerKamasEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Getting the message being built forces a private copy, since the caller may change it.
        /// </summary>
        protected override PlayerKamasEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops all pending values by pointing back at the shared default instance, without
        /// copying anything.
        /// </summary>
        public override Builder Clear() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerKamasEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          return new Builder().MergeFrom(result);
        }
        
        public override PlayerKamasEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerKamasEvent.DefaultInstance; }
        }
        
        public override PlayerKamasEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayerKamasEvent) {
            return MergeFrom((PlayerKamasEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies only the fields set in other. The property setters route through SetKamas and
        /// SetFromReward, which also set the has-flags.
        /// </summary>
        public override Builder MergeFrom(PlayerKamasEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerKamasEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasKamas) {
            Kamas = other.Kamas;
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
        /// Works like the XpModification parser. Name-addressed fields are mapped through the
        /// sorted names array, tag 8 reads kamas as int32 and tag 16 reads fromReward as bool. Tag
        /// 0 without a name throws, an end-group tag returns, and anything else goes to
        /// ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playerKamasEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerKamasEventFieldTags[field_ordinal];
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
                result.hasKamas = input.ReadInt32(ref result.kamas_);
                break;
              }
              case 16: {
                result.hasFromReward = input.ReadBool(ref result.fromReward_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasKamas {
          get { return result.hasKamas; }
        }
        public int Kamas {
          get { return result.Kamas; }
          set { SetKamas(value); }
        }
        /// <summary>
        /// Copies a shared result first, then records the value with its has-flag and returns this
        /// for chaining.
        /// </summary>
        public Builder SetKamas(int value) {
          PrepareBuilder();
          result.hasKamas = true;
          result.kamas_ = value;
          return this;
        }
        /// <summary>
        /// Resets to the same state as a field that was never set: flag false, value 0.
        /// </summary>
        public Builder ClearKamas() {
          PrepareBuilder();
          result.hasKamas = false;
          result.kamas_ = 0;
          return this;
        }
        
        public bool HasFromReward {
          get { return result.hasFromReward; }
        }
        public bool FromReward {
          get { return result.FromReward; }
          set { SetFromReward(value); }
        }
        public Builder SetFromReward(bool value) {
          PrepareBuilder();
          result.hasFromReward = true;
          result.fromReward_ = value;
          return this;
        }
        /// <summary>
        /// Resets the flag and stores false, the bool default.
        /// </summary>
        public Builder ClearFromReward() {
          PrepareBuilder();
          result.hasFromReward = false;
          result.fromReward_ = false;
          return this;
        }
      }
      /// <summary>
      /// Reads PlayerPublicProtocol.Descriptor only so that class's static setup runs before this
      /// message is used; the comparison result is thrown away.
      /// </summary>
      static PlayerKamasEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class WinningStreakUpdateEvent : pb::GeneratedMessageLite<WinningStreakUpdateEvent, WinningStreakUpdateEvent.Builder> {
      /// <summary>
      /// WinningStreakUpdateEvent carries two required int32 values, oldStreak (field 1) and
      /// newStreak (field 2), and uses the same shared default and copy-on-write builder as
      /// PlayerKamasEvent.
      /// </summary>
      private static readonly WinningStreakUpdateEvent defaultInstance = new WinningStreakUpdateEvent().MakeReadOnly();
      /// <summary>
      /// Sorted ordinally, newStreak before oldStreak, for the binary search in MergeFrom. The tags
      /// array matches by index, so newStreak maps to 16 and oldStreak to 8, the reverse of their
      /// field-number order.
      /// </summary>
      private static readonly string[] _winningStreakUpdateEventFieldNames = new string[] { "newStreak", "oldStreak" };
      private static readonly uint[] _winningStreakUpdateEventFieldTags = new uint[] { 16, 8 };
      public const string _messageId = "b33717cf-3439-4080-93c1-b29229db0dbd";
      
      public const int OldStreakFieldNumber = 1;
      private bool hasOldStreak;
      private int oldStreak_;
      public const int NewStreakFieldNumber = 2;
      private bool hasNewStreak;
      private int newStreak_;
      private int memoizedSerializedSize = -1;
      
      private WinningStreakUpdateEvent() { }
      
      /// <summary>
      /// Same static-setup trigger as in PlayerKamasEvent.
      /// </summary>
      static WinningStreakUpdateEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      public static WinningStreakUpdateEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override WinningStreakUpdateEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override WinningStreakUpdateEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasOldStreak {
        get { return hasOldStreak; }
      }
      public int OldStreak {
        get { return oldStreak_; }
      }
      
      public bool HasNewStreak {
        get { return hasNewStreak; }
      }
      public int NewStreak {
        get { return newStreak_; }
      }
      
      /// <summary>
      /// Both streak values are required, so a message with either one unset is not initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasOldStreak) return false;
          if (!hasNewStreak) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes oldStreak and then newStreak in field-number order. Because the names array is
      /// sorted, field_names[1] is oldStreak and field_names[0] is newStreak.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _winningStreakUpdateEventFieldNames;
        if (hasOldStreak) {
          output.WriteInt32(1, field_names[1], OldStreak);
        }
        if (hasNewStreak) {
          output.WriteInt32(2, field_names[0], NewStreak);
        }
      }
      /// <summary>
      /// Cached with -1 as "not computed". With oldStreak = 4 and newStreak = 5, each field takes 1
      /// tag byte plus 1 varint byte, so the size is 4.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasOldStreak) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, OldStreak);
          }
          if (hasNewStreak) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, NewStreak);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// XOR of the type's hash with each set value. For example, oldStreak = newStreak = 7 cancel
      /// each other out and leave only the type's hash.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasOldStreak) hash ^= oldStreak_.GetHashCode();
        if (hasNewStreak) hash ^= newStreak_.GetHashCode();
        return hash;
      }
      /// <summary>
      /// Equal only when the same fields are set and every set field matches; a value behind a
      /// false has-flag is ignored.
      /// </summary>
      public override bool Equals(object obj) {
        WinningStreakUpdateEvent other = obj as WinningStreakUpdateEvent;
        if (other == null) return false;
        if (hasOldStreak != other.hasOldStreak || (hasOldStreak && !oldStreak_.Equals(other.oldStreak_))) return false;
        if (hasNewStreak != other.hasNewStreak || (hasNewStreak && !newStreak_.Equals(other.newStreak_))) return false;
        return true;
      }
      /// <summary>
      /// Prints both fields with their has-flags through PrintField.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("oldStreak", hasOldStreak, oldStreak_, writer);
        PrintField("newStreak", hasNewStreak, newStreak_, writer);
      }
      /// <summary>
      /// Each overload creates a fresh builder, merges the input and returns the result of
      /// BuildParsed; the overloads differ only in input type and registry.
      /// </summary>
      public static WinningStreakUpdateEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static WinningStreakUpdateEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WinningStreakUpdateEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static WinningStreakUpdateEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WinningStreakUpdateEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static WinningStreakUpdateEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a length prefix, then merges exactly that many bytes into the new builder.
      /// </summary>
      public static WinningStreakUpdateEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static WinningStreakUpdateEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static WinningStreakUpdateEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static WinningStreakUpdateEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance; the builder's flag, not this method, keeps the message from
      /// changing.
      /// </summary>
      private WinningStreakUpdateEvent MakeReadOnly() {
        return this;
      }
      /// <summary>
      /// A builder made from a prototype shares that message until its first edit.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(WinningStreakUpdateEvent prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<WinningStreakUpdateEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Begins on the shared read-only default, so the first setter performs the only
        /// allocation.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(WinningStreakUpdateEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Marks result as possibly shared: the default instance, a prototype, or a message already
        /// returned by BuildPartial.
        /// </summary>
        private bool resultIsReadOnly;
        private WinningStreakUpdateEvent result;

        /// <summary>
        /// Replaces a shared result with a private copy before any write. The flag is cleared
        /// before MergeFrom so the setters it calls do not re-enter the copy step.
        /// </summary>
        private WinningStreakUpdateEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            WinningStreakUpdateEvent original = result;
            result = new WinningStreakUpdateEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override WinningStreakUpdateEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Returns to the shared default instance, discarding pending values without copying.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Shares the result when it is read-only; otherwise builds a new builder that copies the
        /// set fields, so the two builders stay independent.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override WinningStreakUpdateEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.WinningStreakUpdateEvent.DefaultInstance; }
        }

        /// <summary>
        /// Hands out result without an initialization check and marks it read-only, so later edits
        /// here work on a new copy and leave the returned message unchanged.
        /// </summary>
        public override WinningStreakUpdateEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Merges field by field when other is a WinningStreakUpdateEvent and defers to the base
        /// builder otherwise.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is WinningStreakUpdateEvent) {
            return MergeFrom((WinningStreakUpdateEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Overwrites only the fields other has set. For example, merging a message with only
        /// newStreak = 3 into a builder holding oldStreak = 2 gives oldStreak = 2 and newStreak =
        /// 3.
        /// </summary>
        public override Builder MergeFrom(WinningStreakUpdateEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.WinningStreakUpdateEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasOldStreak) {
            OldStreak = other.OldStreak;
          }
          if (other.HasNewStreak) {
            NewStreak = other.NewStreak;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Parses until end of input, mapping named fields through the sorted names array. Tag 8
        /// reads oldStreak and tag 16 reads newStreak, tag 0 without a name throws, an end-group
        /// tag returns, and other tags go to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_winningStreakUpdateEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _winningStreakUpdateEventFieldTags[field_ordinal];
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
                // The has-flag takes ReadInt32's return value, so only a value that was actually
                // read marks the field present.
                result.hasOldStreak = input.ReadInt32(ref result.oldStreak_);
                break;
              }
              case 16: {
                result.hasNewStreak = input.ReadInt32(ref result.newStreak_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasOldStreak {
          get { return result.hasOldStreak; }
        }
        public int OldStreak {
          get { return result.OldStreak; }
          set { SetOldStreak(value); }
        }
        /// <summary>
        /// Copies a shared result first, then sets the value and its flag; returns this for
        /// chaining.
        /// </summary>
        public Builder SetOldStreak(int value) {
          PrepareBuilder();
          result.hasOldStreak = true;
          result.oldStreak_ = value;
          return this;
        }
        /// <summary>
        /// Resets the flag and stores 0, so the getter reads 0 afterwards.
        /// </summary>
        public Builder ClearOldStreak() {
          PrepareBuilder();
          result.hasOldStreak = false;
          result.oldStreak_ = 0;
          return this;
        }

        public bool HasNewStreak {
          get { return result.hasNewStreak; }
        }
        public int NewStreak {
          get { return result.NewStreak; }
          set { SetNewStreak(value); }
        }
        public Builder SetNewStreak(int value) {
          PrepareBuilder();
          result.hasNewStreak = true;
          result.newStreak_ = value;
          return this;
        }
        public Builder ClearNewStreak() {
          PrepareBuilder();
          result.hasNewStreak = false;
          result.newStreak_ = 0;
          return this;
        }
      }
    }
    
  }
  
}
#endregion
