/*
 * Defines protocol buffer lite messages for a game's start and end: the builder for
 * GameStartedEvent and the full GameFinishedEvent message. The builder works copy-on-write. It
 * shares a read-only message until the first change, then copies it into a private instance.
 * Setters, MergeFrom and the stream parser all write into that instance, and BuildPartial freezes
 * it and hands it out. GameFinishedEvent holds optional enum and integer fields plus a repeated
 * enum list, each tracked by a has flag, and it sizes, writes, compares, hashes and prints only
 * the fields whose flag is set.
 */
using proto = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  public static partial class GamesPublicProtocol {
    #region Messages
    public sealed partial class GameStartedEvent : proto::GeneratedMessageLite<GameStartedEvent, GameStartedEvent.Builder> {

      /// <summary>
      /// Mutable builder for GameStartedEvent; result holds the message under construction and
      /// resultIsReadOnly says whether it may still be shared and must be copied before any write.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : proto::GeneratedBuilderLite<GameStartedEvent, Builder> {
        /// <summary>
        /// True while result may be referenced elsewhere (the default instance, a cloned source or
        /// a message already built); every mutator calls PrepareBuilder, which copies when this is
        /// set.
        /// </summary>
        private bool resultIsReadOnly;
        private GameStartedEvent result;

        #region Constructors
        /// <summary>
        /// Starts from the shared default instance without allocating; the first write triggers the
        /// copy.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Used by Clone to share an existing message; marking it read-only keeps the source
        /// untouched when this builder is edited later.
        /// </summary>
        internal Builder(GameStartedEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        #endregion

        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Copy-on-write step: replaces a shared result with a new private message holding the same
        /// field values, and does nothing once the builder already owns its result.
        /// </summary>
        private GameStartedEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            GameStartedEvent original = result;
            result = new GameStartedEvent();
            // Must be cleared before the merge below, because MergeFrom calls PrepareBuilder
            // again; with the flag still set that call would copy once more and recurse without
            // end.
            resultIsReadOnly = false;
            // When original is the default instance, MergeFrom returns at once, so the first write
            // on a fresh builder costs only the new empty message.
            MergeFrom(original);
          }
          return result;
        }

        /// <summary>
        /// Reads result directly, so checking initialization never forces a copy.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        /// <summary>
        /// The base builder reaches the message through this property, so any access from it forces
        /// a private copy first.
        /// </summary>
        protected override GameStartedEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Falls back to the shared default instead of clearing fields one by one; the old result,
        /// possibly already built and handed out, is left as it was.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A shared result can be shared again; a private, still-mutable one is copied field by
        /// field so the two builders never write into the same instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override GameStartedEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.DefaultInstance; }
        }

        /// <summary>
        /// Does not check IsInitialized. After this call the result counts as shared again, so a
        /// later setter copies it and the returned message stays unchanged; two calls in a row
        /// return the same instance.
        /// </summary>
        public override GameStartedEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Only a GameStartedEvent is merged here; any other message type goes to the base class.
        /// </summary>
        public override Builder MergeFrom(proto::IMessageLite other) {
          if (other is GameStartedEvent) {
            return MergeFrom((GameStartedEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Repeated fields are appended and singular fields are copied only when set in other,
        /// overwriting the builder's value. Example: a builder with 2 players and MaxActionPoints
        /// 3, merged with a message holding 1 player and no MaxActionPoints, ends with 3 players
        /// and MaxActionPoints still 3.
        /// </summary>
        public override Builder MergeFrom(GameStartedEvent other) {
          // Reference check against the shared default, which has no field set; returning here
          // keeps the builder shared and avoids a copy.
          if (other == global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.players_.Count != 0) {
            result.players_.Add(other.players_);
          }
          if (other.HasEnvironment) {
            // Going through the property setters reuses their null check and has-flag handling.
            Environment = other.Environment;
          }
          if (other.HasBoardColumnsCount) {
            BoardColumnsCount = other.BoardColumnsCount;
          }
          if (other.HasBoardRowsCount) {
            BoardRowsCount = other.BoardRowsCount;
          }
          if (other.HasSummoningSickness) {
            SummoningSickness = other.SummoningSickness;
          }
          if (other.HasMaxActionPoints) {
            MaxActionPoints = other.MaxActionPoints;
          }
          if (other.HasMyIndex) {
            MyIndex = other.MyIndex;
          }
          if (other.myCards_.Count != 0) {
            result.myCards_.Add(other.myCards_);
          }
          if (other.HasOpponentCardsCount) {
            OpponentCardsCount = other.OpponentCardsCount;
          }
          if (other.HasGameType) {
            GameType = other.GameType;
          }
          if (other.HasDofusBaseLife) {
            DofusBaseLife = other.DofusBaseLife;
          }
          return this;
        }

        public override Builder MergeFrom(proto::ICodedInputStream input) {
          return MergeFrom(input, proto::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tag after tag until the input ends or an end-group tag appears, writing straight
        /// into the private result. Each tag is field number times 8 plus the wire type, so 10 is
        /// field 1 length-delimited, 24 is field 3 varint and 88 is field 11 varint. A singular
        /// field seen twice keeps the last value; repeated fields gather every occurrence.
        /// </summary>
        public override Builder MergeFrom(proto::ICodedInputStream input, proto::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a field name comes from input that names its fields; the name is
            // found by binary search in the sorted name array and mapped to the tag at the same
            // index, so both arrays must stay in the same order.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_gameStartedEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _gameStartedEventFieldTags[field_ordinal];
              else {
                // Names absent from the table go to ParseUnknownField and parsing moves on to the
                // next field.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Tag 0 without a name is not a valid field and aborts parsing with an exception;
                // fields read before this point stay in result.
                throw proto::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag hands control back to the caller parsing the enclosing message.
                if (proto::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // Appends each parsed Player to the builder's list rather than replacing its
                // contents.
                input.ReadMessageArray(tag, field_name, result.players_, global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player.DefaultInstance, extensionRegistry);
                break;
              }
              case 18: {
                result.hasEnvironment = input.ReadString(ref result.environment_);
                break;
              }
              case 24: {
                result.hasBoardColumnsCount = input.ReadInt32(ref result.boardColumnsCount_);
                break;
              }
              case 32: {
                result.hasBoardRowsCount = input.ReadInt32(ref result.boardRowsCount_);
                break;
              }
              case 40: {
                result.hasSummoningSickness = input.ReadBool(ref result.summoningSickness_);
                break;
              }
              case 48: {
                result.hasMaxActionPoints = input.ReadInt32(ref result.maxActionPoints_);
                break;
              }
              case 56: {
                result.hasMyIndex = input.ReadInt32(ref result.myIndex_);
                break;
              }
              case 66: {
                input.ReadMessageArray(tag, field_name, result.myCards_, global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance.DefaultInstance, extensionRegistry);
                break;
              }
              case 72: {
                // Read as an unsigned varint, matching the uint property.
                result.hasOpponentCardsCount = input.ReadUInt32(ref result.opponentCardsCount_);
                break;
              }
              case 80: {
                object unknown;
                proto::IEnumLite enum_lite = null;
                // A new map is created on each occurrence to translate the wire number into a
                // GameType.
                proto::EnumLiteMap<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType> mapping = new proto::EnumLiteMap<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType>();
                // Only numbers the map knows set GameType and its flag; any other number leaves
                // both as they were.
                if (input.ReadEnum(ref enum_lite, out unknown, mapping)) {
                  result.gameType_ = (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType) enum_lite.Number;
                  result.hasGameType = true;
                } else if(unknown is int) {
                }
                break;
              }
              case 88: {
                result.hasDofusBaseLife = input.ReadUInt32(ref result.dofusBaseLife_);
                break;
              }
            }
          }
          
          return this;
        }


        #region players
        /// <summary>
        /// Returns the builder's own list after PrepareBuilder, so callers may edit it directly;
        /// the count and indexed getters below read result without copying.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player> PlayersList {
          get { return PrepareBuilder().players_; }
        }
        public int PlayersCount {
          get { return result.PlayersCount; }
        }
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player GetPlayers(int index) {
          return result.GetPlayers(index);
        }
        /// <summary>
        /// Null is rejected before PrepareBuilder, so a bad argument throws without forcing a copy;
        /// index must name an existing element.
        /// </summary>
        public Builder SetPlayers(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player value) {
          proto::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.players_[index] = value;
          return this;
        }
        /// <summary>
        /// The nested builder is built at call time, so later changes to it do not reach this list.
        /// </summary>
        public Builder SetPlayers(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player.Builder builderForValue) {
          proto::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.players_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddPlayers(global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player value) {
          proto::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.players_.Add(value);
          return this;
        }
        public Builder AddPlayers(global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player.Builder builderForValue) {
          proto::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.players_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends every value in one call; unlike the single-item adders, this method does no null
        /// check of its own.
        /// </summary>
        public Builder AddRangePlayers(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player> values) {
          PrepareBuilder();
          result.players_.Add(values);
          return this;
        }
        public Builder ClearPlayers() {
          PrepareBuilder();
          result.players_.Clear();
          return this;
        }
        #endregion

        #region environment
        public bool HasEnvironment {
          get { return result.hasEnvironment; }
        }
        public string Environment {
          get { return result.Environment; }
          set { SetEnvironment(value); }
        }
        /// <summary>
        /// A null string is refused, so a true HasEnvironment always pairs with a non-null value.
        /// </summary>
        public Builder SetEnvironment(string value) {
          proto::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasEnvironment = true;
          result.environment_ = value;
          return this;
        }
        /// <summary>
        /// Resets to the empty string, which is what the getter reports when the field is absent.
        /// </summary>
        public Builder ClearEnvironment() {
          PrepareBuilder();
          result.hasEnvironment = false;
          result.environment_ = "";
          return this;
        }
        #endregion

        #region boardColumnsCount
        public bool HasBoardColumnsCount {
          get { return result.hasBoardColumnsCount; }
        }
        public int BoardColumnsCount {
          get { return result.BoardColumnsCount; }
          set { SetBoardColumnsCount(value); }
        }
        /// <summary>
        /// No range check: any int, including zero or negative, is stored and marks the field
        /// present.
        /// </summary>
        public Builder SetBoardColumnsCount(int value) {
          PrepareBuilder();
          result.hasBoardColumnsCount = true;
          result.boardColumnsCount_ = value;
          return this;
        }
        /// <summary>
        /// Clearing is not the same as setting 0: the flag goes false, so merges and serialization
        /// skip the field.
        /// </summary>
        public Builder ClearBoardColumnsCount() {
          PrepareBuilder();
          result.hasBoardColumnsCount = false;
          result.boardColumnsCount_ = 0;
          return this;
        }
        #endregion

        #region boardRowsCount
        public bool HasBoardRowsCount {
          get { return result.hasBoardRowsCount; }
        }
        public int BoardRowsCount {
          get { return result.BoardRowsCount; }
          set { SetBoardRowsCount(value); }
        }
        /// <summary>
        /// Same rules as the column count: any int is accepted and marks the field present.
        /// </summary>
        public Builder SetBoardRowsCount(int value) {
          PrepareBuilder();
          result.hasBoardRowsCount = true;
          result.boardRowsCount_ = value;
          return this;
        }
        public Builder ClearBoardRowsCount() {
          PrepareBuilder();
          result.hasBoardRowsCount = false;
          result.boardRowsCount_ = 0;
          return this;
        }
        #endregion

        #region summoningSickness
        public bool HasSummoningSickness {
          get { return result.hasSummoningSickness; }
        }
        public bool SummoningSickness {
          get { return result.SummoningSickness; }
          set { SetSummoningSickness(value); }
        }
        /// <summary>
        /// Setting false still marks the field present, and a merge then copies that false over a
        /// true value; ClearSummoningSickness removes the field instead.
        /// </summary>
        public Builder SetSummoningSickness(bool value) {
          PrepareBuilder();
          result.hasSummoningSickness = true;
          result.summoningSickness_ = value;
          return this;
        }
        public Builder ClearSummoningSickness() {
          PrepareBuilder();
          result.hasSummoningSickness = false;
          result.summoningSickness_ = false;
          return this;
        }
        #endregion

        #region maxActionPoints
        public bool HasMaxActionPoints {
          get { return result.hasMaxActionPoints; }
        }
        public int MaxActionPoints {
          get { return result.MaxActionPoints; }
          set { SetMaxActionPoints(value); }
        }
        /// <summary>
        /// Any int is stored without a range check and marks the field present.
        /// </summary>
        public Builder SetMaxActionPoints(int value) {
          PrepareBuilder();
          result.hasMaxActionPoints = true;
          result.maxActionPoints_ = value;
          return this;
        }
        public Builder ClearMaxActionPoints() {
          PrepareBuilder();
          result.hasMaxActionPoints = false;
          result.maxActionPoints_ = 0;
          return this;
        }
        #endregion

        #region myIndex
        public bool HasMyIndex {
          get { return result.hasMyIndex; }
        }
        public int MyIndex {
          get { return result.MyIndex; }
          set { SetMyIndex(value); }
        }
        /// <summary>
        /// Stored as given; nothing here checks it against the number of players.
        /// </summary>
        public Builder SetMyIndex(int value) {
          PrepareBuilder();
          result.hasMyIndex = true;
          result.myIndex_ = value;
          return this;
        }
        public Builder ClearMyIndex() {
          PrepareBuilder();
          result.hasMyIndex = false;
          result.myIndex_ = 0;
          return this;
        }
        #endregion

        #region myCards
        /// <summary>
        /// Same sharing rule as PlayersList: the list returned is the builder's private copy and
        /// may be edited in place.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance> MyCardsList {
          get { return PrepareBuilder().myCards_; }
        }
        public int MyCardsCount {
          get { return result.MyCardsCount; }
        }
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance GetMyCards(int index) {
          return result.GetMyCards(index);
        }
        /// <summary>
        /// Null is rejected before the copy is made; index must name an existing card.
        /// </summary>
        public Builder SetMyCards(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance value) {
          proto::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.myCards_[index] = value;
          return this;
        }
        /// <summary>
        /// Builds the card at call time, so later edits to builderForValue are not seen.
        /// </summary>
        public Builder SetMyCards(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance.Builder builderForValue) {
          proto::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.myCards_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddMyCards(global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance value) {
          proto::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.myCards_.Add(value);
          return this;
        }
        public Builder AddMyCards(global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance.Builder builderForValue) {
          proto::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.myCards_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends all given cards in order after the existing ones.
        /// </summary>
        public Builder AddRangeMyCards(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance> values) {
          PrepareBuilder();
          result.myCards_.Add(values);
          return this;
        }
        public Builder ClearMyCards() {
          PrepareBuilder();
          result.myCards_.Clear();
          return this;
        }
        #endregion

        #region opponentCardsCount
        public bool HasOpponentCardsCount {
          get { return result.hasOpponentCardsCount; }
        }
        /// <summary>
        /// Unsigned members are marked non-CLS-compliant because uint is outside the Common
        /// Language Specification.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public uint OpponentCardsCount {
          get { return result.OpponentCardsCount; }
          set { SetOpponentCardsCount(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetOpponentCardsCount(uint value) {
          PrepareBuilder();
          result.hasOpponentCardsCount = true;
          result.opponentCardsCount_ = value;
          return this;
        }
        public Builder ClearOpponentCardsCount() {
          PrepareBuilder();
          result.hasOpponentCardsCount = false;
          result.opponentCardsCount_ = 0;
          return this;
        }
        #endregion

        #region gameType
        public bool HasGameType {
          get { return result.hasGameType; }
        }
        public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType GameType {
          get { return result.GameType; }
          set { SetGameType(value); }
        }
        public Builder SetGameType(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType value) {
          PrepareBuilder();
          result.hasGameType = true;
          result.gameType_ = value;
          return this;
        }
        /// <summary>
        /// Restores RANDOM_RANKED, the value reported when no game type is set, and clears the
        /// flag.
        /// </summary>
        public Builder ClearGameType() {
          PrepareBuilder();
          result.hasGameType = false;
          result.gameType_ = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.RANDOM_RANKED;
          return this;
        }
        #endregion

        #region dofusBaseLife
        public bool HasDofusBaseLife {
          get { return result.hasDofusBaseLife; }
        }
        [global::System.CLSCompliant(false)]
        public uint DofusBaseLife {
          get { return result.DofusBaseLife; }
          set { SetDofusBaseLife(value); }
        }
        /// <summary>
        /// Unsigned like OpponentCardsCount; any uint value, including 0, marks the field present.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public Builder SetDofusBaseLife(uint value) {
          PrepareBuilder();
          result.hasDofusBaseLife = true;
          result.dofusBaseLife_ = value;
          return this;
        }
        public Builder ClearDofusBaseLife() {
          PrepareBuilder();
          result.hasDofusBaseLife = false;
          result.dofusBaseLife_ = 0;
          return this;
        }
        #endregion
      }

      #region Nested types
      public static partial class Types {
        public sealed partial class Player : proto::GeneratedMessageLite<Player, Player.Builder> {

          public sealed partial class Builder : proto::GeneratedBuilderLite<Player, Builder> {

            #region godId
            /// <summary>
            /// Resets the player's god id to 0 and marks it absent, after PrepareBuilder has
            /// readied the message for writing.
            /// </summary>
            public Builder ClearGodId() {
              PrepareBuilder();
              result.hasGodId = false;
              result.godId_ = 0;
              return this;
            }
            #endregion

          }
        }
      }
      #endregion

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class GameFinishedEvent : proto::GeneratedMessageLite<GameFinishedEvent, GameFinishedEvent.Builder>  {
      /// <summary>
      /// Private, so instances cannot be constructed from outside this class.
      /// </summary>
      private GameFinishedEvent() { }
      /// <summary>
      /// Shared empty message, made read-only once and returned for every DefaultInstance request.
      /// </summary>
      private static readonly GameFinishedEvent defaultInstance = new GameFinishedEvent().MakeReadOnly();

      /// <summary>
      /// Names in ordinal sort order for binary search, each with its tag at the same index in the
      /// next array: result is tag 8 (field 1), winnerPlayer 16, looserPlayer 24, reason 32 and
      /// resultHandlers 40, all varint. WriteTo selects names by these indexes, so reordering one
      /// array means updating the other and those indexes.
      /// </summary>
      private static readonly string[] _gameFinishedEventFieldNames = new string[] { "looserPlayer", "reason", "result", "resultHandlers", "winnerPlayer" };
      private static readonly uint[] _gameFinishedEventFieldTags = new uint[] { 24, 32, 8, 40, 16 };

      #region Static constructor
      /// <summary>
      /// Reading the outer Descriptor makes the runtime initialize the enclosing protocol class
      /// before this message is used; the comparison result itself is discarded.
      /// </summary>
      static GameFinishedEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPublicProtocol.Descriptor, null);
      }
      #endregion

      /// <summary>
      /// Identifier string returned by MessageId for every instance of this type.
      /// </summary>
      public const string _messageId = "e609bc6f-1af6-4f1b-ba91-53fbe5a7cbf2";

      public static GameFinishedEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override GameFinishedEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override GameFinishedEvent ThisMessage {
        get { return this; }
      }
      public override string MessageId {
        get { return _messageId; }
      }

      public const int ResultFieldNumber = 1;
      private bool hasResult;
      /// <summary>
      /// When hasResult is false, Result still returns WIN_LOSE, so only HasResult tells an absent
      /// field from an explicit one.
      /// </summary>
      private global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Result result_ = global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Result.WIN_LOSE;
      public bool HasResult {
        get { return hasResult; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Result Result {
        get { return result_; }
      }

      public const int WinnerPlayerFieldNumber = 2;
      private bool hasWinnerPlayer;
      /// <summary>
      /// Reads 0 when absent; HasWinnerPlayer tells that apart from an explicit 0.
      /// </summary>
      private int winnerPlayer_;
      public bool HasWinnerPlayer {
        get { return hasWinnerPlayer; }
      }
      public int WinnerPlayer {
        get { return winnerPlayer_; }
      }

      public const int LooserPlayerFieldNumber = 3;
      private bool hasLooserPlayer;
      private int looserPlayer_;
      public bool HasLooserPlayer {
        get { return hasLooserPlayer; }
      }
      public int LooserPlayer {
        get { return looserPlayer_; }
      }

      public const int ReasonFieldNumber = 4;
      private bool hasReason;
      /// <summary>
      /// Defaults to DOFUS_DESTROYED when unset, so check HasReason before trusting the value.
      /// </summary>
      private global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Reason reason_ = global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Reason.DOFUS_DESTROYED;
      public bool HasReason {
        get { return hasReason; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Reason Reason {
        get { return reason_; }
      }

      public const int ResultHandlersFieldNumber = 5;
      /// <summary>
      /// Repeated enum list; the public getter wraps it read-only so callers cannot change a
      /// message through it.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType> resultHandlers_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType>();
      public scg::IList<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType> ResultHandlersList {
        get { return pbc::Lists.AsReadOnly(resultHandlers_); }
      }
      public int ResultHandlersCount {
        get { return resultHandlers_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType GetResultHandlers(int index) {
        return resultHandlers_[index];
      }

      /// <summary>
      /// Only result is required; a message lacking it is reported as uninitialized whatever else
      /// is set.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasResult) return false;
          return true;
        }
      }
      /// <summary>
      /// Writes the set fields in field-number order, with a separate tag for each resultHandlers
      /// element.
      /// </summary>
      public override void WriteTo(proto::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _gameFinishedEventFieldNames;
        if (hasResult) {
          // Index 2 is "result" in the sorted name array; these indexes follow the name order, not
          // the field numbers.
          output.WriteEnum(1, field_names[2], (int) Result, Result);
        }
        if (hasWinnerPlayer) {
          output.WriteInt32(2, field_names[4], WinnerPlayer);
        }
        if (hasLooserPlayer) {
          output.WriteInt32(3, field_names[0], LooserPlayer);
        }
        if (hasReason) {
          output.WriteEnum(4, field_names[1], (int) Reason, Reason);
        }
        if (resultHandlers_.Count > 0) {
          output.WriteEnumArray(5, field_names[3], resultHandlers_);
        }
      }

      /// <summary>
      /// -1 marks the size as not yet computed; once stored it is never recomputed, so it relies on
      /// the fields no longer changing.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasResult) {
            size += proto::CodedOutputStream.ComputeEnumSize(1, (int) Result);
          }
          if (hasWinnerPlayer) {
            size += proto::CodedOutputStream.ComputeInt32Size(2, WinnerPlayer);
          }
          if (hasLooserPlayer) {
            size += proto::CodedOutputStream.ComputeInt32Size(3, LooserPlayer);
          }
          if (hasReason) {
            size += proto::CodedOutputStream.ComputeEnumSize(4, (int) Reason);
          }
          {
            // Each list element is written with its own one-byte tag (40 fits in one byte), so the
            // block costs the element varints plus one byte per element. Example: three handlers
            // with values below 128 take 3 + 3 = 6 bytes.
            int dataSize = 0;
            if (resultHandlers_.Count > 0) {
              foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType element in resultHandlers_) {
                dataSize += proto::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
              }
              size += dataSize;
              size += 1 * resultHandlers_.Count;
            }
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// Fields are compared only when set on both sides, and stored values behind a false flag are
      /// ignored. The handler lists must match in length and order.
      /// </summary>
      public override bool Equals(object obj) {
        GameFinishedEvent other = obj as GameFinishedEvent;
        if (other == null) return false;
        if (hasResult != other.hasResult || hasResult && !result_.Equals(other.result_)) return false;
        if (hasWinnerPlayer != other.hasWinnerPlayer || hasWinnerPlayer && !winnerPlayer_.Equals(other.winnerPlayer_)) return false;
        if (hasLooserPlayer != other.hasLooserPlayer || hasLooserPlayer && !looserPlayer_.Equals(other.looserPlayer_)) return false;
        if (hasReason != other.hasReason || hasReason && !reason_.Equals(other.reason_)) return false;
        if(resultHandlers_.Count != other.resultHandlers_.Count) return false;
        for(int ix=0; ix < resultHandlers_.Count; ix++)
          if(!resultHandlers_[ix].Equals(other.resultHandlers_[ix])) return false;
        return true;
      }

      /// <summary>
      /// XOR of the type hash and each set field. List order does not change it, and two equal
      /// elements cancel, so a list holding A twice hashes like an empty list; equal messages still
      /// always get equal hashes.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasResult) hash ^= result_.GetHashCode();
        if (hasWinnerPlayer) hash ^= winnerPlayer_.GetHashCode();
        if (hasLooserPlayer) hash ^= looserPlayer_.GetHashCode();
        if (hasReason) hash ^= reason_.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType i in resultHandlers_)
          hash ^= i.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Prints each field under its schema name in field-number order, passing its has flag so
      /// unset fields can be told apart.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("result", hasResult, result_, writer);
        PrintField("winnerPlayer", hasWinnerPlayer, winnerPlayer_, writer);
        PrintField("looserPlayer", hasLooserPlayer, looserPlayer_, writer);
        PrintField("reason", hasReason, reason_, writer);
        PrintField("resultHandlers", resultHandlers_, writer);
      }
    }

    #endregion
  }
}
