/*
 * Defines three protocol-buffer lite messages for turn play: PlayCardErrorEvent, which carries a
 * card id and a Uuid-typed error; EndOfTurnCmd, which has no fields; and StartOfTurnEvent, which
 * has four int32 fields that IsInitialized requires. Messages are not changed once built, and new
 * values go through each nested Builder. A builder shares a read-only instance until its first
 * write, and then PrepareBuilder copies that instance. Parsing runs from static ParseFrom to
 * CreateBuilder, then to MergeFrom, which dispatches on wire tags and maps named fields through
 * sorted name/tag tables, and ends with BuildParsed. WriteTo reads SerializedSize first, so the
 * memoized size is computed before any field is written.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Pelnerix.OMG.Games {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class GamesPlayingPublicProtocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayCardErrorEvent : pb::GeneratedMessageLite<PlayCardErrorEvent, PlayCardErrorEvent.Builder> {
      // Use PlayCardErrorEvent.CreateBuilder() to construct
      #region Static Parse Methods
      public static PlayCardErrorEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // A fresh builder merges every tag in the input, and BuildParsed then returns the message.
        // The registry reaches both ParseUnknownField and the nested Uuid read.
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      #endregion
      #region MakeReadOnly
      /// <summary>
      /// Returns the same instance without copying anything. Messages stay unchanged only because
      /// builders set resultIsReadOnly and copy before any write.
      /// </summary>
      private PlayCardErrorEvent MakeReadOnly() {
        return this;
      }
      #endregion
      #region Builder Methods
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// Wraps this instance without copying it. The first setter on the new builder copies through
      /// PrepareBuilder, so this message keeps its values.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayCardErrorEvent prototype) {
        return new Builder(prototype);
      }
      #endregion
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<PlayCardErrorEvent, Builder> {
        /// <summary>
        /// When true, result may be shared with others: the default instance, a prototype, or a
        /// message already handed out by BuildPartial. It must be copied before any field is
        /// written.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayCardErrorEvent result;

        public Builder() {
          // Points at the shared default instance, so nothing is allocated until a field is set or
          // merged.
          result = PlayCardErrorEvent.DefaultInstance;
          resultIsReadOnly = true;
        }

        internal Builder(PlayCardErrorEvent cloneFrom) {
          // The prototype is shared, not copied; resultIsReadOnly makes the first write copy it.
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        #region Unimplemented
        protected override Builder ThisBuilder {
          get { return this; }
        }
        #endregion

        #region Implementation of abstract methods and properties
        /// <summary>
        /// Copy-on-write step. The flag is cleared before MergeFrom(original) because MergeFrom
        /// calls PrepareBuilder again; with the flag still true, that call would recurse without
        /// end. If original is the default instance, MergeFrom returns at once and the new message
        /// starts with every field unset.
        /// </summary>
        private PlayCardErrorEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayCardErrorEvent original = result;
            result = new PlayCardErrorEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          // Checks the current result without forcing a copy.
          get { return result.IsInitialized; }
        }
        
        protected override PlayCardErrorEvent MessageBeingBuilt {
          // Reading this forces PrepareBuilder, so the caller always gets a private, writable
          // instance.
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Swaps in the default instance instead of resetting fields in place. A message already
        /// returned by BuildPartial therefore keeps its values.
        /// </summary>
        public override Builder Clear() {
          result = PlayCardErrorEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // A shared read-only result can be shared by the clone too. A private writable result is
          // merged into a new builder, so two builders never write into one object.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override PlayCardErrorEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.PlayCardErrorEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Hands result out and marks it read-only, without checking initialization. Example:
        /// SetCardId(4) then BuildPartial returns message A. A later SetCardId(9) copies A into a
        /// new B before writing, so A still holds 4.
        /// </summary>
        public override PlayCardErrorEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          // Same-type messages take the typed merge below; any other IMessageLite goes to the base
          // implementation.
          if (other is PlayCardErrorEvent) {
            return MergeFrom((PlayCardErrorEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(PlayCardErrorEvent other) {
          // Reference comparison. Merging the default instance is a no-op, which also avoids
          // copying a shared result.
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.PlayCardErrorEvent.DefaultInstance) return this;
          PrepareBuilder();
          // Only fields present in other are taken. CardId is overwritten, while Error is combined
          // field by field through MergeError.
          if (other.HasCardId) {
            CardId = other.CardId;
          }
          if (other.HasError) {
            MergeError(other.Error);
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
          // Reads tags until ReadTag reports the end of input. Each tag is resolved and then
          // dispatched by the switch.
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name means the reader identified the field by name. The name is
            // found in the ordinally sorted names array, and the tag at the same index is used.
            // Unknown names are skipped as unknown fields.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playCardErrorEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playCardErrorEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Field number 0 is never valid in protobuf, so a real zero tag is rejected.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag stops this merge so an enclosing group reader can continue. Any
                // other unrecognized tag is handed to ParseUnknownField.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 8 is field 1 with varint wire type (1<<3|0). ReadInt32 writes cardId_ by ref,
              // and its return value becomes the presence flag.
              case 8: {
                result.hasCardId = input.ReadInt32(ref result.cardId_);
                break;
              }
              // Tag 18 is field 2, length-delimited (2<<3|2). An Error that is already present
              // seeds the sub-builder, so repeated occurrences merge instead of replacing.
              case 18: {
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                if (result.hasError) {
                  subBuilder.MergeFrom(Error);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // BuildPartial, so the nested Uuid is not checked for initialization here.
                Error = subBuilder.BuildPartial();
                break;
              }
            }
          }
          return this;
        }
        #endregion

        #region Properties
        public bool HasCardId {
          get { return result.hasCardId; }
        }

        public int CardId {
          get { return result.CardId; }
          set { SetCardId(value); }
        }

        /// <summary>
        /// Any value, 0 included, marks the field present. That is distinct from ClearCardId, which
        /// leaves it absent.
        /// </summary>
        public Builder SetCardId(int value) {
          PrepareBuilder();
          result.hasCardId = true;
          result.cardId_ = value;
          return this;
        }

        /// <summary>
        /// Resets both flag and value, so the getter reads 0 and HasCardId is false.
        /// </summary>
        public Builder ClearCardId() {
          PrepareBuilder();
          result.hasCardId = false;
          result.cardId_ = 0;
          return this;
        }
        public bool HasError {
          get { return result.hasError; }
        }

        public global::Pelnerix.Spin.CommonMessages.Uuid Error {
          get { return result.Error; }
          set { SetError(value); }
        }

        public Builder SetError(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          // Null is rejected before PrepareBuilder, so a failed call makes no copy and changes
          // nothing.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasError = true;
          result.error_ = value;
          return this;
        }

        public Builder SetError(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasError = true;
          // Uses Build on the supplied builder, where the parse path uses BuildPartial.
          result.error_ = builderForValue.Build();
          return this;
        }

        /// <summary>
        /// If an Error is already present and is not the default instance, the two are merged; the
        /// incoming value's present fields win. Otherwise the incoming value simply replaces it.
        /// </summary>
        public Builder MergeError(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasError &&
            result.error_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
            result.error_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.error_).MergeFrom(value).BuildPartial();
          } else {
            result.error_ = value;
          }
          result.hasError = true;
          return this;
        }

        public Builder ClearError() {
          // Clears the presence flag and drops the stored reference.
          PrepareBuilder();
          result.hasError = false;
          result.error_ = null;
          return this;
        }
        #endregion
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class EndOfTurnCmd : pb::GeneratedMessageLite<EndOfTurnCmd, EndOfTurnCmd.Builder> {
      /// <summary>
      /// One shared instance created at type initialization. With no fields, every EndOfTurnCmd
      /// holds the same content.
      /// </summary>
      private static readonly EndOfTurnCmd defaultInstance = new EndOfTurnCmd().MakeReadOnly();
      /// <summary>
      /// Both tables are empty, so any field that arrives by name is treated as unknown.
      /// </summary>
      private static readonly string[] _endOfTurnCmdFieldNames = new string[] {  };
      private static readonly uint[] _endOfTurnCmdFieldTags = new uint[] {  };
      /// <summary>
      /// -1 means not yet computed. Because 0 is a valid size, a distinct sentinel is needed.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      /// <summary>
      /// Fixed identifier exposed through MessageId; treat it as opaque.
      /// </summary>
      public const string _messageId = "82744888-a080-4676-9d9e-f3ef61a25bac";

      private EndOfTurnCmd() { }

      static EndOfTurnCmd() {
        // Touches the outer class's Descriptor so its static initialization runs before this type
        // is used. The comparison result is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }

      public static EndOfTurnCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override EndOfTurnCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override EndOfTurnCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// There are no required fields, so the message is always initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      /// <summary>
      /// Reads SerializedSize, which caches 0, and writes nothing, so an EndOfTurnCmd encodes to
      /// zero bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _endOfTurnCmdFieldNames;
      }
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          // After the first call the cached 0 is returned directly.
          if (size != -1) return size;
          
          size = 0;
          memoizedSerializedSize = size;
          return size;
        }
      }
      public override int GetHashCode() {
        // Depends only on the type, which matches Equals treating all instances as equal.
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// True for any EndOfTurnCmd; false for null or another type.
      /// </summary>
      public override bool Equals(object obj) {
        EndOfTurnCmd other = obj as EndOfTurnCmd;
        if (other == null) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      #region Static Parse Methods
      /// <summary>
      /// Every ParseFrom overload merges into a fresh builder and calls BuildParsed. Any incoming
      /// field is unknown here, so the result always holds the same content as DefaultInstance.
      /// </summary>
      public static EndOfTurnCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static EndOfTurnCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static EndOfTurnCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static EndOfTurnCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static EndOfTurnCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static EndOfTurnCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static EndOfTurnCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        // The delimited form reads a length prefix before the message, so several messages can
        // follow one another in one stream.
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static EndOfTurnCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static EndOfTurnCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static EndOfTurnCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      #endregion
      #region MakeReadOnly
      /// <summary>
      /// Returns this unchanged; read-only state lives only in the builder's flag.
      /// </summary>
      private EndOfTurnCmd MakeReadOnly() {
        return this;
      }
      #endregion
      #region Builder Methods
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(EndOfTurnCmd prototype) {
        return new Builder(prototype);
      }
      #endregion
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<EndOfTurnCmd, Builder> {
        /// <summary>
        /// Same copy-on-write rule as the other builders: true means result is shared and must be
        /// copied before writing.
        /// </summary>
        private bool resultIsReadOnly;
        private EndOfTurnCmd result;

        public Builder() {
          result = EndOfTurnCmd.DefaultInstance;
          resultIsReadOnly = true;
        }

        internal Builder(EndOfTurnCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        #region Unimplemented
        protected override Builder ThisBuilder {
          get { return this; }
        }
        #endregion

        #region Implementation of abstract methods and properties
        /// <summary>
        /// The flag is cleared before MergeFrom(original) so the nested PrepareBuilder call does
        /// not copy again.
        /// </summary>
        private EndOfTurnCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            EndOfTurnCmd original = result;
            result = new EndOfTurnCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override EndOfTurnCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Drops any private instance and points back at the shared default.
          result = EndOfTurnCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // A shared result is shared again; a private one is copied through MergeFrom.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override EndOfTurnCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.EndOfTurnCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks the current result handed out, so a later write on this builder makes a fresh
        /// copy.
        /// </summary>
        public override EndOfTurnCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          // Only an EndOfTurnCmd takes the typed merge; other message types go to the base
          // implementation.
          if (other is EndOfTurnCmd) {
            return MergeFrom((EndOfTurnCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(EndOfTurnCmd other) {
          // There are no fields to copy. Apart from the default-instance shortcut, the only effect
          // is that the builder now owns a private instance.
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.EndOfTurnCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Every nonzero tag falls to the default branch, because this message declares no field
        /// cases.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // BinarySearch on the empty names array always returns a negative index, so each
              // named field is skipped as unknown.
              int field_ordinal = global::System.Array.BinarySearch(_endOfTurnCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _endOfTurnCmdFieldTags[field_ordinal];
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
        #endregion
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class StartOfTurnEvent : pb::GeneratedMessageLite<StartOfTurnEvent, StartOfTurnEvent.Builder> {
      /// <summary>
      /// Shared instance with all four fields unset, so its IsInitialized is false.
      /// </summary>
      private static readonly StartOfTurnEvent defaultInstance = new StartOfTurnEvent().MakeReadOnly();
      /// <summary>
      /// Names are kept in ordinal order for BinarySearch, with each tag at the same index. Each
      /// tag is the field number times 8, for varint wire type 0. For example,
      /// maxActionPointsForTurn is field 4, so its tag is 32.
      /// </summary>
      private static readonly string[] _startOfTurnEventFieldNames = new string[] { "maxActionPointsForTurn", "playerIndex", "realActionPoints", "turn" };
      private static readonly uint[] _startOfTurnEventFieldTags = new uint[] { 32, 16, 24, 8 };
      /// <summary>
      /// -1 means the size has not been computed; any other value is returned directly by
      /// SerializedSize.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      public const string _messageId = "2357619c-e9d4-43a7-b90a-d0b0998a3dd9";

      /// <summary>
      /// The constructor is private, so instances come only from the static default or from
      /// builders.
      /// </summary>
      private StartOfTurnEvent() { }
      static StartOfTurnEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }

      public static StartOfTurnEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override StartOfTurnEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override StartOfTurnEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Field number 1, matching tag 8 in the parser and the first write in WriteTo.
      /// </summary>
      public const int TurnFieldNumber = 1;
      /// <summary>
      /// A presence flag kept apart from the value, so an explicit 0 is distinguishable from an
      /// absent field.
      /// </summary>
      private bool hasTurn;
      private int turn_;
      public bool HasTurn {
        get { return hasTurn; }
      }
      public int Turn {
        get { return turn_; }
      }

      public const int PlayerIndexFieldNumber = 2;
      private bool hasPlayerIndex;
      private int playerIndex_;
      public bool HasPlayerIndex {
        get { return hasPlayerIndex; }
      }
      public int PlayerIndex {
        get { return playerIndex_; }
      }

      public const int RealActionPointsFieldNumber = 3;
      private bool hasRealActionPoints;
      private int realActionPoints_;
      public bool HasRealActionPoints {
        get { return hasRealActionPoints; }
      }
      public int RealActionPoints {
        get { return realActionPoints_; }
      }

      public const int MaxActionPointsForTurnFieldNumber = 4;
      private bool hasMaxActionPointsForTurn;
      private int maxActionPointsForTurn_;
      public bool HasMaxActionPointsForTurn {
        get { return hasMaxActionPointsForTurn; }
      }
      public int MaxActionPointsForTurn {
        get { return maxActionPointsForTurn_; }
      }
      /// <summary>
      /// Requires all four fields, and each check returns as soon as one is missing. A builder that
      /// never set, say, MaxActionPointsForTurn therefore reports false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasTurn) return false;
          if (!hasPlayerIndex) return false;
          if (!hasRealActionPoints) return false;
          if (!hasMaxActionPointsForTurn) return false;
          return true;
        }
      }
      /// <summary>
      /// Fields are written in field-number order. field_names is indexed into the sorted table, so
      /// turn is entry 3, playerIndex 1, realActionPoints 2 and maxActionPointsForTurn 0. These
      /// indices must follow any rename or reorder of that array.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Evaluated so that memoizedSerializedSize is filled; the local itself is not used.
        int size = SerializedSize;
        string[] field_names = _startOfTurnEventFieldNames;
        if (hasTurn) {
          output.WriteInt32(1, field_names[3], Turn);
        }
        if (hasPlayerIndex) {
          output.WriteInt32(2, field_names[1], PlayerIndex);
        }
        if (hasRealActionPoints) {
          output.WriteInt32(3, field_names[2], RealActionPoints);
        }
        if (hasMaxActionPointsForTurn) {
          output.WriteInt32(4, field_names[0], MaxActionPointsForTurn);
        }
      }
      /// <summary>
      /// Each present field costs one tag byte plus its varint value. Example: Turn=2,
      /// PlayerIndex=0, RealActionPoints=3, MaxActionPointsForTurn=5 gives 4×(1+1) = 8 bytes. A
      /// value of 300 needs 2 value bytes, and any negative int32 needs 10.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasTurn) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, Turn);
          }
          if (hasPlayerIndex) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, PlayerIndex);
          }
          if (hasRealActionPoints) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, RealActionPoints);
          }
          if (hasMaxActionPointsForTurn) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, MaxActionPointsForTurn);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      public override int GetHashCode() {
        // XORs the type hash with each present field's value, since an int's hash is the int
        // itself. Example: with Turn=3 and PlayerIndex=1 and the rest absent, the result is h^3^1,
        // which equals h^2.
        int hash = GetType().GetHashCode();
        if (hasTurn) hash ^= turn_.GetHashCode();
        if (hasPlayerIndex) hash ^= playerIndex_.GetHashCode();
        if (hasRealActionPoints) hash ^= realActionPoints_.GetHashCode();
        if (hasMaxActionPointsForTurn) hash ^= maxActionPointsForTurn_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        StartOfTurnEvent other = obj as StartOfTurnEvent;
        if (other == null) return false;
        // A field must match in presence as well as in value. A field present with 0 is not equal
        // to the same field absent.
        if (hasTurn != other.hasTurn || (hasTurn && !turn_.Equals(other.turn_))) return false;
        if (hasPlayerIndex != other.hasPlayerIndex || (hasPlayerIndex && !playerIndex_.Equals(other.playerIndex_))) return false;
        if (hasRealActionPoints != other.hasRealActionPoints || (hasRealActionPoints && !realActionPoints_.Equals(other.realActionPoints_))) return false;
        if (hasMaxActionPointsForTurn != other.hasMaxActionPointsForTurn || (hasMaxActionPointsForTurn && !maxActionPointsForTurn_.Equals(other.maxActionPointsForTurn_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Each call passes the presence flag, so PrintField can tell unset fields from set ones.
        PrintField("turn", hasTurn, turn_, writer);
        PrintField("playerIndex", hasPlayerIndex, playerIndex_, writer);
        PrintField("realActionPoints", hasRealActionPoints, realActionPoints_, writer);
        PrintField("maxActionPointsForTurn", hasMaxActionPointsForTurn, maxActionPointsForTurn_, writer);
      }
      /// <summary>
      /// These overloads follow the same path as the others: a fresh builder, a merge from the
      /// source, then BuildParsed.
      /// </summary>
      public static StartOfTurnEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static StartOfTurnEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static StartOfTurnEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static StartOfTurnEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static StartOfTurnEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static StartOfTurnEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static StartOfTurnEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        // Reads a length prefix first, so one message can be taken from a stream holding several.
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static StartOfTurnEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static StartOfTurnEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static StartOfTurnEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns this; freezing is enforced only by the builder's resultIsReadOnly flag.
      /// </summary>
      private StartOfTurnEvent MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(StartOfTurnEvent prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<StartOfTurnEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Shares the default instance until the first write.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(StartOfTurnEvent cloneFrom) {
          // Shares the given message, and the first setter copies it.
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True while result is shared and must not be written. BuildPartial sets it again after
        /// handing result out.
        /// </summary>
        private bool resultIsReadOnly;
        private StartOfTurnEvent result;

        /// <summary>
        /// Copy-on-write. Clearing the flag before MergeFrom(original) stops MergeFrom's own
        /// PrepareBuilder call from recursing.
        /// </summary>
        private StartOfTurnEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            StartOfTurnEvent original = result;
            result = new StartOfTurnEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          // Checks the current result without copying; it is true only when all four fields are
          // present.
          get { return result.IsInitialized; }
        }

        protected override StartOfTurnEvent MessageBeingBuilt {
          // Reading this forces a private, writable copy.
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Replaces result instead of clearing fields, so a message already handed out keeps its
          // values.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // A shared result can be shared by the clone; a private one is copied so the two
          // builders stay independent.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override StartOfTurnEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.StartOfTurnEvent.DefaultInstance; }
        }

        /// <summary>
        /// Returns result without the four-field check and marks it read-only. Any later setter on
        /// this builder copies it first.
        /// </summary>
        public override StartOfTurnEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          // Typed merge for StartOfTurnEvent; any other message is handed to the base
          // implementation.
          if (other is StartOfTurnEvent) {
            return MergeFrom((StartOfTurnEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(StartOfTurnEvent other) {
          // Merging the shared default instance is skipped by reference comparison.
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.StartOfTurnEvent.DefaultInstance) return this;
          PrepareBuilder();
          // Only fields present in other overwrite this builder. Each setter calls PrepareBuilder
          // again, which costs nothing once the flag is false.
          if (other.HasTurn) {
            Turn = other.Turn;
          }
          if (other.HasPlayerIndex) {
            PlayerIndex = other.PlayerIndex;
          }
          if (other.HasRealActionPoints) {
            RealActionPoints = other.RealActionPoints;
          }
          if (other.HasMaxActionPointsForTurn) {
            MaxActionPointsForTurn = other.MaxActionPointsForTurn;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until the input ends, mapping named fields to tags through the sorted tables
        /// before the switch.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name is resolved through the sorted names array; names not found
            // are skipped as unknown.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_startOfTurnEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _startOfTurnEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Field number 0 is never valid, so a real zero tag fails the parse.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag returns control to an enclosing reader; other unknown tags go
                // to ParseUnknownField.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // Tag 8 is field 1, turn. ReadInt32 fills the value by ref, and its return value
                // becomes the presence flag.
                result.hasTurn = input.ReadInt32(ref result.turn_);
                break;
              }
              case 16: {
                // Tag 16 is field 2, playerIndex.
                result.hasPlayerIndex = input.ReadInt32(ref result.playerIndex_);
                break;
              }
              case 24: {
                // Tag 24 is field 3, realActionPoints.
                result.hasRealActionPoints = input.ReadInt32(ref result.realActionPoints_);
                break;
              }
              case 32: {
                // Tag 32 is field 4, maxActionPointsForTurn. A repeated tag keeps its last value.
                result.hasMaxActionPointsForTurn = input.ReadInt32(ref result.maxActionPointsForTurn_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasTurn {
          get { return result.hasTurn; }
        }
        public int Turn {
          get { return result.Turn; }
          set { SetTurn(value); }
        }
        /// <summary>
        /// Marks turn present even when the value is 0.
        /// </summary>
        public Builder SetTurn(int value) {
          PrepareBuilder();
          result.hasTurn = true;
          result.turn_ = value;
          return this;
        }
        /// <summary>
        /// Resets flag and value; until turn is set again, IsInitialized reports false.
        /// </summary>
        public Builder ClearTurn() {
          PrepareBuilder();
          result.hasTurn = false;
          result.turn_ = 0;
          return this;
        }

        public bool HasPlayerIndex {
          get { return result.hasPlayerIndex; }
        }
        public int PlayerIndex {
          get { return result.PlayerIndex; }
          set { SetPlayerIndex(value); }
        }
        /// <summary>
        /// Marks playerIndex present, 0 included.
        /// </summary>
        public Builder SetPlayerIndex(int value) {
          PrepareBuilder();
          result.hasPlayerIndex = true;
          result.playerIndex_ = value;
          return this;
        }
        /// <summary>
        /// Makes the builder fail IsInitialized until playerIndex is set again.
        /// </summary>
        public Builder ClearPlayerIndex() {
          PrepareBuilder();
          result.hasPlayerIndex = false;
          result.playerIndex_ = 0;
          return this;
        }

        public bool HasRealActionPoints {
          get { return result.hasRealActionPoints; }
        }
        public int RealActionPoints {
          get { return result.RealActionPoints; }
          set { SetRealActionPoints(value); }
        }
        /// <summary>
        /// Marks realActionPoints present, 0 included.
        /// </summary>
        public Builder SetRealActionPoints(int value) {
          PrepareBuilder();
          result.hasRealActionPoints = true;
          result.realActionPoints_ = value;
          return this;
        }
        /// <summary>
        /// Resets realActionPoints to absent and 0.
        /// </summary>
        public Builder ClearRealActionPoints() {
          PrepareBuilder();
          result.hasRealActionPoints = false;
          result.realActionPoints_ = 0;
          return this;
        }

        public bool HasMaxActionPointsForTurn {
          get { return result.hasMaxActionPointsForTurn; }
        }
        public int MaxActionPointsForTurn {
          get { return result.MaxActionPointsForTurn; }
          set { SetMaxActionPointsForTurn(value); }
        }
        /// <summary>
        /// Marks maxActionPointsForTurn present, 0 included.
        /// </summary>
        public Builder SetMaxActionPointsForTurn(int value) {
          PrepareBuilder();
          result.hasMaxActionPointsForTurn = true;
          result.maxActionPointsForTurn_ = value;
          return this;
        }
        /// <summary>
        /// Resets maxActionPointsForTurn to absent and 0; IsInitialized then reports false.
        /// </summary>
        public Builder ClearMaxActionPointsForTurn() {
          PrepareBuilder();
          result.hasMaxActionPointsForTurn = false;
          result.maxActionPointsForTurn_ = 0;
          return this;
        }
      }
    }
    
    #endregion
    
  }
  #endregion
}

#endregion Designer generated code
