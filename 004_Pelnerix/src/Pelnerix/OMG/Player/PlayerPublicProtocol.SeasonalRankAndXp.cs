/*
 * Defines two protocol buffer lite messages. The first is an event that carries an optional new
 * rank, an optional previous rank, an optional XP breakdown and an optional best-rank flag. The
 * second is the XP breakdown itself, with nine required numeric fields. Each message is built
 * through its nested Builder, which shares a read-only instance until the first edit and then
 * copies it into a private, writable one. Parsing runs CreateBuilder, then MergeFrom, then
 * BuildParsed. The event is valid only if every nested message it carries is valid, so an XP
 * breakdown that lacks any one of its nine fields makes the whole event uninitialized.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  
  public static partial class PlayerPublicProtocol {
                #region Messages

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerSeasonalRankUpdateEvent : pb::GeneratedMessageLite<PlayerSeasonalRankUpdateEvent, PlayerSeasonalRankUpdateEvent.Builder> {
      /// <summary>
      /// The constructor is private, so outside code gets instances only through DefaultInstance,
      /// the parse methods or a Builder.
      /// </summary>
      private PlayerSeasonalRankUpdateEvent() { }
      /// <summary>
      /// The shared empty instance has every presence flag false. Getters of unset message fields
      /// return it, and new builders start from it.
      /// </summary>
      private static readonly PlayerSeasonalRankUpdateEvent defaultInstance = new PlayerSeasonalRankUpdateEvent().MakeReadOnly();
      /// <summary>
      /// The names are in ordinal sort order so that MergeFrom can binary-search them. Each index
      /// lines up with the tag at the same index in the next array, for example "newRank" at index
      /// 2 pairs with tag 10.
      /// </summary>
      private static readonly string[] _playerSeasonalRankUpdateEventFieldNames = new string[] { "modifications", "newBestRank", "newRank", "previousRank" };
      /// <summary>
      /// Each tag is the field number shifted left by 3, OR the wire type. 10 = 1&lt;&lt;3|2, 18 =
      /// 2&lt;&lt;3|2 and 26 = 3&lt;&lt;3|2 are length-delimited messages, and 32 = 4&lt;&lt;3|0 is
      /// the varint bool.
      /// </summary>
      private static readonly uint[] _playerSeasonalRankUpdateEventFieldTags = new uint[] { 18, 32, 10, 26 };
      /// <summary>
      /// MessageId returns this constant identifier, so it is the same for every instance of the
      /// event.
      /// </summary>
      public const string _messageId = "7ec3159b-90d5-45e3-9358-975782269bc8";
      /// <summary>
      /// Reading the outer class's static Descriptor makes that class's static initialization run
      /// before this message is first used. The comparison result itself is discarded.
      /// </summary>
      static PlayerSeasonalRankUpdateEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      public static PlayerSeasonalRankUpdateEvent DefaultInstance {
        get { return defaultInstance; }
      }
      public override PlayerSeasonalRankUpdateEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      protected override PlayerSeasonalRankUpdateEvent ThisMessage {
        get { return this; }
      }
      public override string MessageId {
        get { return _messageId; }
      }
      /// <summary>
      /// Each field has three parts: a number constant, a presence flag and a backing value. The
      /// flag, not the value, decides whether the field is serialized, hashed or compared.
      /// </summary>
      public const int NewRankFieldNumber = 1;
      private bool hasNewRank;
      private global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo newRank_;
      public bool HasNewRank {
        get { return hasNewRank; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo NewRank {
        // This never returns null. When the field is unset it returns the empty default instance,
        // so callers need HasNewRank to tell an absent rank from an empty one.
        get { return newRank_ ?? global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.DefaultInstance; }
      }
      public const int ModificationsFieldNumber = 2;
      private bool hasModifications;
      private global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification modifications_;
      public bool HasModifications {
        get { return hasModifications; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification Modifications {
        get { return modifications_ ?? global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.DefaultInstance; }
      }
      public const int PreviousRankFieldNumber = 3;
      private bool hasPreviousRank;
      private global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo previousRank_;
      public bool HasPreviousRank {
        get { return hasPreviousRank; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo PreviousRank {
        get { return previousRank_ ?? global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.DefaultInstance; }
      }
      public const int NewBestRankFieldNumber = 4;
      private bool hasNewBestRank;
      private bool newBestRank_;
      public bool HasNewBestRank {
        get { return hasNewBestRank; }
      }
      /// <summary>
      /// This returns false both when the field is unset and when it was explicitly set to false.
      /// Only HasNewBestRank tells the two apart.
      /// </summary>
      public bool NewBestRank {
        get { return newBestRank_; }
      }
      /// <summary>
      /// The event has no required fields of its own. Only the nested messages that are present are
      /// validated. For example, Modifications set without Ratio makes this return false, while an
      /// event with no fields at all returns true.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (HasNewRank) {
            if (!NewRank.IsInitialized) return false;
          }
          if (HasModifications) {
            if (!Modifications.IsInitialized) return false;
          }
          if (HasPreviousRank) {
            if (!PreviousRank.IsInitialized) return false;
          }
          return true;
        }
      }
      /// <summary>
      /// Each present field is written in field-number order, 1 to 4. Its name comes from the
      /// sorted array by index: newRank is at 2, modifications at 0, previousRank at 3 and
      /// newBestRank at 1. The name is used by streams that write named fields.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading the size first fills the memoized size before any bytes are written.
        int size = SerializedSize;
        string[] field_names = _playerSeasonalRankUpdateEventFieldNames;
        if (hasNewRank) {
          output.WriteMessage(1, field_names[2], NewRank);
        }
        if (hasModifications) {
          output.WriteMessage(2, field_names[0], Modifications);
        }
        if (hasPreviousRank) {
          output.WriteMessage(3, field_names[3], PreviousRank);
        }
        if (hasNewBestRank) {
          output.WriteBool(4, field_names[1], NewBestRank);
        }
      }
      /// <summary>
      /// -1 means the size has not been computed yet. A real size is never negative, so the two
      /// cannot be confused.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// The size is computed on the first call and cached, and later calls return the cache. For
      /// example, with only NewBestRank set, ComputeBoolSize(4, …) gives 1 tag byte plus 1 value
      /// byte, so the total is 2.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasNewRank) {
            // ComputeMessageSize counts the tag, the length prefix and the nested message's own
            // serialized size.
            size += pb::CodedOutputStream.ComputeMessageSize(1, NewRank);
          }
          if (hasModifications) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, Modifications);
          }
          if (hasPreviousRank) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, PreviousRank);
          }
          if (hasNewBestRank) {
            size += pb::CodedOutputStream.ComputeBoolSize(4, NewBestRank);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// The hash starts from the type's hash and XORs in each present field. Unset fields add
      /// nothing, which keeps the hash consistent with Equals, where they are ignored too.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasNewRank) hash ^= newRank_.GetHashCode();
        if (hasModifications) hash ^= modifications_.GetHashCode();
        if (hasPreviousRank) hash ^= previousRank_.GetHashCode();
        if (hasNewBestRank) hash ^= newBestRank_.GetHashCode();
        return hash;
      }
      public override bool Equals(object obj) {
        PlayerSeasonalRankUpdateEvent other = obj as PlayerSeasonalRankUpdateEvent;
        if (other == null) return false;
        // Two fields must first agree on presence and are then compared by value. So an event with
        // NewBestRank set to false is not equal to one where it is unset, even though both getters
        // return false.
        if (hasNewRank != other.hasNewRank || (hasNewRank && !newRank_.Equals(other.newRank_))) return false;
        if (hasModifications != other.hasModifications || (hasModifications && !modifications_.Equals(other.modifications_))) return false;
        if (hasPreviousRank != other.hasPreviousRank || (hasPreviousRank && !previousRank_.Equals(other.previousRank_))) return false;
        if (hasNewBestRank != other.hasNewBestRank || (hasNewBestRank && !newBestRank_.Equals(other.newBestRank_))) return false;
        return true;
      }
      /// <summary>
      /// Each field is passed to the base PrintField with its presence flag, in field-number order.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("newRank", hasNewRank, newRank_, writer);
        PrintField("modifications", hasModifications, modifications_, writer);
        PrintField("previousRank", hasPreviousRank, previousRank_, writer);
        PrintField("newBestRank", hasNewBestRank, newBestRank_, writer);
      }
      /// <summary>
      /// Every ParseFrom overload creates a fresh builder, merges the input and calls BuildParsed.
      /// BuildParsed rejects a result that fails IsInitialized with InvalidProtocolBufferException,
      /// for example a nested XP breakdown that lacks a required field.
      /// </summary>
      public static PlayerSeasonalRankUpdateEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      /// <summary>
      /// The registry is passed through to MergeFrom, which hands it to nested reads and to
      /// unknown-field handling.
      /// </summary>
      public static PlayerSeasonalRankUpdateEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayerSeasonalRankUpdateEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static PlayerSeasonalRankUpdateEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayerSeasonalRankUpdateEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static PlayerSeasonalRankUpdateEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited form first reads a varint length prefix, so several messages can follow one
      /// another in a single stream.
      /// </summary>
      public static PlayerSeasonalRankUpdateEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static PlayerSeasonalRankUpdateEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static PlayerSeasonalRankUpdateEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static PlayerSeasonalRankUpdateEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// This returns the same instance unchanged. Immutability comes from the builder's
      /// resultIsReadOnly flag, not from anything stored in the message.
      /// </summary>
      private PlayerSeasonalRankUpdateEvent MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The builder starts out sharing this message. No copy is made until the builder's first
      /// change.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayerSeasonalRankUpdateEvent prototype) {
        return new Builder(prototype);
      }
    
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerSeasonalRankUpdateEvent, Builder> {

        // field readers
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // PrepareBuilder must run first, because the cases below write straight into result's
          // fields and need a private, writable copy.
          PrepareBuilder();
          uint tag;
          string field_name;
          // ReadTag returns false at the end of input, which ends the loop and returns the
          // builder.
          while (input.ReadTag(out tag, out field_name)) {
            // A tag of 0 with a name means the stream supplies field names instead of numeric
            // tags. The name is mapped to its wire tag by binary search, so "previousRank" is
            // found at index 3 and becomes tag 26.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playerSeasonalRankUpdateEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerSeasonalRankUpdateEventFieldTags[field_ordinal];
              else {
                // A name not in the array is handed to ParseUnknownField, and the loop moves on to
                // the next field.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A numeric tag of 0 is never valid in the protobuf wire format, so parsing stops
                // with an exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was being read as a group, so control
                // returns to the caller that is reading the enclosing group.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other tag goes to ParseUnknownField, including a known field number with the
                // wrong wire type. For example, field 1 sent as a varint has tag 8, lands here and
                // is not read by case 10.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // Tag 10 is NewRank. If a value is already present, the incoming bytes are merged
                // on top of it, so repeated occurrences of this singular message field combine
                // rather than replace one another. BuildPartial keeps an incomplete nested rank
                // from being rejected at this point.
                global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.Builder subBuilder = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.CreateBuilder();
                if (result.hasNewRank) {
                  subBuilder.MergeFrom(NewRank);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                NewRank = subBuilder.BuildPartial();
                break;
              }
              case 18: {
                global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.Builder subBuilder = global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.CreateBuilder();
                if (result.hasModifications) {
                  subBuilder.MergeFrom(Modifications);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                Modifications = subBuilder.BuildPartial();
                break;
              }
              case 26: {
                global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.Builder subBuilder = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.CreateBuilder();
                if (result.hasPreviousRank) {
                  subBuilder.MergeFrom(PreviousRank);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                PreviousRank = subBuilder.BuildPartial();
                break;
              }
              case 32: {
                // ReadBool writes the decoded value into the backing field, and its return value
                // becomes the presence flag.
                result.hasNewBestRank = input.ReadBool(ref result.newBestRank_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        #region NewRank
        /// <summary>
        /// The builder's accessors read through result, so they reflect each edit immediately.
        /// </summary>
        public bool HasNewRank {
          get { return result.hasNewRank; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo NewRank {
          get { return result.NewRank; }
          set { SetNewRank(value); }
        }
        /// <summary>
        /// This replaces any existing value. ThrowIfNull rejects null before PrepareBuilder runs,
        /// so a failed call leaves the builder unchanged.
        /// </summary>
        public Builder SetNewRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasNewRank = true;
          result.newRank_ = value;
          return this;
        }
        /// <summary>
        /// This overload calls Build rather than BuildPartial. In the library, Build checks
        /// IsInitialized, so an incomplete rank builder throws here.
        /// </summary>
        public Builder SetNewRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasNewRank = true;
          result.newRank_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// If a rank is already present and is not the default instance, the two are merged through
        /// a builder made from the existing rank. Otherwise the value is stored as it is. Either
        /// way, the field is marked present afterwards.
        /// </summary>
        public Builder MergeNewRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasNewRank &&
              result.newRank_ != global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.DefaultInstance) {
            result.newRank_ = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.CreateBuilder(result.newRank_).MergeFrom(value).BuildPartial();
          } else {
            result.newRank_ = value;
          }
          result.hasNewRank = true;
          return this;
        }
        /// <summary>
        /// Setting the field to null makes the getter fall back to DefaultInstance. The cleared
        /// flag drops the field from output, hashing and equality.
        /// </summary>
        public Builder ClearNewRank() {
          PrepareBuilder();
          result.hasNewRank = false;
          result.newRank_ = null;
          return this;
        }
        #endregion
        
        #region Modifications
        public bool HasModifications {
          get { return result.hasModifications; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification Modifications {
          get { return result.Modifications; }
          set { SetModifications(value); }
        }
        /// <summary>
        /// This follows the same rules as SetNewRank, including the null check before any state
        /// changes.
        /// </summary>
        public Builder SetModifications(global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasModifications = true;
          result.modifications_ = value;
          return this;
        }
        public Builder SetModifications(global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasModifications = true;
          result.modifications_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// This follows the same rule as MergeNewRank, but the combining goes through
        /// XpModification.CreateBuilder and its own MergeFrom.
        /// </summary>
        public Builder MergeModifications(global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasModifications &&
              result.modifications_ != global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.DefaultInstance) {
            result.modifications_ = global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.CreateBuilder(result.modifications_).MergeFrom(value).BuildPartial();
          } else {
            result.modifications_ = value;
          }
          result.hasModifications = true;
          return this;
        }
        /// <summary>
        /// After clearing, Modifications returns XpModification.DefaultInstance, and the event
        /// stops requiring a valid breakdown in IsInitialized.
        /// </summary>
        public Builder ClearModifications() {
          PrepareBuilder();
          result.hasModifications = false;
          result.modifications_ = null;
          return this;
        }
        #endregion
        
        #region PreviousRank
        public bool HasPreviousRank {
          get { return result.hasPreviousRank; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo PreviousRank {
          get { return result.PreviousRank; }
          set { SetPreviousRank(value); }
        }
        public Builder SetPreviousRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasPreviousRank = true;
          result.previousRank_ = value;
          return this;
        }
        public Builder SetPreviousRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasPreviousRank = true;
          result.previousRank_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// This follows the same merge rule as MergeNewRank, applied to the previous rank.
        /// </summary>
        public Builder MergePreviousRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasPreviousRank &&
              result.previousRank_ != global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.DefaultInstance) {
            result.previousRank_ = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.CreateBuilder(result.previousRank_).MergeFrom(value).BuildPartial();
          } else {
            result.previousRank_ = value;
          }
          result.hasPreviousRank = true;
          return this;
        }
        /// <summary>
        /// After clearing, the previous rank is no longer written, compared or checked by
        /// IsInitialized.
        /// </summary>
        public Builder ClearPreviousRank() {
          PrepareBuilder();
          result.hasPreviousRank = false;
          result.previousRank_ = null;
          return this;
        }
        #endregion
        
        #region NewBestRank
        public bool HasNewBestRank {
           get { return result.hasNewBestRank; }
        }
        public bool NewBestRank {
          get { return result.NewBestRank; }
          set { SetNewBestRank(value); }
        }
        /// <summary>
        /// No null check is needed for a bool. Setting false still marks the field present, so it
        /// is written, at 2 bytes, and takes part in Equals.
        /// </summary>
        public Builder SetNewBestRank(bool value) {
          PrepareBuilder();
          result.hasNewBestRank = true;
          result.newBestRank_ = value;
          return this;
        }
        /// <summary>
        /// This resets the value to false and drops the presence flag, restoring the field's unset
        /// state.
        /// </summary>
        public Builder ClearNewBestRank() {
          PrepareBuilder();
          result.hasNewBestRank = false;
          result.newBestRank_ = false;
          return this;
        }
        #endregion
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// A new builder shares the default instance in read-only mode, and the first edit copies
        /// it.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// The builder shares cloneFrom. The prototype is never written, because PrepareBuilder
        /// copies before any change.
        /// </summary>
        internal Builder(PlayerSeasonalRankUpdateEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// When this is true, result may be shared with callers or with the default instance, and
        /// it must not be written.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayerSeasonalRankUpdateEvent result;
        /// <summary>
        /// This is copy-on-write. It allocates a fresh message and clears the flag before
        /// MergeFrom(original). The order matters: MergeFrom calls PrepareBuilder again, and the
        /// already-false flag stops the recursion and sends the writes to the new copy.
        /// </summary>
        private PlayerSeasonalRankUpdateEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerSeasonalRankUpdateEvent original = result;
            result = new PlayerSeasonalRankUpdateEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        protected override PlayerSeasonalRankUpdateEvent MessageBeingBuilt {
          // Base-class code that writes through MessageBeingBuilt goes through PrepareBuilder, so
          // it never modifies a shared instance.
          get { return PrepareBuilder(); }
        }
        /// <summary>
        /// This goes back to sharing the default instance, with no allocation. Any message built
        /// earlier is unaffected.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A read-only result can be shared by the new builder. A writable one is copied by merging
        /// it into a fresh builder, so the two builders never edit the same message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        public override PlayerSeasonalRankUpdateEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerSeasonalRankUpdateEvent.DefaultInstance; }
        }
        /// <summary>
        /// No initialization check is done here. Marking result read-only means the next edit
        /// copies first, so the returned message never changes afterwards. Two calls with no edits
        /// in between return the same instance.
        /// </summary>
        public override PlayerSeasonalRankUpdateEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        /// <summary>
        /// A message of any other type is left to the base class's generic merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayerSeasonalRankUpdateEvent) {
            return MergeFrom((PlayerSeasonalRankUpdateEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        public override Builder MergeFrom(PlayerSeasonalRankUpdateEvent other) {
          // Merging the default instance does nothing. Returning before PrepareBuilder keeps a
          // shared result shared.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerSeasonalRankUpdateEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasNewRank) {
            MergeNewRank(other.NewRank);
          }
          if (other.HasModifications) {
            MergeModifications(other.Modifications);
          }
          if (other.HasPreviousRank) {
            MergePreviousRank(other.PreviousRank);
          }
          if (other.HasNewBestRank) {
            // A present bool in other overwrites this one, while the message fields above are
            // merged through the Merge methods.
            NewBestRank = other.NewBestRank;
          }
          return this;
        }
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // Without a registry, the empty registry is used, so extensions are not recognized.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
      }
      
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class XpModification : pb::GeneratedMessageLite<XpModification, XpModification.Builder> {
      /// <summary>
      /// The constructor is private, so instances come only from DefaultInstance, parsing or the
      /// nested Builder.
      /// </summary>
      private XpModification() { }
      /// <summary>
      /// This is the shared empty breakdown, with all nine presence flags false. It fails
      /// IsInitialized because every field is required.
      /// </summary>
      private static readonly XpModification defaultInstance = new XpModification().MakeReadOnly();
      /// <summary>
      /// The names are sorted ordinally for binary search, and each index pairs with the tag at the
      /// same index in the next array. For example, "ratio" at index 7 pairs with 77 =
      /// 9&lt;&lt;3|5, a 32-bit fixed float, and "result" at index 8 pairs with 8 = 1&lt;&lt;3|0, a
      /// varint.
      /// </summary>
      private static readonly string[] _xpModificationFieldNames = new string[] { "dofusDestroyed", "dofusDestroyedXp", "fakeDofusDestroyed", "fakeDofusDestroyedXp", "newRankBonusXp", "ownDofusDestroyed", "ownDofusDestroyedXp", "ratio", "result" };
      private static readonly uint[] _xpModificationFieldTags = new uint[] { 16, 24, 32, 40, 64, 48, 56, 77, 8 };
      
      public static XpModification DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override XpModification DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override XpModification ThisMessage {
        get { return this; }
      }
  
      /// <summary>
      /// Unlike the event, this message returns no identifier.
      /// </summary>
      public override string MessageId { get { return null; } }
      
      /// <summary>
      /// Fields 1 to 8 are int32 and field 9 is a float. Each has a presence flag that decides
      /// serialization, hashing and equality.
      /// </summary>
      public const int ResultFieldNumber = 1;
      private bool hasResult;
      private int result_;
      public bool HasResult {
        get { return hasResult; }
      }
      public int Result {
        get { return result_; }
      }
      
      public const int DofusDestroyedFieldNumber = 2;
      private bool hasDofusDestroyed;
      private int dofusDestroyed_;
      public bool HasDofusDestroyed {
        get { return hasDofusDestroyed; }
      }
      public int DofusDestroyed {
        get { return dofusDestroyed_; }
      }
      
      public const int DofusDestroyedXpFieldNumber = 3;
      private bool hasDofusDestroyedXp;
      private int dofusDestroyedXp_;
      public bool HasDofusDestroyedXp {
        get { return hasDofusDestroyedXp; }
      }
      public int DofusDestroyedXp {
        get { return dofusDestroyedXp_; }
      }
      
      public const int FakeDofusDestroyedFieldNumber = 4;
      private bool hasFakeDofusDestroyed;
      private int fakeDofusDestroyed_;
      public bool HasFakeDofusDestroyed {
        get { return hasFakeDofusDestroyed; }
      }
      public int FakeDofusDestroyed {
        get { return fakeDofusDestroyed_; }
      }
      
      public const int FakeDofusDestroyedXpFieldNumber = 5;
      private bool hasFakeDofusDestroyedXp;
      private int fakeDofusDestroyedXp_;
      public bool HasFakeDofusDestroyedXp {
        get { return hasFakeDofusDestroyedXp; }
      }
      public int FakeDofusDestroyedXp {
        get { return fakeDofusDestroyedXp_; }
      }
      
      public const int OwnDofusDestroyedFieldNumber = 6;
      private bool hasOwnDofusDestroyed;
      private int ownDofusDestroyed_;
      public bool HasOwnDofusDestroyed {
        get { return hasOwnDofusDestroyed; }
      }
      public int OwnDofusDestroyed {
        get { return ownDofusDestroyed_; }
      }
      
      public const int OwnDofusDestroyedXpFieldNumber = 7;
      private bool hasOwnDofusDestroyedXp;
      private int ownDofusDestroyedXp_;
      public bool HasOwnDofusDestroyedXp {
        get { return hasOwnDofusDestroyedXp; }
      }
      public int OwnDofusDestroyedXp {
        get { return ownDofusDestroyedXp_; }
      }
      
      public const int NewRankBonusXpFieldNumber = 8;
      private bool hasNewRankBonusXp;
      private int newRankBonusXp_;
      public bool HasNewRankBonusXp {
        get { return hasNewRankBonusXp; }
      }
      public int NewRankBonusXp {
        get { return newRankBonusXp_; }
      }
      
      public const int RatioFieldNumber = 9;
      private bool hasRatio;
      private float ratio_;
      public bool HasRatio {
        get { return hasRatio; }
      }
      public float Ratio {
        get { return ratio_; }
      }
      
      /// <summary>
      /// All nine fields are required, so one missing field makes the result false. Because the
      /// event checks this for a present Modifications, one missing number here also invalidates
      /// the enclosing event.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasResult) return false;
          if (!hasDofusDestroyed) return false;
          if (!hasDofusDestroyedXp) return false;
          if (!hasFakeDofusDestroyed) return false;
          if (!hasFakeDofusDestroyedXp) return false;
          if (!hasOwnDofusDestroyed) return false;
          if (!hasOwnDofusDestroyedXp) return false;
          if (!hasNewRankBonusXp) return false;
          if (!hasRatio) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Fields are written in field-number order, with names taken by sorted index. For example,
      /// result is at index 8 and ratio at index 7.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _xpModificationFieldNames;
        if (hasResult) {
          output.WriteInt32(1, field_names[8], Result);
        }
        if (hasDofusDestroyed) {
          output.WriteInt32(2, field_names[0], DofusDestroyed);
        }
        if (hasDofusDestroyedXp) {
          output.WriteInt32(3, field_names[1], DofusDestroyedXp);
        }
        if (hasFakeDofusDestroyed) {
          output.WriteInt32(4, field_names[2], FakeDofusDestroyed);
        }
        if (hasFakeDofusDestroyedXp) {
          output.WriteInt32(5, field_names[3], FakeDofusDestroyedXp);
        }
        if (hasOwnDofusDestroyed) {
          output.WriteInt32(6, field_names[5], OwnDofusDestroyed);
        }
        if (hasOwnDofusDestroyedXp) {
          output.WriteInt32(7, field_names[6], OwnDofusDestroyedXp);
        }
        if (hasNewRankBonusXp) {
          output.WriteInt32(8, field_names[4], NewRankBonusXp);
        }
        if (hasRatio) {
          output.WriteFloat(9, field_names[7], Ratio);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// The size is cached after the first computation. With all nine fields set and every int32
      /// between 0 and 127, each int32 costs 2 bytes (tag plus one varint byte) and ratio costs 5
      /// (tag plus 4), giving 8*2+5 = 21. A negative int32 takes a 10-byte varint plus its tag, 11
      /// bytes in total.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasResult) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, Result);
          }
          if (hasDofusDestroyed) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, DofusDestroyed);
          }
          if (hasDofusDestroyedXp) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, DofusDestroyedXp);
          }
          if (hasFakeDofusDestroyed) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, FakeDofusDestroyed);
          }
          if (hasFakeDofusDestroyedXp) {
            size += pb::CodedOutputStream.ComputeInt32Size(5, FakeDofusDestroyedXp);
          }
          if (hasOwnDofusDestroyed) {
            size += pb::CodedOutputStream.ComputeInt32Size(6, OwnDofusDestroyed);
          }
          if (hasOwnDofusDestroyedXp) {
            size += pb::CodedOutputStream.ComputeInt32Size(7, OwnDofusDestroyedXp);
          }
          if (hasNewRankBonusXp) {
            size += pb::CodedOutputStream.ComputeInt32Size(8, NewRankBonusXp);
          }
          if (hasRatio) {
            size += pb::CodedOutputStream.ComputeFloatSize(9, Ratio);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// This XORs the type hash with each present field's hash, so unset fields leave the hash
      /// unchanged, matching Equals.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasResult) hash ^= result_.GetHashCode();
        if (hasDofusDestroyed) hash ^= dofusDestroyed_.GetHashCode();
        if (hasDofusDestroyedXp) hash ^= dofusDestroyedXp_.GetHashCode();
        if (hasFakeDofusDestroyed) hash ^= fakeDofusDestroyed_.GetHashCode();
        if (hasFakeDofusDestroyedXp) hash ^= fakeDofusDestroyedXp_.GetHashCode();
        if (hasOwnDofusDestroyed) hash ^= ownDofusDestroyed_.GetHashCode();
        if (hasOwnDofusDestroyedXp) hash ^= ownDofusDestroyedXp_.GetHashCode();
        if (hasNewRankBonusXp) hash ^= newRankBonusXp_.GetHashCode();
        if (hasRatio) hash ^= ratio_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Presence must match before values are compared, field by field, in number order.
      /// </summary>
      public override bool Equals(object obj) {
        XpModification other = obj as XpModification;
        if (other == null) return false;
        if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
        if (hasDofusDestroyed != other.hasDofusDestroyed || (hasDofusDestroyed && !dofusDestroyed_.Equals(other.dofusDestroyed_))) return false;
        if (hasDofusDestroyedXp != other.hasDofusDestroyedXp || (hasDofusDestroyedXp && !dofusDestroyedXp_.Equals(other.dofusDestroyedXp_))) return false;
        if (hasFakeDofusDestroyed != other.hasFakeDofusDestroyed || (hasFakeDofusDestroyed && !fakeDofusDestroyed_.Equals(other.fakeDofusDestroyed_))) return false;
        if (hasFakeDofusDestroyedXp != other.hasFakeDofusDestroyedXp || (hasFakeDofusDestroyedXp && !fakeDofusDestroyedXp_.Equals(other.fakeDofusDestroyedXp_))) return false;
        if (hasOwnDofusDestroyed != other.hasOwnDofusDestroyed || (hasOwnDofusDestroyed && !ownDofusDestroyed_.Equals(other.ownDofusDestroyed_))) return false;
        if (hasOwnDofusDestroyedXp != other.hasOwnDofusDestroyedXp || (hasOwnDofusDestroyedXp && !ownDofusDestroyedXp_.Equals(other.ownDofusDestroyedXp_))) return false;
        if (hasNewRankBonusXp != other.hasNewRankBonusXp || (hasNewRankBonusXp && !newRankBonusXp_.Equals(other.newRankBonusXp_))) return false;
        // float.Equals treats two NaN values as equal, so two breakdowns that both have a NaN
        // ratio compare equal here even though NaN == NaN is false.
        if (hasRatio != other.hasRatio || (hasRatio && !ratio_.Equals(other.ratio_))) return false;
        return true;
      }
      
      /// <summary>
      /// Each of the nine fields is passed to PrintField with its presence flag, in field-number
      /// order.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("result", hasResult, result_, writer);
        PrintField("dofusDestroyed", hasDofusDestroyed, dofusDestroyed_, writer);
        PrintField("dofusDestroyedXp", hasDofusDestroyedXp, dofusDestroyedXp_, writer);
        PrintField("fakeDofusDestroyed", hasFakeDofusDestroyed, fakeDofusDestroyed_, writer);
        PrintField("fakeDofusDestroyedXp", hasFakeDofusDestroyedXp, fakeDofusDestroyedXp_, writer);
        PrintField("ownDofusDestroyed", hasOwnDofusDestroyed, ownDofusDestroyed_, writer);
        PrintField("ownDofusDestroyedXp", hasOwnDofusDestroyedXp, ownDofusDestroyedXp_, writer);
        PrintField("newRankBonusXp", hasNewRankBonusXp, newRankBonusXp_, writer);
        PrintField("ratio", hasRatio, ratio_, writer);
      }
      
      #region Static Parse Methods
      /// <summary>
      /// Every overload creates a builder, merges the input, casts back to this Builder type and
      /// calls BuildParsed. BuildParsed rejects a breakdown that lacks any of the nine required
      /// fields.
      /// </summary>
      public static XpModification ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static XpModification ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static XpModification ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static XpModification ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static XpModification ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static XpModification ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited overloads read a varint length prefix before the message body.
      /// </summary>
      public static XpModification ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static XpModification ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static XpModification ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static XpModification ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// This returns the same instance. Whether the message may be changed is tracked by the
      /// builder's flag, not by the message.
      /// </summary>
      private XpModification MakeReadOnly() {
        return this;
      }
      #endregion
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The builder starts out sharing this message, and nothing is copied until its first change.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(XpModification prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<XpModification, Builder> {
        /// <summary>
        /// This pair is the copy-on-write state. While resultIsReadOnly is true, result may be
        /// shared and must not be written.
        /// </summary>
        private bool resultIsReadOnly;
        private XpModification result;
        /// <summary>
        /// A new builder starts from the shared, empty default breakdown.
        /// </summary>
        public Builder() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// The prototype is shared, not copied, until PrepareBuilder runs for the first edit.
        /// </summary>
        internal Builder(XpModification cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// This allocates a private copy before the first write. The flag is cleared before
        /// MergeFrom(original), so the nested call does not copy again.
        /// </summary>
        private XpModification PrepareBuilder() {
          if (resultIsReadOnly) {
            XpModification original = result;
            result = new XpModification();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Base-class writes through MessageBeingBuilt always reach a private copy, never the
        /// shared instance.
        /// </summary>
        protected override XpModification MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Clearing returns to the shared default instance without allocating, and leaves
        /// previously built messages untouched.
        /// </summary>
        public override Builder Clear() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
      }
      /// <summary>
      /// Reading the outer class's static Descriptor makes its static initialization run before
      /// this message is first used.
      /// </summary>
      static XpModification() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }
}
#endregion


}

#endregion Designer generated code
