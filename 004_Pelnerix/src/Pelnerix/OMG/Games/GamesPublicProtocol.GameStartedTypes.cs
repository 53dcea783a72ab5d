/*
 * Defines protocol-buffer "lite" message types nested in GameStartedEvent: CardInstance, which
 * carries an id and a trading-card id, and Player, which carries an index, a nested PlayerProfile
 * and a god id. Each message type pairs an instance with a Builder that is copy-on-write. The
 * builder starts out pointing at a shared read-only message and copies it only on the first write,
 * and BuildPartial hands that object out and marks it read-only again. Parsing runs through the
 * builder's MergeFrom(ICodedInputStream, ExtensionRegistry), which reads tags in a loop and writes
 * straight into the builder's private result fields.
 */
using pb = global::Google.ProtocolBuffers;

namespace Pelnerix.OMG.Games {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class GamesPublicProtocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class GameStartedEvent : Google.ProtocolBuffers.GeneratedMessageLite<GameStartedEvent, GameStartedEvent.Builder> {
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        #region Nested message type 'CardInstance'
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class CardInstance : Google.ProtocolBuffers.GeneratedMessageLite<CardInstance, CardInstance.Builder> {
          /// <summary>
          /// Each parse helper creates a fresh builder, merges the input into it and returns the
          /// built message, so no parsed state is shared between calls.
          /// </summary>
          public static CardInstance ParseDelimitedFrom(global::System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) { return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed(); }
          public static CardInstance ParseFrom(Google.ProtocolBuffers.ICodedInputStream input) { return CreateBuilder().MergeFrom(input).BuildParsed(); }
          public static CardInstance ParseFrom(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) { return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed(); }

          /// <summary>
          /// Returns the same instance unchanged; the read-only state is tracked only by the
          /// builder's resultIsReadOnly flag.
          /// </summary>
          private CardInstance MakeReadOnly() {
            return this;
          }
          
          /// <summary>
          /// A new builder starts from DefaultInstance and allocates nothing until its first write.
          /// </summary>
          public static Builder CreateBuilder() { return new Builder(); }
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          /// <summary>
          /// The prototype is shared rather than copied; PrepareBuilder copies it before the first
          /// mutation, so the prototype itself is never changed.
          /// </summary>
          public static Builder CreateBuilder(CardInstance prototype) {
            return new Builder(prototype);
          }
          
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<CardInstance, Builder> {
            /// <summary>
            /// While this is true, result may be shared with DefaultInstance, a prototype or an
            /// already built message, so it must not be written; every setter goes through
            /// PrepareBuilder first.
            /// </summary>
            private bool resultIsReadOnly = true;
            private CardInstance result;

            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            /// <summary>
            /// Sharing is enough here because the read-only flag forces a copy before any change.
            /// </summary>
            internal Builder(CardInstance cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }
            protected override Builder ThisBuilder {
              get { return this; }
            }
            /// <summary>
            /// Copies the shared result into a new private instance by merging it field by field,
            /// then returns the writable instance.
            /// </summary>
            private CardInstance PrepareBuilder() {
              if (resultIsReadOnly) {
                CardInstance original = result;
                result = new CardInstance();
                // The flag is cleared before the merge because MergeFrom calls PrepareBuilder
                // again; with the flag still true the two calls would recurse without end.
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }

            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }
            protected override CardInstance MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }

            /// <summary>
            /// Resets by pointing back at the shared default, so a message already returned by
            /// BuildPartial keeps its fields.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }

            /// <summary>
            /// A read-only result can be shared by both builders. A writable one is copied, so that
            /// the two builders never mutate the same instance.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }

            public override CardInstance DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance.DefaultInstance; }
            }

