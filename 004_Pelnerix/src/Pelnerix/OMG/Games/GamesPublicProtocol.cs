/*
 * Holds the read-only message that announces a started game, plus its nested card message, and
 * converts both to and from the Protocol Buffers wire format. Values enter only through a Builder.
 * The static ParseFrom methods create one, merge input into it and build it, and instances expose
 * getters only, so their fields never change afterwards. Each singular field pairs a value with a
 * has-flag, and IsInitialized, WriteTo, SerializedSize, Equals, GetHashCode and PrintTo all
 * consult that flag, so an absent field is skipped rather than read as zero. The size is computed
 * once and cached, which relies on that immutability.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  public static partial class GamesPublicProtocol {
    #region Extension registration
    /// <summary>
    /// Registers nothing: the body is empty, so any registry passed in is left as it was.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    /// <summary>
    /// Only ever set to null. The nested types' static constructors read it, and that read makes
    /// this class's static constructor run before theirs completes.
    /// </summary>
    internal static readonly object Descriptor;
    static GamesPublicProtocol() {
      Descriptor = null;
    }
    #region Messages

    public sealed partial class GameStartedEvent : pb::GeneratedMessageLite<GameStartedEvent, GameStartedEvent.Builder> {
      /// <summary>
      /// Private, so instances come only from the shared default instance below or from a Builder.
      /// </summary>
      private GameStartedEvent() { }
      /// <summary>
      /// Shared empty instance: every has-flag is false and both lists are empty. MakeReadOnly then
      /// freezes the lists so holders of this object cannot add players or cards to it.
      /// </summary>
      private static readonly GameStartedEvent defaultInstance = new GameStartedEvent().MakeReadOnly();
      /// <summary>
      /// Names are in alphabetical order, not field-number order. WriteTo picks each name by its
      /// position here, so players (field 1) is index 9 and environment (field 2) is index 3.
      /// </summary>
      private static readonly string[] _gameStartedEventFieldNames = new string[] { "boardColumnsCount", "boardRowsCount", "dofusBaseLife", "environment", "gameType", "maxActionPoints", "myCards", "myIndex", "opponentCardsCount", "players", "summoningSickness" };
      /// <summary>
      /// Wire tags run parallel to the names above, each equal to (field number &lt;&lt; 3) | wire
      /// type. For example, boardColumnsCount is field 3 with varint type 0, giving 24; environment
      /// is field 2, length-delimited type 2, giving 18; myCards is 8 &lt;&lt; 3 | 2 = 66.
      /// </summary>
      private static readonly uint[] _gameStartedEventFieldTags = new uint[] { 24, 32, 88, 18, 80, 48, 66, 56, 72, 10, 40 };
      
      /// <summary>
      /// Returned by MessageId to identify this event type on the wire; the nested card message
      /// returns null instead.
      /// </summary>
      public const string _messageId = "cde22afc-0687-4389-8778-ad48e81b89b3";

      static GameStartedEvent() {
        // Reads the outer Descriptor only so that the outer type's static initialization has run
        // before this type is used; the comparison result is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPublicProtocol.Descriptor, null);
      }

      public static partial class Types {
        public sealed partial class CardInstance : pb::GeneratedMessageLite<CardInstance, CardInstance.Builder> {
          /// <summary>
          /// Private, so a card exists only as the shared default or through its Builder.
          /// </summary>
          private CardInstance() { }
          private static readonly CardInstance defaultInstance = new CardInstance().MakeReadOnly();
          private static readonly string[] _cardInstanceFieldNames = new string[] { "id", "tradingCardId" };
          /// <summary>
          /// Same tag rule as the event: id is field 1 as a varint (1 &lt;&lt; 3 = 8) and
          /// tradingCardId is field 2 as a varint (2 &lt;&lt; 3 = 16).
          /// </summary>
          private static readonly uint[] _cardInstanceFieldTags = new uint[] { 8, 16 };
          static CardInstance() {
            object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPublicProtocol.Descriptor, null);
          }
          
          public const int IdFieldNumber = 1;
          /// <summary>
          /// The presence flag is kept apart from the value, so an explicit id of 0 and an absent
          /// id can be told apart even though Id returns 0 in both cases.
          /// </summary>
          private bool hasId;
          private int id_ = 0;
          
          public const int TradingCardIdFieldNumber = 2;
          private bool hasTradingCardId;
          private uint tradingCardId_ = 0;
          

          
          public static CardInstance DefaultInstance {
            get { return defaultInstance; }
          }

          public override CardInstance DefaultInstanceForType {
            get { return DefaultInstance; }
          }

          protected override CardInstance ThisMessage {
            get { return this; }
          }
          
          /// <summary>
          /// Returns null, unlike the enclosing event, so a card carries no message identifier of
          /// its own.
          /// </summary>
          public override string MessageId {
            get { return null; }
          }
          
          
          public bool HasId {
            get { return hasId; }
          }
          public int Id {
            get { return id_; }
          }
          
          public bool HasTradingCardId {
            get { return hasTradingCardId; }
          }
          [global::System.CLSCompliant(false)]
          public uint TradingCardId {
            get { return tradingCardId_; }
          }

          /// <summary>
          /// A card counts as complete only when both fields were set; a card carrying just an id
          /// reports false.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasId) return false;
              if (!hasTradingCardId) return false;
              return true;
            }
          }
          
          /// <summary>
          /// Writes id and then tradingCardId, in field-number order, each only when its flag is
          /// set, so an absent field emits no bytes at all.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _cardInstanceFieldNames;
            if (hasId) {
              output.WriteInt32(1, field_names[0], Id);
            }
            if (hasTradingCardId) {
              output.WriteUInt32(2, field_names[1], TradingCardId);
            }
          }
          
          /// <summary>
          /// -1 marks a size not yet computed. A real size is never negative, so the sentinel
          /// cannot clash with a cached value.
          /// </summary>
          private int memoizedSerializedSize = -1;
          /// <summary>
          /// Sums the tag plus varint length of each present field, then caches the total. Example:
          /// id 5 and tradingCardId 300 give 1+1 plus 1+2 = 5 bytes. A negative id costs 10 value
          /// bytes, because int32 negatives are sign-extended to 64 bits.
          /// </summary>
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;

              size = 0;
              if (hasId) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
              }
              if (hasTradingCardId) {
                size += pb::CodedOutputStream.ComputeUInt32Size(2, TradingCardId);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
          
          /// <summary>
          /// Starts from the type's hash and XORs in each present field, so two cards that Equals
          /// accepts always hash alike.
          /// </summary>
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasId) hash ^= id_.GetHashCode();
            if (hasTradingCardId) hash ^= tradingCardId_.GetHashCode();
            return hash;
          }
          
          /// <summary>
          /// Fields match only if both presence flags agree and, when set, the values agree. A card
          /// with id 0 set is therefore not equal to one whose id is absent.
          /// </summary>
          public override bool Equals(object obj) {
            CardInstance other = obj as CardInstance;
            if (other == null) return false;
            if (hasId != other.hasId || (hasId && !id_.Equals(other.id_))) return false;
            if (hasTradingCardId != other.hasTradingCardId || (hasTradingCardId && !tradingCardId_.Equals(other.tradingCardId_))) return false;
            return true;
          }
          
          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("id", hasId, id_, writer);
            PrintField("tradingCardId", hasTradingCardId, tradingCardId_, writer);
          }
          /// <summary>
          /// Each overload makes a fresh Builder, merges the input into it and calls BuildParsed.
          /// The cast restores the Builder type hidden by MergeFrom's return type, so BuildParsed
          /// can be reached.
          /// </summary>
          public static CardInstance ParseFrom(pb::ByteString data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static CardInstance ParseFrom(pb::ByteString data,
              pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static CardInstance ParseFrom(byte[] data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static CardInstance ParseFrom(byte[] data,
              pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static CardInstance ParseFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static CardInstance ParseFrom(global::System.IO.Stream input,
              pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          /// <summary>
          /// Reads a length prefix first and then only that many bytes, so several cards can follow
          /// one another on one stream.
          /// </summary>
          public static CardInstance ParseDelimitedFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
          }
        }
      }
      
      
      public const int PlayersFieldNumber = 1;
      /// <summary>
      /// Repeated players, held in a PopsicleList so MakeReadOnly can freeze it. The list is empty
      /// by default, and WriteTo omits field 1 entirely while it is empty.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player> players_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player>();
      public scg::IList<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player> PlayersList {
        get { return players_; }
      }
      public int PlayersCount {
        get { return players_.Count; }
      }
      /// <summary>
      /// Indexes the list directly, so an index outside 0..PlayersCount-1 throws rather than
      /// returning a default player.
      /// </summary>
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player GetPlayers(int index) {
        return players_[index];
      }

      public const int EnvironmentFieldNumber = 2;
      private bool hasEnvironment;
      /// <summary>
      /// Defaults to the empty string, so Environment never returns null when the field is absent.
      /// Check HasEnvironment to tell absence from an empty value.
      /// </summary>
      private string environment_ = "";
      public bool HasEnvironment {
        get { return hasEnvironment; }
      }
      public string Environment {
        get { return environment_; }
      }

      public const int BoardColumnsCountFieldNumber = 3;
      private bool hasBoardColumnsCount;
      private int boardColumnsCount_ = 0;
      public bool HasBoardColumnsCount {
        get { return hasBoardColumnsCount; }
      }
      public int BoardColumnsCount {
        get { return boardColumnsCount_; }
      }

      public const int BoardRowsCountFieldNumber = 4;
      private bool hasBoardRowsCount;
      private int boardRowsCount_ = 0;
      public bool HasBoardRowsCount {
        get { return hasBoardRowsCount; }
      }
      public int BoardRowsCount {
        get { return boardRowsCount_; }
      }

      public const int SummoningSicknessFieldNumber = 5;
      private bool hasSummoningSickness;
      /// <summary>
      /// For this bool, absent and false read the same through SummoningSickness, so
      /// HasSummoningSickness is the only way to tell them apart.
      /// </summary>
      private bool summoningSickness_;
      public bool HasSummoningSickness {
        get { return hasSummoningSickness; }
      }
      public bool SummoningSickness {
        get { return summoningSickness_; }
      }

      public const int MaxActionPointsFieldNumber = 6;
      private bool hasMaxActionPoints;
      private int maxActionPoints_ = 0;
      public bool HasMaxActionPoints {
        get { return hasMaxActionPoints; }
      }
      public int MaxActionPoints {
        get { return maxActionPoints_; }
      }

      public const int MyIndexFieldNumber = 7;
      private bool hasMyIndex;
      private int myIndex_ = 0;
      public bool HasMyIndex {
        get { return hasMyIndex; }
      }
      public int MyIndex {
        get { return myIndex_; }
      }

      public const int MyCardsFieldNumber = 8;
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance> myCards_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance>();
      public scg::IList<global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance> MyCardsList {
        get { return myCards_; }
      }
      public int MyCardsCount {
        get { return myCards_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance GetMyCards(int index) {
        return myCards_[index];
      }

      public const int OpponentCardsCountFieldNumber = 9;
      private bool hasOpponentCardsCount;
      /// <summary>
      /// Unsigned, so the count is written with WriteUInt32 and can never be negative.
      /// </summary>
      private uint opponentCardsCount_;
      public bool HasOpponentCardsCount {
        get { return hasOpponentCardsCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint OpponentCardsCount {
        get { return opponentCardsCount_; }
      }

      public const int GameTypeFieldNumber = 10;
      private bool hasGameType;
      /// <summary>
      /// This is the value GameType returns while HasGameType is false. The enum type is declared
      /// under GamesCreationPublicProtocol, not here.
      /// </summary>
      private global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType gameType_ = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType.RANDOM_RANKED;
      public bool HasGameType {
        get { return hasGameType; }
      }
      public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType GameType {
        get { return gameType_; }
      }

      public const int DofusBaseLifeFieldNumber = 11;
      private bool hasDofusBaseLife;
      private uint dofusBaseLife_ = 0;
      public bool HasDofusBaseLife {
        get { return hasDofusBaseLife; }
      }
      [global::System.CLSCompliant(false)]
      public uint DofusBaseLife {
        get { return dofusBaseLife_; }
      }


      public static GameStartedEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override GameStartedEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override GameStartedEvent ThisMessage {
        get { return this; }
      }
      
      /// <summary>
      /// Returns the constant identifier, so every GameStartedEvent reports the same MessageId
      /// whatever its contents.
      /// </summary>
      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// All nine singular fields are required. The two repeated lists may be empty, but every
      /// element present must itself be initialized, so one incomplete card makes the whole event
      /// incomplete. The default instance therefore reports false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasEnvironment) return false;
          if (!hasBoardColumnsCount) return false;
          if (!hasBoardRowsCount) return false;
          if (!hasSummoningSickness) return false;
          if (!hasMaxActionPoints) return false;
          if (!hasMyIndex) return false;
          if (!hasOpponentCardsCount) return false;
          if (!hasGameType) return false;
          if (!hasDofusBaseLife) return false;
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player element in PlayersList) {
            if (!element.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance element in MyCardsList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      /// <summary>
      /// Writes fields in ascending field number, 1 through 11, taking each name from the
      /// alphabetical array, which is why the indices jump around. Repeated fields are written only
      /// when non-empty, and singular ones only when flagged.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _gameStartedEventFieldNames;
        if (players_.Count > 0) {
          output.WriteMessageArray(1, field_names[9], players_);
        }
        if (hasEnvironment) {
          output.WriteString(2, field_names[3], Environment);
        }
        if (hasBoardColumnsCount) {
          output.WriteInt32(3, field_names[0], BoardColumnsCount);
        }
        if (hasBoardRowsCount) {
          output.WriteInt32(4, field_names[1], BoardRowsCount);
        }
        if (hasSummoningSickness) {
          output.WriteBool(5, field_names[10], SummoningSickness);
        }
        if (hasMaxActionPoints) {
          output.WriteInt32(6, field_names[5], MaxActionPoints);
        }
        if (hasMyIndex) {
          output.WriteInt32(7, field_names[7], MyIndex);
        }
        // Field 8 goes out after field 7 and before field 9, matching field-number order even
        // though the cards sit at index 6 in the name array.
        if (myCards_.Count > 0) {
          output.WriteMessageArray(8, field_names[6], myCards_);
        }
        if (hasOpponentCardsCount) {
          output.WriteUInt32(9, field_names[8], OpponentCardsCount);
        }
        if (hasGameType) {
          // The enum is written as its integer value for the wire; the typed value is passed
          // alongside it.
          output.WriteEnum(10, field_names[4], (int) GameType, GameType);
        }
        if (hasDofusBaseLife) {
          output.WriteUInt32(11, field_names[2], DofusBaseLife);
        }
      }
      
      /// <summary>
      /// Uses the same -1 sentinel as the card message; the cache is filled on the first read and
      /// then reused.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          // Each player adds its tag, length prefix and body through ComputeMessageSize, so nested
          // sizes are summed here as well.
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player element in PlayersList) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
          if (hasEnvironment) {
            size += pb::CodedOutputStream.ComputeStringSize(2, Environment);
          }
          if (hasBoardColumnsCount) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, BoardColumnsCount);
          }
          if (hasBoardRowsCount) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, BoardRowsCount);
          }
          if (hasSummoningSickness) {
            size += pb::CodedOutputStream.ComputeBoolSize(5, SummoningSickness);
          }
          if (hasMaxActionPoints) {
            size += pb::CodedOutputStream.ComputeInt32Size(6, MaxActionPoints);
          }
          if (hasMyIndex) {
            size += pb::CodedOutputStream.ComputeInt32Size(7, MyIndex);
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance element in MyCardsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(8, element);
          }
          if (hasOpponentCardsCount) {
            size += pb::CodedOutputStream.ComputeUInt32Size(9, OpponentCardsCount);
          }
          if (hasGameType) {
            size += pb::CodedOutputStream.ComputeEnumSize(10, (int) GameType);
          }
          if (hasDofusBaseLife) {
            size += pb::CodedOutputStream.ComputeUInt32Size(11, DofusBaseLife);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// XOR over list elements ignores their order and cancels equal pairs: two identical players
      /// contribute nothing, so [A, A] hashes like an empty list. Equals still compares lists in
      /// order, so this yields collisions but never different hashes for equal events.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player i in players_)
          hash ^= i.GetHashCode();
        if (hasEnvironment) hash ^= environment_.GetHashCode();
        if (hasBoardColumnsCount) hash ^= boardColumnsCount_.GetHashCode();
        if (hasBoardRowsCount) hash ^= boardRowsCount_.GetHashCode();
        if (hasSummoningSickness) hash ^= summoningSickness_.GetHashCode();
        if (hasMaxActionPoints) hash ^= maxActionPoints_.GetHashCode();
        if (hasMyIndex) hash ^= myIndex_.GetHashCode();
        foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance i in myCards_)
          hash ^= i.GetHashCode();
        if (hasOpponentCardsCount) hash ^= opponentCardsCount_.GetHashCode();
        if (hasGameType) hash ^= gameType_.GetHashCode();
        if (hasDofusBaseLife) hash ^= dofusBaseLife_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        GameStartedEvent other = obj as GameStartedEvent;
        if (other == null) return false;
        // Counts are compared before elements, so the loop below never indexes past the end of the
        // other event's list.
        if(players_.Count != other.players_.Count) return false;
        for (int i = 0; i < players_.Count; i++) {
          if (!players_[i].Equals(other.players_[i])) return false;
        }
        // For singular fields the flags must agree first, and values are compared only when both
        // are set. An unset board size of 0 therefore differs from a set board size of 0.
        if (hasEnvironment != other.hasEnvironment || (hasEnvironment && !environment_.Equals(other.environment_))) return false;
        if (hasBoardColumnsCount != other.hasBoardColumnsCount || (hasBoardColumnsCount && !boardColumnsCount_.Equals(other.boardColumnsCount_))) return false;
        if (hasBoardRowsCount != other.hasBoardRowsCount || (hasBoardRowsCount && !boardRowsCount_.Equals(other.boardRowsCount_))) return false;
        if (hasSummoningSickness != other.hasSummoningSickness || (hasSummoningSickness && !summoningSickness_.Equals(other.summoningSickness_))) return false;
        if (hasMaxActionPoints != other.hasMaxActionPoints || (hasMaxActionPoints && !maxActionPoints_.Equals(other.maxActionPoints_))) return false;
        if (hasMyIndex != other.hasMyIndex || (hasMyIndex && !myIndex_.Equals(other.myIndex_))) return false;
        // Cards are compared position by position, so the same cards in a different order make the
        // events unequal.
        if(myCards_.Count != other.myCards_.Count) return false;
        for (int i = 0; i < myCards_.Count; i++) {
          if (!myCards_[i].Equals(other.myCards_[i])) return false;
        }
        if (hasOpponentCardsCount != other.hasOpponentCardsCount || (hasOpponentCardsCount && !opponentCardsCount_.Equals(other.opponentCardsCount_))) return false;
        if (hasGameType != other.hasGameType || (hasGameType && !gameType_.Equals(other.gameType_))) return false;
        if (hasDofusBaseLife != other.hasDofusBaseLife || (hasDofusBaseLife && !dofusBaseLife_.Equals(other.dofusBaseLife_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("players", players_, writer);
        PrintField("environment", hasEnvironment, environment_, writer);
        PrintField("boardColumnsCount", hasBoardColumnsCount, boardColumnsCount_, writer);
        PrintField("boardRowsCount", hasBoardRowsCount, boardRowsCount_, writer);
        PrintField("summoningSickness", hasSummoningSickness, summoningSickness_, writer);
        PrintField("maxActionPoints", hasMaxActionPoints, maxActionPoints_, writer);
        PrintField("myIndex", hasMyIndex, myIndex_, writer);
        PrintField("myCards", myCards_, writer);
        PrintField("opponentCardsCount", hasOpponentCardsCount, opponentCardsCount_, writer);
        PrintField("gameType", hasGameType, gameType_, writer);
        PrintField("dofusBaseLife", hasDofusBaseLife, dofusBaseLife_, writer);
      }
      public static GameStartedEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static GameStartedEvent ParseFrom(pb::ByteString data,
          pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static GameStartedEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static GameStartedEvent ParseFrom(byte[] data,
          pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static GameStartedEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static GameStartedEvent ParseFrom(global::System.IO.Stream input,
          pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static GameStartedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static GameStartedEvent ParseDelimitedFrom(global::System.IO.Stream input,
          pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// These overloads read from a coded stream that is already open, following the same
      /// merge-then-BuildParsed path as the byte and stream overloads.
      /// </summary>
      public static GameStartedEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static GameStartedEvent ParseFrom(pb::ICodedInputStream input,
          pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezes both lists and returns this so the call can be chained inside the default
      /// instance's initializer.
      /// </summary>
      private GameStartedEvent MakeReadOnly() {
        players_.MakeReadOnly();
        myCards_.MakeReadOnly();
        return this;
      }
      
      /// <summary>
      /// Starts from an empty builder. CreateBuilder(prototype) and ToBuilder instead hand an
      /// existing event to the Builder constructor.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// Passes this event as the prototype, so the builder starts from its contents rather than
      /// from empty fields.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(GameStartedEvent prototype) {
        return new Builder(prototype);
      }
      

    }

    #endregion
    
  }
  
}
#endregion Designer generated code
