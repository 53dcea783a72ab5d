/*
 * Defines two protocol buffer messages of GamesPublicProtocol: the finish event of a game, with a
 * builder, and the reconnection snapshot of a game in progress, with its read side. A
 * GameFinishedEvent is built through its Builder, which writes into a private message instance and
 * copies a shared instance before the first change. Bytes reach that builder either field by field
 * through the stream MergeFrom or through the static ParseFrom overloads, which end in
 * BuildParsed. ReconnectionEvent exposes a shared empty instance, typed accessors over its fields
 * and an IsInitialized check that walks its nested messages.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  #region Messages
  public static partial class GamesPublicProtocol {
    
    public sealed partial class GameFinishedEvent : pb::GeneratedMessageLite<GameFinishedEvent, GameFinishedEvent.Builder> {
      #region Nested types
      /// <summary>
      /// The enum numbers below are the values sent on the wire; the builder's stream parser maps
      /// incoming numbers back to these members through an EnumLiteMap of the matching type.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        public enum Reason {
          DOFUS_DESTROYED = 1,
          NO_MORE_CARD = 2,
          PLAYER_DISCONNECTED = 3,
          PLAYER_RESIGN = 4,
        }
        
        public enum Result {
          WIN_LOSE = 1,
          DRAW = 2,
          CANCELLED = 3,
        }
        
        /// <summary>
        /// Values of this enum fill the repeated resultHandlers field, so one event can carry
        /// several of them, in order and with repeats.
        /// </summary>
        public enum ResultHandlerType {
          RANK = 1,
          GOD_STAT = 2,
          QUEST = 3,
          WINNING_STREAK = 4,
          WINNING = 5,
          EVOLUTIVE_CARDS = 6,
          TUTORIAL_STEP = 7,
          WHEEL = 8,
          PLAYER_INFO = 9,
          END_OF_MATCH = 10,
        }
      }
      #endregion
      
      /// <summary>
      /// Accumulates field values for a GameFinishedEvent; callers set fields, then call
      /// BuildPartial or BuildParsed to obtain the message.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<GameFinishedEvent, Builder> {
        /// <summary>
        /// True while result may be shared with other code (the default instance, a cloned source
        /// or a message already handed out), so it must not be written to until PrepareBuilder has
        /// made a private copy.
        /// </summary>
        private bool resultIsReadOnly = true;
        /// <summary>
        /// The message being filled in; every setter writes straight into its fields after
        /// PrepareBuilder.
        /// </summary>
        private GameFinishedEvent result;
        public Builder() {
          // Starts from the shared default instance without allocating; the first setter call
          // triggers the copy.
          result = DefaultInstance;
        }
        
        /// <summary>
        /// Shares cloneFrom until the first change, which is why resultIsReadOnly keeps its initial
        /// true here.
        /// </summary>
        internal Builder(GameFinishedEvent cloneFrom) {
          result = cloneFrom;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copy-on-write gate that every mutating member calls first. On the first call it swaps in
        /// a new message and merges the old one into it, so the shared original is never altered;
        /// later calls find resultIsReadOnly false and return the same private instance.
        /// </summary>
        private GameFinishedEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            var original = result;
            result = new GameFinishedEvent();
            // The flag must drop before MergeFrom, because MergeFrom calls PrepareBuilder again
            // and would otherwise copy endlessly.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override GameFinishedEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Returns to the shared default instance instead of clearing fields one by one; the next
        /// setter makes a fresh copy.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared result can be handed to the new builder as is, since both will copy before
        /// writing; a private result must be copied now, or the two builders would write into the
        /// same message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override GameFinishedEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes the message and marks it shared, so a later setter on this builder copies first
        /// and the returned message stays unchanged. It does not check required fields; BuildParsed
        /// does.
        /// </summary>
        public override GameFinishedEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Messages of another type fall back to the base class merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is GameFinishedEvent) {
            return MergeFrom((GameFinishedEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Merge rule: each scalar field set in other overwrites this one, and the repeated
        /// handlers are appended. Example: handlers [RANK] merged with [QUEST, WHEEL] become [RANK,
        /// QUEST, WHEEL], and a Result set on both ends as other's value.
        /// </summary>
        public override Builder MergeFrom(GameFinishedEvent other) {
          // Merging the default instance is a no-op, so it returns before PrepareBuilder and
          // leaves a shared result uncopied.
          if (other == global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasResult) {
            Result = other.Result;
          }
          if (other.HasWinnerPlayer) {
            WinnerPlayer = other.WinnerPlayer;
          }
          if (other.HasLooserPlayer) {
            LooserPlayer = other.LooserPlayer;
          }
          if (other.HasReason) {
            Reason = other.Reason;
          }
          if (other.resultHandlers_.Count != 0) {
            result.resultHandlers_.Add(other.resultHandlers_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tagged fields until the input ends or an end-group tag appears. A tag is the field
        /// number shifted left by three with the wire type in the low bits, so 8, 16, 24 and 32 are
        /// fields 1 to 4 as varints, and 40 and 42 are field 5 as a single varint or as a
        /// length-delimited packed block.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Inputs that name fields instead of numbering them report tag 0 with a name; the name
            // is looked up in the sorted field-name table, with an ordinal comparer to match that
            // sort order, and mapped to its tag, while unknown names are skipped.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_gameFinishedEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _gameFinishedEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A tag of 0 with no field name is never valid, so parsing stops with an
                // exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is nested as a group; any other
                // unknown tag is kept or skipped by ParseUnknownField.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                object unknown;
                pb::IEnumLite enum_lite = null;
                // ReadEnum returns false for a number missing from the Result enum; the field then
                // stays unset and the unknown value is not used here.
                if(input.ReadEnum(ref enum_lite, out unknown, new pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Result>())) {
                  result.result_ = (global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Result) enum_lite.Number;
                  result.hasResult = true;
                }
                break;
              }
              case 16: {
                // The has-flag takes ReadInt32's return value, so a failed read leaves the field
                // marked as absent.
                result.hasWinnerPlayer = input.ReadInt32(ref result.winnerPlayer_);
                break;
              }
              case 24: {
                result.hasLooserPlayer = input.ReadInt32(ref result.looserPlayer_);
                break;
              }
              case 32: {
                object unknown;
                pb::IEnumLite enum_lite = null;
                if(input.ReadEnum(ref enum_lite, out unknown, new pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Reason>())) {
                  result.reason_ = (global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Reason) enum_lite.Number;
                  result.hasReason = true;
                }
                break;
              }
              // Both tag forms are accepted so that packed and unpacked encodings of the handler
              // list decode the same way; each recognised value is appended after any handlers
              // already present, and unrecognised numbers are dropped.
              case 40:
              case 42: {
                scg::ICollection<object> unknownItems;
                scg::IList<pb::IEnumLite> enumLiteList = new scg::List<pb::IEnumLite>();
                input.ReadEnumArray(tag, field_name, enumLiteList, out unknownItems, new pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType>());
                foreach (pb::IEnumLite lite in enumLiteList) {
                  result.resultHandlers_.Add((global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType) lite.Number);
                }
                break;
              }
            }
          }
          
          return this;
        }
        
        public bool HasResult {
          get { return result.hasResult; }
        }
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Result Result {
          get { return result.Result; }
          set { SetResult(value); }
        }
        public Builder SetResult(global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Result value) {
          PrepareBuilder();
          result.hasResult = true;
          result.result_ = value;
          return this;
        }
        /// <summary>
        /// Clearing restores the lowest member, WIN_LOSE, as the stored value, so HasResult, not
        /// the value, tells whether a result was set.
        /// </summary>
        public Builder ClearResult() {
          PrepareBuilder();
          result.hasResult = false;
          result.result_ = global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Result.WIN_LOSE;
          return this;
        }
        
        public bool HasWinnerPlayer {
          get { return result.hasWinnerPlayer; }
        }
        public int WinnerPlayer {
          get { return result.WinnerPlayer; }
          set { SetWinnerPlayer(value); }
        }
        public Builder SetWinnerPlayer(int value) {
          PrepareBuilder();
          result.hasWinnerPlayer = true;
          result.winnerPlayer_ = value;
          return this;
        }
        /// <summary>
        /// Zero is stored as the cleared value; HasWinnerPlayer is the only way to tell it from a
        /// real player value of 0.
        /// </summary>
        public Builder ClearWinnerPlayer() {
          PrepareBuilder();
          result.hasWinnerPlayer = false;
          result.winnerPlayer_ = 0;
          return this;
        }
        
        public bool HasLooserPlayer {
          get { return result.hasLooserPlayer; }
        }
        public int LooserPlayer {
          get { return result.LooserPlayer; }
          set { SetLooserPlayer(value); }
        }
        public Builder SetLooserPlayer(int value) {
          PrepareBuilder();
          result.hasLooserPlayer = true;
          result.looserPlayer_ = value;
          return this;
        }
        public Builder ClearLooserPlayer() {
          PrepareBuilder();
          result.hasLooserPlayer = false;
          result.looserPlayer_ = 0;
          return this;
        }
        
        public bool HasReason {
          get { return result.hasReason; }
        }
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Reason Reason {
          get { return result.Reason; }
          set { SetReason(value); }
        }
        public Builder SetReason(global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Reason value) {
          PrepareBuilder();
          result.hasReason = true;
          result.reason_ = value;
          return this;
        }
        /// <summary>
        /// As with ClearResult, the first Reason member is stored and only HasReason records
        /// absence.
        /// </summary>
        public Builder ClearReason() {
          PrepareBuilder();
          result.hasReason = false;
          result.reason_ = global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Reason.DOFUS_DESTROYED;
          return this;
        }
        
        /// <summary>
        /// Even reading this property goes through PrepareBuilder, because the caller gets the live
        /// list and may change it; a shared message is copied first.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType> ResultHandlersList {
          get { return PrepareBuilder().resultHandlers_; }
        }
        public int ResultHandlersCount {
          get { return result.ResultHandlersCount; }
        }
        /// <summary>
        /// Reads without copying, since nothing is changed.
        /// </summary>
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType GetResultHandlers(int index) {
          return result.GetResultHandlers(index);
        }
        /// <summary>
        /// Index must lie within the current count; the list does not grow here.
        /// </summary>
        public Builder SetResultHandlers(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType value) {
          PrepareBuilder();
          result.resultHandlers_[index] = value;
          return this;
        }
        public Builder AddResultHandlers(global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType value) {
          PrepareBuilder();
          result.resultHandlers_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends values in order after the existing handlers and does not replace them.
        /// </summary>
        public Builder AddRangeResultHandlers(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType> values) {
          PrepareBuilder();
          result.resultHandlers_.Add(values);
          return this;
        }
        public Builder ClearResultHandlers() {
          PrepareBuilder();
          result.resultHandlers_.Clear();
          return this;
        }
      }
      
      /// <summary>
      /// Freezes the handler list so the built message rejects further changes to it; the builder
      /// calls this in BuildPartial before handing the message out.
      /// </summary>
      private GameFinishedEvent MakeReadOnly() {
        resultHandlers_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this message and copies it only on the first change.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(GameFinishedEvent prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Every ParseFrom overload follows the same path: a fresh builder, a merge of the input,
      /// then BuildParsed, which rejects messages whose required fields are missing.
      /// </summary>
      public static GameFinishedEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static GameFinishedEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static GameFinishedEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static GameFinishedEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static GameFinishedEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static GameFinishedEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited forms first read a varint length and then parse only that many bytes, so
      /// several messages can follow one another on one stream.
      /// </summary>
      public static GameFinishedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static GameFinishedEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static GameFinishedEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static GameFinishedEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ReconnectionEvent : pb::GeneratedMessageLite<ReconnectionEvent, ReconnectionEvent.Builder> {
      /// <summary>
      /// A single frozen empty instance shared by every caller of DefaultInstance.
      /// </summary>
      private static readonly ReconnectionEvent defaultInstance = new ReconnectionEvent().MakeReadOnly();
      /// <summary>
      /// Field names in ordinal sort order, as a binary search by name needs; entry i pairs with
      /// the tag at the same index in the next array.
      /// </summary>
      private static readonly string[] _reconnectionEventFieldNames = new string[] { "actionPoints", "currentEffect", "currentFighters", "currentSummonAndAoe", "dofusPlacementEvent", "initialInfo", "opponentGraveyard", "opponentHand", "ownGraveyard", "ownHand", "piles", "playerTurnIndex", "state", "xelorClockPeriod" };
      /// <summary>
      /// Each tag is the field number times eight plus the wire type: for example actionPoints maps
      /// to 90, field 11 with wire type 2, and piles to 32, field 4 with wire type 0. These must
      /// stay in step with the FieldNumber constants below.
      /// </summary>
      private static readonly uint[] _reconnectionEventFieldTags = new uint[] { 90, 26, 82, 18, 74, 10, 50, 64, 42, 58, 32, 96, 104, 112 };
      /// <summary>
      /// Returned by MessageId for every instance of this type.
      /// </summary>
      public const string _messageId = "8c939729-7a01-425d-818b-a2d20bf14aa0";
      
      private ReconnectionEvent() { }
      static ReconnectionEvent() {
        // Reads the outer class's Descriptor only to make its static initialization run before
        // this type is used; the comparison result is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPublicProtocol.Descriptor, null);
      }
      
      public static ReconnectionEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ReconnectionEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ReconnectionEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int InitialInfoFieldNumber = 1;
      private bool hasInitialInfo;
      private global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent initialInfo_;
      public bool HasInitialInfo {
        get { return hasInitialInfo; }
      }
      /// <summary>
      /// Never returns null: an absent initial info reads as the GameStartedEvent default instance,
      /// so check HasInitialInfo to tell the cases apart.
      /// </summary>
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent InitialInfo {
        get { return initialInfo_ ?? global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.DefaultInstance; }
      }
      
      public const int CurrentSummonAndAoeFieldNumber = 2;
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData> currentSummonAndAoe_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData>();
      /// <summary>
      /// Message-typed lists are returned as the backing list itself, while the integer lists below
      /// are wrapped read-only.
      /// </summary>
      public scg::IList<global::Pelnerix.OMG.Games.Events.GameEventData> CurrentSummonAndAoeList {
        get { return currentSummonAndAoe_; }
      }
      public int CurrentSummonAndAoeCount {
        get { return currentSummonAndAoe_.Count; }
      }
      public global::Pelnerix.OMG.Games.Events.GameEventData GetCurrentSummonAndAoe(int index) {
        return currentSummonAndAoe_[index];
      }
      
      public const int CurrentEffectFieldNumber = 3;
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData> currentEffect_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData>();
      public scg::IList<global::Pelnerix.OMG.Games.Events.GameEventData> CurrentEffectList {
        get { return currentEffect_; }
      }
      public int CurrentEffectCount {
        get { return currentEffect_.Count; }
      }
      public global::Pelnerix.OMG.Games.Events.GameEventData GetCurrentEffect(int index) {
        return currentEffect_[index];
      }
      
      public const int PilesFieldNumber = 4;
      private pbc::PopsicleList<int> piles_ = new pbc::PopsicleList<int>();
      /// <summary>
      /// Wrapped read-only, so callers cannot change the piles through this list.
      /// </summary>
      public scg::IList<int> PilesList {
        get { return pbc::Lists.AsReadOnly(piles_); }
      }
      public int PilesCount {
        get { return piles_.Count; }
      }
      public int GetPiles(int index) {
        return piles_[index];
      }
      
      public const int OwnGraveyardFieldNumber = 5;
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card> ownGraveyard_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card>();
      public scg::IList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card> OwnGraveyardList {
        get { return ownGraveyard_; }
      }
      public int OwnGraveyardCount {
        get { return ownGraveyard_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card GetOwnGraveyard(int index) {
        return ownGraveyard_[index];
      }
      
      public const int OpponentGraveyardFieldNumber = 6;
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card> opponentGraveyard_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card>();
      public scg::IList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card> OpponentGraveyardList {
        get { return opponentGraveyard_; }
      }
      public int OpponentGraveyardCount {
        get { return opponentGraveyard_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card GetOpponentGraveyard(int index) {
        return opponentGraveyard_[index];
      }
      
      public const int OwnHandFieldNumber = 7;
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card> ownHand_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card>();
      public scg::IList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card> OwnHandList {
        get { return ownHand_; }
      }
      public int OwnHandCount {
        get { return ownHand_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card GetOwnHand(int index) {
        return ownHand_[index];
      }
      
      public const int OpponentHandFieldNumber = 8;
      private pbc::PopsicleList<int> opponentHand_ = new pbc::PopsicleList<int>();
      /// <summary>
      /// Read-only wrapper over the integer values, as with PilesList.
      /// </summary>
      public scg::IList<int> OpponentHandList {
        get { return pbc::Lists.AsReadOnly(opponentHand_); }
      }
      public int OpponentHandCount {
        get { return opponentHand_.Count; }
      }
      public int GetOpponentHand(int index) {
        return opponentHand_[index];
      }
      
      public const int DofusPlacementEventFieldNumber = 9;
      private bool hasDofusPlacementEvent;
      private global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent dofusPlacementEvent_;
      public bool HasDofusPlacementEvent {
        get { return hasDofusPlacementEvent; }
      }
      /// <summary>
      /// Falls back to the DofusPlacementEvent default instance when absent, so callers never
      /// receive null.
      /// </summary>
      public global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent DofusPlacementEvent {
        get { return dofusPlacementEvent_ ?? global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.DefaultInstance; }
      }
      
      public const int CurrentFightersFieldNumber = 10;
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData> currentFighters_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData>();
      public scg::IList<global::Pelnerix.OMG.Games.Events.GameEventData> CurrentFightersList {
        get { return currentFighters_; }
      }
      public int CurrentFightersCount {
        get { return currentFighters_.Count; }
      }
      public global::Pelnerix.OMG.Games.Events.GameEventData GetCurrentFighters(int index) {
        return currentFighters_[index];
      }
      
      public const int ActionPointsFieldNumber = 11;
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints> actionPoints_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints>();
      public scg::IList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints> ActionPointsList {
        get { return actionPoints_; }
      }
      public int ActionPointsCount {
        get { return actionPoints_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints GetActionPoints(int index) {
        return actionPoints_[index];
      }
      
      public const int PlayerTurnIndexFieldNumber = 12;
      private bool hasPlayerTurnIndex;
      private int playerTurnIndex_;
      public bool HasPlayerTurnIndex {
        get { return hasPlayerTurnIndex; }
      }
      public int PlayerTurnIndex {
        get { return playerTurnIndex_; }
      }
      
      public const int StateFieldNumber = 13;
      private bool hasState;
      /// <summary>
      /// Starts at StartingState, so State returns that value while HasState is still false.
      /// </summary>
      private global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PhaseState state_ = global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PhaseState.StartingState;
      public bool HasState {
        get { return hasState; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PhaseState State {
        get { return state_; }
      }
      
      public const int XelorClockPeriodFieldNumber = 14;
      private bool hasXelorClockPeriod;
      private int xelorClockPeriod_;
      public bool HasXelorClockPeriod {
        get { return hasXelorClockPeriod; }
      }
      public int XelorClockPeriod {
        get { return xelorClockPeriod_; }
      }
      
      private int memoizedSerializedSize = -1;
      
      /// <summary>
      /// Valid only when both required fields, initialInfo and state, are present and every nested
      /// message present is valid too. For example, a message with both set but one OwnHand card
      /// failing its own IsInitialized returns false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasInitialInfo) return false;
          if (!hasState) return false;
          if (!InitialInfo.IsInitialized) return false;
          foreach (global::Pelnerix.OMG.Games.Events.GameEventData element in CurrentSummonAndAoeList) {
            if (!element.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.Events.GameEventData element in CurrentEffectList) {
            if (!element.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card element in OwnGraveyardList) {
            if (!element.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card element in OpponentGraveyardList) {
            if (!element.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card element in OwnHandList) {
            if (!element.IsInitialized) return false;
          }
          // The placement event is optional and is checked only when present; an absent one reads
          // as the default instance and is not checked.
          if (HasDofusPlacementEvent) {
            if (!DofusPlacementEvent.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.Events.GameEventData element in CurrentFightersList) {
            if (!element.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints element in ActionPointsList) {
            if (!element.IsInitialized) return false;
          }
          // The integer lists and the scalar fields playerTurnIndex and xelorClockPeriod need no
          // check, as they hold no nested messages.
          return true;
        }
      }
    }
    
  }
  #endregion
  
}

#endregion Designer generated code
