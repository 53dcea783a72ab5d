/*
 * Defines three protocol-buffer lite message types nested in PlayerPublicProtocol: one with three
 * optional 32-bit integers, and two that each pair a required integer with a required boolean.
 * Each message stores every field alongside a has-flag, so an unset field can be told apart from
 * an explicit zero or false. Each nested Builder holds a message reference and copies it on the
 * first change, so a built message or a prototype is not altered by later setter calls. Parsing
 * runs through Builder.MergeFrom(ICodedInputStream), which also maps text field names to wire tags
 * through sorted name arrays. WriteTo and SerializedSize walk the present fields in field-number
 * order.
 */
using pb = global::Google.ProtocolBuffers;

namespace Pelnerix.OMG.Player {
  #pragma warning disable 1591, 0612, 3021
  #region Messages

  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class WinningUpdateEvent : pb::GeneratedMessageLite<WinningUpdateEvent, WinningUpdateEvent.Builder> {
      /// <summary>
      /// Private, so new instances come only from the shared default below and from the nested
      /// Builder's PrepareBuilder.
      /// </summary>
      private WinningUpdateEvent() { }
      /// <summary>
      /// Shared empty instance with every has-flag false. Builders start from it, Clear returns to
      /// it, and MergeFrom(other) returns early when handed this exact reference.
      /// </summary>
      private static readonly WinningUpdateEvent defaultInstance = new WinningUpdateEvent().MakeReadOnly();
      /// <summary>
      /// Kept in ordinal alphabetical order because MergeFrom looks names up with
      /// Array.BinarySearch. Entry i here belongs to entry i of the tag array below, not to field
      /// number i.
      /// </summary>
      private static readonly string[] _winningUpdateEventFieldNames = new string[] { "dailyWins", "kamas", "maxDailyWinsCount" };
      /// <summary>
      /// Each tag is the field number shifted left three bits with varint wire type 0, listed in
      /// the name order above: dailyWins is field 1 and tag 8, kamas is field 3 and tag 24,
      /// maxDailyWinsCount is field 2 and tag 16.
      /// </summary>
      private static readonly uint[] _winningUpdateEventFieldTags = new uint[] { 8, 24, 16 };
      /// <summary>
      /// Fixed identifier that MessageId returns for every instance of this type.
      /// </summary>
      public const string _messageId = "2aa4c324-73da-4018-8554-910cb5ed9b3a";
      /// <summary>
      /// Reading the outer class's static Descriptor forces PlayerPublicProtocol's static
      /// initialization to run before this type is used. The ReferenceEquals result itself is
      /// discarded.
      /// </summary>
      static WinningUpdateEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      public static WinningUpdateEvent DefaultInstance {
        get { return defaultInstance; }
      }
      public override WinningUpdateEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      protected override WinningUpdateEvent ThisMessage {
        get { return this; }
      }
      public override string MessageId {
        get { return _messageId; }
      }
      /// <summary>
      /// Field number 1, which becomes wire tag 8 in the parse switch.
      /// </summary>
      public const int DailyWinsFieldNumber = 1;
      /// <summary>
      /// Set only by the builder's setter or by parsing. It is what lets WriteTo, Equals and
      /// PrintTo skip an unset field, even though the value then reads as 0.
      /// </summary>
      private bool hasDailyWins;
      private int dailyWins_;
      public bool HasDailyWins {
        get { return hasDailyWins; }
      }
      public int DailyWins {
        get { return dailyWins_; }
      }
      public const int MaxDailyWinsCountFieldNumber = 2;
      private bool hasMaxDailyWinsCount;
      private int maxDailyWinsCount_;
      public bool HasMaxDailyWinsCount {
        get { return hasMaxDailyWinsCount; }
      }
      public int MaxDailyWinsCount {
        get { return maxDailyWinsCount_; }
      }
      public const int KamasFieldNumber = 3;
      private bool hasKamas;
      private int kamas_;
      public bool HasKamas {
        get { return hasKamas; }
      }
      public int Kamas {
        get { return kamas_; }
      }
      /// <summary>
      /// The message has no required fields, so any combination of present fields, including none,
      /// counts as complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      /// <summary>
      /// Writes only the present fields, in field-number order 1, 2, 3, each with its own field
      /// number and the text name taken from the alphabetically sorted names array.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _winningUpdateEventFieldNames;
        if (hasDailyWins) {
          output.WriteInt32(1, field_names[0], DailyWins);
        }
        if (hasMaxDailyWinsCount) {
          // Index 2 because maxDailyWinsCount sorts last alphabetically. The kamas write below
          // likewise uses index 1.
          output.WriteInt32(2, field_names[2], MaxDailyWinsCount);
        }
        if (hasKamas) {
          output.WriteInt32(3, field_names[1], Kamas);
        }
      }
      /// <summary>
      /// -1 marks "not yet computed". A real size is never negative, so the sentinel cannot clash
      /// with a cached value.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          // Returns the cached size once computed. Example: with only dailyWins = 5 present,
          // ComputeInt32Size gives 1 tag byte plus 1 varint byte, so the size is 2. A negative
          // value such as -1 takes a 10-byte varint, giving 11.
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasDailyWins) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, DailyWins);
          }
          if (hasMaxDailyWinsCount) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, MaxDailyWinsCount);
          }
          if (hasKamas) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, Kamas);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Starts from the type's hash and XORs in each present value, so unset fields contribute
      /// nothing. Equal messages, which by Equals have the same present fields and values,
      /// therefore hash alike.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasDailyWins) hash ^= dailyWins_.GetHashCode();
        if (hasMaxDailyWinsCount) hash ^= maxDailyWinsCount_.GetHashCode();
        if (hasKamas) hash ^= kamas_.GetHashCode();
        return hash;
      }
      /// <summary>
      /// Returns false for null or another type. Presence must match field by field, and values are
      /// compared only where both are present, so an explicit 0 differs from an unset field.
      /// </summary>
      public override bool Equals(object obj) {
        WinningUpdateEvent other = obj as WinningUpdateEvent;
        if (other == null) return false;
        if (hasDailyWins != other.hasDailyWins || (hasDailyWins && !dailyWins_.Equals(other.dailyWins_))) return false;
        if (hasMaxDailyWinsCount != other.hasMaxDailyWinsCount || (hasMaxDailyWinsCount && !maxDailyWinsCount_.Equals(other.maxDailyWinsCount_))) return false;
        if (hasKamas != other.hasKamas || (hasKamas && !kamas_.Equals(other.kamas_))) return false;
        return true;
      }
      /// <summary>
      /// Passes each field's has-flag to PrintField alongside its value, so the library printer can
      /// tell which fields are present.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("dailyWins", hasDailyWins, dailyWins_, writer);
        PrintField("maxDailyWinsCount", hasMaxDailyWinsCount, maxDailyWinsCount_, writer);
        PrintField("kamas", hasKamas, kamas_, writer);
      }
      /// <summary>
      /// Every ParseFrom overload follows the same path: a fresh builder, a merge of the whole
      /// input, then BuildParsed on the builder's result.
      /// </summary>
      public static WinningUpdateEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static WinningUpdateEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WinningUpdateEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static WinningUpdateEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WinningUpdateEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static WinningUpdateEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited variants read a varint length prefix first and merge only that many bytes,
      /// so several messages can follow each other on one stream.
      /// </summary>
      public static WinningUpdateEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static WinningUpdateEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static WinningUpdateEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static WinningUpdateEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance with no copy or freezing. Immutability is kept by the builder's
      /// resultIsReadOnly flag instead.
      /// </summary>
      private WinningUpdateEvent MakeReadOnly() {
        return this;
      }
      /// <summary>
      /// The parameterless form starts from the shared default. ToBuilder and
      /// CreateBuilder(prototype) wrap an existing message read-only, so the first change copies it
      /// rather than writing into the prototype.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(WinningUpdateEvent prototype) {
        return new Builder(prototype);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<WinningUpdateEvent, Builder> {

        /// <summary>
        /// Calls PrepareBuilder first so the write lands on the builder's private copy, then sets
        /// the flag and value. It returns the builder so calls can be chained.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder SetDailyWins(int value) {
          PrepareBuilder();
          result.hasDailyWins = true;
          result.dailyWins_ = value;
          return this;
        }
        /// <summary>
        /// Resets both the flag and the value to 0, so WriteTo, Equals and PrintTo all treat the
        /// field as absent again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder ClearDailyWins() {
          PrepareBuilder();
          result.hasDailyWins = false;
          result.dailyWins_ = 0;
          return this;
        }

        /// <summary>
        /// Reads straight from result without calling PrepareBuilder, so querying a builder never
        /// triggers a copy.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool HasMaxDailyWinsCount {
          get { return result.hasMaxDailyWinsCount; }
        }
        /// <summary>
        /// The setter routes through SetMaxDailyWinsCount. Property assignments, such as those in
        /// MergeFrom(other), therefore go through copy-on-write too.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int MaxDailyWinsCount {
          get { return result.MaxDailyWinsCount; }
          set { SetMaxDailyWinsCount(value); }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder SetMaxDailyWinsCount(int value) {
          PrepareBuilder();
          result.hasMaxDailyWinsCount = true;
          result.maxDailyWinsCount_ = value;
          return this;
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder ClearMaxDailyWinsCount() {
          PrepareBuilder();
          result.hasMaxDailyWinsCount = false;
          result.maxDailyWinsCount_ = 0;
          return this;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool HasKamas {
          get { return result.hasKamas; }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Kamas {
          get { return result.Kamas; }
          set { SetKamas(value); }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder SetKamas(int value) {
          PrepareBuilder();
          result.hasKamas = true;
          result.kamas_ = value;
          return this;
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder ClearKamas() {
          PrepareBuilder();
          result.hasKamas = false;
          result.kamas_ = 0;
          return this;
        }
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Points at the shared default and marks it read-only. Nothing is allocated until the
        /// first change.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares the given message instead of copying it. The read-only flag makes the first
        /// change copy it, leaving cloneFrom as it was.
        /// </summary>
        internal Builder(WinningUpdateEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// True while result may be shared with others: the default instance, a prototype, or a
        /// message already returned by BuildPartial.
        /// </summary>
        private bool resultIsReadOnly;
        private WinningUpdateEvent result;
        /// <summary>
        /// Copy-on-write step. Example: CreateBuilder(msg).SetKamas(7) finds the flag true,
        /// allocates a new message, clears the flag, copies msg's present fields via MergeFrom, and
        /// then sets kamas, leaving msg unchanged. The flag is cleared before MergeFrom because
        /// MergeFrom's setters call PrepareBuilder again, and that call must see the copy as
        /// already made.
        /// </summary>
        private WinningUpdateEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            WinningUpdateEvent original = result;
            result = new WinningUpdateEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        /// <summary>
        /// Hands out the builder's private message, making a copy first if result is still shared.
        /// </summary>
        protected override WinningUpdateEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        /// <summary>
        /// Drops back to the shared default without allocating. Any message built earlier keeps its
        /// own values.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A shared result is simply shared again by the clone. A private result is copied field by
        /// field into a new builder, so two builders never write into the same instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        public override WinningUpdateEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.WinningUpdateEvent.DefaultInstance; }
        }
        /// <summary>
        /// Marks result read-only and returns it while the builder keeps the reference. Any later
        /// setter then copies first, so the returned message keeps its values. A second call with
        /// no changes in between returns the same instance.
        /// </summary>
        public override WinningUpdateEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        /// <summary>
        /// Takes the typed field-by-field merge when the message is this type. Any other message
        /// goes to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is WinningUpdateEvent) {
            return MergeFrom((WinningUpdateEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        /// <summary>
        /// The default instance has no present fields, so merging it changes nothing and returns
        /// early. Otherwise only fields present in other overwrite. Example: a builder holding
        /// dailyWins = 2 and kamas = 5, merged with other holding only kamas = 9, ends with
        /// dailyWins = 2 and kamas = 9.
        /// </summary>
        public override Builder MergeFrom(WinningUpdateEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.WinningUpdateEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasDailyWins) {
            DailyWins = other.DailyWins;
          }
          if (other.HasMaxDailyWinsCount) {
            MaxDailyWinsCount = other.MaxDailyWinsCount;
          }
          if (other.HasKamas) {
            Kamas = other.Kamas;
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
        /// Reads tag after tag until ReadTag reports no more input, storing known fields and
        /// passing everything else on. A field repeated in the input is overwritten, so its last
        /// value wins.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name means the input identifies fields by text name. The name's
            // position in the sorted array gives the real tag, for example "kamas" sits at index 1
            // and maps to 24.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_winningUpdateEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _winningUpdateEventFieldTags[field_ordinal];
              else {
                // An unrecognised name goes to the base class's unknown-field handling. The
                // continue skips the switch, whose zero-tag case would otherwise throw.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // A zero tag with no name cannot name any field, so parsing stops with an
              // invalid-tag error.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes an enclosing group, so this message stops here and
                // leaves the rest of the stream to its caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other unrecognised tag is handed to the base class together with the
                // registry.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // ReadInt32 writes the decoded value straight into the field by reference. Its
                // boolean result becomes the has-flag.
                result.hasDailyWins = input.ReadInt32(ref result.dailyWins_);
                break;
              }
              case 16: {
                result.hasMaxDailyWinsCount = input.ReadInt32(ref result.maxDailyWinsCount_);
                break;
              }
              case 24: {
                result.hasKamas = input.ReadInt32(ref result.kamas_);
                break;
              }
            }
          }

          return this;
        }
        /// <summary>
        /// Like the other builder getters, these read result without copying. The setter goes
        /// through SetDailyWins, and so through PrepareBuilder.
        /// </summary>
        public bool HasDailyWins {
          get { return result.hasDailyWins; }
        }
        public int DailyWins {
          get { return result.DailyWins; }
          set { SetDailyWins(value); }
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerWheelTokensEvent : pb::GeneratedMessageLite<PlayerWheelTokensEvent, PlayerWheelTokensEvent.Builder> {
      /// <summary>
      /// Private, so instances come only from the default below and from this type's Builder.
      /// </summary>
      private PlayerWheelTokensEvent() { }
      /// <summary>
      /// Shared empty instance. It has neither field present, so it does not satisfy IsInitialized.
      /// </summary>
      private static readonly PlayerWheelTokensEvent defaultInstance = new PlayerWheelTokensEvent().MakeReadOnly();
      /// <summary>
      /// Sorted ordinally for the binary search in MergeFrom: "fromReward" sorts before
      /// "wheelTokens", even though its field number is higher.
      /// </summary>
      private static readonly string[] _playerWheelTokensEventFieldNames = new string[] { "fromReward", "wheelTokens" };
      /// <summary>
      /// Parallel to the names: fromReward is field 2 with varint wire type, giving tag 16, and
      /// wheelTokens is field 1, giving tag 8.
      /// </summary>
      private static readonly uint[] _playerWheelTokensEventFieldTags = new uint[] { 16, 8 };

      static PlayerWheelTokensEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      /// <summary>
      /// Fixed identifier returned by MessageId for this type.
      /// </summary>
      public const string _messageId = "ba3264ad-87ab-4174-af9d-642af2f565a8";

      public static PlayerWheelTokensEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override PlayerWheelTokensEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override PlayerWheelTokensEvent ThisMessage {
        get { return this; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Field number 1, which is wire tag 8 when parsing.
      /// </summary>
      public const int WheelTokensFieldNumber = 1;
      private bool hasWheelTokens;
      private int wheelTokens_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool HasWheelTokens {
        get { return hasWheelTokens; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int WheelTokens {
        get { return wheelTokens_; }
      }

      /// <summary>
      /// Field number 2, a boolean. Its has-flag separates an unset field from an explicit false.
      /// </summary>
      public const int FromRewardFieldNumber = 2;
      private bool hasFromReward;
      private bool fromReward_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool HasFromReward {
        get { return hasFromReward; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool FromReward {
        get { return fromReward_; }
      }

      /// <summary>
      /// Both fields are required. Example: a message with only wheelTokens set reports false, and
      /// so does the shared default.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasWheelTokens) return false;
          if (!hasFromReward) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes in field-number order. Index 1 of the sorted names is wheelTokens and index 0 is
      /// fromReward, the reverse of the field numbers.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _playerWheelTokensEventFieldNames;
        if (hasWheelTokens) {
          output.WriteInt32(1, field_names[1], WheelTokens);
        }
        if (hasFromReward) {
          output.WriteBool(2, field_names[0], FromReward);
        }
      }

      /// <summary>
      /// -1 means the size has not been computed yet.
      /// </summary>
      private int memoizedSerializedSize = -1;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          // Once computed, the size is cached. Example: wheelTokens = 3 and fromReward = true each
          // take 1 tag byte plus 1 value byte, giving 4.
          if (size != -1) return size;
          
          size = 0;
          if (hasWheelTokens) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, WheelTokens);
          }
          if (hasFromReward) {
            size += pb::CodedOutputStream.ComputeBoolSize(2, FromReward);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// XORs the type's hash with each present value's hash, so absent fields leave the hash
      /// unchanged.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasWheelTokens) hash ^= WheelTokens.GetHashCode();
        if (hasFromReward) hash ^= FromReward.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Presence of each field must match. Values are compared only where present, so an explicit
      /// false differs from an unset fromReward.
      /// </summary>
      public override bool Equals(object obj) {
        PlayerWheelTokensEvent other = obj as PlayerWheelTokensEvent;
        if (other == null) return false;
        if (hasWheelTokens != other.hasWheelTokens || (hasWheelTokens && !WheelTokens.Equals(other.WheelTokens))) return false;
        if (hasFromReward != other.hasFromReward || (hasFromReward && !FromReward.Equals(other.FromReward))) return false;
        return true;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("wheelTokens", hasWheelTokens, WheelTokens, writer);
        PrintField("fromReward", hasFromReward, FromReward, writer);
      }

      /// <summary>
      /// The overloads cast MergeFrom's result back to this Builder before calling BuildParsed,
      /// then return the message it produces.
      /// </summary>
      public static PlayerWheelTokensEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance. The builder's flag, not this call, is what keeps the message
      /// from changing.
      /// </summary>
      private PlayerWheelTokensEvent MakeReadOnly() {
        return this;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// ToBuilder wraps this message read-only, so edits made through the builder go into a copy.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static Builder CreateBuilder(PlayerWheelTokensEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerWheelTokensEvent, Builder> {
        /// <summary>
        /// Same copy-on-write pair as in the builder above: result is shared while the flag is true
        /// and private once PrepareBuilder has copied it.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayerPublicProtocol.PlayerWheelTokensEvent result;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder() {
          result = PlayerPublicProtocol.PlayerWheelTokensEvent.DefaultInstance;
          resultIsReadOnly = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal Builder(PlayerWheelTokensEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Clears the flag before merging because the merge's property setters call back into this
        /// method. With the flag already false, those calls return the new copy instead of copying
        /// again.
        /// </summary>
        private PlayerWheelTokensEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerWheelTokensEvent original = result;
            result = new PlayerWheelTokensEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override PlayerWheelTokensEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override Builder Clear() {
          result = PlayerPublicProtocol.PlayerWheelTokensEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override PlayerPublicProtocol.PlayerWheelTokensEvent DefaultInstanceForType {
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerWheelTokensEvent.DefaultInstance; }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override PlayerPublicProtocol.PlayerWheelTokensEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayerWheelTokensEvent) {
            return MergeFrom((PlayerWheelTokensEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Returns early for the default instance, which has nothing present. Otherwise it copies
        /// only the present fields, leaving the builder's other values in place.
        /// </summary>
        public override Builder MergeFrom(PlayerWheelTokensEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerWheelTokensEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasWheelTokens) {
            WheelTokens = other.WheelTokens;
          }
          if (other.HasFromReward) {
            FromReward = other.FromReward;
          }
          return this;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Same tag loop as the builder above. A repeated field keeps its last value, and unknown
        /// tags and names go to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Text input keyed by name: "wheelTokens" is at index 1 of the sorted names and maps
            // to tag 8, "fromReward" is at index 0 and maps to tag 16.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playerWheelTokensEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerWheelTokensEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // A zero tag with no name is rejected as an invalid tag.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag hands the stream back to the enclosing reader.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // The value is written by reference, and ReadInt32's boolean result sets the
                // has-flag.
                result.hasWheelTokens = input.ReadInt32(ref result.wheelTokens_);
                break;
              }
              case 16: {
                // Reads a varint boolean into fromReward_, and the read's result marks the field
                // present.
                result.hasFromReward = input.ReadBool(ref result.fromReward_);
                break;
              }
            }
          }
          
          
          return this;
        }
      
      
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool HasWheelTokens {
          get { return result.hasWheelTokens; }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int WheelTokens {
          get { return result.WheelTokens; }
          set { SetWheelTokens(value); }
        }
        /// <summary>
        /// Copies first through PrepareBuilder, then marks the field present.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder SetWheelTokens(int value) {
          PrepareBuilder();
          result.hasWheelTokens = true;
          result.wheelTokens_ = value;
          return this;
        }
        /// <summary>
        /// After clearing, the builder's IsInitialized reports false until wheelTokens is set
        /// again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder ClearWheelTokens() {
          PrepareBuilder();
          result.hasWheelTokens = false;
          result.wheelTokens_ = 0;
          return this;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool HasFromReward {
          get { return result.hasFromReward; }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool FromReward {
          get { return result.FromReward; }
          set { SetFromReward(value); }
        }
        /// <summary>
        /// Setting false still marks the field present, which satisfies the required check.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder SetFromReward(bool value) {
          PrepareBuilder();
          result.hasFromReward = true;
          result.fromReward_ = value;
          return this;
        }
        /// <summary>
        /// Resets to false and clears the flag, so the message is incomplete again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder ClearFromReward() {
          PrepareBuilder();
          result.hasFromReward = false;
          result.fromReward_ = false;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerFragmentEvent : pb::GeneratedMessageLite<PlayerFragmentEvent, PlayerFragmentEvent.Builder> {
      /// <summary>
      /// Private, so instances come from the default below or from this type's Builder.
      /// </summary>
      private PlayerFragmentEvent() { }
      private static readonly PlayerFragmentEvent defaultInstance = new PlayerFragmentEvent().MakeReadOnly();
      /// <summary>
      /// Sorted ordinally for binary search. Here alphabetical order matches field order, since
      /// "fragments" sorts before "fromReward".
      /// </summary>
      private static readonly string[] _playerFragmentEventFieldNames = new string[] { "fragments", "fromReward" };
      /// <summary>
      /// Fragments is field 1, giving tag 8, and fromReward is field 2, giving tag 16, in the same
      /// order as the names.
      /// </summary>
      private static readonly uint[] _playerFragmentEventFieldTags = new uint[] { 8, 16 };

      static PlayerFragmentEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      /// <summary>
      /// Fixed identifier returned by MessageId for this type.
      /// </summary>
      public const string _messageId = "5bd82a66-8d05-4ddf-b2d5-d1f647fe70cd";

      public static PlayerFragmentEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override PlayerFragmentEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override PlayerFragmentEvent ThisMessage {
        get { return this; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Field number 1, a 32-bit integer with its own has-flag.
      /// </summary>
      public const int FragmentsFieldNumber = 1;
      private bool hasFragments;
      private int fragments_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool HasFragments {
        get { return hasFragments; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int Fragments {
        get { return fragments_; }
      }

      /// <summary>
      /// Field number 2, a boolean whose has-flag separates an unset field from an explicit false.
      /// </summary>
      public const int FromRewardFieldNumber = 2;
      private bool hasFromReward;
      private bool fromReward_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool HasFromReward {
        get { return hasFromReward; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool FromReward {
        get { return fromReward_; }
      }

      /// <summary>
      /// Both fields are required, so the default instance and any message missing either one
      /// report false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasFragments) return false;
          if (!hasFromReward) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Since the names array is in field order here, index 0 goes with field 1 and index 1 with
      /// field 2.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _playerFragmentEventFieldNames;
        if (hasFragments) {
          output.WriteInt32(1, field_names[0], Fragments);
        }
        if (hasFromReward) {
          output.WriteBool(2, field_names[1], FromReward);
        }
      }

      /// <summary>
      /// -1 means not yet computed.
      /// </summary>
      private int memoizedSerializedSize = -1;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          // Cached after the first computation. Example: fragments = 300 needs a 2-byte varint
          // because it is at least 128, so with its tag byte it takes 3. fromReward adds 2, giving
          // 5 in all.
          if (size != -1) return size;
          
          size = 0;
          if (hasFragments) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, Fragments);
          }
          if (hasFromReward) {
            size += pb::CodedOutputStream.ComputeBoolSize(2, FromReward);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// Absent fields leave the type's hash unchanged. Present ones are XORed in.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFragments) hash ^= Fragments.GetHashCode();
        if (hasFromReward) hash ^= FromReward.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Presence must match per field, and values are compared only when both messages have them.
      /// </summary>
      public override bool Equals(object obj) {
        PlayerFragmentEvent other = obj as PlayerFragmentEvent;
        if (other == null) return false;
        if (hasFragments != other.hasFragments || (hasFragments && !Fragments.Equals(other.Fragments))) return false;
        if (hasFromReward != other.hasFromReward || (hasFromReward && !FromReward.Equals(other.FromReward))) return false;
        return true;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("fragments", hasFragments, Fragments, writer);
        PrintField("fromReward", hasFromReward, FromReward, writer);
      }

      /// <summary>
      /// Each overload merges the input into a new builder and returns BuildParsed's result.
      /// </summary>
      public static PlayerFragmentEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance. Protection comes from the builder marking it read-only.
      /// </summary>
      private PlayerFragmentEvent MakeReadOnly() {
        return this;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The builder shares this message until its first change copies it.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static Builder CreateBuilder(PlayerFragmentEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerFragmentEvent, Builder> {
        /// <summary>
        /// True while result may be shared with the default, a prototype, or a message already
        /// built.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayerPublicProtocol.PlayerFragmentEvent result;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder() {
          result = PlayerPublicProtocol.PlayerFragmentEvent.DefaultInstance;
          resultIsReadOnly = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal Builder(PlayerFragmentEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copy-on-write as in the other builders: the flag is cleared before merging the original
        /// so that nested PrepareBuilder calls return the new instance.
        /// </summary>
        private PlayerFragmentEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerFragmentEvent original = result;
            result = new PlayerFragmentEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override PlayerFragmentEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override Builder Clear() {
          result = PlayerPublicProtocol.PlayerFragmentEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
      }
    }
    #endregion
    
  }
  #endregion
  
}

#pragma warning restore 1591, 0612, 3021
