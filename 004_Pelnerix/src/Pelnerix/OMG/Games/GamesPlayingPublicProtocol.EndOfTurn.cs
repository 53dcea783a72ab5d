/*
 * Defines three protocol-buffer lite messages used during play: a warning carrying remaining and
 * total turn time in milliseconds, an end-of-turn notice with a player index and an out-of-time
 * flag, and a command naming a trading card id and an opponent flag. Each message is read through
 * static ParseFrom overloads, which fill a fresh Builder and finish with BuildParsed, and written
 * by WriteTo, which emits only the fields whose has-flag is set. Each builder holds a result
 * instance that starts as the shared read-only DefaultInstance, and PrepareBuilder copies it
 * before the first write, so later builder calls do not change a message it has already returned.
 * Each field keeps a has-flag beside its value, and Equals, GetHashCode, SerializedSize and
 * PrintTo all consult that flag, so an unset field is kept distinct from one set to zero or false.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  public static partial class GamesPlayingPublicProtocol {
    #region Messages
    public sealed partial class WarnEndOfTurnEvent : pb::GeneratedMessageLite<WarnEndOfTurnEvent, WarnEndOfTurnEvent.Builder> {
      /// <summary>
      /// Private, so instances come only from DefaultInstance and from the nested Builder, which
      /// creates fresh ones in PrepareBuilder.
      /// </summary>
      private WarnEndOfTurnEvent() { }
      /// <summary>
      /// Shared empty instance with both has-flags false. Builders start from it, and MergeFrom
      /// returns early when handed it, so PrepareBuilder's first copy does no field work.
      /// </summary>
      private static readonly WarnEndOfTurnEvent defaultInstance = new WarnEndOfTurnEvent().MakeReadOnly();
      /// <summary>
      /// Field names are kept in ordinal sort order because the parser looks them up with
      /// Array.BinarySearch. Each index lines up with the tag at the same index in the array below
      /// and with the field_names index that WriteTo uses.
      /// </summary>
      private static readonly string[] _warnEndOfTurnEventFieldNames = new string[] { "timeRemainingMs", "turnDurationMs" };
      /// <summary>
      /// A wire tag is the field number shifted left three bits plus wire type 0 for varints: field
      /// 1 gives 8 and field 2 gives 16, the same values the parser's switch matches.
      /// </summary>
      private static readonly uint[] _warnEndOfTurnEventFieldTags = new uint[] { 8, 16 };
      /// <summary>
      /// Per-type identifier string returned by MessageId, distinct from the identifiers of the
      /// other two messages here.
      /// </summary>
      public const string _messageId = "a9d567b1-390f-490d-9fee-a1848bf79518";
      /// <summary>
      /// Reading the outer class's Descriptor forces that class's static initialization to run
      /// before this message is first used; the comparison result is discarded.
      /// </summary>
      static WarnEndOfTurnEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      public static WarnEndOfTurnEvent DefaultInstance {
        get { return defaultInstance; }
      }
      public override WarnEndOfTurnEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      protected override WarnEndOfTurnEvent ThisMessage {
        get { return this; }
      }
      public override string MessageId {
        get { return _messageId; }
      }
      public const int TimeRemainingMsFieldNumber = 1;
      /// <summary>
      /// Presence flag, set by a builder setter or by the parser. It decides whether the field is
      /// written, sized, hashed, compared and printed.
      /// </summary>
      private bool hasTimeRemainingMs;
      private int timeRemainingMs_;
      public bool HasTimeRemainingMs {
        get { return hasTimeRemainingMs; }
      }
      /// <summary>
      /// Returns 0 when HasTimeRemainingMs is false, so a caller that must tell unset from zero has
      /// to check the flag.
      /// </summary>
      public int TimeRemainingMs {
        get { return timeRemainingMs_; }
      }
      public const int TurnDurationMsFieldNumber = 2;
      private bool hasTurnDurationMs;
      private int turnDurationMs_;
      public bool HasTurnDurationMs {
        get { return hasTurnDurationMs; }
      }
      public int TurnDurationMs {
        get { return turnDurationMs_; }
      }
      /// <summary>
      /// No field is required, so any instance, including the empty default, counts as complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      /// <summary>
      /// Only present fields are emitted, in field-number order. SerializedSize is read first,
      /// which computes and caches the size.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _warnEndOfTurnEventFieldNames;
        if (hasTimeRemainingMs) {
          // field_names[0] matches field 1 only because timeRemainingMs also sorts first; the
          // names array is indexed by sort order, not by field number.
          output.WriteInt32(1, field_names[0], TimeRemainingMs);
        }
        if (hasTurnDurationMs) {
          output.WriteInt32(2, field_names[1], TurnDurationMs);
        }
      }
      /// <summary>
      /// -1 marks a size that has not been computed yet. A real size is never negative, so the
      /// sentinel cannot collide with one.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Each present int32 costs one tag byte plus its varint length. Worked example:
      /// TimeRemainingMs 5000 takes 1 + 2 bytes (5000 lies between 128 and 16383), and
      /// TurnDurationMs 30000 takes 1 + 3, so the total is 7. A negative int32 takes ten varint
      /// bytes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasTimeRemainingMs) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, TimeRemainingMs);
          }
          if (hasTurnDurationMs) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, TurnDurationMs);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Starts from the type's hash and XORs in each present value. An int's hash is the value
      /// itself, so TimeRemainingMs 5 and TurnDurationMs 5 cancel back to the bare type hash. An
      /// unset field and one set to 0 hash alike, but Equals still tells them apart.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasTimeRemainingMs) hash ^= timeRemainingMs_.GetHashCode();
        if (hasTurnDurationMs) hash ^= turnDurationMs_.GetHashCode();
        return hash;
      }
      /// <summary>
      /// Equal only if each field has the same presence on both sides and, when present, the same
      /// value, so a field set to 0 does not equal an unset one. Null and other types return false.
      /// </summary>
      public override bool Equals(object obj) {
        WarnEndOfTurnEvent other = obj as WarnEndOfTurnEvent;
        if (other == null) return false;
        if (hasTimeRemainingMs != other.hasTimeRemainingMs || (hasTimeRemainingMs && !timeRemainingMs_.Equals(other.timeRemainingMs_))) return false;
        if (hasTurnDurationMs != other.hasTurnDurationMs || (hasTurnDurationMs && !turnDurationMs_.Equals(other.turnDurationMs_))) return false;
        return true;
      }
      /// <summary>
      /// Each value is passed to PrintField together with its has-flag, in field-number order.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("timeRemainingMs", hasTimeRemainingMs, timeRemainingMs_, writer);
        PrintField("turnDurationMs", hasTurnDurationMs, turnDurationMs_, writer);
      }
      /// <summary>
      /// Every ParseFrom and ParseDelimitedFrom overload fills a new Builder and finishes with
      /// BuildParsed. The delimited forms first read a varint length prefix, so several messages
      /// can follow one another in one stream.
      /// </summary>
      public static WarnEndOfTurnEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing is frozen on the instance itself. The read-only state lives in the builder's
      /// resultIsReadOnly flag, which the copy-on-write step checks.
      /// </summary>
      private WarnEndOfTurnEvent MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance until its first write, when PrepareBuilder copies it.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(WarnEndOfTurnEvent prototype) {
        return new Builder(prototype);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<WarnEndOfTurnEvent, Builder> {
        /// <summary>
        /// Reads come straight from result without PrepareBuilder, so reading never triggers a
        /// copy. Writes go through SetTimeRemainingMs.
        /// </summary>
        public int TimeRemainingMs {
          get { return result.TimeRemainingMs; }
          set { SetTimeRemainingMs(value); }
        }
        /// <summary>
        /// PrepareBuilder must run before the assignments, so a shared or already-built result is
        /// copied first instead of being changed in place.
        /// </summary>
        public Builder SetTimeRemainingMs(int value) {
          PrepareBuilder();
          result.hasTimeRemainingMs = true;
          result.timeRemainingMs_ = value;
          return this;
        }
        /// <summary>
        /// Resets the flag and returns the value to 0, which drops the field from WriteTo,
        /// SerializedSize, Equals and GetHashCode.
        /// </summary>
        public Builder ClearTimeRemainingMs() {
          PrepareBuilder();
          result.hasTimeRemainingMs = false;
          result.timeRemainingMs_ = 0;
          return this;
        }

        public bool HasTurnDurationMs {
          get { return result.hasTurnDurationMs; }
        }
        public int TurnDurationMs {
          get { return result.TurnDurationMs; }
          set { SetTurnDurationMs(value); }
        }
        public Builder SetTurnDurationMs(int value) {
          PrepareBuilder();
          result.hasTurnDurationMs = true;
          result.turnDurationMs_ = value;
          return this;
        }
        public Builder ClearTurnDurationMs() {
          PrepareBuilder();
          result.hasTurnDurationMs = false;
          result.turnDurationMs_ = 0;
          return this;
        }
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Begins on the shared default instance and marks it read-only, so the first setter copies
        /// it instead of writing into it.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Wraps an existing message without copying it. The message stays untouched because
        /// resultIsReadOnly forces a copy on the first change.
        /// </summary>
        internal Builder(WarnEndOfTurnEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// True while result may be shared: the default, a prototype, or a message already returned
        /// by BuildPartial. PrepareBuilder clears it once it has made a private copy.
        /// </summary>
        private bool resultIsReadOnly;
        private WarnEndOfTurnEvent result;
        /// <summary>
        /// Copy-on-write step: swaps in a new empty message, then merges the old fields into it.
        /// resultIsReadOnly is cleared before MergeFrom because MergeFrom calls PrepareBuilder
        /// again, and with the flag still set that call would copy again and recurse without end.
        /// Merging the default returns at once, leaving the new instance empty.
        /// </summary>
        private WarnEndOfTurnEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            WarnEndOfTurnEvent original = result;
            result = new WarnEndOfTurnEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        /// <summary>
        /// Making the message writable before handing it out means the base class never edits a
        /// shared instance.
        /// </summary>
        protected override WarnEndOfTurnEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        /// <summary>
        /// Resets without allocating by pointing back at the shared default; a later write copies
        /// it.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A read-only result can be shared by both builders, because each one copies before
        /// writing. A writable result is merged into a fresh builder, so the two stop sharing an
        /// instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        public override WarnEndOfTurnEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.WarnEndOfTurnEvent.DefaultInstance; }
        }
        /// <summary>
        /// Marks the result read-only and returns it. Further setter calls on this builder then
        /// copy it first, so the returned message keeps its values. Two calls with no writes in
        /// between return the same instance, and IsInitialized is not checked here.
        /// </summary>
        public override WarnEndOfTurnEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        /// <summary>
        /// A WarnEndOfTurnEvent takes the field-by-field path below; any other message type goes to
        /// the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is WarnEndOfTurnEvent) {
            return MergeFrom((WarnEndOfTurnEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        /// <summary>
        /// Copies only the fields present on other. A field set here but absent there keeps its
        /// value, and a present field overwrites. The shared default has nothing set, so it returns
        /// at once. Values go through the property setters, whose PrepareBuilder calls do nothing
        /// once result is writable.
        /// </summary>
        public override Builder MergeFrom(WarnEndOfTurnEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.WarnEndOfTurnEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasTimeRemainingMs) {
            TimeRemainingMs = other.TimeRemainingMs;
          }
          if (other.HasTurnDurationMs) {
            TurnDurationMs = other.TurnDurationMs;
          }
          return this;
        }
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // Parses with an empty extension registry.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        /// <summary>
        /// Reads tags until the stream reports none left. A tag of 0 that comes with a field name
        /// is resolved by binary search in the sorted names array and replaced by the matching tag,
        /// so "turnDurationMs" becomes 16. A name that is not in the array goes to
        /// ParseUnknownField, and the loop moves on.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_warnEndOfTurnEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _warnEndOfTurnEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // A tag still 0 at this point is invalid and throws. An end-group tag stops this
            // message, since it was read as a group nested in another. Other unknown tags are
            // passed to ParseUnknownField to be skipped.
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
                // ReadInt32 fills the field by reference, and its result becomes the presence
                // flag. If the tag appears more than once, the last value read wins.
                result.hasTimeRemainingMs = input.ReadInt32(ref result.timeRemainingMs_);
                break;
              }
              case 16: {
                result.hasTurnDurationMs = input.ReadInt32(ref result.turnDurationMs_);
                break;
              }
            }
          }

          return this;
        }
        public bool HasTimeRemainingMs {
          get { return result.hasTimeRemainingMs; }
        }
      }
    }

    /// <summary>
    /// End-of-turn notice with an optional OutOfTime bool (tag 8) and a PlayerIndex int32 (tag 16)
    /// that IsInitialized requires. Its parsing, merging and copy-on-write follow the same scheme
    /// as WarnEndOfTurnEvent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class EndOfTurnEvent : pb::GeneratedMessageLite<EndOfTurnEvent, EndOfTurnEvent.Builder> {
      private static readonly EndOfTurnEvent defaultInstance = new EndOfTurnEvent().MakeReadOnly();
      /// <summary>
      /// Sorted by name, outOfTime comes before playerIndex, so these indexes happen to match field
      /// numbers 1 and 2 and tags 8 and 16.
      /// </summary>
      private static readonly string[] _endOfTurnEventFieldNames = new string[] { "outOfTime", "playerIndex" };
      private static readonly uint[] _endOfTurnEventFieldTags = new uint[] { 8, 16 };
      public const string _messageId = "cf5fd84a-f224-4b7c-a91e-8dd26766f745";
      
      /// <summary>
      /// Touches the outer Descriptor so that class's static initialization runs before this
      /// message is used.
      /// </summary>
      static EndOfTurnEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      
      public const int OutOfTimeFieldNumber = 1;
      private bool hasOutOfTime;
      private bool outOfTime_;

      public const int PlayerIndexFieldNumber = 2;
      private bool hasPlayerIndex;
      private int playerIndex_;

      private EndOfTurnEvent() {}
      
      private int memoizedSerializedSize = -1;
      
      public static EndOfTurnEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override EndOfTurnEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override EndOfTurnEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get {
          return _messageId;
        }
      }
      
      public bool HasOutOfTime {
        get { return hasOutOfTime; }
      }
      /// <summary>
      /// Reads false when unset; HasOutOfTime tells an unset flag from an explicit false.
      /// </summary>
      public bool OutOfTime {
        get { return outOfTime_; }
      }
      
      public bool HasPlayerIndex {
        get { return hasPlayerIndex; }
      }
      public int PlayerIndex {
        get { return playerIndex_; }
      }
      
      /// <summary>
      /// PlayerIndex is the only required field. An instance without it reports incomplete, while
      /// OutOfTime may be absent.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasPlayerIndex) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _endOfTurnEventFieldNames;
        if (hasOutOfTime) {
          output.WriteBool(1, field_names[0], OutOfTime);
        }
        if (hasPlayerIndex) {
          output.WriteInt32(2, field_names[1], PlayerIndex);
        }
      }
      
      /// <summary>
      /// Worked example: OutOfTime true takes 1 tag byte plus 1 value byte, and PlayerIndex 3 takes
      /// 1 plus 1, for 4 bytes. Absent fields add nothing, so the default instance sizes to 0.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasOutOfTime) {
            size += pb::CodedOutputStream.ComputeBoolSize(1, OutOfTime);
          }
          if (hasPlayerIndex) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, PlayerIndex);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// A bool hashes to 1 for true and 0 for false, so OutOfTime false leaves the hash unchanged,
      /// just like an unset field.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasOutOfTime) hash ^= outOfTime_.GetHashCode();
        if (hasPlayerIndex) hash ^= playerIndex_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Presence and value must both match for each field; a null or different type gives false.
      /// </summary>
      public override bool Equals(object obj) {
        EndOfTurnEvent other = obj as EndOfTurnEvent;
        if (other == null) return false;
        if (hasOutOfTime != other.hasOutOfTime || (hasOutOfTime && !outOfTime_.Equals(other.outOfTime_))) return false;
        if (hasPlayerIndex != other.hasPlayerIndex || (hasPlayerIndex && !playerIndex_.Equals(other.playerIndex_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("outOfTime", hasOutOfTime, outOfTime_, writer);
        PrintField("playerIndex", hasPlayerIndex, playerIndex_, writer);
      }
      
      public static EndOfTurnEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      
      public static EndOfTurnEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      
      public static EndOfTurnEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      
      public static EndOfTurnEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      
      public static EndOfTurnEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      
      public static EndOfTurnEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      
      public static EndOfTurnEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      
      public static EndOfTurnEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      
      public static EndOfTurnEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      
      public static EndOfTurnEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      
      private EndOfTurnEvent MakeReadOnly() {        
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(EndOfTurnEvent prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// The builder keeps the same copy-on-write scheme: result starts shared and read-only, and
      /// PrepareBuilder copies it before the first write.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<EndOfTurnEvent, Builder> {
        private bool resultIsReadOnly;
        private EndOfTurnEvent result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(EndOfTurnEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// resultIsReadOnly is set to false before MergeFrom(original). MergeFrom calls
        /// PrepareBuilder itself, and this ordering makes that inner call return at once.
        /// </summary>
        private EndOfTurnEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            EndOfTurnEvent original = result;
            result = new EndOfTurnEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override EndOfTurnEvent MessageBeingBuilt {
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
        
        public override EndOfTurnEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.EndOfTurnEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Does not check that PlayerIndex is set; completeness is reported only by IsInitialized.
        /// </summary>
        public override EndOfTurnEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is EndOfTurnEvent) {
            return MergeFrom((EndOfTurnEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies OutOfTime and PlayerIndex only when they are present on other, each through its
        /// property setter, so an absent field leaves the value here unchanged.
        /// </summary>
        public override Builder MergeFrom(EndOfTurnEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.EndOfTurnEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasOutOfTime) {
            OutOfTime = other.OutOfTime;
          }
          if (other.HasPlayerIndex) {
            PlayerIndex = other.PlayerIndex;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same tag loop as in WarnEndOfTurnEvent. Names resolve to tag 8 for outOfTime and tag 16
        /// for playerIndex, an unknown tag is skipped, and an end-group tag ends this message.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_endOfTurnEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _endOfTurnEventFieldTags[field_ordinal];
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
                // ReadBool's success becomes hasOutOfTime, so an explicit false read from the
                // stream still counts as present.
                result.hasOutOfTime = input.ReadBool(ref result.outOfTime_);
                break;
              }
              case 16: {
                result.hasPlayerIndex = input.ReadInt32(ref result.playerIndex_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasOutOfTime {
          get { return result.hasOutOfTime; }
        }
        public bool OutOfTime {
          get { return result.OutOfTime; }
          set { SetOutOfTime(value); }
        }
        public Builder SetOutOfTime(bool value) {
          PrepareBuilder();
          result.hasOutOfTime = true;
          result.outOfTime_ = value;
          return this;
        }
        /// <summary>
        /// Drops the field from output and makes OutOfTime read false again.
        /// </summary>
        public Builder ClearOutOfTime() {
          PrepareBuilder();
          result.hasOutOfTime = false;
          result.outOfTime_ = false;
          return this;
        }
        
        public bool HasPlayerIndex {
          get { return result.hasPlayerIndex; }
        }
        public int PlayerIndex {
          get { return result.PlayerIndex; }
          set { SetPlayerIndex(value); }
        }
        public Builder SetPlayerIndex(int value) {
          PrepareBuilder();
          result.hasPlayerIndex = true;
          result.playerIndex_ = value;
          return this;
        }
        /// <summary>
        /// After clearing, IsInitialized reports incomplete until PlayerIndex is set again.
        /// </summary>
        public Builder ClearPlayerIndex() {
          PrepareBuilder();
          result.hasPlayerIndex = false;
          result.playerIndex_ = 0;
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class CheatingDrawCardCmd : pb::GeneratedMessageLite<CheatingDrawCardCmd, CheatingDrawCardCmd.Builder> {
      /// <summary>
      /// Command carrying a uint TradingCardId (field 1) and a bool Opponent (field 2), both
      /// required by IsInitialized. The default instance has neither set.
      /// </summary>
      private static readonly CheatingDrawCardCmd defaultInstance = new CheatingDrawCardCmd().MakeReadOnly();
      /// <summary>
      /// Sorted by name, so opponent comes first even though it is field 2.
      /// </summary>
      private static readonly string[] _cheatingDrawCardCmdFieldNames = new string[] { "opponent", "tradingCardId" };
      /// <summary>
      /// Tags follow the sorted names: opponent maps to 16 (field 2) and tradingCardId to 8 (field
      /// 1), the reverse of field-number order.
      /// </summary>
      private static readonly uint[] _cheatingDrawCardCmdFieldTags = new uint[] { 16, 8 };
      public const string _messageId = "11b0eb17-c9cc-4bce-8ac9-90318c36cf7c";
      
      /// <summary>
      /// Touches the outer Descriptor so that class's static initialization runs first.
      /// </summary>
      static CheatingDrawCardCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      
      public const int TradingCardIdFieldNumber = 1;
      private bool hasTradingCardId;
      private uint tradingCardId_;

      public const int OpponentFieldNumber = 2;
      private bool hasOpponent;
      private bool opponent_;

      private CheatingDrawCardCmd() {}
      
      private int memoizedSerializedSize = -1;
      
      public static CheatingDrawCardCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override CheatingDrawCardCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override CheatingDrawCardCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get {
          return _messageId;
        }
      }
      
      public bool HasTradingCardId {
        get { return hasTradingCardId; }
      }
      /// <summary>
      /// uint is not a CLS-compliant type, so the attribute marks this property as outside the CLS
      /// rules.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public uint TradingCardId {
        get { return tradingCardId_; }
      }
      
      public bool HasOpponent {
        get { return hasOpponent; }
      }
      public bool Opponent {
        get { return opponent_; }
      }
      
      /// <summary>
      /// Both fields are required: a command with only TradingCardId set is incomplete.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasTradingCardId) return false;
          if (!hasOpponent) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Fields are written in field-number order, but the names come from the sorted array, so
      /// field 1 uses field_names[1] and field 2 uses field_names[0].
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _cheatingDrawCardCmdFieldNames;
        if (hasTradingCardId) {
          output.WriteUInt32(1, field_names[1], TradingCardId);
        }
        if (hasOpponent) {
          output.WriteBool(2, field_names[0], Opponent);
        }
      }
      
      /// <summary>
      /// Worked example: TradingCardId 300 needs 1 tag byte plus 2 varint bytes (300 is above 127),
      /// and Opponent takes 2 bytes, for 5 in total. A uint is never negative, so its varint is at
      /// most 5 bytes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasTradingCardId) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, TradingCardId);
          }
          if (hasOpponent) {
            size += pb::CodedOutputStream.ComputeBoolSize(2, Opponent);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// The type hash XOR each present value's hash. Equal values in both fields do not cancel
      /// here because a bool hashes to 0 or 1 and the id is unsigned.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasTradingCardId) hash ^= tradingCardId_.GetHashCode();
        if (hasOpponent) hash ^= opponent_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Both presence and value must match for each field; a null or different type gives false.
      /// </summary>
      public override bool Equals(object obj) {
        CheatingDrawCardCmd other = obj as CheatingDrawCardCmd;
        if (other == null) return false;
        if (hasTradingCardId != other.hasTradingCardId || (hasTradingCardId && !tradingCardId_.Equals(other.tradingCardId_))) return false;
        if (hasOpponent != other.hasOpponent || (hasOpponent && !opponent_.Equals(other.opponent_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("tradingCardId", hasTradingCardId, tradingCardId_, writer);
        PrintField("opponent", hasOpponent, opponent_, writer);
      }
      
      public static CheatingDrawCardCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      
      public static CheatingDrawCardCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      
      public static CheatingDrawCardCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      
      public static CheatingDrawCardCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      
      public static CheatingDrawCardCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      
      public static CheatingDrawCardCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      
      public static CheatingDrawCardCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      
      public static CheatingDrawCardCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      
      public static CheatingDrawCardCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      
      public static CheatingDrawCardCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      
      /// <summary>
      /// Read-only state lives in the builder's flag; the instance is returned unchanged.
      /// </summary>
      private CheatingDrawCardCmd MakeReadOnly() {        
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CheatingDrawCardCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<CheatingDrawCardCmd, Builder> {
        /// <summary>
        /// result and resultIsReadOnly follow the same copy-on-write scheme as the other two
        /// builders.
        /// </summary>
        private bool resultIsReadOnly;
        private CheatingDrawCardCmd result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(CheatingDrawCardCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Swaps a shared result for a new instance and merges the old one into it, so later writes
        /// never touch a shared message. The flag is cleared before the merge.
        /// </summary>
        private CheatingDrawCardCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            CheatingDrawCardCmd original = result;
            result = new CheatingDrawCardCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// Completeness comes from the message: false until both TradingCardId and Opponent are
        /// set.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
      }
    }
    
    #endregion
    
  }
}

#endregion Designer generated code