            /// <summary>
            /// Marks result read-only before returning it, so later setters on this builder copy
            /// first and leave the returned message unchanged. A second call without writes in
            /// between returns the same instance.
            /// </summary>
            public override CardInstance BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }

            /// <summary>
            /// Dispatches to the typed merge when the runtime type matches; otherwise the generic
            /// base merge handles it.
            /// </summary>
            public override Builder MergeFrom(Google.ProtocolBuffers.IMessageLite other) {
              if (other is CardInstance) {
                return MergeFrom((CardInstance) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }

            /// <summary>
            /// Only fields marked as present in other overwrite this builder's values; fields
            /// absent in other are kept.
            /// </summary>
            public override Builder MergeFrom(CardInstance other) {
              // This is a reference comparison with the shared default, which has no fields set,
              // so merging it is a no-op and skips the copy.
              if (other == global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.CardInstance.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasId) {
                Id = other.Id;
              }
              if (other.HasTradingCardId) {
                TradingCardId = other.TradingCardId;
              }
              return this;
            }

            public override Builder MergeFrom(Google.ProtocolBuffers.ICodedInputStream input) {
              return MergeFrom(input, Google.ProtocolBuffers.ExtensionRegistry.Empty);
            }
            
            /// <summary>
            /// Reads tags until the stream reports no more. Known tags are stored directly into
            /// result's fields, and every other tag goes to ParseUnknownField.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                // Some input formats supply a field name with a zero tag. The name is looked up in
                // the sorted name table and replaced by its wire tag, and unknown names are passed
                // to ParseUnknownField.
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_cardInstanceFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _cardInstanceFieldTags[field_ordinal];
                  else {
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                switch (tag) {
                  // A zero tag that has no name left to resolve cannot be a valid field and aborts
                  // the parse.
                  case 0: {
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // An end-group tag ends this message when it is read as a group inside a
                    // larger one, so control returns to the caller without consuming more input.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      return this;
                    }
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                      break;
                  }
                  // Tag 8 is field 1 with wire type 0 (varint), since 1 << 3 | 0 = 8. ReadInt32
                  // stores the value by ref, and its bool result becomes the presence flag.
                  case 8: {
                    result.hasId = input.ReadInt32(ref result.id_);
                    break;
                  }
                  // Tag 16 is field 2 as a varint (2 << 3 | 0 = 16), read as an unsigned 32-bit
                  // value.
                  case 16: {
                    result.hasTradingCardId = input.ReadUInt32(ref result.tradingCardId_);
                    break;
                  }
                }
              }

              return this;
            }
            
            
            #region Properties
            public bool HasId {
              get { return result.hasId; }
            }
            public int Id {
              get { return result.Id; }
              set { SetId(value); }
            }
            /// <summary>
            /// Setting a value also marks the field present, so it is written on serialization even
            /// when the value is 0.
            /// </summary>
            public Builder SetId(int value) {
              PrepareBuilder();
              result.hasId = true;
              result.id_ = value;
              return this;
            }
            /// <summary>
            /// Clearing resets both the flag and the value, so HasId becomes false and Id reads 0.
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
            #endregion
          }
        }
        #endregion
        
        #region Nested message type 'Player'
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Player : Google.ProtocolBuffers.GeneratedMessageLite<Player, Player.Builder> {
          /// <summary>
          /// The shared default has every presence flag false. Builders and merges compare against
          /// this exact reference.
          /// </summary>
          private static readonly Player defaultInstance = new Player().MakeReadOnly();
          /// <summary>
          /// The names are kept in ordinal sorted order because MergeFrom looks them up with
          /// Array.BinarySearch; adding a name out of order would break that lookup.
          /// </summary>
          private static readonly string[] _playerFieldNames = new string[] { "godId", "index", "profile" };
          /// <summary>
          /// Each tag sits at the same position as its name: godId → 24 (field 3 varint), index → 8
          /// (field 1 varint), profile → 18 (field 2, wire type 2 length-delimited: 2 &lt;&lt; 3 |
          /// 2).
          /// </summary>
          private static readonly uint[] _playerFieldTags = new uint[] { 24, 8, 18 };
          
          public const int IndexFieldNumber = 1;
          private bool hasIndex;
          private int index_;
          public const int ProfileFieldNumber = 2;
          private bool hasProfile;
          private global::Pelnerix.OMG.OmgPublicProtocol.PlayerProfile profile_;
          public const int GodIdFieldNumber = 3;
          private bool hasGodId;
          private int godId_;
          /// <summary>
          /// -1 means the size has not been computed yet. Once set, the value is reused, which
          /// assumes the fields do not change after the first read of SerializedSize.
          /// </summary>
          private int memoizedSerializedSize = -1;
          
          private Player() { }
          
          public static Player DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override Player DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          protected override Player ThisMessage {
            get { return this; }
          }
          
          public override string MessageId {
            get { return null; }
          }
          
          public bool HasIndex {
            get { return hasIndex; }
          }
          public int Index {
            get { return index_; }
          }
          
          public bool HasProfile {
            get { return hasProfile; }
          }
          /// <summary>
          /// Returns the shared empty PlayerProfile when profile_ is null, for example after
          /// ClearProfile, so callers never get null.
          /// </summary>
          public global::Pelnerix.OMG.OmgPublicProtocol.PlayerProfile Profile {
            get { return profile_ ?? global::Pelnerix.OMG.OmgPublicProtocol.PlayerProfile.DefaultInstance; }
          }
          
          public bool HasGodId {
            get { return hasGodId; }
          }
          public int GodId {
            get { return godId_; }
          }
          
          /// <summary>
          /// All three fields are required. The nested profile must also be initialized, so a
          /// Player is incomplete if its profile lacks a required field.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasIndex) return false;
              if (!hasProfile) return false;
              if (!hasGodId) return false;
              if (!Profile.IsInitialized) return false;
              return true;
            }
          }
          
          /// <summary>
          /// Writes only the fields whose presence flag is set, in field-number order. Reading
          /// SerializedSize first also fills the size cache that nested writes may rely on.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _playerFieldNames;
            if (hasIndex) {
              // The names are indexed by their position in the sorted table, so index is [1],
              // profile is [2] and godId is [0], not by field number.
              output.WriteInt32(1, field_names[1], Index);
            }
            if (hasProfile) {
              output.WriteMessage(2, field_names[2], Profile);
            }
            if (hasGodId) {
              output.WriteInt32(3, field_names[0], GodId);
            }
          }
          
          /// <summary>
          /// Sums tag and value sizes of the present fields and caches the total.
          /// </summary>
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;
              
              size = 0;
              if (hasIndex) {
                // For example, Index = 5 costs 2 bytes, one for tag 8 and one for the varint 5. A
                // negative Index is sign-extended to a 10-byte varint, giving 11.
                size += pb::CodedOutputStream.ComputeInt32Size(1, Index);
              }
              if (hasProfile) {
                // The profile is sized as its tag, a length prefix and its own serialized size.
                size += pb::CodedOutputStream.ComputeMessageSize(2, Profile);
              }
              if (hasGodId) {
                size += pb::CodedOutputStream.ComputeInt32Size(3, GodId);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
          
          /// <summary>
          /// Starts from the type's hash and XORs in each present field, so absent fields do not
          /// affect the hash.
          /// </summary>
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasIndex) hash ^= index_.GetHashCode();
            if (hasProfile) hash ^= profile_.GetHashCode();
            if (hasGodId) hash ^= godId_.GetHashCode();
            return hash;
          }
          
          /// <summary>
          /// Two players are equal only when each field has the same presence and, where it is
          /// present, the same value; the profile is compared with its own Equals.
          /// </summary>
          public override bool Equals(object obj) {
            Player other = obj as Player;
            if (other == null) return false;
            if (hasIndex != other.hasIndex || (hasIndex && !index_.Equals(other.index_))) return false;
            if (hasProfile != other.hasProfile || (hasProfile && !profile_.Equals(other.profile_))) return false;
            if (hasGodId != other.hasGodId || (hasGodId && !godId_.Equals(other.godId_))) return false;
            return true;
          }
          
          /// <summary>
          /// Prints the fields in field-number order; PrintField receives each presence flag along
          /// with the value.
          /// </summary>
          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("index", hasIndex, index_, writer);
            PrintField("profile", hasProfile, profile_, writer);
            PrintField("godId", hasGodId, godId_, writer);
          }
          /// <summary>
          /// Each overload creates a fresh builder, merges the input bytes into it and returns the
          /// built message.
          /// </summary>
          public static Player ParseFrom(pb::ByteString data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static Player ParseFrom(pb::ByteString data, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static Player ParseFrom(byte[] data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static Player ParseFrom(byte[] data, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static Player ParseFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static Player ParseFrom(global::System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// The delimited variants read a length prefix first and then only that many bytes, so
          /// several messages can follow one another in one stream.
          /// </summary>
          public static Player ParseDelimitedFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
          }
          public static Player ParseDelimitedFrom(global::System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
          }
          public static Player ParseFrom(Google.ProtocolBuffers.ICodedInputStream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static Player ParseFrom(Google.ProtocolBuffers.ICodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          
          private Player MakeReadOnly() {
            return this;
          }
          
          public static Builder CreateBuilder() { return new Builder(); }
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(Player prototype) {
            return new Builder(prototype);
          }
          
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<Player, Builder> {
            /// <summary>
            /// The same copy-on-write scheme as CardInstance.Builder: result is writable only after
            /// PrepareBuilder has copied it.
            /// </summary>
            private bool resultIsReadOnly = true;
            private Player result;

            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            internal Builder(Player cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }
            protected override Builder ThisBuilder {
              get { return this; }
            }
            private Player PrepareBuilder() {
              if (resultIsReadOnly) {
                Player original = result;
                result = new Player();
                // The flag must be cleared before MergeFrom; otherwise MergeFrom's own
                // PrepareBuilder call would recurse.
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }

            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }
            protected override Player MessageBeingBuilt {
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

            public override Player DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player.DefaultInstance; }
            }

            /// <summary>
            /// Freezes result by flag only. The returned Player is not checked for required fields
            /// here.
            /// </summary>
            public override Player BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }

            public override Builder MergeFrom(Google.ProtocolBuffers.IMessageLite other) {
              if (other is Player) {
                return MergeFrom((Player) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }

            /// <summary>
            /// Scalars from other replace existing values, but a present profile is merged field by
            /// field through MergeProfile rather than replaced.
            /// </summary>
            public override Builder MergeFrom(Player other) {
              if (other == global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Types.Player.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasIndex) {
                Index = other.Index;
              }
              if (other.HasProfile) {
                MergeProfile(other.Profile);
              }
              if (other.HasGodId) {
                GodId = other.GodId;
              }
              return this;
            }

            public override Builder MergeFrom(Google.ProtocolBuffers.ICodedInputStream input) {
              return MergeFrom(input, Google.ProtocolBuffers.ExtensionRegistry.Empty);
            }
            
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                // Name-keyed input is mapped to numeric tags through the sorted _playerFieldNames
                // and the parallel _playerFieldTags.
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_playerFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _playerFieldTags[field_ordinal];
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
                    result.hasIndex = input.ReadInt32(ref result.index_);
                    break;
                  }
                  // Tag 18 is the length-delimited nested profile. It is built in a separate
                  // PlayerProfile builder, then stored through the Profile setter, which also sets
                  // hasProfile.
                  case 18: {
                    global::Pelnerix.OMG.OmgPublicProtocol.PlayerProfile.Builder subBuilder = global::Pelnerix.OMG.OmgPublicProtocol.PlayerProfile.CreateBuilder();
                    // If a profile was already read, it is loaded into the sub-builder first, so a
                    // repeated occurrence of field 2 merges into it instead of replacing it.
                    if (result.hasProfile) {
                      subBuilder.MergeFrom(Profile);
                    }
                    input.ReadMessage(subBuilder, extensionRegistry);
                    Profile = subBuilder.BuildPartial();
                    break;
                  }
                  case 24: {
                    result.hasGodId = input.ReadInt32(ref result.godId_);
                    break;
                  }
                }
              }

              return this;
            }
            
            
            #region Properties
            public bool HasIndex {
              get { return result.hasIndex; }
            }
            public int Index {
              get { return result.Index; }
              set { SetIndex(value); }
            }
            public Builder SetIndex(int value) {
              PrepareBuilder();
              result.hasIndex = true;
              result.index_ = value;
              return this;
            }
            public Builder ClearIndex() {
              PrepareBuilder();
              result.hasIndex = false;
              result.index_ = 0;
              return this;
            }
            
            public bool HasProfile {
              get { return result.hasProfile; }
            }
            /// <summary>
            /// Reading goes through the message getter, so a missing profile reads as the shared
            /// default instead of null.
            /// </summary>
            public global::Pelnerix.OMG.OmgPublicProtocol.PlayerProfile Profile {
              get { return result.Profile; }
              set { SetProfile(value); }
            }
            /// <summary>
            /// Null is rejected before PrepareBuilder, so a failed call leaves the builder
            /// unchanged.
            /// </summary>
            public Builder SetProfile(global::Pelnerix.OMG.OmgPublicProtocol.PlayerProfile value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.hasProfile = true;
              result.profile_ = value;
              return this;
            }
            /// <summary>
            /// The builder's current state is built once and stored; later changes to
            /// builderForValue do not reach this player.
            /// </summary>
            public Builder SetProfile(global::Pelnerix.OMG.OmgPublicProtocol.PlayerProfile.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.hasProfile = true;
              result.profile_ = builderForValue.Build();
              return this;
            }
            /// <summary>
            /// Merges into an existing, non-default profile; otherwise stores value directly.
            /// Either way the field ends up present.
            /// </summary>
            public Builder MergeProfile(global::Pelnerix.OMG.OmgPublicProtocol.PlayerProfile value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              // The reference check against the default avoids a pointless merge when the stored
              // profile is the shared empty instance.
              if (result.hasProfile &&
                  result.profile_ != global::Pelnerix.OMG.OmgPublicProtocol.PlayerProfile.DefaultInstance) {
                result.profile_ = global::Pelnerix.OMG.OmgPublicProtocol.PlayerProfile.CreateBuilder(result.profile_).MergeFrom(value).BuildPartial();
              } else {
                result.profile_ = value;
              }
              result.hasProfile = true;
              return this;
            }
            /// <summary>
            /// Stores null instead of the default; the Profile getter turns that back into the
            /// default instance.
            /// </summary>
            public Builder ClearProfile() {
              PrepareBuilder();
              result.hasProfile = false;
              result.profile_ = null;
              return this;
            }
            
            public bool HasGodId {
              get { return result.hasGodId; }
            }
            public int GodId {
              get { return result.GodId; }
              set { SetGodId(value); }
            }
            /// <summary>
            /// Marks the field present; no ClearGodId is defined here, so unsetting needs Clear or
            /// a new builder.
            /// </summary>
            public Builder SetGodId(int value) {
              PrepareBuilder();
              result.hasGodId = true;
              result.godId_ = value;
              return this;
            }
            #endregion
          }
          /// <summary>
          /// Reading the outer Descriptor triggers GamesPublicProtocol's static initialization
          /// before Player is used; the comparison result is discarded.
          /// </summary>
          static Player() {
            object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPublicProtocol.Descriptor, null);
          }
        }
        #endregion
        
      }
      #endregion
      
    }
    #endregion
    
  }
  #endregion
  
}
