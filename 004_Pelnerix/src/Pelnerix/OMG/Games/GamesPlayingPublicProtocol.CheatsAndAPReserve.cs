/*
 * Defines the wire messages for three game commands on the lite protocol-buffers runtime. The draw
 * command carries a card id and an opponent flag, the play command carries a card id plus one
 * required and one optional Location, and the AP-reserve command has no fields. A message is
 * changed only through its nested Builder, which keeps a private result instance and copies it
 * before the first write, so built and default instances are left untouched. Parsing creates a
 * fresh Builder, and its MergeFrom loop maps each wire tag to a field; WriteTo and SerializedSize
 * emit and measure the same fields under the same tags.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  #region Messages
  public static partial class GamesPlayingPublicProtocol {
    public sealed partial class CheatingDrawCardCmd : pb::GeneratedMessageLite<CheatingDrawCardCmd, CheatingDrawCardCmd.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<CheatingDrawCardCmd, Builder> {

        /// <summary>
        /// The base class reads the message through PrepareBuilder, so it always gets this
        /// builder's own writable instance, never the shared read-only one.
        /// </summary>
        protected override CheatingDrawCardCmd MessageBeingBuilt {
          get {
            return PrepareBuilder();
          }
        }

        /// <summary>
        /// Clearing points back at the shared default instance and marks it read-only instead of
        /// resetting fields one by one; the next setter copies it before writing.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result can be shared with the clone because both builders copy before any
        /// write. A writable result must be copied through MergeFrom, or edits made through one
        /// builder would show up in the other.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          
          return new Builder().MergeFrom(result);
        }

        public override CheatingDrawCardCmd DefaultInstanceForType {
          get {
            return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.CheatingDrawCardCmd.DefaultInstance;
          }
        }

        /// <summary>
        /// Returns the current result and flags it read-only, so a later setter on this builder
        /// copies first and the returned message keeps its values. No required-field check runs
        /// here, so the returned message may lack required fields.
        /// </summary>
        public override CheatingDrawCardCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Only messages of this exact type are merged field by field here; any other message is
        /// handed to the base class implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CheatingDrawCardCmd) {
            return MergeFrom((CheatingDrawCardCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(CheatingDrawCardCmd other) {
          // Merging the shared default instance returns early, before PrepareBuilder, so it
          // neither copies the result nor changes any value.
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.CheatingDrawCardCmd.DefaultInstance) return this;
          PrepareBuilder();
          // Only fields that other has set are copied, and each goes through the public setter, so
          // the presence flag is set together with the value. A field unset in other keeps this
          // builder's value.
          if (other.HasTradingCardId) {
            TradingCardId = other.TradingCardId;
          }
          if (other.HasOpponent) {
            Opponent = other.Opponent;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until the stream reports no more input. Known tags fill the result directly,
        /// tag 0 is rejected as invalid, and an end-group tag ends the merge early so an enclosing
        /// group parse can continue.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A tag of 0 with a field name means the input identified the field by name. The name
            // is looked up in the sorted name table and replaced by the tag at the same index; an
            // unknown name is passed to ParseUnknownField and skipped.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_cheatingDrawCardCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _cheatingDrawCardCmdFieldTags[field_ordinal];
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
              // Tag 8 is field 1 with wire type 0 (varint), (1 << 3) | 0. The read writes the
              // value straight into the field by ref and returns the presence flag.
              case 8: {
                result.hasTradingCardId = input.ReadUInt32(ref result.tradingCardId_);
                break;
              }
              // Tag 16 is field 2 as a varint, (2 << 3) | 0 = 16; a bool is sent as a varint.
              case 16: {
                result.hasOpponent = input.ReadBool(ref result.opponent_);
                break;
              }
            }
          }
          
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
        /// <summary>
        /// Each setter calls PrepareBuilder first so the write lands on this builder's own copy,
        /// then sets the presence flag and the value together. Each Clear method resets both,
        /// leaving 0 or false as the stored value.
        /// </summary>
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
        
        public bool HasOpponent {
          get { return result.hasOpponent; }
        }
        public bool Opponent {
          get { return result.Opponent; }
          set { SetOpponent(value); }
        }
        public Builder SetOpponent(bool value) {
          PrepareBuilder();
          result.hasOpponent = true;
          result.opponent_ = value;
          return this;
        }
        public Builder ClearOpponent() {
          PrepareBuilder();
          result.hasOpponent = false;
          result.opponent_ = false;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class CheatingPlayCardCmd : pb::GeneratedMessageLite<CheatingPlayCardCmd, CheatingPlayCardCmd.Builder> {
      /// <summary>
      /// Shared message with no fields set; every new Builder and every Clear starts from it, and
      /// builders copy it before writing.
      /// </summary>
      private static readonly CheatingPlayCardCmd defaultInstance = new CheatingPlayCardCmd().MakeReadOnly();
      /// <summary>
      /// Names are kept in ordinal sort order because the parser looks them up with
      /// Array.BinarySearch. The tag at the same index in the next array belongs to each name, so
      /// the two arrays must always be reordered together.
      /// </summary>
      private static readonly string[] _cheatingPlayCardCmdFieldNames = new string[] { "location", "secondaryLocation", "tradingCardId" };
      /// <summary>
      /// Each tag is (field number &lt;&lt; 3) | wire type. tradingCardId is field 1 as a varint,
      /// giving 8; location is field 2 length-delimited, (2 &lt;&lt; 3) | 2 = 18; secondaryLocation
      /// is field 3, (3 &lt;&lt; 3) | 2 = 26.
      /// </summary>
      private static readonly uint[] _cheatingPlayCardCmdFieldTags = new uint[] { 18, 26, 8 };
      #region Constructors

      /// <summary>
      /// Private, so outside code can create instances only through the Builder and the parse
      /// methods.
      /// </summary>
      private CheatingPlayCardCmd() {
      }

      static CheatingPlayCardCmd() {
        // Reading the outer class's Descriptor property runs that class's static initialization
        // before this message is first used; the comparison result itself is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      #endregion


      public static CheatingPlayCardCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override CheatingPlayCardCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override CheatingPlayCardCmd ThisMessage {
        get { return this; }
      }
      
      /// <summary>
      /// Fixed identifier string returned by MessageId; it does not depend on any field value.
      /// </summary>
      public const string _messageId = "139111af-984a-41d7-9361-6ac5c29da81f";
      public override string MessageId {
        get { return _messageId; }
      }
      
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<CheatingPlayCardCmd, Builder> {
        /// <summary>
        /// True while result may be shared with others: the default instance, a prototype, or a
        /// message already returned by BuildPartial. PrepareBuilder must run before any write while
        /// this flag is set.
        /// </summary>
        private bool resultIsReadOnly;
        private CheatingPlayCardCmd result;

        /// <summary>
        /// Both constructors start read-only and share their result, so creating a builder copies
        /// nothing until the first change.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(CheatingPlayCardCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// Copy-on-write step. When result is shared, a fresh empty message replaces it and the old
        /// message's set fields are merged in. resultIsReadOnly is cleared before MergeFrom runs,
        /// because MergeFrom calls PrepareBuilder again and would otherwise recurse without end.
        /// For the default instance, MergeFrom returns at once, leaving an empty writable message.
        /// </summary>
        private CheatingPlayCardCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            CheatingPlayCardCmd original = result;
            result = new CheatingPlayCardCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        
        /// <summary>
        /// Delegates to the message's own check, so a builder reports exactly the required-field
        /// rule of the built message.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override CheatingPlayCardCmd MessageBeingBuilt {
          get {
            return PrepareBuilder();
          }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        [global::System.CLSCompliant(false)]
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          
          return new Builder().MergeFrom(result);
        }

        public override CheatingPlayCardCmd DefaultInstanceForType {
          get {
            return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.CheatingPlayCardCmd.DefaultInstance;
          }
        }

        public override CheatingPlayCardCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CheatingPlayCardCmd) {
            return MergeFrom((CheatingPlayCardCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(CheatingPlayCardCmd other) {
          // Sub-message fields go through MergeLocation and MergeSecondaryLocation instead of the
          // setters, so a Location already present here is combined with the incoming one rather
          // than replaced.
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.CheatingPlayCardCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasTradingCardId) {
            TradingCardId = other.TradingCardId;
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
        /// Same tag loop as the draw command, with two length-delimited Location fields added after
        /// the varint card id.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_cheatingPlayCardCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _cheatingPlayCardCmdFieldTags[field_ordinal];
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
                result.hasTradingCardId = input.ReadUInt32(ref result.tradingCardId_);
                break;
              }
              // Tag 18 carries a Location. When one is already present, the sub-builder is seeded
              // with it, so a field that appears twice in the input is merged. The merged value is
              // stored through BuildPartial, so no required-field check runs at this point.
              case 18: {
                global::Pelnerix.OMG.Games.Common.Location.Builder subBuilder = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder();
                if (result.hasLocation) {
                  subBuilder.MergeFrom(Location);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                Location = subBuilder.BuildPartial();
                break;
              }
              // Tag 26 gets the same merge-on-repeat handling for the optional secondary Location.
              case 26: {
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
        
        public bool HasLocation {
          get { return result.hasLocation; }
        }
        public global::Pelnerix.OMG.Games.Common.Location Location {
          get { return result.Location; }
          set { SetLocation(value); }
        }
        /// <summary>
        /// Null is rejected before PrepareBuilder runs, so a failed call leaves the builder and its
        /// flags unchanged.
        /// </summary>
        public Builder SetLocation(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasLocation = true;
          result.location_ = value;
          return this;
        }
        /// <summary>
        /// Stores the result of builderForValue.Build(), not the builder itself, and sets the
        /// presence flag like the other overload.
        /// </summary>
        public Builder SetLocation(global::Pelnerix.OMG.Games.Common.Location.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasLocation = true;
          result.location_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// When a non-default Location is already present, the two are combined through a Location
        /// builder seeded with the current value. Otherwise value is stored by reference as it is.
        /// Either way hasLocation ends up true.
        /// </summary>
        public Builder MergeLocation(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasLocation &&
              result.location_ != global::Pelnerix.OMG.Games.Common.Location.DefaultInstance) {
            result.location_ = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder(result.location_).MergeFrom(value).BuildPartial();
          } else {
            result.location_ = value;
          }
          result.hasLocation = true;
          return this;
        }
        /// <summary>
        /// Stores null; the Location getter then returns Location.DefaultInstance, so readers never
        /// get null back.
        /// </summary>
        public Builder ClearLocation() {
          PrepareBuilder();
          result.hasLocation = false;
          result.location_ = null;
          return this;
        }
        
        public bool HasSecondaryLocation {
          get { return result.hasSecondaryLocation; }
        }
        public global::Pelnerix.OMG.Games.Common.Location SecondaryLocation {
          get { return result.SecondaryLocation; }
          set { SetSecondaryLocation(value); }
        }
        public Builder SetSecondaryLocation(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasSecondaryLocation = true;
          result.secondaryLocation_ = value;
          return this;
        }
        public Builder SetSecondaryLocation(global::Pelnerix.OMG.Games.Common.Location.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasSecondaryLocation = true;
          result.secondaryLocation_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Same combine-or-replace rule as MergeLocation, applied to the optional secondary
        /// Location.
        /// </summary>
        public Builder MergeSecondaryLocation(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasSecondaryLocation &&
              result.secondaryLocation_ != global::Pelnerix.OMG.Games.Common.Location.DefaultInstance) {
            result.secondaryLocation_ = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder(result.secondaryLocation_).MergeFrom(value).BuildPartial();
          } else {
            result.secondaryLocation_ = value;
          }
          result.hasSecondaryLocation = true;
          return this;
        }
        public Builder ClearSecondaryLocation() {
          PrepareBuilder();
          result.hasSecondaryLocation = false;
          result.secondaryLocation_ = null;
          return this;
        }
      }
      #endregion
      
      /// <summary>
      /// Proto field numbers used by WriteTo and SerializedSize; the parser works with the derived
      /// tags instead.
      /// </summary>
      public const int TradingCardIdFieldNumber = 1;
      private bool hasTradingCardId;
      private uint tradingCardId_;
      public bool HasTradingCardId {
        get { return hasTradingCardId; }
      }
      [global::System.CLSCompliant(false)]
      public uint TradingCardId {
        get { return tradingCardId_; }
      }
      
      public const int LocationFieldNumber = 2;
      private bool hasLocation;
      private global::Pelnerix.OMG.Games.Common.Location location_;
      public bool HasLocation {
        get { return hasLocation; }
      }
      /// <summary>
      /// After a clear, or before any set, location_ is null and this getter substitutes
      /// Location.DefaultInstance. Use HasLocation to tell an empty Location from a missing one.
      /// </summary>
      public global::Pelnerix.OMG.Games.Common.Location Location {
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
      /// Card id and Location are required, and the Location must itself be initialized. The
      /// secondary Location is optional but is checked when present. For example, a message with a
      /// card id and no Location reports false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasTradingCardId) return false;
          if (!hasLocation) return false;
          if (!Location.IsInitialized) return false;
          if (HasSecondaryLocation) {
            if (!SecondaryLocation.IsInitialized) return false;
          }
          return true;
        }
      }
      
      /// <summary>
      /// Fields are written in field-number order 1, 2, 3, each only when its presence flag is set.
      /// field_names follows the sorted name table, so tradingCardId is index 2, location index 0
      /// and secondaryLocation index 1.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _cheatingPlayCardCmdFieldNames;
        if (hasTradingCardId) {
          output.WriteUInt32(1, field_names[2], TradingCardId);
        }
        if (hasLocation) {
          output.WriteMessage(2, field_names[0], Location);
        }
        if (hasSecondaryLocation) {
          output.WriteMessage(3, field_names[1], SecondaryLocation);
        }
      }
      
      /// <summary>
      /// A value of -1 means not yet computed, since a real size is never negative. Once computed,
      /// the size is reused, so it does not track later changes to the fields.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasTradingCardId) {
            // Example: tradingCardId = 300 costs one tag byte (8) plus a two-byte varint, because
            // 300 needs two 7-bit groups, so 3 bytes in all.
            size += pb::CodedOutputStream.ComputeUInt32Size(1, TradingCardId);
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
      /// Starts from the type's hash and XORs in the hash of each set field, so unset fields do not
      /// affect the result and equal messages hash alike.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasTradingCardId) hash ^= tradingCardId_.GetHashCode();
        if (hasLocation) hash ^= location_.GetHashCode();
        if (hasSecondaryLocation) hash ^= secondaryLocation_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Messages are equal only when each field has the same presence on both sides and, where
      /// present, an equal value. A null or an object of another type is never equal.
      /// </summary>
      public override bool Equals(object obj) {
        CheatingPlayCardCmd other = obj as CheatingPlayCardCmd;
        if (other == null) return false;
        if (hasTradingCardId != other.hasTradingCardId || (hasTradingCardId && !tradingCardId_.Equals(other.tradingCardId_))) return false;
        if (hasLocation != other.hasLocation || (hasLocation && !location_.Equals(other.location_))) return false;
        if (hasSecondaryLocation != other.hasSecondaryLocation || (hasSecondaryLocation && !secondaryLocation_.Equals(other.secondaryLocation_))) return false;
        return true;
      }
      
      /// <summary>
      /// Passes each field with its presence flag, and PrintField decides how set and unset fields
      /// appear.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("tradingCardId", hasTradingCardId, tradingCardId_, writer);
        PrintField("location", hasLocation, location_, writer);
        PrintField("secondaryLocation", hasSecondaryLocation, secondaryLocation_, writer);
      }
      #region MergeFrom methods

      /// <summary>
      /// Each overload parses into a fresh Builder and finishes with BuildParsed. The
      /// ExtensionRegistry overloads pass the registry through to the parse loop for unknown
      /// fields.
      /// </summary>
      public static CheatingPlayCardCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static CheatingPlayCardCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CheatingPlayCardCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static CheatingPlayCardCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CheatingPlayCardCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static CheatingPlayCardCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Delimited variants read a length prefix first, so several messages can be read one after
      /// another from the same stream.
      /// </summary>
      public static CheatingPlayCardCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static CheatingPlayCardCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static CheatingPlayCardCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static CheatingPlayCardCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the instance unchanged. Read-only state is kept by the builders through
      /// resultIsReadOnly, not by the message.
      /// </summary>
      private CheatingPlayCardCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder holds this message as a shared, read-only result, so nothing is copied
      /// until its first setter.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CheatingPlayCardCmd prototype) {
        return new Builder(prototype);
      }
      #endregion
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class UseAPReserveCmd : pb::GeneratedMessageLite<UseAPReserveCmd, UseAPReserveCmd.Builder> {
      /// <summary>
      /// Shared empty instance; because the message has no fields, it is the only value a builder
      /// for this type can produce.
      /// </summary>
      private static readonly UseAPReserveCmd defaultInstance = new UseAPReserveCmd().MakeReadOnly();
      /// <summary>
      /// Empty tables: a named-field lookup in the parser always misses, because BinarySearch on an
      /// empty array returns a negative index, so every incoming field is treated as unknown.
      /// </summary>
      private static readonly string[] _useAPReserveCmdFieldNames = new string[] {  };
      private static readonly uint[] _useAPReserveCmdFieldTags = new uint[] {  };
      #region Constructors

      private UseAPReserveCmd() {
      }

      static UseAPReserveCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      #endregion


      public static UseAPReserveCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override UseAPReserveCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override UseAPReserveCmd ThisMessage {
        get { return this; }
      }
      
      public const string _messageId = "50b0f42f-dcbd-4ca0-b301-072bfd558aa9";
      public override string MessageId {
        get { return _messageId; }
      }
      
    /// <summary>
    /// Same -1 "not computed" marker as the play command; the computed size is always 0.
    /// </summary>
    int memoizedSerializedSize = -1;
    
      /// <summary>
      /// There are no required fields, so every instance is initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      /// <summary>
      /// Writes no fields, so an encoded message of this type is zero bytes long.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _useAPReserveCmdFieldNames;
      }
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
      /// Any two instances of this type are equal, matching GetHashCode, which returns only the
      /// type's hash.
      /// </summary>
      public override bool Equals(object obj) {
        UseAPReserveCmd other = obj as UseAPReserveCmd;
        if (other == null) return false;
        return true;
      }
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      /// <summary>
      /// Parsing still reads the whole input, and every field in it goes to ParseUnknownField.
      /// </summary>
      public static UseAPReserveCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UseAPReserveCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UseAPReserveCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UseAPReserveCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UseAPReserveCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UseAPReserveCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static UseAPReserveCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static UseAPReserveCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static UseAPReserveCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UseAPReserveCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private UseAPReserveCmd MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(UseAPReserveCmd prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<UseAPReserveCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(UseAPReserveCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private UseAPReserveCmd result;

        /// <summary>
        /// Same copy-on-write step as the play command's builder: the flag is cleared before
        /// merging, so the nested PrepareBuilder call does not recurse.
        /// </summary>
        private UseAPReserveCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            UseAPReserveCmd original = result;
            result = new UseAPReserveCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override UseAPReserveCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A shared read-only result is reused by the clone; a writable one is copied so the two
        /// builders stay independent.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override UseAPReserveCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.UseAPReserveCmd.DefaultInstance; }
        }

        public override UseAPReserveCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is UseAPReserveCmd) {
            return MergeFrom((UseAPReserveCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// With no fields there is nothing to copy; the call only makes sure this builder owns a
        /// writable result.
        /// </summary>
        public override Builder MergeFrom(UseAPReserveCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.UseAPReserveCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// With no known tags, every tag other than 0 or an end-group marker is passed to
        /// ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_useAPReserveCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _useAPReserveCmdFieldTags[field_ordinal];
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
    }
    
  }
  #endregion
  
}
