/*
 * Holds the tournament wire messages for a lite protocol-buffers runtime: a state event with a
 * nested list of fight records, plus command/event pairs for buying a subscription, running a
 * wheel and cancelling. Each message keeps a presence flag per field, caches its serialized size,
 * compares and hashes field by field, and parses through static ParseFrom overloads that feed
 * input into a fresh Builder and finish with BuildParsed. Every Builder shares its result
 * copy-on-write: it starts on a read-only instance, copies it into a private mutable one on the
 * first change, and returns it frozen from BuildPartial, so later edits copy again. Every
 * top-level message returns its constant _messageId from MessageId; the nested Fight returns null.
 */
#region Designer generated code
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Games {
  #region "Messages"
  #region "GetTournamentState"
  #region "TournamentState"
  #region "Fight"
  #endregion
  #endregion
  #region "GetTournamentStateCmd"
  #endregion
  #endregion
  #region "BuyTournamentSubscription"
  #region "BuyTournamentSubscriptionCmd"
  #endregion
  #region "TournamentSubscriptionEvent"
  #endregion
  #endregion
  #region "RunTournamentWheel"
  #region "RunTournamentWheelCmd"
  #endregion
  #region "RunTournamentWheelEvent"
  #endregion
  #endregion
  #region "CancelTournament"
  #region "CancelTournamentCmd"
  #endregion
  #region "TournamentCancelationEvent"
  #endregion
  #endregion
  #endregion
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class GamesTournamentPublicProtocol {
    #region Static variables
    /// <summary>
    /// Set to null by the static constructor below. The static constructor of each message type
    /// reads this field, and reading it makes the runtime run this class's initializer before that
    /// message type is first used.
    /// </summary>
    internal static readonly object Descriptor;
    static GamesTournamentPublicProtocol() {
      Descriptor = null;
    }
    #endregion
    #region Extension registration
    /// <summary>
    /// Leaves the registry unchanged; none of the messages here declare extensions, so there is
    /// nothing to add.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  #region "TournamentState"
  /// <summary>
  /// Snapshot message with five fields: a step counter, a wheel token count, the Uuid of the last
  /// deck used, a repeated list of Fight records and a tournament price. Only step and
  /// tournamentPrice are required; the rest may be absent, and the fight list may be empty.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TournamentStateEvent : pb::GeneratedMessageLite<TournamentStateEvent, TournamentStateEvent.Builder> {
    private TournamentStateEvent() { }
    /// <summary>
    /// Shared instance with every field absent and an empty, frozen fight list. DefaultInstance
    /// returns it, new builders start from it, and MergeFrom treats a reference to it as nothing to
    /// merge.
    /// </summary>
    private static readonly TournamentStateEvent defaultInstance = new TournamentStateEvent().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order ("fightsDone" &lt; "lastDeckUsed" &lt; "step" &lt;
    /// "tournamentPrice" &lt; "wheelTokens") because the stream parser looks names up with
    /// Array.BinarySearch; an unsorted array would make known names look unknown. WriteTo also
    /// indexes into this order, so adding a name means rechecking every index used there.
    /// </summary>
    private static readonly string[] _tournamentStateEventFieldNames = new string[] { "fightsDone", "lastDeckUsed", "step", "tournamentPrice", "wheelTokens" };
    /// <summary>
    /// Parallel to the name array: entry i is the wire tag for name i, computed as field number
    /// times 8 plus wire type. For example step is field 1 as a varint, giving 8, and lastDeckUsed
    /// is field 3 length-delimited, giving 3*8+2 = 26. Reordering one array without the other sends
    /// a name to the wrong field.
    /// </summary>
    private static readonly uint[] _tournamentStateEventFieldTags = new uint[] { 34, 26, 8, 40, 16 };
    
    /// <summary>
    /// Returned by MessageId. Being const, its value is copied into any assembly that reads it at
    /// compile time, so changing it needs those callers rebuilt.
    /// </summary>
    public const string _messageId = "7aa6dc60-2644-48b0-a6c7-c0ce116e7aaa";
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Record of a single fight with four fields: an opponent string, a win flag, a duration in
      /// seconds and a turn count. All four are required, so a Fight with any of them missing fails
      /// IsInitialized and makes the enclosing TournamentStateEvent uninitialized too.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Fight : pb::GeneratedMessageLite<Fight, Fight.Builder> {
        private Fight() { }
        /// <summary>
        /// Shared empty Fight; builders start from it and MergeFrom skips it by reference.
        /// </summary>
        private static readonly Fight defaultInstance = new Fight().MakeReadOnly();
        /// <summary>
        /// Sorted ordinally for Array.BinarySearch: "durationInSeconds" &lt; "opponent" &lt;
        /// "turns" &lt; "win".
        /// </summary>
        private static readonly string[] _fightFieldNames = new string[] { "durationInSeconds", "opponent", "turns", "win" };
        /// <summary>
        /// Tags line up with the sorted names: durationInSeconds is field 3 varint (24), opponent
        /// is field 1 length-delimited (1*8+2 = 10), turns is field 4 varint (32), win is field 2
        /// varint (16).
        /// </summary>
        private static readonly uint[] _fightFieldTags = new uint[] { 24, 10, 32, 16 };
        
        public const int OpponentFieldNumber = 1;
        private bool hasOpponent;
        /// <summary>
        /// Starts as "" rather than null, so Opponent never returns null even when absent;
        /// hasOpponent is what tells an absent opponent from one explicitly set to "".
        /// </summary>
        private string opponent_ = "";
        public const int WinFieldNumber = 2;
        private bool hasWin;
        private bool win_;
        public const int DurationInSecondsFieldNumber = 3;
        private bool hasDurationInSeconds;
        private uint durationInSeconds_;
        public const int TurnsFieldNumber = 4;
        private bool hasTurns;
        private uint turns_;
        
        public static Fight DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override Fight DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override Fight ThisMessage {
          get { return this; }
        }
        
        /// <summary>
        /// Null here, while every top-level message in this file returns its own constant id; a
        /// Fight only travels inside a TournamentStateEvent.
        /// </summary>
        public override string MessageId {
          get { return null; }
        }
        
        public bool HasOpponent {
          get { return hasOpponent; }
        }
        public string Opponent {
          get { return opponent_; }
        }
        
        public bool HasWin {
          get { return hasWin; }
        }
        public bool Win {
          get { return win_; }
        }
        
        public bool HasDurationInSeconds {
          get { return hasDurationInSeconds; }
        }
        /// <summary>
        /// Marked non-CLS-compliant because uint is not part of the Common Language Specification;
        /// the same applies to every uint member below.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public uint DurationInSeconds {
          get { return durationInSeconds_; }
        }
        
        public bool HasTurns {
          get { return hasTurns; }
        }
        [global::System.CLSCompliant(false)]
        public uint Turns {
          get { return turns_; }
        }
        
        /// <summary>
        /// True only when all four presence flags are set. Example: a Fight with opponent, win and
        /// durationInSeconds set but turns never set returns false, and ParseFrom on such bytes
        /// fails in BuildParsed.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasOpponent) return false;
            if (!hasWin) return false;
            if (!hasDurationInSeconds) return false;
            if (!hasTurns) return false;
            return true;
          }
        }
        
        /// <summary>
        /// Writes present fields in field-number order 1 to 4, not in the sorted-name order. The
        /// field_names indexes pick the matching name from the sorted array: index 1 is "opponent",
        /// 3 is "win", 0 is "durationInSeconds" and 2 is "turns". Reading SerializedSize first
        /// fills memoizedSerializedSize before anything is written.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          string[] field_names = _fightFieldNames;
          if (hasOpponent) {
            output.WriteString(1, field_names[1], Opponent);
          }
          if (hasWin) {
            output.WriteBool(2, field_names[3], Win);
          }
          if (hasDurationInSeconds) {
            output.WriteUInt32(3, field_names[0], DurationInSeconds);
          }
          if (hasTurns) {
            output.WriteUInt32(4, field_names[2], Turns);
          }
        }
        
        /// <summary>
        /// -1 means not yet computed. The sentinel cannot be 0, because a Fight with every field
        /// absent has a real size of 0.
        /// </summary>
        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Sums tag plus payload for each present field and caches the total, so the fields must
        /// not change after the first read. Example: opponent "Bob" (tag 1 + length 1 + 3 bytes =
        /// 5), win true (2), duration 300 (tag 1 + two-byte varint = 3), turns 12 (2) gives 12
        /// bytes.
        /// </summary>
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (hasOpponent) {
              size += pb::CodedOutputStream.ComputeStringSize(1, Opponent);
            }
            if (hasWin) {
              size += pb::CodedOutputStream.ComputeBoolSize(2, Win);
            }
            if (hasDurationInSeconds) {
              size += pb::CodedOutputStream.ComputeUInt32Size(3, DurationInSeconds);
            }
            if (hasTurns) {
              size += pb::CodedOutputStream.ComputeUInt32Size(4, Turns);
            }
            memoizedSerializedSize = size;
            return size;
          }
        }
        
        /// <summary>
        /// Starts from the type's hash and XORs in each present field. Absent fields add nothing,
        /// which keeps the hash consistent with Equals, since Equals also ignores the values of
        /// absent fields.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasOpponent) hash ^= opponent_.GetHashCode();
          if (hasWin) hash ^= win_.GetHashCode();
          if (hasDurationInSeconds) hash ^= durationInSeconds_.GetHashCode();
          if (hasTurns) hash ^= turns_.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Two fights are equal when every field has the same presence and, where present, the same
        /// value. Example: one Fight with Win set to false and another with Win absent are not
        /// equal, even though both Win getters return false.
        /// </summary>
        public override bool Equals(object obj) {
          Fight other = obj as Fight;
          if (other == null) return false;
          if (hasOpponent != other.hasOpponent || (hasOpponent && !opponent_.Equals(other.opponent_))) return false;
          if (hasWin != other.hasWin || (hasWin && !win_.Equals(other.win_))) return false;
          if (hasDurationInSeconds != other.hasDurationInSeconds || (hasDurationInSeconds && !durationInSeconds_.Equals(other.durationInSeconds_))) return false;
          if (hasTurns != other.hasTurns || (hasTurns && !turns_.Equals(other.turns_))) return false;
          return true;
        }
        
        /// <summary>
        /// Hands each field name, presence flag and value to the base class PrintField, in
        /// field-number order.
        /// </summary>
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("opponent", hasOpponent, opponent_, writer);
          PrintField("win", hasWin, win_, writer);
          PrintField("durationInSeconds", hasDurationInSeconds, durationInSeconds_, writer);
          PrintField("turns", hasTurns, turns_, writer);
        }
        
        /// <summary>
        /// Every ParseFrom and ParseDelimitedFrom overload follows one path: a fresh Builder,
        /// MergeFrom over the input, then BuildParsed, which rejects the result when IsInitialized
        /// is false. For Fight that means any of the four fields missing from the input.
        /// </summary>
        public static Fight ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
        }
        public static Fight ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static Fight ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
        }
        public static Fight ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static Fight ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
        }
        public static Fight ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Expects a varint byte-length prefix before the message body, so several messages written
        /// with a length prefix can be read back one after another from a single stream.
        /// </summary>
        public static Fight ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
        }
        public static Fight ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          
          return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static Fight ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
        }
        public static Fight ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Fight has no list to freeze, so there is nothing to lock here; whether a Fight may still
        /// be changed is tracked by the builder's resultIsReadOnly flag.
        /// </summary>
        private Fight MakeReadOnly() {
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        /// <summary>
        /// ToBuilder wraps this instance without copying it; the copy is made only when the new
        /// builder is first changed.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(Fight prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilderLite<Fight, Builder> {
          /// <summary>
          /// True while result may be shared with someone else: the default instance, a prototype
          /// passed in through ToBuilder, or a message already returned by BuildPartial. Every
          /// write goes through PrepareBuilder first, which copies while this flag is set.
          /// </summary>
          private bool resultIsReadOnly;
          private Fight result;
          
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(Fight cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          
          /// <summary>
          /// Copies a shared result into a new private Fight. The flag is cleared before
          /// MergeFrom(original) because MergeFrom itself calls PrepareBuilder; with the flag still
          /// set, that call would allocate again and recurse without end. When original is the
          /// default instance, MergeFrom returns at once and the copy stays empty.
          /// </summary>
          private Fight PrepareBuilder() {
            if (resultIsReadOnly) {
              Fight original = result;
              result = new Fight();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            // Reads the result directly, without copying it.
            get { return result.IsInitialized; }
          }
          
          /// <summary>
          /// Goes through PrepareBuilder, so base class code that reaches the message this way
          /// always gets this builder's own mutable copy.
          /// </summary>
          protected override Fight MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          /// <summary>
          /// Points back at the shared default instead of wiping fields, so no allocation happens
          /// until the next change.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// A read-only result can be shared by both builders, because neither will write to it
          /// without copying first. A mutable result is copied into a fresh builder, so later edits
          /// to either builder stay separate.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override Fight DefaultInstanceForType {
            get { return global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight.DefaultInstance; }
          }
          
          /// <summary>
          /// Returns the result without checking required fields. It then marks the result
          /// read-only, so a later setter call on this builder copies first instead of changing the
          /// returned message. Two calls with no change in between return the same instance.
          /// </summary>
          public override Fight BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          /// <summary>
          /// Takes the typed path when other is a Fight; any other message type is handed to the
          /// base class.
          /// </summary>
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is Fight) {
              return MergeFrom((Fight) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// The reference check skips the shared default. Each present field of other overwrites
          /// this builder's value, and absent ones leave it alone. Example: builder turns 5 and
          /// opponent "Ann", other turns 9 with no opponent, gives turns 9 and opponent "Ann".
          /// </summary>
          public override Builder MergeFrom(Fight other) {
            if (other == global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasOpponent) {
              Opponent = other.Opponent;
            }
            if (other.HasWin) {
              Win = other.Win;
            }
            if (other.HasDurationInSeconds) {
              DurationInSeconds = other.DurationInSeconds;
            }
            if (other.HasTurns) {
              Turns = other.Turns;
            }
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Reads tags until ReadTag returns false at the end of input. PrepareBuilder runs once
          /// up front, so the cases below can write into result's fields directly. Tags this type
          /// does not know go to ParseUnknownField, and an end-group tag returns early so an
          /// enclosing group reader can go on after it.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
              // Input keyed by name reports tag 0 along with a field name; the name is turned into
              // its numeric tag. Example: "turns" is found at index 2, which maps to tag 32 and so
              // reaches the turns case. Names that are not found are skipped.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_fightFieldNames, field_name, global::System.StringComparer.Ordinal);
                if (field_ordinal >= 0)
                  tag = _fightFieldTags[field_ordinal];
                else {
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              // The default arm sits before the numbered cases; C# matches case labels by value,
              // so its position changes nothing.
              switch (tag) {
                case 0: {
                  // Tag 0 here means a binary tag of 0, or a name lookup that produced 0; neither
                  // is a legal field, so parsing stops with an exception.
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
                  // ReadString fills opponent_ through the ref and returns whether a value was
                  // read, and that return value becomes the presence flag.
                  result.hasOpponent = input.ReadString(ref result.opponent_);
                  break;
                }
                case 16: {
                  result.hasWin = input.ReadBool(ref result.win_);
                  break;
                }
                case 24: {
                  result.hasDurationInSeconds = input.ReadUInt32(ref result.durationInSeconds_);
                  break;
                }
                case 32: {
                  result.hasTurns = input.ReadUInt32(ref result.turns_);
                  break;
                }
              }
            }
            
            return this;
          }
          
          
          public bool HasOpponent {
            // Reads presence from the result without triggering a copy.
            get { return result.hasOpponent; }
          }
          public string Opponent {
            get { return result.Opponent; }
            set { SetOpponent(value); }
          }
          /// <summary>
          /// The null check comes before PrepareBuilder, so a rejected call leaves the builder
          /// unchanged and its result still shared.
          /// </summary>
          public Builder SetOpponent(string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasOpponent = true;
            result.opponent_ = value;
            return this;
          }
          /// <summary>
          /// Puts back the "" default and clears presence, so WriteTo skips the field and
          /// IsInitialized turns false until it is set again.
          /// </summary>
          public Builder ClearOpponent() {
            PrepareBuilder();
            result.hasOpponent = false;
            result.opponent_ = "";
            return this;
          }
          
          public bool HasWin {
            get { return result.hasWin; }
          }
          public bool Win {
            get { return result.Win; }
            set { SetWin(value); }
          }
          /// <summary>
          /// A bool cannot be null, so there is no null check before the copy-on-write step.
          /// </summary>
          public Builder SetWin(bool value) {
            PrepareBuilder();
            result.hasWin = true;
            result.win_ = value;
            return this;
          }
          public Builder ClearWin() {
            PrepareBuilder();
            result.hasWin = false;
            result.win_ = false;
            return this;
          }
          
          public bool HasDurationInSeconds {
            get { return result.hasDurationInSeconds; }
          }
          [global::System.CLSCompliant(false)]
          public uint DurationInSeconds {
            get { return result.DurationInSeconds; }
            set { SetDurationInSeconds(value); }
          }
          [global::System.CLSCompliant(false)]
          public Builder SetDurationInSeconds(uint value) {
            PrepareBuilder();
            result.hasDurationInSeconds = true;
            result.durationInSeconds_ = value;
            return this;
          }
          /// <summary>
          /// Zeroes the value and clears presence; a duration explicitly set to 0 is still written,
          /// because presence rather than value decides what WriteTo emits.
          /// </summary>
          public Builder ClearDurationInSeconds() {
            PrepareBuilder();
            result.hasDurationInSeconds = false;
            result.durationInSeconds_ = 0;
            return this;
          }
          
          public bool HasTurns {
            get { return result.hasTurns; }
          }
          [global::System.CLSCompliant(false)]
          public uint Turns {
            get { return result.Turns; }
            set { SetTurns(value); }
          }
          [global::System.CLSCompliant(false)]
          public Builder SetTurns(uint value) {
            PrepareBuilder();
            result.hasTurns = true;
            result.turns_ = value;
            return this;
          }
          public Builder ClearTurns() {
            PrepareBuilder();
            result.hasTurns = false;
            result.turns_ = 0;
            return this;
          }
        }
        /// <summary>
        /// Reads the outer Descriptor field only for its side effect: the outer class's initializer
        /// runs before Fight is used. The comparison result is discarded.
        /// </summary>
        static Fight() {
          object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.Descriptor, null);
        }
      }
    }
    #endregion
    
    public static TournamentStateEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TournamentStateEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TournamentStateEvent ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Returns the constant _messageId, unlike Fight, whose MessageId is null.
    /// </summary>
    public override string MessageId {
      get { return _messageId; }
    }
    
    public const int StepFieldNumber = 1;
    /// <summary>
    /// Set when step is assigned or parsed; step is one of the two fields IsInitialized requires.
    /// </summary>
    private bool hasStep;
    private uint step_;
    public bool HasStep {
      get { return hasStep; }
    }
    [global::System.CLSCompliant(false)]
    public uint Step {
      get { return step_; }
    }
    
    public const int WheelTokensFieldNumber = 2;
    private bool hasWheelTokens;
    /// <summary>
    /// Optional; when absent, WheelTokens returns 0 and WriteTo leaves it out.
    /// </summary>
    private uint wheelTokens_;
    public bool HasWheelTokens {
      get { return hasWheelTokens; }
    }
    [global::System.CLSCompliant(false)]
    public uint WheelTokens {
      get { return wheelTokens_; }
    }
    
    public const int LastDeckUsedFieldNumber = 3;
    private bool hasLastDeckUsed;
    /// <summary>
    /// Null while absent; the LastDeckUsed getter substitutes Uuid.DefaultInstance, so callers
    /// never receive null.
    /// </summary>
    private global::Pelnerix.Spin.CommonMessages.Uuid lastDeckUsed_;
    public bool HasLastDeckUsed {
      get { return hasLastDeckUsed; }
    }
    public global::Pelnerix.Spin.CommonMessages.Uuid LastDeckUsed {
      get { return lastDeckUsed_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
    }
    
    public const int FightsDoneFieldNumber = 4;
    /// <summary>
    /// Each instance gets its own list, which starts empty. A repeated field has no presence flag:
    /// an empty list counts as absent. MakeReadOnly freezes this list once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight> fightsDone_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight>();
    /// <summary>
    /// Hands out the stored list itself, typed as IList. On a built message it is the list that
    /// MakeReadOnly froze.
    /// </summary>
    public scg::IList<global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight> FightsDoneList {
      get { return fightsDone_; }
    }
    public int FightsDoneCount {
      get { return fightsDone_.Count; }
    }
    /// <summary>
    /// The index must be in 0 to FightsDoneCount-1; anything else fails in the list's indexer.
    /// </summary>
    public global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight GetFightsDone(int index) {
      return fightsDone_[index];
    }
    
    public const int TournamentPriceFieldNumber = 5;
    private bool hasTournamentPrice;
    private uint tournamentPrice_;
    public bool HasTournamentPrice {
      get { return hasTournamentPrice; }
    }
    [global::System.CLSCompliant(false)]
    public uint TournamentPrice {
      get { return tournamentPrice_; }
    }
    
    /// <summary>
    /// Requires step and tournamentPrice; wheelTokens may be absent. lastDeckUsed is checked only
    /// when present, and every Fight in the list must be complete. Example: a single fight lacking
    /// turns makes the whole event report false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasStep) return false;
        if (!hasTournamentPrice) return false;
        if (HasLastDeckUsed) {
          if (!LastDeckUsed.IsInitialized) return false;
        }
        foreach (global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight element in FightsDoneList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Emits present fields in field-number order: field_names index 2 is "step", 4 is
    /// "wheelTokens", 1 is "lastDeckUsed", 0 is "fightsDone" and 3 is "tournamentPrice". The fight
    /// list is written only when it is not empty, with each Fight as its own field-4 record.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _tournamentStateEventFieldNames;
      if (hasStep) {
        output.WriteUInt32(1, field_names[2], Step);
      }
      if (hasWheelTokens) {
        output.WriteUInt32(2, field_names[4], WheelTokens);
      }
      if (hasLastDeckUsed) {
        output.WriteMessage(3, field_names[1], LastDeckUsed);
      }
      if (fightsDone_.Count > 0) {
        output.WriteMessageArray<global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight>(4, field_names[0], fightsDone_);
      }
      if (hasTournamentPrice) {
        output.WriteUInt32(5, field_names[3], TournamentPrice);
      }
    }
    
    /// <summary>
    /// -1 marks the size as not computed; 0 is a real size for an event with every field absent.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Message fields cost a tag, a length varint and the body. Example: step 3 (2 bytes),
    /// tournamentPrice 100 (2 bytes) and one 12-byte Fight (1 + 1 + 12 = 14) give 18 bytes. The
    /// cached total is only right while the fields stay as they were when it was first computed.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasStep) {
          size += pb::CodedOutputStream.ComputeUInt32Size(1, Step);
        }
        if (hasWheelTokens) {
          size += pb::CodedOutputStream.ComputeUInt32Size(2, WheelTokens);
        }
        if (hasLastDeckUsed) {
          size += pb::CodedOutputStream.ComputeMessageSize(3, LastDeckUsed);
        }
        foreach (global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight element in FightsDoneList) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
        if (hasTournamentPrice) {
          size += pb::CodedOutputStream.ComputeUInt32Size(5, TournamentPrice);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// XOR makes the fights' contribution independent of their order. Equals does check order, but
    /// that only makes the hash coarser; equal events still hash alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasStep) hash ^= step_.GetHashCode();
      if (hasWheelTokens) hash ^= wheelTokens_.GetHashCode();
      if (hasLastDeckUsed) hash ^= lastDeckUsed_.GetHashCode();
      foreach(global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight i in fightsDone_)
        hash ^= i.GetHashCode();
      if (hasTournamentPrice) hash ^= tournamentPrice_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Fights are compared pairwise in order after a count check, so a list of [A, B] does not
    /// equal [B, A]. lastDeckUsed is compared with the Uuid's own Equals.
    /// </summary>
    public override bool Equals(object obj) {
      TournamentStateEvent other = obj as TournamentStateEvent;
      if (other == null) return false;
      if (hasStep != other.hasStep || (hasStep && !step_.Equals(other.step_))) return false;
      if (hasWheelTokens != other.hasWheelTokens || (hasWheelTokens && !wheelTokens_.Equals(other.wheelTokens_))) return false;
      if (hasLastDeckUsed != other.hasLastDeckUsed || (hasLastDeckUsed && !lastDeckUsed_.Equals(other.lastDeckUsed_))) return false;
      if (fightsDone_.Count != other.fightsDone_.Count) return false;
      for (int ix=0; ix < fightsDone_.Count; ix++)
        if (!fightsDone_[ix].Equals(other.fightsDone_[ix])) return false;
      if (hasTournamentPrice != other.hasTournamentPrice || (hasTournamentPrice && !tournamentPrice_.Equals(other.tournamentPrice_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("step", hasStep, step_, writer);
      PrintField("wheelTokens", hasWheelTokens, wheelTokens_, writer);
      PrintField("lastDeckUsed", hasLastDeckUsed, lastDeckUsed_, writer);
      PrintField("fightsDone", fightsDone_, writer);
      PrintField("tournamentPrice", hasTournamentPrice, tournamentPrice_, writer);
    }
    
    public static TournamentStateEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TournamentStateEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TournamentStateEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TournamentStateEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TournamentStateEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TournamentStateEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TournamentStateEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static TournamentStateEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static TournamentStateEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TournamentStateEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The fight list is a mutable reference, unlike the scalar fields, so it must be frozen.
    /// Without this, a list taken earlier from a builder's FightsDoneList could still change a
    /// message after it was built.
    /// </summary>
    private TournamentStateEvent MakeReadOnly() {
      fightsDone_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TournamentStateEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<TournamentStateEvent, Builder> {
      private bool resultIsReadOnly;
      private TournamentStateEvent result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TournamentStateEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// The new instance comes with its own empty list, and MergeFrom(original) appends the
      /// original's fights into it. The copy therefore never shares the original's frozen list. The
      /// flag is cleared before merging, because MergeFrom calls back into this method.
      /// </summary>
      private TournamentStateEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          TournamentStateEvent original = result;
          result = new TournamentStateEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TournamentStateEvent MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        // Returns to the shared default, including its empty frozen list; the next edit copies
        // into a fresh list.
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
      
      public override TournamentStateEvent DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the fight list through MakeReadOnly before handing the message out, but only on
      /// the first call after a change; later calls return the already-frozen result.
      /// </summary>
      public override TournamentStateEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is TournamentStateEvent) {
          return MergeFrom((TournamentStateEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Scalars present in other overwrite, lastDeckUsed is merged field by field through
      /// MergeLastDeckUsed, and fights are appended. Example: builder fights [A] merged with other
      /// fights [B, C] gives [A, B, C], and other's tournamentPrice replaces the builder's.
      /// </summary>
      public override Builder MergeFrom(TournamentStateEvent other) {
        if (other == global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStep) {
          Step = other.Step;
        }
        if (other.HasWheelTokens) {
          WheelTokens = other.WheelTokens;
        }
        if (other.HasLastDeckUsed) {
          MergeLastDeckUsed(other.LastDeckUsed);
        }
        if (other.fightsDone_.Count != 0) {
          // Appends other's Fight references in order; the Fight objects themselves are shared,
          // not copied.
          result.fightsDone_.Add(other.fightsDone_);
        }
        if (other.HasTournamentPrice) {
          TournamentPrice = other.TournamentPrice;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Same tag loop as in Fight. A name such as "tournamentPrice" is found at index 3 and maps
      /// to tag 40.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tournamentStateEventFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (field_ordinal >= 0)
              tag = _tournamentStateEventFieldTags[field_ordinal];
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
              result.hasStep = input.ReadUInt32(ref result.step_);
              break;
            }
            case 16: {
              result.hasWheelTokens = input.ReadUInt32(ref result.wheelTokens_);
              break;
            }
            // If lastDeckUsed is already present, the new bytes are merged into it rather than
            // replacing it, so a field that appears twice combines both occurrences. The value is
            // stored through the LastDeckUsed setter, which marks it present.
            case 26: {
              global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
              if (result.hasLastDeckUsed) {
                subBuilder.MergeFrom(LastDeckUsed);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LastDeckUsed = subBuilder.BuildPartial();
              break;
            }
            // Each occurrence of tag 34 appends the Fight messages read there, using
            // Fight.DefaultInstance as the prototype; fights read earlier stay in the list.
            case 34: {
              input.ReadMessageArray<global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight>(tag, field_name, result.fightsDone_, global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight.DefaultInstance, extensionRegistry);
              break;
            }
            // Field 5 as a varint: 5*8 + 0 = 40.
            case 40: {
              result.hasTournamentPrice = input.ReadUInt32(ref result.tournamentPrice_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasStep {
        get { return result.hasStep; }
      }
      [global::System.CLSCompliant(false)]
      public uint Step {
        get { return result.Step; }
        set { SetStep(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStep(uint value) {
        PrepareBuilder();
        result.hasStep = true;
        result.step_ = value;
        return this;
      }
      /// <summary>
      /// Clearing step makes IsInitialized false, so BuildParsed or Build on this builder would
      /// fail until step is set again.
      /// </summary>
      public Builder ClearStep() {
        PrepareBuilder();
        result.hasStep = false;
        result.step_ = 0;
        return this;
      }
      
      public bool HasWheelTokens {
        get { return result.hasWheelTokens; }
      }
      [global::System.CLSCompliant(false)]
      public uint WheelTokens {
        get { return result.WheelTokens; }
        set { SetWheelTokens(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetWheelTokens(uint value) {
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
      
      public bool HasLastDeckUsed {
        get { return result.hasLastDeckUsed; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid LastDeckUsed {
        get { return result.LastDeckUsed; }
        set { SetLastDeckUsed(value); }
      }
      /// <summary>
      /// Stores the given Uuid by reference; null is rejected before the builder copies.
      /// </summary>
      public Builder SetLastDeckUsed(global::Pelnerix.Spin.CommonMessages.Uuid value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLastDeckUsed = true;
        result.lastDeckUsed_ = value;
        return this;
      }
      /// <summary>
      /// Calls Build on the Uuid builder, which, unlike BuildPartial, checks IsInitialized before
      /// returning the Uuid that gets stored.
      /// </summary>
      public Builder SetLastDeckUsed(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLastDeckUsed = true;
        result.lastDeckUsed_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default lastDeckUsed is already present, the result is a new Uuid with value's
      /// present fields laid over the current ones. Otherwise value's reference is taken as it is.
      /// The default-instance check avoids building a copy of an empty value.
      /// </summary>
      public Builder MergeLastDeckUsed(global::Pelnerix.Spin.CommonMessages.Uuid value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLastDeckUsed &&
            result.lastDeckUsed_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
          result.lastDeckUsed_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.lastDeckUsed_).MergeFrom(value).BuildPartial();
        } else {
          result.lastDeckUsed_ = value;
        }
        result.hasLastDeckUsed = true;
        return this;
      }
      /// <summary>
      /// Resets the field to null; the message getter then reports Uuid.DefaultInstance and
      /// HasLastDeckUsed false.
      /// </summary>
      public Builder ClearLastDeckUsed() {
        PrepareBuilder();
        result.hasLastDeckUsed = false;
        result.lastDeckUsed_ = null;
        return this;
      }
      
      /// <summary>
      /// Goes through PrepareBuilder, so the caller receives this builder's own mutable list, and
      /// edits made to it land directly in the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight> FightsDoneList {
        get { return PrepareBuilder().fightsDone_; }
      }
      public int FightsDoneCount {
        // Reads the count without copying.
        get { return result.FightsDoneCount; }
      }
      public global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight GetFightsDone(int index) {
        return result.GetFightsDone(index);
      }
      /// <summary>
      /// Replaces the element at an existing index; the index must be in 0 to Count-1, since this
      /// does not append.
      /// </summary>
      public Builder SetFightsDone(int index, global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.fightsDone_[index] = value;
        return this;
      }
      public Builder SetFightsDone(int index, global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.fightsDone_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends at the end; null is rejected before the copy-on-write step.
      /// </summary>
      public Builder AddFightsDone(global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.fightsDone_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the result of Build, which checks that the Fight has all four required fields.
      /// </summary>
      public Builder AddFightsDone(global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.fightsDone_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every element of values in order, after the copy-on-write step.
      /// </summary>
      public Builder AddRangeFightsDone(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentStateEvent.Types.Fight> values) {
        PrepareBuilder();
        result.fightsDone_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties this builder's own list in place; PrepareBuilder has already made sure it is not
      /// the frozen list of a built message.
      /// </summary>
      public Builder ClearFightsDone() {
        PrepareBuilder();
        result.fightsDone_.Clear();
        return this;
      }
      
      public bool HasTournamentPrice {
        get { return result.hasTournamentPrice; }
      }
      [global::System.CLSCompliant(false)]
      public uint TournamentPrice {
        get { return result.TournamentPrice; }
        set { SetTournamentPrice(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTournamentPrice(uint value) {
        PrepareBuilder();
        result.hasTournamentPrice = true;
        result.tournamentPrice_ = value;
        return this;
      }
      public Builder ClearTournamentPrice() {
        PrepareBuilder();
        result.hasTournamentPrice = false;
        result.tournamentPrice_ = 0;
        return this;
      }
    }
    /// <summary>
    /// Reading the outer Descriptor forces the outer class's initializer to run first; the
    /// comparison's result is discarded.
    /// </summary>
    static TournamentStateEvent() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.Descriptor, null);
    }
  }
  #endregion
  #region "GetTournamentStateCmd"
  /// <summary>
  /// Fieldless message: it carries meaning only through its type and MessageId. Any two instances
  /// are equal, its size is 0 and WriteTo emits nothing. Parsing skips every field it meets.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class GetTournamentStateCmd : pb::GeneratedMessageLite<GetTournamentStateCmd, GetTournamentStateCmd.Builder> {
    private GetTournamentStateCmd() { }
    private static readonly GetTournamentStateCmd defaultInstance = new GetTournamentStateCmd().MakeReadOnly();
    /// <summary>
    /// Both arrays are empty, so Array.BinarySearch always returns a negative index and every named
    /// field goes to ParseUnknownField.
    /// </summary>
    private static readonly string[] _getTournamentStateCmdFieldNames = new string[] { };
    private static readonly uint[] _getTournamentStateCmdFieldTags = new uint[] { };
    
    public const string _messageId = "d01beb10-3eaa-470d-b6f7-7f921d3912b1";
    
    public static GetTournamentStateCmd DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GetTournamentStateCmd DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override GetTournamentStateCmd ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    /// <summary>
    /// With no fields to require, this is always true, so BuildParsed never rejects a parsed
    /// GetTournamentStateCmd.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    /// <summary>
    /// Nothing is written; the encoded form is zero bytes, and only the size read runs.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        // Stores 0, which differs from the -1 sentinel, so the next read returns the cached value.
        size = 0;
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Returns true for any non-null GetTournamentStateCmd and false for null or any other type.
    /// </summary>
    public override bool Equals(object obj) {
      GetTournamentStateCmd other = obj as GetTournamentStateCmd;
      if (other == null) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
    }
    
    /// <summary>
    /// Parsing an empty byte sequence succeeds and yields an instance equal to DefaultInstance.
    /// </summary>
    public static GetTournamentStateCmd ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static GetTournamentStateCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static GetTournamentStateCmd ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static GetTournamentStateCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static GetTournamentStateCmd ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static GetTournamentStateCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static GetTournamentStateCmd ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static GetTournamentStateCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static GetTournamentStateCmd ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static GetTournamentStateCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    private GetTournamentStateCmd MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(GetTournamentStateCmd prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<GetTournamentStateCmd, Builder> {
      private bool resultIsReadOnly;
      private GetTournamentStateCmd result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(GetTournamentStateCmd cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copies the shared result on the first change even though there are no fields to carry
      /// over, so a parsed or edited builder returns a new instance rather than DefaultInstance.
      /// </summary>
      private GetTournamentStateCmd PrepareBuilder() {
        if (resultIsReadOnly) {
          GetTournamentStateCmd original = result;
          result = new GetTournamentStateCmd();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override GetTournamentStateCmd MessageBeingBuilt {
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
      
      public override GetTournamentStateCmd DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.GetTournamentStateCmd.DefaultInstance; }
      }
      
      public override GetTournamentStateCmd BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is GetTournamentStateCmd) {
          return MergeFrom((GetTournamentStateCmd) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Nothing to copy; beyond the reference check, the only effect is PrepareBuilder unsharing
      /// the result.
      /// </summary>
      public override Builder MergeFrom(GetTournamentStateCmd other) {
        if (other == global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.GetTournamentStateCmd.DefaultInstance) return this;
        PrepareBuilder();
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Every non-zero tag is skipped as unknown, a zero tag throws, and an end-group tag returns
      /// early.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_getTournamentStateCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (field_ordinal >= 0)
              tag = _getTournamentStateCmdFieldTags[field_ordinal];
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
          }
        }
        
        return this;
      }
    }
    static GetTournamentStateCmd() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.Descriptor, null);
    }
  }
  #endregion
  #region "BuyTournamentSubscriptionCmd"
  /// <summary>
  /// Fieldless command, built and compared like GetTournamentStateCmd: every instance equals every
  /// other, it encodes to zero bytes and parsing discards any fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class BuyTournamentSubscriptionCmd : pb::GeneratedMessageLite<BuyTournamentSubscriptionCmd, BuyTournamentSubscriptionCmd.Builder> {
    private BuyTournamentSubscriptionCmd() { }
    private static readonly BuyTournamentSubscriptionCmd defaultInstance = new BuyTournamentSubscriptionCmd().MakeReadOnly();
    /// <summary>
    /// Empty lookup tables: no name can match, so all named input is skipped.
    /// </summary>
    private static readonly string[] _buyTournamentSubscriptionCmdFieldNames = new string[] { };
    private static readonly uint[] _buyTournamentSubscriptionCmdFieldTags = new uint[] { };
    
    public const string _messageId = "6b6ffe25-d23b-489e-a891-89b8b7c145bd";
    
    public static BuyTournamentSubscriptionCmd DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BuyTournamentSubscriptionCmd DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override BuyTournamentSubscriptionCmd ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    /// <summary>
    /// No required fields, so parsing never fails on missing data.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    /// <summary>
    /// Encodes as zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        // Size is always 0 and is cached after the first read.
        size = 0;
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Equality depends only on the type: every non-null BuyTournamentSubscriptionCmd is equal to
    /// every other.
    /// </summary>
    public override bool Equals(object obj) {
      BuyTournamentSubscriptionCmd other = obj as BuyTournamentSubscriptionCmd;
      if (other == null) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
    }
    
    public static BuyTournamentSubscriptionCmd ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static BuyTournamentSubscriptionCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static BuyTournamentSubscriptionCmd ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static BuyTournamentSubscriptionCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static BuyTournamentSubscriptionCmd ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static BuyTournamentSubscriptionCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static BuyTournamentSubscriptionCmd ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static BuyTournamentSubscriptionCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static BuyTournamentSubscriptionCmd ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static BuyTournamentSubscriptionCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    private BuyTournamentSubscriptionCmd MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(BuyTournamentSubscriptionCmd prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<BuyTournamentSubscriptionCmd, Builder> {
      private bool resultIsReadOnly;
      private BuyTournamentSubscriptionCmd result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(BuyTournamentSubscriptionCmd cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Swaps a shared result for a new empty instance before any write; MergeFrom(original) adds
      /// nothing, because there are no fields.
      /// </summary>
      private BuyTournamentSubscriptionCmd PrepareBuilder() {
        if (resultIsReadOnly) {
          BuyTournamentSubscriptionCmd original = result;
          result = new BuyTournamentSubscriptionCmd();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override BuyTournamentSubscriptionCmd MessageBeingBuilt {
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
      
      public override BuyTournamentSubscriptionCmd DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.BuyTournamentSubscriptionCmd.DefaultInstance; }
      }
      
      public override BuyTournamentSubscriptionCmd BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is BuyTournamentSubscriptionCmd) {
          return MergeFrom((BuyTournamentSubscriptionCmd) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only unshares the result; there is no data to merge.
      /// </summary>
      public override Builder MergeFrom(BuyTournamentSubscriptionCmd other) {
        if (other == global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.BuyTournamentSubscriptionCmd.DefaultInstance) return this;
        PrepareBuilder();
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Skips each field read from input through ParseUnknownField and stops at the end of input
      /// or at an end-group tag.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_buyTournamentSubscriptionCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (field_ordinal >= 0)
              tag = _buyTournamentSubscriptionCmdFieldTags[field_ordinal];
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
          }
        }
        
        return this;
      }
    }
    static BuyTournamentSubscriptionCmd() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.Descriptor, null);
    }
  }
  #endregion
  #region "TournamentSubscriptionEvent"
  /// <summary>
  /// Reply carrying a required success flag and an optional error Uuid. Nothing in the code ties
  /// the two together: errorId may be present or absent whatever success holds.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TournamentSubscriptionEvent : pb::GeneratedMessageLite<TournamentSubscriptionEvent, TournamentSubscriptionEvent.Builder> {
    private TournamentSubscriptionEvent() { }
    private static readonly TournamentSubscriptionEvent defaultInstance = new TournamentSubscriptionEvent().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for Array.BinarySearch: "errorId" &lt; "success".
    /// </summary>
    private static readonly string[] _tournamentSubscriptionEventFieldNames = new string[] { "errorId", "success" };
    /// <summary>
    /// errorId is field 2 length-delimited (2*8+2 = 18); success is field 1 varint (8).
    /// </summary>
    private static readonly uint[] _tournamentSubscriptionEventFieldTags = new uint[] { 18, 8 };
    
    public const string _messageId = "4ee97c95-8c13-47e8-a884-d650a117039e";
    
    public static TournamentSubscriptionEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TournamentSubscriptionEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TournamentSubscriptionEvent ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    public const int SuccessFieldNumber = 1;
    private bool hasSuccess;
    private bool success_;
    public bool HasSuccess {
      get { return hasSuccess; }
    }
    public bool Success {
      get { return success_; }
    }
    
    public const int ErrorIdFieldNumber = 2;
    private bool hasErrorId;
    /// <summary>
    /// Null while absent; the ErrorId getter substitutes Uuid.DefaultInstance.
    /// </summary>
    private global::Pelnerix.Spin.CommonMessages.Uuid errorId_;
    public bool HasErrorId {
      get { return hasErrorId; }
    }
    public global::Pelnerix.Spin.CommonMessages.Uuid ErrorId {
      get { return errorId_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
    }
    
    /// <summary>
    /// Requires success; errorId, when present, must itself be initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasSuccess) return false;
        if (HasErrorId) {
          if (!ErrorId.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Writes success first and errorId second; field_names index 1 is "success" and 0 is
    /// "errorId".
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _tournamentSubscriptionEventFieldNames;
      if (hasSuccess) {
        output.WriteBool(1, field_names[1], Success);
      }
      if (hasErrorId) {
        output.WriteMessage(2, field_names[0], ErrorId);
      }
    }
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Example: success true costs 2 bytes; an errorId with an n-byte body costs 1 + 1 + n while n
    /// is under 128, because the length then fits in a one-byte varint.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasSuccess) {
          size += pb::CodedOutputStream.ComputeBoolSize(1, Success);
        }
        if (hasErrorId) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, ErrorId);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// The type hash is XORed with each present field's hash; absent fields are left out.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasSuccess) hash ^= success_.GetHashCode();
      if (hasErrorId) hash ^= errorId_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Presence must match for both fields; success set to false is not equal to success absent.
    /// </summary>
    public override bool Equals(object obj) {
      TournamentSubscriptionEvent other = obj as TournamentSubscriptionEvent;
      if (other == null) return false;
      if (hasSuccess != other.hasSuccess || (hasSuccess && !success_.Equals(other.success_))) return false;
      if (hasErrorId != other.hasErrorId || (hasErrorId && !errorId_.Equals(other.errorId_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("success", hasSuccess, success_, writer);
      PrintField("errorId", hasErrorId, errorId_, writer);
    }
    
    public static TournamentSubscriptionEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TournamentSubscriptionEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TournamentSubscriptionEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TournamentSubscriptionEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TournamentSubscriptionEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TournamentSubscriptionEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TournamentSubscriptionEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static TournamentSubscriptionEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static TournamentSubscriptionEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TournamentSubscriptionEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    private TournamentSubscriptionEvent MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TournamentSubscriptionEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<TournamentSubscriptionEvent, Builder> {
      private bool resultIsReadOnly;
      private TournamentSubscriptionEvent result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TournamentSubscriptionEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Clears the flag before copying the original into the new instance, because MergeFrom calls
      /// back into this method.
      /// </summary>
      private TournamentSubscriptionEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          TournamentSubscriptionEvent original = result;
          result = new TournamentSubscriptionEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TournamentSubscriptionEvent MessageBeingBuilt {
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
      
      public override TournamentSubscriptionEvent DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentSubscriptionEvent.DefaultInstance; }
      }
      
      public override TournamentSubscriptionEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        // Marks the result read-only so that later edits copy instead of changing the message just
        // returned.
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is TournamentSubscriptionEvent) {
          return MergeFrom((TournamentSubscriptionEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// success is overwritten when present; errorId is combined with the existing one through
      /// MergeErrorId.
      /// </summary>
      public override Builder MergeFrom(TournamentSubscriptionEvent other) {
        if (other == global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentSubscriptionEvent.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSuccess) {
          Success = other.Success;
        }
        if (other.HasErrorId) {
          MergeErrorId(other.ErrorId);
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
            int field_ordinal = global::System.Array.BinarySearch(_tournamentSubscriptionEventFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (field_ordinal >= 0)
              tag = _tournamentSubscriptionEventFieldTags[field_ordinal];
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
              result.hasSuccess = input.ReadBool(ref result.success_);
              break;
            }
            // A repeated errorId occurrence merges into the one already read instead of replacing
            // it.
            case 18: {
              global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
              if (result.hasErrorId) {
                subBuilder.MergeFrom(ErrorId);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ErrorId = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasSuccess {
        get { return result.hasSuccess; }
      }
      public bool Success {
        get { return result.Success; }
        set { SetSuccess(value); }
      }
      /// <summary>
      /// Marks success present even when the value is false, so WriteTo still writes it.
      /// </summary>
      public Builder SetSuccess(bool value) {
        PrepareBuilder();
        result.hasSuccess = true;
        result.success_ = value;
        return this;
      }
      public Builder ClearSuccess() {
        PrepareBuilder();
        result.hasSuccess = false;
        result.success_ = false;
        return this;
      }
      
      public bool HasErrorId {
        get { return result.hasErrorId; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid ErrorId {
        get { return result.ErrorId; }
        set { SetErrorId(value); }
      }
      /// <summary>
      /// Stores the Uuid reference; null is rejected before any copy.
      /// </summary>
      public Builder SetErrorId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasErrorId = true;
        result.errorId_ = value;
        return this;
      }
      /// <summary>
      /// Build on the Uuid builder checks its IsInitialized before the value is stored.
      /// </summary>
      public Builder SetErrorId(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasErrorId = true;
        result.errorId_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into a present, non-default errorId field by field; otherwise takes value's
      /// reference.
      /// </summary>
      public Builder MergeErrorId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasErrorId &&
            result.errorId_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
          result.errorId_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.errorId_).MergeFrom(value).BuildPartial();
        } else {
          result.errorId_ = value;
        }
        result.hasErrorId = true;
        return this;
      }
      /// <summary>
      /// Resets to null; the getter then yields Uuid.DefaultInstance.
      /// </summary>
      public Builder ClearErrorId() {
        PrepareBuilder();
        result.hasErrorId = false;
        result.errorId_ = null;
        return this;
      }
    }
    /// <summary>
    /// Reads the outer Descriptor only so the outer class's initializer runs before this type is
    /// used.
    /// </summary>
    static TournamentSubscriptionEvent() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.Descriptor, null);
    }
  }
  #endregion
  #region "RunTournamentWheelCmd"
  /// <summary>
  /// Fieldless command with the same behaviour as the other commands: zero-byte encoding, type-only
  /// equality, and every incoming field skipped.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RunTournamentWheelCmd : pb::GeneratedMessageLite<RunTournamentWheelCmd, RunTournamentWheelCmd.Builder> {
    private RunTournamentWheelCmd() { }
    private static readonly RunTournamentWheelCmd defaultInstance = new RunTournamentWheelCmd().MakeReadOnly();
    /// <summary>
    /// No names to look up; a binary search over these empty arrays always misses.
    /// </summary>
    private static readonly string[] _runTournamentWheelCmdFieldNames = new string[] { };
    private static readonly uint[] _runTournamentWheelCmdFieldTags = new uint[] { };
    
    public const string _messageId = "64178e8c-dee9-45ad-8531-3979caf4ac27";
    
    public static RunTournamentWheelCmd DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RunTournamentWheelCmd DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override RunTournamentWheelCmd ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    /// <summary>
    /// Always true; there are no fields to require.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    /// <summary>
    /// Writes nothing to output.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Any non-null RunTournamentWheelCmd is equal to any other.
    /// </summary>
    public override bool Equals(object obj) {
      RunTournamentWheelCmd other = obj as RunTournamentWheelCmd;
      if (other == null) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
    }
    
    public static RunTournamentWheelCmd ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static RunTournamentWheelCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static RunTournamentWheelCmd ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static RunTournamentWheelCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static RunTournamentWheelCmd ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static RunTournamentWheelCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static RunTournamentWheelCmd ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static RunTournamentWheelCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static RunTournamentWheelCmd ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static RunTournamentWheelCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    private RunTournamentWheelCmd MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(RunTournamentWheelCmd prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<RunTournamentWheelCmd, Builder> {
      private bool resultIsReadOnly;
      private RunTournamentWheelCmd result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(RunTournamentWheelCmd cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// The first change replaces the shared result with a fresh empty instance.
      /// </summary>
      private RunTournamentWheelCmd PrepareBuilder() {
        if (resultIsReadOnly) {
          RunTournamentWheelCmd original = result;
          result = new RunTournamentWheelCmd();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override RunTournamentWheelCmd MessageBeingBuilt {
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
      
      public override RunTournamentWheelCmd DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.RunTournamentWheelCmd.DefaultInstance; }
      }
      
      public override RunTournamentWheelCmd BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is RunTournamentWheelCmd) {
          return MergeFrom((RunTournamentWheelCmd) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Merging carries no data; the only effect is unsharing the result.
      /// </summary>
      public override Builder MergeFrom(RunTournamentWheelCmd other) {
        if (other == global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.RunTournamentWheelCmd.DefaultInstance) return this;
        PrepareBuilder();
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Discards every field in the input; only a zero tag makes parsing throw.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_runTournamentWheelCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (field_ordinal >= 0)
              tag = _runTournamentWheelCmdFieldTags[field_ordinal];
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
          }
        }
        
        return this;
      }
    }
    static RunTournamentWheelCmd() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.Descriptor, null);
    }
  }
  #endregion
  #region "RunTournamentWheelEvent"
  /// <summary>
  /// Reply with five fields: a success flag, a Reward message, a remaining token count, a new step
  /// value and an error Uuid. Only success and newStep are required; the others may be absent in
  /// any combination.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RunTournamentWheelEvent : pb::GeneratedMessageLite<RunTournamentWheelEvent, RunTournamentWheelEvent.Builder> {
    private RunTournamentWheelEvent() { }
    private static readonly RunTournamentWheelEvent defaultInstance = new RunTournamentWheelEvent().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally: "errorId" &lt; "newStep" &lt; "remainingTokens" &lt; "reward" &lt;
    /// "success".
    /// </summary>
    private static readonly string[] _runTournamentWheelEventFieldNames = new string[] { "errorId", "newStep", "remainingTokens", "reward", "success" };
    /// <summary>
    /// Tags follow the sorted names: errorId field 5 length-delimited (42), newStep field 4 varint
    /// (32), remainingTokens field 3 varint (24), reward field 2 length-delimited (18), success
    /// field 1 varint (8).
    /// </summary>
    private static readonly uint[] _runTournamentWheelEventFieldTags = new uint[] { 42, 32, 24, 18, 8 };
    
    public const string _messageId = "64fe881f-0444-43e8-b15c-e7676632b2e2";
    
    public static RunTournamentWheelEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RunTournamentWheelEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override RunTournamentWheelEvent ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    public const int SuccessFieldNumber = 1;
    private bool hasSuccess;
    private bool success_;
    public bool HasSuccess {
      get { return hasSuccess; }
    }
    public bool Success {
      get { return success_; }
    }
    
    public const int RewardFieldNumber = 2;
    private bool hasReward;
    /// <summary>
    /// Null while absent; the Reward getter substitutes Reward.DefaultInstance.
    /// </summary>
    private global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward reward_;
    public bool HasReward {
      get { return hasReward; }
    }
    public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward Reward {
      get { return reward_ ?? global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.DefaultInstance; }
    }
    
    public const int RemainingTokensFieldNumber = 3;
    private bool hasRemainingTokens;
    /// <summary>
    /// Optional; when absent, RemainingTokens reports 0 and WriteTo leaves it out.
    /// </summary>
    private uint remainingTokens_;
    public bool HasRemainingTokens {
      get { return hasRemainingTokens; }
    }
    [global::System.CLSCompliant(false)]
    public uint RemainingTokens {
      get { return remainingTokens_; }
    }
    
    public const int NewStepFieldNumber = 4;
    private bool hasNewStep;
    /// <summary>
    /// Required together with success.
    /// </summary>
    private uint newStep_;
    public bool HasNewStep {
      get { return hasNewStep; }
    }
    [global::System.CLSCompliant(false)]
    public uint NewStep {
      get { return newStep_; }
    }
    
    public const int ErrorIdFieldNumber = 5;
    private bool hasErrorId;
    /// <summary>
    /// Null while absent; the ErrorId getter substitutes Uuid.DefaultInstance.
    /// </summary>
    private global::Pelnerix.Spin.CommonMessages.Uuid errorId_;
    public bool HasErrorId {
      get { return hasErrorId; }
    }
    public global::Pelnerix.Spin.CommonMessages.Uuid ErrorId {
      get { return errorId_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
    }
    
    /// <summary>
    /// Returns false if success or newStep is missing, or if a present errorId is itself
    /// incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasSuccess) return false;
        if (!hasNewStep) return false;
        if (HasErrorId) {
          if (!ErrorId.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Writes in field-number order; field_names index 4 is "success", 3 "reward", 2
    /// "remainingTokens", 1 "newStep" and 0 "errorId".
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _runTournamentWheelEventFieldNames;
      if (hasSuccess) {
        output.WriteBool(1, field_names[4], Success);
      }
      if (hasReward) {
        output.WriteMessage(2, field_names[3], Reward);
      }
      if (hasRemainingTokens) {
        output.WriteUInt32(3, field_names[2], RemainingTokens);
      }
      if (hasNewStep) {
        output.WriteUInt32(4, field_names[1], NewStep);
      }
      if (hasErrorId) {
        output.WriteMessage(5, field_names[0], ErrorId);
      }
    }
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Presence, not value, decides what is counted. Example: success true (2 bytes), newStep 7 (2
    /// bytes) and remainingTokens explicitly set to 0 (still 2 bytes) give 6 bytes.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasSuccess) {
          size += pb::CodedOutputStream.ComputeBoolSize(1, Success);
        }
        if (hasReward) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, Reward);
        }
        if (hasRemainingTokens) {
          size += pb::CodedOutputStream.ComputeUInt32Size(3, RemainingTokens);
        }
        if (hasNewStep) {
          size += pb::CodedOutputStream.ComputeUInt32Size(4, NewStep);
        }
        if (hasErrorId) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, ErrorId);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Type hash XORed with every present field's hash; absent fields add nothing.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasSuccess) hash ^= success_.GetHashCode();
      if (hasReward) hash ^= reward_.GetHashCode();
      if (hasRemainingTokens) hash ^= remainingTokens_.GetHashCode();
      if (hasNewStep) hash ^= newStep_.GetHashCode();
      if (hasErrorId) hash ^= errorId_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// All five fields must match in presence and, where present, in value; the two message fields
    /// use their own Equals.
    /// </summary>
    public override bool Equals(object obj) {
      RunTournamentWheelEvent other = obj as RunTournamentWheelEvent;
      if (other == null) return false;
      if (hasSuccess != other.hasSuccess || (hasSuccess && !success_.Equals(other.success_))) return false;
      if (hasReward != other.hasReward || (hasReward && !reward_.Equals(other.reward_))) return false;
      if (hasRemainingTokens != other.hasRemainingTokens || (hasRemainingTokens && !remainingTokens_.Equals(other.remainingTokens_))) return false;
      if (hasNewStep != other.hasNewStep || (hasNewStep && !newStep_.Equals(other.newStep_))) return false;
      if (hasErrorId != other.hasErrorId || (hasErrorId && !errorId_.Equals(other.errorId_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("success", hasSuccess, success_, writer);
      PrintField("reward", hasReward, reward_, writer);
      PrintField("remainingTokens", hasRemainingTokens, remainingTokens_, writer);
      PrintField("newStep", hasNewStep, newStep_, writer);
      PrintField("errorId", hasErrorId, errorId_, writer);
    }
    
    public static RunTournamentWheelEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static RunTournamentWheelEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static RunTournamentWheelEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static RunTournamentWheelEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static RunTournamentWheelEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static RunTournamentWheelEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static RunTournamentWheelEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static RunTournamentWheelEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static RunTournamentWheelEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static RunTournamentWheelEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    private RunTournamentWheelEvent MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(RunTournamentWheelEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<RunTournamentWheelEvent, Builder> {
      private bool resultIsReadOnly;
      private RunTournamentWheelEvent result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(RunTournamentWheelEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Clears the flag before copying so the MergeFrom call inside does not come back here.
      /// </summary>
      private RunTournamentWheelEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          RunTournamentWheelEvent original = result;
          result = new RunTournamentWheelEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override RunTournamentWheelEvent MessageBeingBuilt {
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
      
      public override RunTournamentWheelEvent DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.RunTournamentWheelEvent.DefaultInstance; }
      }
      
      public override RunTournamentWheelEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        // Marks the result read-only so later setter calls copy instead of changing the returned
        // event.
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is RunTournamentWheelEvent) {
          return MergeFrom((RunTournamentWheelEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// success, remainingTokens and newStep overwrite when present in other; reward and errorId
      /// are merged through MergeReward and MergeErrorId.
      /// </summary>
      public override Builder MergeFrom(RunTournamentWheelEvent other) {
        if (other == global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.RunTournamentWheelEvent.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSuccess) {
          Success = other.Success;
        }
        if (other.HasReward) {
          MergeReward(other.Reward);
        }
        if (other.HasRemainingTokens) {
          RemainingTokens = other.RemainingTokens;
        }
        if (other.HasNewStep) {
          NewStep = other.NewStep;
        }
        if (other.HasErrorId) {
          MergeErrorId(other.ErrorId);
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
            int field_ordinal = global::System.Array.BinarySearch(_runTournamentWheelEventFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (field_ordinal >= 0)
              tag = _runTournamentWheelEventFieldTags[field_ordinal];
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
              result.hasSuccess = input.ReadBool(ref result.success_);
              break;
            }
            // If a reward is already present, the incoming bytes are merged into it; the merged
            // value is stored through the Reward setter.
            case 18: {
              global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder subBuilder = global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.CreateBuilder();
              if (result.hasReward) {
                subBuilder.MergeFrom(Reward);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Reward = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              result.hasRemainingTokens = input.ReadUInt32(ref result.remainingTokens_);
              break;
            }
            case 32: {
              result.hasNewStep = input.ReadUInt32(ref result.newStep_);
              break;
            }
            // Field 5 length-delimited; as with reward, a second occurrence merges into the first.
            case 42: {
              global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
              if (result.hasErrorId) {
                subBuilder.MergeFrom(ErrorId);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ErrorId = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasSuccess {
        get { return result.hasSuccess; }
      }
      public bool Success {
        get { return result.Success; }
        set { SetSuccess(value); }
      }
      public Builder SetSuccess(bool value) {
        PrepareBuilder();
        result.hasSuccess = true;
        result.success_ = value;
        return this;
      }
      public Builder ClearSuccess() {
        PrepareBuilder();
        result.hasSuccess = false;
        result.success_ = false;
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
      /// Stores the Reward reference; null is rejected before any copy.
      /// </summary>
      public Builder SetReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasReward = true;
        result.reward_ = value;
        return this;
      }
      /// <summary>
      /// Stores the result of Build, which checks the Reward's IsInitialized.
      /// </summary>
      public Builder SetReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasReward = true;
        result.reward_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// A present, non-default reward is combined with value field by field into a new Reward;
      /// otherwise value's reference is stored.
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
      /// Resets reward to null; the getter then returns Reward.DefaultInstance and HasReward is
      /// false.
      /// </summary>
      public Builder ClearReward() {
        PrepareBuilder();
        result.hasReward = false;
        result.reward_ = null;
        return this;
      }
      
      public bool HasRemainingTokens {
        get { return result.hasRemainingTokens; }
      }
      [global::System.CLSCompliant(false)]
      public uint RemainingTokens {
        get { return result.RemainingTokens; }
        set { SetRemainingTokens(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRemainingTokens(uint value) {
        PrepareBuilder();
        result.hasRemainingTokens = true;
        result.remainingTokens_ = value;
        return this;
      }
      public Builder ClearRemainingTokens() {
        PrepareBuilder();
        result.hasRemainingTokens = false;
        result.remainingTokens_ = 0;
        return this;
      }
      
      public bool HasNewStep {
        get { return result.hasNewStep; }
      }
      [global::System.CLSCompliant(false)]
      public uint NewStep {
        get { return result.NewStep; }
        set { SetNewStep(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetNewStep(uint value) {
        PrepareBuilder();
        result.hasNewStep = true;
        result.newStep_ = value;
        return this;
      }
      public Builder ClearNewStep() {
        PrepareBuilder();
        result.hasNewStep = false;
        result.newStep_ = 0;
        return this;
      }
      
      public bool HasErrorId {
        get { return result.hasErrorId; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid ErrorId {
        get { return result.ErrorId; }
        set { SetErrorId(value); }
      }
      public Builder SetErrorId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasErrorId = true;
        result.errorId_ = value;
        return this;
      }
      public Builder SetErrorId(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasErrorId = true;
        result.errorId_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with a present, non-default errorId field by field; otherwise takes value's
      /// reference.
      /// </summary>
      public Builder MergeErrorId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasErrorId &&
            result.errorId_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
          result.errorId_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.errorId_).MergeFrom(value).BuildPartial();
        } else {
          result.errorId_ = value;
        }
        result.hasErrorId = true;
        return this;
      }
      public Builder ClearErrorId() {
        PrepareBuilder();
        result.hasErrorId = false;
        result.errorId_ = null;
        return this;
      }
    }
    /// <summary>
    /// Reading the outer Descriptor runs the outer class's initializer first; the comparison's
    /// result is discarded.
    /// </summary>
    static RunTournamentWheelEvent() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.Descriptor, null);
    }
  }
  #endregion
  #region "CancelTournamentCmd"
  /// <summary>
  /// Fieldless command: any two instances are equal, it encodes to nothing and any fields in parsed
  /// input are dropped.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CancelTournamentCmd : pb::GeneratedMessageLite<CancelTournamentCmd, CancelTournamentCmd.Builder> {
    private CancelTournamentCmd() { }
    private static readonly CancelTournamentCmd defaultInstance = new CancelTournamentCmd().MakeReadOnly();
    /// <summary>
    /// With nothing in these arrays, every name lookup misses.
    /// </summary>
    private static readonly string[] _cancelTournamentCmdFieldNames = new string[] { };
    private static readonly uint[] _cancelTournamentCmdFieldTags = new uint[] { };
    
    public const string _messageId = "45c8e144-7a17-4a3b-8e21-b721a443348b";
    
    public static CancelTournamentCmd DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CancelTournamentCmd DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override CancelTournamentCmd ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    /// <summary>
    /// No fields, so always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    /// <summary>
    /// Produces an empty encoding.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Every non-null CancelTournamentCmd equals every other.
    /// </summary>
    public override bool Equals(object obj) {
      CancelTournamentCmd other = obj as CancelTournamentCmd;
      if (other == null) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
    }
    
    public static CancelTournamentCmd ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static CancelTournamentCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CancelTournamentCmd ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static CancelTournamentCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CancelTournamentCmd ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static CancelTournamentCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static CancelTournamentCmd ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static CancelTournamentCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CancelTournamentCmd ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static CancelTournamentCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    private CancelTournamentCmd MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CancelTournamentCmd prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<CancelTournamentCmd, Builder> {
      private bool resultIsReadOnly;
      private CancelTournamentCmd result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CancelTournamentCmd cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// The first change swaps the shared result for a new instance; there is no field data to
      /// copy.
      /// </summary>
      private CancelTournamentCmd PrepareBuilder() {
        if (resultIsReadOnly) {
          CancelTournamentCmd original = result;
          result = new CancelTournamentCmd();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override CancelTournamentCmd MessageBeingBuilt {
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
      
      public override CancelTournamentCmd DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.CancelTournamentCmd.DefaultInstance; }
      }
      
      public override CancelTournamentCmd BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is CancelTournamentCmd) {
          return MergeFrom((CancelTournamentCmd) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Besides the reference check, only unshares the result.
      /// </summary>
      public override Builder MergeFrom(CancelTournamentCmd other) {
        if (other == global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.CancelTournamentCmd.DefaultInstance) return this;
        PrepareBuilder();
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Skips all tags except zero, which throws, and the end-group tag, which returns early.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cancelTournamentCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (field_ordinal >= 0)
              tag = _cancelTournamentCmdFieldTags[field_ordinal];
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
          }
        }
        
        return this;
      }
    }
    static CancelTournamentCmd() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.Descriptor, null);
    }
  }
  #endregion
  #region "TournamentCancelationEvent"
  /// <summary>
  /// Reply carrying a required success flag and an optional error Uuid, with the same field layout
  /// and tags as TournamentSubscriptionEvent but a different _messageId.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TournamentCancelationEvent : pb::GeneratedMessageLite<TournamentCancelationEvent, TournamentCancelationEvent.Builder> {
    private TournamentCancelationEvent() { }
    private static readonly TournamentCancelationEvent defaultInstance = new TournamentCancelationEvent().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for Array.BinarySearch: "errorId" &lt; "success".
    /// </summary>
    private static readonly string[] _tournamentCancelationEventFieldNames = new string[] { "errorId", "success" };
    /// <summary>
    /// Tag 18 is field 2 length-delimited and tag 8 is field 1 varint, matching the sorted names.
    /// </summary>
    private static readonly uint[] _tournamentCancelationEventFieldTags = new uint[] { 18, 8 };
    
    public const string _messageId = "0a34f554-dd30-4317-b5f9-cdf4760a962c";
    
    public static TournamentCancelationEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TournamentCancelationEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TournamentCancelationEvent ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    public const int SuccessFieldNumber = 1;
    private bool hasSuccess;
    private bool success_;
    public bool HasSuccess {
      get { return hasSuccess; }
    }
    public bool Success {
      get { return success_; }
    }
    
    public const int ErrorIdFieldNumber = 2;
    private bool hasErrorId;
    /// <summary>
    /// Null while absent; the ErrorId getter falls back to Uuid.DefaultInstance.
    /// </summary>
    private global::Pelnerix.Spin.CommonMessages.Uuid errorId_;
    public bool HasErrorId {
      get { return hasErrorId; }
    }
    public global::Pelnerix.Spin.CommonMessages.Uuid ErrorId {
      get { return errorId_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
    }
    
    /// <summary>
    /// Fails when success is missing, or when a present errorId is itself incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasSuccess) return false;
        if (HasErrorId) {
          if (!ErrorId.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// success comes out first as field 1, then errorId as field 2; field_names index 1 is
    /// "success" and 0 is "errorId".
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _tournamentCancelationEventFieldNames;
      if (hasSuccess) {
        output.WriteBool(1, field_names[1], Success);
      }
      if (hasErrorId) {
        output.WriteMessage(2, field_names[0], ErrorId);
      }
    }
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Example: success false, set, still costs 2 bytes; with errorId absent the total is 2 and is
    /// cached for later reads.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasSuccess) {
          size += pb::CodedOutputStream.ComputeBoolSize(1, Success);
        }
        if (hasErrorId) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, ErrorId);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasSuccess) hash ^= success_.GetHashCode();
      if (hasErrorId) hash ^= errorId_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// An event with success set to false differs from one with success absent, because presence is
    /// compared first.
    /// </summary>
    public override bool Equals(object obj) {
      TournamentCancelationEvent other = obj as TournamentCancelationEvent;
      if (other == null) return false;
      if (hasSuccess != other.hasSuccess || (hasSuccess && !success_.Equals(other.success_))) return false;
      if (hasErrorId != other.hasErrorId || (hasErrorId && !errorId_.Equals(other.errorId_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("success", hasSuccess, success_, writer);
      PrintField("errorId", hasErrorId, errorId_, writer);
    }
    
    public static TournamentCancelationEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TournamentCancelationEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TournamentCancelationEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TournamentCancelationEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TournamentCancelationEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TournamentCancelationEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static TournamentCancelationEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static TournamentCancelationEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static TournamentCancelationEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TournamentCancelationEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    private TournamentCancelationEvent MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TournamentCancelationEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<TournamentCancelationEvent, Builder> {
      private bool resultIsReadOnly;
      private TournamentCancelationEvent result;
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TournamentCancelationEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Clears the read-only flag before merging the original in, because MergeFrom calls back
      /// into this method.
      /// </summary>
      private TournamentCancelationEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          TournamentCancelationEvent original = result;
          result = new TournamentCancelationEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TournamentCancelationEvent MessageBeingBuilt {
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
      
      public override TournamentCancelationEvent DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentCancelationEvent.DefaultInstance; }
      }
      
      public override TournamentCancelationEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is TournamentCancelationEvent) {
          return MergeFrom((TournamentCancelationEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// success overwrites when present in other; errorId is merged rather than replaced.
      /// </summary>
      public override Builder MergeFrom(TournamentCancelationEvent other) {
        if (other == global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.TournamentCancelationEvent.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSuccess) {
          Success = other.Success;
        }
        if (other.HasErrorId) {
          MergeErrorId(other.ErrorId);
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
            int field_ordinal = global::System.Array.BinarySearch(_tournamentCancelationEventFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (field_ordinal >= 0)
              tag = _tournamentCancelationEventFieldTags[field_ordinal];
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
              result.hasSuccess = input.ReadBool(ref result.success_);
              break;
            }
            // A second errorId occurrence merges into the first instead of replacing it.
            case 18: {
              global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
              if (result.hasErrorId) {
                subBuilder.MergeFrom(ErrorId);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ErrorId = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasSuccess {
        get { return result.hasSuccess; }
      }
      public bool Success {
        get { return result.Success; }
        set { SetSuccess(value); }
      }
      public Builder SetSuccess(bool value) {
        PrepareBuilder();
        result.hasSuccess = true;
        result.success_ = value;
        return this;
      }
      public Builder ClearSuccess() {
        PrepareBuilder();
        result.hasSuccess = false;
        result.success_ = false;
        return this;
      }
      
      public bool HasErrorId {
        get { return result.hasErrorId; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid ErrorId {
        get { return result.ErrorId; }
        set { SetErrorId(value); }
      }
      /// <summary>
      /// Stores the given Uuid reference after rejecting null.
      /// </summary>
      public Builder SetErrorId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasErrorId = true;
        result.errorId_ = value;
        return this;
      }
      public Builder SetErrorId(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasErrorId = true;
        result.errorId_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with a present, non-default errorId field by field into a new Uuid; otherwise
      /// stores value as it is.
      /// </summary>
      public Builder MergeErrorId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasErrorId &&
            result.errorId_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
          result.errorId_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.errorId_).MergeFrom(value).BuildPartial();
        } else {
          result.errorId_ = value;
        }
        result.hasErrorId = true;
        return this;
      }
      /// <summary>
      /// Sets errorId back to null, so HasErrorId is false and the getter returns
      /// Uuid.DefaultInstance.
      /// </summary>
      public Builder ClearErrorId() {
        PrepareBuilder();
        result.hasErrorId = false;
        result.errorId_ = null;
        return this;
      }
    }
    /// <summary>
    /// Touches the outer Descriptor only so the outer class's initializer has run before this type
    /// is used.
    /// </summary>
    static TournamentCancelationEvent() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesTournamentPublicProtocol.Descriptor, null);
    }
  }
  #endregion
  }
  
}

#endregion Designer generated code
