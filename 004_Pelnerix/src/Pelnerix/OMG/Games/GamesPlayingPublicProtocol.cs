/*
 * Defines the wire messages for playing a card: a command with a required card id and two optional
 * locations, a success event with no fields, and an error event with a required card id and an
 * optional Uuid error. Messages are not changed once built and are assembled through a nested
 * Builder, which copies its result on the first write while that result may still be shared.
 * Parsing goes ParseFrom, then a new Builder, then MergeFrom reading tags from a coded stream,
 * then BuildParsed. Writing reads SerializedSize and then WriteTo, which emits only fields whose
 * has-flag is set. Each message type reads the shared Descriptor in its static constructor and
 * returns a fixed MessageId string.
 */
using pb = global::Google.ProtocolBuffers;
using Google.ProtocolBuffers;

namespace Pelnerix.OMG.Games {
  #region Messages
  public static partial class GamesPlayingPublicProtocol {
    #region Static variables
    /// <summary>
    /// Only the static constructor below assigns this field, and it sets it to null. The message
    /// static constructors read it through ReferenceEquals, which makes this outer class initialize
    /// before they do.
    /// </summary>
    internal static readonly object Descriptor;
    static GamesPlayingPublicProtocol() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    /// <summary>
    /// The body is empty, so calling it leaves the registry unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayCardCmd : GeneratedMessageLite<PlayCardCmd, PlayCardCmd.Builder> {
      private PlayCardCmd() { }
      /// <summary>
      /// A shared instance with no fields set. Builders start from it, and merging it into a
      /// builder does nothing.
      /// </summary>
      private static readonly PlayCardCmd defaultInstance = new PlayCardCmd().MakeReadOnly();
      /// <summary>
      /// BinarySearch in MergeFrom needs these names in ordinal sorted order, and it uses the found
      /// index into _playCardCmdFieldTags. Both arrays must therefore stay sorted and in step.
      /// </summary>
      private static readonly string[] _playCardCmdFieldNames = new string[] { "cardId", "location", "secondaryLocation" };
      /// <summary>
      /// Each tag is the field number shifted left by three, plus the wire type: cardId is
      /// 1&lt;&lt;3|0 = 8 (varint), location is 2&lt;&lt;3|2 = 18 (length-delimited) and
      /// secondaryLocation is 3&lt;&lt;3|2 = 26.
      /// </summary>
      private static readonly uint[] _playCardCmdFieldTags = new uint[] { 8, 18, 26 };
      public const string _messageId = "acc9b7f1-9f11-4aba-9adb-6ed266d2f1eb";
      static PlayCardCmd() {
        // Reading the outer class's static field makes the runtime run
        // GamesPlayingPublicProtocol's static constructor first. The comparison result itself is
        // discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      public static PlayCardCmd DefaultInstance {
        get { return defaultInstance; }
      }
      public override PlayCardCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      protected override PlayCardCmd ThisMessage {
        get { return this; }
      }
      public override string MessageId {
        get { return _messageId; }
      }
      public const int CardIdFieldNumber = 1;
      /// <summary>
      /// The flag tells "never set" apart from "set to 0". Only flagged fields are written,
      /// counted, hashed or compared.
      /// </summary>
      private bool hasCardId;
      private int cardId_;
      public bool HasCardId {
        get { return hasCardId; }
      }
      public int CardId {
        get { return cardId_; }
      }
      public const int LocationFieldNumber = 2;
      private bool hasLocation;
      private global::Pelnerix.OMG.Games.Common.Location location_;
      public bool HasLocation {
        get { return hasLocation; }
      }
      public global::Pelnerix.OMG.Games.Common.Location Location {
        // When the field is unset, this returns Location.DefaultInstance rather than null. Check
        // HasLocation to tell an unset location from a default one.
        get { return location_ ?? global::Pelnerix.OMG.Games.Common.Location.DefaultInstance; }
      }
      public const int SecondaryLocationFieldNumber = 3;
      private bool hasSecondaryLocation;
      private global::Pelnerix.OMG.Games.Common.Location secondaryLocation_;
      public bool HasSecondaryLocation {
        get { return hasSecondaryLocation; }
      }
      public global::Pelnerix.OMG.Games.Common.Location SecondaryLocation {
        get { return secondaryLocation_ ?? global::Pelnerix.OMG.Games.Common.Location.DefaultInstance; }
      }
      /// <summary>
      /// cardId is required, so a message without it is not initialized even if both locations are
      /// set. The locations are optional, but a location that is present must itself be
      /// initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasCardId) return false;
          if (HasLocation) {
            if (!Location.IsInitialized) return false;
          }
          if (HasSecondaryLocation) {
            if (!SecondaryLocation.IsInitialized) return false;
          }
          return true;
        }
      }
      /// <summary>
      /// Fields are written in field-number order, and each only when its flag is set. Reading
      /// SerializedSize first fills memoizedSerializedSize as a side effect.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _playCardCmdFieldNames;
        if (hasCardId) {
          output.WriteInt32(1, field_names[0], CardId);
        }
        if (hasLocation) {
          output.WriteMessage(2, field_names[1], Location);
        }
        if (hasSecondaryLocation) {
          output.WriteMessage(3, field_names[2], SecondaryLocation);
        }
      }
      /// <summary>
      /// -1 means "not computed yet"; a real size is zero or more, so it can't be mistaken for one.
      /// Once computed, the size is returned without recounting.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          // Example: with only cardId = 5 set, the field costs one tag byte (8) plus one varint
          // byte, so the size is 2. A negative cardId takes a ten-byte varint.
          size = 0;
          if (hasCardId) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, CardId);
          }
          if (hasLocation) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, Location);
          }
          if (hasSecondaryLocation) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, SecondaryLocation);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Starts from the type's hash and XORs in each set field, so unset fields add nothing.
      /// Example: with only cardId = 5 set, the hash is typeHash ^ 5, because an int hashes to its
      /// own value.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasCardId) hash ^= cardId_.GetHashCode();
        if (hasLocation) hash ^= location_.GetHashCode();
        if (hasSecondaryLocation) hash ^= secondaryLocation_.GetHashCode();
        return hash;
      }
      /// <summary>
      /// Two messages are equal only when the same fields are flagged and each flagged value
      /// matches. A cardId set to 0 is therefore not equal to a cardId left unset.
      /// </summary>
      public override bool Equals(object obj) {
        PlayCardCmd other = obj as PlayCardCmd;
        if (other == null) return false;
        if (hasCardId != other.hasCardId || (hasCardId && !cardId_.Equals(other.cardId_))) return false;
        if (hasLocation != other.hasLocation || (hasLocation && !location_.Equals(other.location_))) return false;
        if (hasSecondaryLocation != other.hasSecondaryLocation || (hasSecondaryLocation && !secondaryLocation_.Equals(other.secondaryLocation_))) return false;
        return true;
      }
      /// <summary>
      /// Prints in field-number order. Each field's flag goes in with the raw backing value, not
      /// with the defaulting getter.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("cardId", hasCardId, cardId_, writer);
        PrintField("location", hasLocation, location_, writer);
        PrintField("secondaryLocation", hasSecondaryLocation, secondaryLocation_, writer);
      }
      /// <summary>
      /// Each ParseFrom overload creates a fresh builder, merges the input and finishes with
      /// BuildParsed. The overloads that take a registry pass it along to the merge.
      /// </summary>
      public static PlayCardCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static PlayCardCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayCardCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static PlayCardCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayCardCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static PlayCardCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix and then only that many bytes, so several messages can follow
      /// one another on one stream.
      /// </summary>
      public static PlayCardCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static PlayCardCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static PlayCardCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static PlayCardCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance unchanged. The message stays unchanged because the builder marks
      /// the result read-only and copies it before any later write.
      /// </summary>
      private PlayCardCmd MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance as read-only and copies it only on its first change,
      /// so this message is not altered.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayCardCmd prototype) {
        return new Builder(prototype);
      }
      #region Builder
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : GeneratedBuilderLite<PlayCardCmd, Builder> {
        #region MergeFrom(IMessageLite other)
        /// <summary>
        /// A message of another type is handed to the base class merge.
        /// </summary>
        public override Builder MergeFrom(IMessageLite other) {
          if (other is PlayCardCmd) {
            return MergeFrom((PlayCardCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Merging the default instance returns at once, skipping the copy in PrepareBuilder.
        /// cardId is overwritten, while each location goes through its Merge method, which merges
        /// into an existing non-default location.
        /// </summary>
        public override Builder MergeFrom(PlayCardCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.PlayCardCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasCardId) {
            CardId = other.CardId;
          }
          if (other.HasLocation) {
            MergeLocation(other.Location);
          }
          if (other.HasSecondaryLocation) {
            MergeSecondaryLocation(other.SecondaryLocation);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tag by tag until ReadTag returns false or an end-group tag appears. Tags this
        /// message doesn't know go to ParseUnknownField instead of raising an error.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Tag 0 with a name means the stream reports fields by name. The name is mapped to its
            // tag through the sorted name array: for example, "location" is found at index 1,
            // giving tag 18. A name that isn't found is passed to ParseUnknownField.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playCardCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playCardCmdFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // A tag of 0 reaching here came with no name. Field number 0 is not valid on the
              // wire, so parsing stops with an exception.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was read as a group inside an enclosing
                // message, so control returns to that caller here.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // ReadInt32 writes straight into the backing field through ref, and its return
                // value becomes the has-flag.
                result.hasCardId = input.ReadInt32(ref result.cardId_);
                break;
              }
              case 18: {
                // The sub-builder is seeded with the current location when one is set. A location
                // that appears twice in the stream is then merged with the earlier one instead of
                // replacing it.
                global::Pelnerix.OMG.Games.Common.Location.Builder subBuilder = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder();
                if (result.hasLocation) {
                  subBuilder.MergeFrom(Location);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // BuildPartial lets parsing go on with an incomplete nested location; the outer
                // IsInitialized checks nested locations when they are present.
                Location = subBuilder.BuildPartial();
                break;
              }
              case 26: {
                // The same merge-on-repeat handling as tag 18, applied to the second location.
                global::Pelnerix.OMG.Games.Common.Location.Builder subBuilder = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder();
                if (result.hasSecondaryLocation) {
                  subBuilder.MergeFrom(SecondaryLocation);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                SecondaryLocation = subBuilder.BuildPartial();
                break;
              }
            }
          }
          
          
          return this;
        }
        #endregion
        
        #region HasCardId
        public bool HasCardId {
          get { return result.hasCardId; }
        }
        public int CardId {
          get { return result.CardId; }
          set { SetCardId(value); }
        }
        /// <summary>
        /// PrepareBuilder runs before the write so that a shared result is copied first. Setting 0
        /// still sets the flag.
        /// </summary>
        public Builder SetCardId(int value) {
          PrepareBuilder();
          result.hasCardId = true;
          result.cardId_ = value;
          return this;
        }
        /// <summary>
        /// Clears the flag and zeroes the value. Until cardId is set again, it is not written and
        /// IsInitialized returns false.
        /// </summary>
        public Builder ClearCardId() {
          PrepareBuilder();
          result.hasCardId = false;
          result.cardId_ = 0;
          return this;
        }
        #endregion
        #region HasLocation
        public bool HasLocation {
          get { return result.hasLocation; }
        }
        public global::Pelnerix.OMG.Games.Common.Location Location {
          get { return result.Location; }
          set { SetLocation(value); }
        }
        /// <summary>
        /// A null value is rejected; use ClearLocation to unset the field.
        /// </summary>
        public Builder SetLocation(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasLocation = true;
          result.location_ = value;
          return this;
        }
        /// <summary>
        /// Stores the result of builderForValue.Build(), not the builder itself.
        /// </summary>
        public Builder SetLocation(global::Pelnerix.OMG.Games.Common.Location.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasLocation = true;
          result.location_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// If no location is set, or the current one is the shared default instance, value is
        /// stored as it is. Otherwise a new location is built from the current one merged with
        /// value. Either way the flag ends up set.
        /// </summary>
        public Builder MergeLocation(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasLocation &&
              result.location_ != global::Pelnerix.OMG.Games.Common.Location.DefaultInstance) {
            result.location_ =
              global::Pelnerix.OMG.Games.Common.Location.CreateBuilder(result.location_).MergeFrom(value).BuildPartial();
          } else {
            result.location_ = value;
          }
          result.hasLocation = true;
          return this;
        }
        /// <summary>
        /// With the backing field null, the Location getter again returns the default instance.
        /// </summary>
        public Builder ClearLocation() {
          PrepareBuilder();
          result.hasLocation = false;
          result.location_ = null;
          return this;
        }
        #endregion
        #region HasSecondaryLocation
        public bool HasSecondaryLocation {
          get { return result.hasSecondaryLocation; }
        }
        public global::Pelnerix.OMG.Games.Common.Location SecondaryLocation {
          get { return result.SecondaryLocation; }
          set { SetSecondaryLocation(value); }
        }
        /// <summary>
        /// Like SetLocation: null is rejected and the flag is set.
        /// </summary>
        public Builder SetSecondaryLocation(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasSecondaryLocation = true;
          result.secondaryLocation_ = value;
          return this;
        }
        /// <summary>
        /// Stores the built message, not the builder.
        /// </summary>
        public Builder SetSecondaryLocation(global::Pelnerix.OMG.Games.Common.Location.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasSecondaryLocation = true;
          result.secondaryLocation_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Stores value when nothing or only the default instance is held. Otherwise it merges
        /// value into a copy of the current secondary location.
        /// </summary>
        public Builder MergeSecondaryLocation(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasSecondaryLocation &&
              result.secondaryLocation_ != global::Pelnerix.OMG.Games.Common.Location.DefaultInstance) {
            result.secondaryLocation_ =
              global::Pelnerix.OMG.Games.Common.Location.CreateBuilder(result.secondaryLocation_).MergeFrom(value).BuildPartial();
          } else {
            result.secondaryLocation_ = value;
          }
          result.hasSecondaryLocation = true;
          return this;
        }
        /// <summary>
        /// Once cleared, SecondaryLocation reads as Location.DefaultInstance and is left out of
        /// writing, hashing and equality.
        /// </summary>
        public Builder ClearSecondaryLocation() {
          PrepareBuilder();
          result.hasSecondaryLocation = false;
          result.secondaryLocation_ = null;
          return this;
        }
        #endregion
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts on the shared default instance marked read-only, so no new message is created
        /// until the first change.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Wraps the given message without copying it; the first write through this builder makes
        /// the copy.
        /// </summary>
        internal Builder(PlayCardCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// True while result may be shared: the default instance, a prototype, or a message already
        /// returned by BuildPartial. Every mutator calls PrepareBuilder, which copies the result
        /// before writing.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayCardCmd result;
        /// <summary>
        /// Makes a blank message and clears the flag before MergeFrom(original). The PrepareBuilder
        /// call inside MergeFrom then finds the flag false and does not recurse. If original is the
        /// default instance, MergeFrom returns at once and leaves the blank message.
        /// </summary>
        private PlayCardCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayCardCmd original = result;
            result = new PlayCardCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        /// <summary>
        /// Goes through PrepareBuilder, so the base class receives a private copy that it may
        /// change.
        /// </summary>
        protected override PlayCardCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        /// <summary>
        /// Points back at the shared default instance instead of clearing fields one by one.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A read-only result can be shared by both builders. A private result is copied into a new
        /// builder instead, so the two builders never write to the same message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        public override PlayCardCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.PlayCardCmd.DefaultInstance; }
        }
        /// <summary>
        /// Marks the result read-only before handing it out, so any later setter on this builder
        /// copies first and the returned message stays as it was. A second call with no changes in
        /// between returns the same instance.
        /// </summary>
        public override PlayCardCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
      }
      #endregion
    }
    
    /// <summary>
    /// Success event with no fields. Every instance serializes to zero bytes, reports itself
    /// initialized and equals any other instance of its type.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class PlayCardSuccessEvent : GeneratedMessageLite<PlayCardSuccessEvent, PlayCardSuccessEvent.Builder> {
      private static readonly PlayCardSuccessEvent defaultInstance = new PlayCardSuccessEvent().MakeReadOnly();
      /// <summary>
      /// Both arrays are empty, so a by-name lookup in MergeFrom never finds a match.
      /// </summary>
      private static readonly string[] _playCardSuccessEventFieldNames = new string[] { };
      private static readonly uint[] _playCardSuccessEventFieldTags = new uint[] { };
      private int memoizedSerializedSize = -1;
      public const string _messageId = "a0b2a92b-946d-4af6-9464-0a0f121b1339";
      
      private PlayCardSuccessEvent() { }
      
      static PlayCardSuccessEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      
      public static PlayCardSuccessEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayCardSuccessEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override PlayCardSuccessEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      /// <summary>
      /// Nothing is written, because the message has no fields. Reading SerializedSize only stores
      /// 0 in the cache.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
      }
      /// <summary>
      /// The size is always 0. It is cached the same way as in the command message, with -1 meaning
      /// "not yet computed".
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// The hash is the type's hash alone, which matches Equals treating every instance as equal.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Any non-null PlayCardSuccessEvent is equal to this one; null or another type is not.
      /// </summary>
      public override bool Equals(object obj) {
        PlayCardSuccessEvent other = obj as PlayCardSuccessEvent;
        if (other == null) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      public static PlayCardSuccessEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static PlayCardSuccessEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayCardSuccessEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static PlayCardSuccessEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayCardSuccessEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static PlayCardSuccessEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static PlayCardSuccessEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static PlayCardSuccessEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static PlayCardSuccessEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static PlayCardSuccessEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private PlayCardSuccessEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayCardSuccessEvent prototype) {
        return new Builder(prototype);
      }
      
      #region Builder
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : GeneratedBuilderLite<PlayCardSuccessEvent, Builder> {
        private bool resultIsReadOnly;
        private PlayCardSuccessEvent result;
        
        /// <summary>
        /// Begins on the shared default instance, marked read-only, as in the command's builder.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(PlayCardSuccessEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// The same copy-on-first-write as in the command's builder. MergeFrom returns at once for
        /// the default instance, leaving the blank copy.
        /// </summary>
        private PlayCardSuccessEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayCardSuccessEvent original = result;
            result = new PlayCardSuccessEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override PlayCardSuccessEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// Shares a read-only result; a private result is copied into a new builder instead.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override PlayCardSuccessEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.PlayCardSuccessEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks the result read-only before returning it, so later use of this builder copies
        /// first.
        /// </summary>
        public override PlayCardSuccessEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(IMessageLite other) {
          if (other is PlayCardSuccessEvent) {
            return MergeFrom((PlayCardSuccessEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// There are no fields to copy. For any instance other than the default, PrepareBuilder
        /// still runs, so the result becomes private.
        /// </summary>
        public override Builder MergeFrom(PlayCardSuccessEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.PlayCardSuccessEvent.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// With no fields defined, every tag other than 0 or an end-group tag goes to
        /// ParseUnknownField. Named fields always miss the empty name array, so they are passed on
        /// as unknown too.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playCardSuccessEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playCardSuccessEventFieldTags[field_ordinal];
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
      #endregion
      
    }
    
    public sealed partial class PlayCardErrorEvent : GeneratedMessageLite<PlayCardErrorEvent, PlayCardErrorEvent.Builder> {
      /// <summary>
      /// Shared instance with no fields set; the Error getter on it returns Uuid.DefaultInstance.
      /// </summary>
      private static readonly PlayCardErrorEvent defaultInstance = new PlayCardErrorEvent().MakeReadOnly();
      /// <summary>
      /// "cardId" sorts before "error" ordinally, as the BinarySearch by name requires. The tags
      /// follow the same layout as the command: 1&lt;&lt;3|0 = 8 and 2&lt;&lt;3|2 = 18.
      /// </summary>
      private static readonly string[] _playCardErrorEventFieldNames = new string[] { "cardId", "error" };
      private static readonly uint[] _playCardErrorEventFieldTags = new uint[] { 8, 18 };
      private int memoizedSerializedSize = -1;
      public const string _messageId = "618fcf16-d175-4b4e-a2b6-02e365692426";
      
      private PlayCardErrorEvent() { }
      
      static PlayCardErrorEvent() {
        // Forces the outer class to initialize first, as in the other two messages.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      
      public static PlayCardErrorEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayCardErrorEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override PlayCardErrorEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int CardIdFieldNumber = 1;
      /// <summary>
      /// The has-flag for the required card id; IsInitialized fails while it is false.
      /// </summary>
      private bool hasCardId;
      private int cardId_;
      public bool HasCardId {
        get { return hasCardId; }
      }
      public int CardId {
        get { return cardId_; }
      }
      
      public const int ErrorFieldNumber = 2;
      private bool hasError;
      private global::Pelnerix.Spin.CommonMessages.Uuid error_;
      public bool HasError {
        get { return hasError; }
      }
      /// <summary>
      /// Returns Uuid.DefaultInstance when no error is set. Check HasError to tell an unset error
      /// from a default one.
      /// </summary>
      public global::Pelnerix.Spin.CommonMessages.Uuid Error {
        get { return error_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }
      
      /// <summary>
      /// cardId is required. error is optional, but when present it must itself be initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasCardId) return false;
          if (HasError) {
            if (!Error.IsInitialized) return false;
          }
          return true;
        }
      }
      /// <summary>
      /// Writes cardId, then error, each only when flagged, in field-number order.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _playCardErrorEventFieldNames;
        if (hasCardId) {
          output.WriteInt32(1, field_names[0], CardId);
        }
        if (hasError) {
          output.WriteMessage(2, field_names[1], Error);
        }
      }
      /// <summary>
      /// Example: with only cardId = 5 set, the size is 2 bytes. A set error adds one tag byte, a
      /// varint length and the Uuid's own serialized size.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasCardId) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, CardId);
          }
          if (hasError) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, Error);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// XORs the type's hash with each set field's hash. The error part uses the Error getter,
      /// which returns the default Uuid if the backing field is null.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasCardId) hash ^= cardId_.GetHashCode();
        if (hasError) hash ^= Error.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Equal only when both messages flag the same fields and the flagged values match, with
      /// error compared through its backing field.
      /// </summary>
      public override bool Equals(object obj) {
        PlayCardErrorEvent other = obj as PlayCardErrorEvent;
        if (other == null) return false;
        if (hasCardId != other.hasCardId || (hasCardId && !cardId_.Equals(other.cardId_))) return false;
        if (hasError != other.hasError || (hasError && !error_.Equals(other.error_))) return false;
        return true;
      }
      
      /// <summary>
      /// Prints cardId and error, in field-number order, each passed with its has-flag and raw
      /// backing value.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("cardId", hasCardId, cardId_, writer);
        PrintField("error", hasError, error_, writer);
      }
      /// <summary>
      /// Each overload builds through CreateBuilder, merges the input and finishes with
      /// BuildParsed, as the command does.
      /// </summary>
      public static PlayCardErrorEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static PlayCardErrorEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayCardErrorEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static PlayCardErrorEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayCardErrorEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static PlayCardErrorEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads one length-prefixed message, so callers can read messages one after another from a
      /// shared stream.
      /// </summary>
      public static PlayCardErrorEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static PlayCardErrorEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Parses straight from a coded input stream, using an empty extension registry through the
      /// builder's single-argument MergeFrom.
      /// </summary>
      public static PlayCardErrorEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
    }
    #endregion
  }
  #endregion
  
}
