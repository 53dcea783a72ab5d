/*
 * Defines ReconnectionEvent, a lite protocol-buffer message describing a game's state at
 * reconnection, with its nested Card and PlayerActionPoints messages and the PhaseState enum. Each
 * message is immutable once handed out. A Builder first shares a read-only instance (the default
 * or a prototype). On the first change it copies that into a fresh mutable instance, and
 * BuildPartial returns it read-only again. Every ParseFrom overload runs CreateBuilder, then a
 * MergeFrom that loops over wire tags, then BuildParsed. Writing reads the cached SerializedSize
 * first, then emits only the fields that are set or non-empty.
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
    #region Messages
    public sealed partial class ReconnectionEvent : pb::GeneratedMessageLite<ReconnectionEvent, ReconnectionEvent.Builder> {
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        #region Enums
        #endregion

        #region Messages
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Card : pb::GeneratedMessageLite<Card, Card.Builder> {
        /// <summary>
        /// Card holds one card as two required values, id and tradingCardId. The private
        /// constructor means instances come only from the static default and from
        /// Builder.PrepareBuilder, which fills a new one before it is handed out.
        /// </summary>
        private Card() { }
        /// <summary>
        /// The shared empty Card. Builders start from it, and MergeFrom(Card) treats a reference to
        /// it as nothing to merge.
        /// </summary>
        private static readonly Card defaultInstance = new Card().MakeReadOnly();
        /// <summary>
        /// The names must stay in ordinal sorted order, because MergeFrom finds a name with
        /// Array.BinarySearch. Each name's tag sits at the same index in _cardFieldTags.
        /// </summary>
        private static readonly string[] _cardFieldNames = new string[] { "id", "tradingCardId" };
        /// <summary>
        /// Each tag is the field number shifted left three bits plus wire type 0 (varint):
        /// 1&lt;&lt;3|0 = 8 for id and 2&lt;&lt;3|0 = 16 for tradingCardId. These match the case
        /// labels in Builder.MergeFrom.
        /// </summary>
        private static readonly uint[] _cardFieldTags = new uint[] { 8, 16 };
        static Card() {
          // Reads GamesPublicProtocol.Descriptor and throws the result away; the comparison exists
          // only so that first use of Card also touches the outer class's static state.
          object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPublicProtocol.Descriptor, null);
        }
        
        public const int IdFieldNumber = 1;
        /// <summary>
        /// hasId records presence apart from id_, so an id set to 0 can be told from one never set.
        /// IsInitialized, WriteTo, SerializedSize, Equals and GetHashCode all branch on it.
        /// </summary>
        private bool hasId;
        private int id_;
        
        public const int TradingCardIdFieldNumber = 2;
        private bool hasTradingCardId;
        private uint tradingCardId_;
        
        /// <summary>
        /// -1 means not yet computed; any real size is 0 or more, so the sentinel can't clash with
        /// a result.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public static Card DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override Card DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override Card ThisMessage {
          get { return this; }
        }
        
        public override string MessageId { get { return null; } }
        
        public bool HasId {
          get { return hasId; }
        }
        /// <summary>
        /// Returns 0 when unset, so callers check HasId to tell an absent id from a zero one.
        /// </summary>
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
        /// Both fields are required, so a Card missing either one reports false. The Builder's
        /// IsInitialized forwards to this.
        /// </summary>
        public override bool IsInitialized {
          get { 
            if (!hasId) return false;
            if (!hasTradingCardId) return false;
            return true;
          }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          // Reading SerializedSize here fills memoizedSerializedSize before any bytes are written.
          // Fields then go out in field-number order, and an unset field writes nothing.
          int size = SerializedSize;
          string[] field_names = _cardFieldNames;
          if (hasId) {
            // field_names[0] is "id", passed with number 1 so a writer that labels fields by name
            // can use it.
            output.WriteInt32(1, field_names[0], Id);
          }
          if (hasTradingCardId) {
            output.WriteUInt32(2, field_names[1], TradingCardId);
          }
        }
        
        public override int SerializedSize {
          get {
            // Example: Id 5 and TradingCardId 300 cost 2 bytes for field 1 (one tag byte, one
            // varint byte) plus 3 for field 2 (300 needs two varint bytes), so 5. A negative Id is
            // sign-extended to ten varint bytes, so field 1 alone then costs 11.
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
        #region Lite runtime methods
        /// <summary>
        /// XORs the type hash with each present value. Because int and uint hash to their own
        /// value, Id 7 with TradingCardId 7 cancels back to the bare type hash. Equal Cards still
        /// always hash alike.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasId) hash ^= id_.GetHashCode();
          if (hasTradingCardId) hash ^= tradingCardId_.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Presence must match as well as value, so a Card with Id set to 0 differs from one with
        /// Id unset. A null or non-Card argument gives false.
        /// </summary>
        public override bool Equals(object obj) {
          Card other = obj as Card;
          if (other == null) return false;
          if (hasId != other.hasId || (hasId && !id_.Equals(other.id_))) return false;
          if (hasTradingCardId != other.hasTradingCardId || (hasTradingCardId && !tradingCardId_.Equals(other.tradingCardId_))) return false;
          return true;
        }
        
        /// <summary>
        /// PrintField gets the presence flag, so unset fields are left out of the text.
        /// </summary>
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("id", hasId, id_, writer);
          PrintField("tradingCardId", hasTradingCardId, tradingCardId_, writer);
        }
        #endregion
        
        /// <summary>
        /// Every ParseFrom overload makes a fresh builder, merges the input into it and finishes
        /// with BuildParsed, so no two parses share a builder.
        /// </summary>
        public static Card ParseFrom(pb::ByteString data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static Card ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static Card ParseFrom(byte[] data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static Card ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static Card ParseFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static Card ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Delimited parsing first reads a varint byte count and then only that many bytes, which
        /// lets several Cards sit back to back on one stream.
        /// </summary>
        public static Card ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static Card ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static Card ParseFrom(pb::ICodedInputStream input) {
          return CreateBuilder().MergeFrom(input).BuildParsed();
        }
          public static Card ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// Card has no lists to freeze, so returning the instance is all that read-only needs
          /// here.
          /// </summary>
          private Card MakeReadOnly() {
            return this;
          }
          public static Builder CreateBuilder() { return new Builder(); }
          /// <summary>
          /// ToBuilder shares this instance with the new builder; the copy is made only on the
          /// first change, through PrepareBuilder.
          /// </summary>
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(Card prototype) {
            return new Builder(prototype);
          }
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<Card, Builder> {
            protected override Builder ThisBuilder {
              get { return this; }
            }
            /// <summary>
            /// A new builder points at the shared default marked read-only, so no Card is allocated
            /// until a setter or merge runs.
            /// </summary>
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            internal Builder(Card cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }

            /// <summary>
            /// While true, result may be shared (the default, a prototype or an already built Card)
            /// and must be copied before it is written to.
            /// </summary>
            private bool resultIsReadOnly;
            private Card result;

            /// <summary>
            /// Copy-on-write step run before every change. resultIsReadOnly is cleared before
            /// MergeFrom(original) because MergeFrom calls PrepareBuilder itself; with the flag
            /// still set, that call would copy again without end. Merging the default returns at
            /// once, so starting from an empty builder costs a single allocation.
            /// </summary>
            private Card PrepareBuilder() {
              if (resultIsReadOnly) {
                Card original = result;
                result = new Card();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }

            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }

            protected override Card MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }

            /// <summary>
            /// Resets by pointing back at the shared default, leaving any Card already built from
            /// this builder as it was.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }

            /// <summary>
            /// A read-only result can be shared by both builders. A mutable one is copied through
            /// MergeFrom, so later changes on either builder don't show up in the other.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }

            public override Card DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card.DefaultInstance; }
            }

            /// <summary>
            /// Marks result read-only and returns it without checking IsInitialized, so a Card
            /// lacking a required field can come out of here. A later setter on this builder copies
            /// first, so the returned Card keeps its values.
            /// </summary>
            public override Card BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }

            /// <summary>
            /// Goes to the typed overload when given a Card; any other message is passed to the
            /// base class.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is Card) {
                return MergeFrom((Card) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }

            public override Builder MergeFrom(Card other) {
              // Reference comparison, since Card doesn't overload ==. Only fields present in other
              // are copied: they overwrite this builder's values, and absent ones leave them
              // alone.
              if (other == global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasId) {
                Id = other.Id;
              }
              if (other.HasTradingCardId) {
                TradingCardId = other.TradingCardId;
              }
              return this;
            }

            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }

            /// <summary>
            /// Reads tag and name pairs until ReadTag returns false. A tag of 0 with a name comes
            /// from a reader that labels fields by name; the name is mapped to its tag through the
            /// sorted tables, and an unmatched name is skipped as unknown.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_cardFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _cardFieldTags[field_ordinal];
                  else {
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                switch (tag) {
                  case 0: {
                    // A 0 tag with no name is never valid, so the parse stops with
                    // InvalidProtocolBufferException.
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // An end-group tag ends this message when it is read as a group inside
                    // another, so control goes back to the caller. Any other unexpected tag is
                    // skipped through ParseUnknownField.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      return this;
                    }
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    break;
                  }
                  case 8: {
                    // Reads straight into result's field by ref, and the presence flag takes
                    // ReadInt32's return value. If field 1 appears twice, the later value wins.
                    result.hasId = input.ReadInt32(ref result.id_);
                    break;
                  }
                  case 16: {
                    result.hasTradingCardId = input.ReadUInt32(ref result.tradingCardId_);
                    break;
                  }
                }
              }

              return this;
            }

            public bool HasId {
              get { return result.hasId; }
            }
            public int Id {
              get { return result.Id; }
              set { SetId(value); }
            }
            /// <summary>
            /// PrepareBuilder runs first so a shared Card is never changed in place; the setter
            /// returns the builder for chaining.
            /// </summary>
            public Builder SetId(int value) {
              PrepareBuilder();
              result.hasId = true;
              result.id_ = value;
              return this;
            }
            /// <summary>
            /// Resets the stored value to 0 along with the flag, so it matches the value of a field
            /// never set.
            /// </summary>
            public Builder ClearId() {
              PrepareBuilder();
              result.hasId = false;
              result.id_ = 0;
              return this;
            }

            public bool HasTradingCardId {
              get { return result.hasTradingCardId; }
            }
            [global::System.CLSCompliant(false)]
            public uint TradingCardId {
              get { return result.TradingCardId; }
              set { SetTradingCardId(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetTradingCardId(uint value) {
              // Same copy-first rule as SetId; any uint is accepted, and values above int.MaxValue
              // still encode as a plain varint.
              PrepareBuilder();
              result.hasTradingCardId = true;
              result.tradingCardId_ = value;
              return this;
            }
            public Builder ClearTradingCardId() {
              PrepareBuilder();
              result.hasTradingCardId = false;
              result.tradingCardId_ = 0;
              return this;
            }
          }
      }
      #endregion
      

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class PlayerActionPoints : pb::GeneratedMessageLite<PlayerActionPoints, PlayerActionPoints.Builder> {
        /// <summary>
        /// PlayerActionPoints carries two optional int32 values, current and maxAp, built and
        /// parsed the same copy-on-write way as Card.
        /// </summary>
        private PlayerActionPoints() { }
        private static readonly PlayerActionPoints defaultInstance = new PlayerActionPoints().MakeReadOnly();
        /// <summary>
        /// "current" sorts before "maxAp" in ordinal order, as the BinarySearch in MergeFrom needs;
        /// tags 8 and 16 line up index by index.
        /// </summary>
        private static readonly string[] _playerActionPointsFieldNames = new string[] { "current", "maxAp" };
        private static readonly uint[] _playerActionPointsFieldTags = new uint[] { 8, 16 };
        static PlayerActionPoints() {
          // Touches GamesPublicProtocol.Descriptor on first use of this type, as Card's static
          // constructor does.
          object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPublicProtocol.Descriptor, null);
        }
        public static PlayerActionPoints DefaultInstance {
          get { return defaultInstance; }
        }

        public override PlayerActionPoints DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        protected override PlayerActionPoints ThisMessage {
          get { return this; }
        }

        public override string MessageId {
          get { return null; }
        }

        public const int CurrentFieldNumber = 1;
        private bool hasCurrent;
        private int current_;
        public bool HasCurrent {
          get { return hasCurrent; }
        }
        public int Current {
          get { return current_; }
        }

        public const int MaxApFieldNumber = 2;
        private bool hasMaxAp;
        private int maxAp_;
        public bool HasMaxAp {
          get { return hasMaxAp; }
        }
        public int MaxAp {
          get { return maxAp_; }
        }

        /// <summary>
        /// Neither field is required, so even an empty PlayerActionPoints counts as initialized.
        /// </summary>
        public override bool IsInitialized {
          get {
            return true;
          }
        }

        public override void WriteTo(pb::ICodedOutputStream output) {
          // The size read first fills the cache. Current goes out as field 1 and MaxAp as field 2,
          // each only when set.
          int size = SerializedSize;
          string[] field_names = _playerActionPointsFieldNames;
          if (hasCurrent) {
            output.WriteInt32(1, field_names[0], Current);
          }
          if (hasMaxAp) {
            output.WriteInt32(2, field_names[1], MaxAp);
          }
        }

        private int memoizedSerializedSize = -1;
        public override int SerializedSize {
          get {
            // Example: Current 3 and MaxAp 6 each cost one tag byte plus one varint byte, so 4 in
            // total. An empty message is 0 bytes.
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            if (hasCurrent) {
              size += pb::CodedOutputStream.ComputeInt32Size(1, Current);
            }
            if (hasMaxAp) {
              size += pb::CodedOutputStream.ComputeInt32Size(2, MaxAp);
            }
            memoizedSerializedSize = size;
            return size;
          }
        }

        /// <summary>
        /// Same XOR scheme as Card: Current 4 with MaxAp 4 cancels to the bare type hash, and equal
        /// messages still hash alike.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasCurrent) hash ^= current_.GetHashCode();
          if (hasMaxAp) hash ^= maxAp_.GetHashCode();
          return hash;
        }

        /// <summary>
        /// Presence and value must both match, so Current set to 0 differs from Current unset.
        /// </summary>
        public override bool Equals(object obj) {
          PlayerActionPoints other = obj as PlayerActionPoints;
          if (other == null) return false;
          if (hasCurrent != other.hasCurrent || (hasCurrent && !current_.Equals(other.current_))) return false;
          if (hasMaxAp != other.hasMaxAp || (hasMaxAp && !maxAp_.Equals(other.maxAp_))) return false;
          return true;
        }

        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("current", hasCurrent, current_, writer);
          PrintField("maxAp", hasMaxAp, maxAp_, writer);
        }

        /// <summary>
        /// Each overload parses into a fresh builder and finishes with BuildParsed.
        /// </summary>
        public static PlayerActionPoints ParseFrom(pb::ByteString data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static PlayerActionPoints ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static PlayerActionPoints ParseFrom(byte[] data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static PlayerActionPoints ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static PlayerActionPoints ParseFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static PlayerActionPoints ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Reads a varint length prefix first, so one stream can carry several messages in a row.
        /// </summary>
        public static PlayerActionPoints ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static PlayerActionPoints ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static PlayerActionPoints ParseFrom(pb::ICodedInputStream input) {
          return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static PlayerActionPoints ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// No lists to freeze, so the instance is returned as is.
        /// </summary>
        private PlayerActionPoints MakeReadOnly() {
          return this;
        }

        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(PlayerActionPoints prototype) {
          return new Builder(prototype);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerActionPoints, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// Starts on the shared default; nothing is allocated until the first change.
          /// </summary>
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(PlayerActionPoints cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }

          private bool resultIsReadOnly;
          private PlayerActionPoints result;

          /// <summary>
          /// Clears resultIsReadOnly before MergeFrom(original) because MergeFrom calls back into
          /// PrepareBuilder; merging the default returns at once.
          /// </summary>
          private PlayerActionPoints PrepareBuilder() {
            if (resultIsReadOnly) {
              PlayerActionPoints original = result;
              result = new PlayerActionPoints();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }

          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }

          protected override PlayerActionPoints MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }

          /// <summary>
          /// Points back at the shared default; messages already built are unaffected.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }

          /// <summary>
          /// A mutable result is copied so the two builders never write to one instance.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }

          public override PlayerActionPoints DefaultInstanceForType {
            get { return global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints.DefaultInstance; }
          }

          /// <summary>
          /// Returns without validation and marks result read-only; the next change copies it,
          /// leaving the returned message as it was.
          /// </summary>
          public override PlayerActionPoints BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }

          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is PlayerActionPoints) {
              return MergeFrom((PlayerActionPoints) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }

          public override Builder MergeFrom(PlayerActionPoints other) {
            // Reference check against the default; only fields present in other overwrite this
            // builder's values.
            if (other == global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasCurrent) {
              Current = other.Current;
            }
            if (other.HasMaxAp) {
              MaxAp = other.MaxAp;
            }
            return this;
          }

          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }

          /// <summary>
          /// Same tag loop as Card's: names map to tags through the sorted tables, tag 0 without a
          /// name throws, an end-group tag returns, and other tags are skipped.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_playerActionPointsFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _playerActionPointsFieldTags[field_ordinal];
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
                  // Presence comes from ReadInt32's return value; a repeated field 1 keeps the
                  // last value read.
                  result.hasCurrent = input.ReadInt32(ref result.current_);
                  break;
                }
                case 16: {
                  result.hasMaxAp = input.ReadInt32(ref result.maxAp_);
                  break;
                }
              }
            }

            return this;
          }

          public bool HasCurrent {
            get { return result.hasCurrent; }
          }
          public int Current {
            get { return result.Current; }
            set { SetCurrent(value); }
          }
          /// <summary>
          /// Copies a shared result first, then sets value and flag together.
          /// </summary>
          public Builder SetCurrent(int value) {
            PrepareBuilder();
            result.hasCurrent = true;
            result.current_ = value;
            return this;
          }
          /// <summary>
          /// Zeroes the value as well as clearing the flag.
          /// </summary>
          public Builder ClearCurrent() {
            PrepareBuilder();
            result.hasCurrent = false;
            result.current_ = 0;
            return this;
          }

          public bool HasMaxAp {
            get { return result.hasMaxAp; }
          }
          public int MaxAp {
            get { return result.MaxAp; }
            set { SetMaxAp(value); }
          }
          public Builder SetMaxAp(int value) {
            PrepareBuilder();
            result.hasMaxAp = true;
            result.maxAp_ = value;
            return this;
          }
          public Builder ClearMaxAp() {
            PrepareBuilder();
            result.hasMaxAp = false;
            result.maxAp_ = 0;
            return this;
          }
        }
      }

      /// <summary>
      /// Numbering starts at 1, so a zero-initialized PhaseState variable names none of these
      /// members.
      /// </summary>
      public enum PhaseState {
        StartingState = 1,
        WAITING_FOR_PLAYER_READY_MULLIGAN = 2,
        WAITING_FOR_PLAYERS_READY_MULLIGAN = 3,
        MULLIGAN = 4,
        MY_TURN = 5,
        MOVEMENT = 6,
      }
      }
      #endregion
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // The size read first fills the cache. Fields go out in field-number order, but the name
        // index differs from the number because the names array is alphabetical: actionPoints is
        // at 0 and xelorClockPeriod at 13. Single fields are written only when their flag is set,
        // and lists only when non-empty.
        int size = SerializedSize;
        string[] field_names = _reconnectionEventFieldNames;
        if (hasInitialInfo) {
          output.WriteMessage(1, field_names[5], InitialInfo);
        }
        if (currentSummonAndAoe_.Count > 0) {
          output.WriteMessageArray(2, field_names[3], currentSummonAndAoe_);
        }
        if (currentEffect_.Count > 0) {
          output.WriteMessageArray(3, field_names[1], currentEffect_);
        }
        if (piles_.Count > 0) {
          // The int32 lists are written unpacked, one tag per element, which is what
          // SerializedSize assumes when it adds one tag byte per element.
          output.WriteInt32Array(4, field_names[10], piles_);
        }
        if (ownGraveyard_.Count > 0) {
          output.WriteMessageArray(5, field_names[8], ownGraveyard_);
        }
        if (opponentGraveyard_.Count > 0) {
          output.WriteMessageArray(6, field_names[6], opponentGraveyard_);
        }
        if (ownHand_.Count > 0) {
          output.WriteMessageArray(7, field_names[9], ownHand_);
        }
        if (opponentHand_.Count > 0) {
          output.WriteInt32Array(8, field_names[7], opponentHand_);
        }
        if (hasDofusPlacementEvent) {
          output.WriteMessage(9, field_names[4], DofusPlacementEvent);
        }
        if (currentFighters_.Count > 0) {
          output.WriteMessageArray(10, field_names[2], currentFighters_);
        }
        if (actionPoints_.Count > 0) {
          output.WriteMessageArray(ActionPointsFieldNumber, field_names[0], actionPoints_);
        }
        if (hasPlayerTurnIndex) {
          output.WriteInt32(PlayerTurnIndexFieldNumber, field_names[11], PlayerTurnIndex);
        }
        if (hasState) {
          // The enum goes out as its integer value; the enum itself is passed alongside for
          // writers that label values by name.
          output.WriteEnum(StateFieldNumber, field_names[12], (int) State, State);
        }
        if (hasXelorClockPeriod) {
          output.WriteInt32(XelorClockPeriodFieldNumber, field_names[13], XelorClockPeriod);
        }
      }
      
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          // Repeated message fields add, per element, a tag, a length prefix and the element's own
          // size; scalar lists are summed in the blocks below.
          size = 0;
          if (hasInitialInfo) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, InitialInfo);
          }
          foreach (global::Pelnerix.OMG.Games.Events.GameEventData element in CurrentSummonAndAoeList) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
          foreach (global::Pelnerix.OMG.Games.Events.GameEventData element in CurrentEffectList) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, element);
          }
          {
            // Example: piles [3, 40, -1] gives 1 + 1 + 10 = 12 data bytes plus 3 tag bytes, so 15.
            // Field 4's tag, 4<<3 = 32, fits in one byte, which is why the factor is 1.
            int dataSize = 0;
            foreach (int element in PilesList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * piles_.Count;
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card element in OwnGraveyardList) {
            size += pb::CodedOutputStream.ComputeMessageSize(5, element);
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card element in OpponentGraveyardList) {
            size += pb::CodedOutputStream.ComputeMessageSize(6, element);
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card element in OwnHandList) {
            size += pb::CodedOutputStream.ComputeMessageSize(7, element);
          }
          {
            // Same sum for opponentHand: field 8's tag, 8<<3 = 64, also fits in a single byte.
            int dataSize = 0;
            foreach (int element in OpponentHandList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * opponentHand_.Count;
          }
          if (hasDofusPlacementEvent) {
            size += pb::CodedOutputStream.ComputeMessageSize(9, DofusPlacementEvent);
          }
          foreach (global::Pelnerix.OMG.Games.Events.GameEventData element in CurrentFightersList) {
            size += pb::CodedOutputStream.ComputeMessageSize(10, element);
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints element in ActionPointsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(ActionPointsFieldNumber, element);
          }
          if (hasPlayerTurnIndex) {
            size += pb::CodedOutputStream.ComputeInt32Size(PlayerTurnIndexFieldNumber, PlayerTurnIndex);
          }
          if (hasState) {
            size += pb::CodedOutputStream.ComputeEnumSize(StateFieldNumber, (int) State);
          }
          if (hasXelorClockPeriod) {
            size += pb::CodedOutputStream.ComputeInt32Size(XelorClockPeriodFieldNumber, XelorClockPeriod);
          }
          // Cached so later reads, including the one at the start of WriteTo, skip the walk over
          // every list.
          memoizedSerializedSize = size;
          return size;
        }
      }
      #region Lite runtime methods
      public override int GetHashCode() {
        // XOR over list elements ignores order and cancels pairs: piles [2, 2] adds nothing, and
        // swapping two hand Cards leaves the hash as it was, though Equals then reports false.
        // Equal messages still always hash alike.
        int hash = GetType().GetHashCode();
        if (hasInitialInfo) hash ^= initialInfo_.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.Events.GameEventData i in currentSummonAndAoe_)
          hash ^= i.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.Events.GameEventData i in currentEffect_)
          hash ^= i.GetHashCode();
        foreach(int i in piles_)
          hash ^= i.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card i in ownGraveyard_)
          hash ^= i.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card i in opponentGraveyard_)
          hash ^= i.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card i in ownHand_)
          hash ^= i.GetHashCode();
        foreach(int i in opponentHand_)
          hash ^= i.GetHashCode();
        if (hasDofusPlacementEvent) hash ^= dofusPlacementEvent_.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.Events.GameEventData i in currentFighters_)
          hash ^= i.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints i in actionPoints_)
          hash ^= i.GetHashCode();
        if (hasPlayerTurnIndex) hash ^= playerTurnIndex_.GetHashCode();
        if (hasState) hash ^= state_.GetHashCode();
        if (hasXelorClockPeriod) hash ^= xelorClockPeriod_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        // Lists are equal only with the same count and the same elements in the same order; single
        // fields compare presence first, then value.
        ReconnectionEvent other = obj as ReconnectionEvent;
        if (other == null) return false;
        if (hasInitialInfo != other.hasInitialInfo || (hasInitialInfo && !initialInfo_.Equals(other.initialInfo_))) return false;
        if(currentSummonAndAoe_.Count != other.currentSummonAndAoe_.Count) return false;
        for (int ix=0; ix < currentSummonAndAoe_.Count; ix++)
          if (!currentSummonAndAoe_[ix].Equals(other.currentSummonAndAoe_[ix])) return false;
        if(currentEffect_.Count != other.currentEffect_.Count) return false;
        for (int ix=0; ix < currentEffect_.Count; ix++)
          if (!currentEffect_[ix].Equals(other.currentEffect_[ix])) return false;
        if(piles_.Count != other.piles_.Count) return false;
        for (int ix=0; ix < piles_.Count; ix++)
          if (!piles_[ix].Equals(other.piles_[ix])) return false;
        if(ownGraveyard_.Count != other.ownGraveyard_.Count) return false;
        for (int ix=0; ix < ownGraveyard_.Count; ix++)
          if (!ownGraveyard_[ix].Equals(other.ownGraveyard_[ix])) return false;
        if(opponentGraveyard_.Count != other.opponentGraveyard_.Count) return false;
        for (int ix=0; ix < opponentGraveyard_.Count; ix++)
          if (!opponentGraveyard_[ix].Equals(other.opponentGraveyard_[ix])) return false;
        if(ownHand_.Count != other.ownHand_.Count) return false;
        for (int ix=0; ix < ownHand_.Count; ix++)
          if (!ownHand_[ix].Equals(other.ownHand_[ix])) return false;
        if(opponentHand_.Count != other.opponentHand_.Count) return false;
        for (int ix=0; ix < opponentHand_.Count; ix++)
          if (!opponentHand_[ix].Equals(other.opponentHand_[ix])) return false;
        if (hasDofusPlacementEvent != other.hasDofusPlacementEvent || (hasDofusPlacementEvent && !dofusPlacementEvent_.Equals(other.dofusPlacementEvent_))) return false;
        if(currentFighters_.Count != other.currentFighters_.Count) return false;
        for (int ix=0; ix < currentFighters_.Count; ix++)
          if (!currentFighters_[ix].Equals(other.currentFighters_[ix])) return false;
        if(actionPoints_.Count != other.actionPoints_.Count) return false;
        for (int ix=0; ix < actionPoints_.Count; ix++)
          if (!actionPoints_[ix].Equals(other.actionPoints_[ix])) return false;
        if (hasPlayerTurnIndex != other.hasPlayerTurnIndex || (hasPlayerTurnIndex && !playerTurnIndex_.Equals(other.playerTurnIndex_))) return false;
        if (hasState != other.hasState || (hasState && !state_.Equals(other.state_))) return false;
        if (hasXelorClockPeriod != other.hasXelorClockPeriod || (hasXelorClockPeriod && !xelorClockPeriod_.Equals(other.xelorClockPeriod_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("initialInfo", hasInitialInfo, initialInfo_, writer);
        // The list overload of PrintField takes no presence flag; the list's contents are passed
        // as they stand.
        PrintField("currentSummonAndAoe", currentSummonAndAoe_, writer);
        PrintField("currentEffect", currentEffect_, writer);
        PrintField("piles", piles_, writer);
        PrintField("ownGraveyard", ownGraveyard_, writer);
        PrintField("opponentGraveyard", opponentGraveyard_, writer);
        PrintField("ownHand", ownHand_, writer);
        PrintField("opponentHand", opponentHand_, writer);
        PrintField("dofusPlacementEvent", hasDofusPlacementEvent, dofusPlacementEvent_, writer);
        PrintField("currentFighters", currentFighters_, writer);
        PrintField("actionPoints", actionPoints_, writer);
        PrintField("playerTurnIndex", hasPlayerTurnIndex, playerTurnIndex_, writer);
        PrintField("state", hasState, state_, writer);
        PrintField("xelorClockPeriod", hasXelorClockPeriod, xelorClockPeriod_, writer);
      }
      #endregion
      
      /// <summary>
      /// Every overload parses into a fresh builder and finishes with BuildParsed.
      /// </summary>
      public static ReconnectionEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ReconnectionEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ReconnectionEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ReconnectionEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ReconnectionEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ReconnectionEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix before the message body, so messages can follow one another
      /// on one stream.
      /// </summary>
      public static ReconnectionEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ReconnectionEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ReconnectionEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ReconnectionEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Marks each of the nine repeated lists read-only once the message is built; single-valued
      /// fields are left as they are.
      /// </summary>
      private ReconnectionEvent MakeReadOnly() {
        currentSummonAndAoe_.MakeReadOnly();
        currentEffect_.MakeReadOnly();
        piles_.MakeReadOnly();
        ownGraveyard_.MakeReadOnly();
        opponentGraveyard_.MakeReadOnly();
        ownHand_.MakeReadOnly();
        opponentHand_.MakeReadOnly();
        currentFighters_.MakeReadOnly();
        actionPoints_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      /// <summary>
      /// The new builder shares prototype until its first change, then copies it.
      /// </summary>
      public static Builder CreateBuilder(ReconnectionEvent prototype) {
        return new Builder(prototype);
      }
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
