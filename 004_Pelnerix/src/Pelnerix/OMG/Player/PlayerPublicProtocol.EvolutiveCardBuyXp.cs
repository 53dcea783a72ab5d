/*
 * Defines lite protocol-buffer messages for card XP. The event message carries a boolean, a list
 * of entries that pair an evolutive card id with an XP amount, and a list of unsigned trading card
 * ids. The command message carries one required evolutive card id. Each builder holds a result
 * message that starts out shared and read-only, is copied by PrepareBuilder before its first
 * change, and is frozen again by BuildPartial. Decoding reads tags from an ICodedInputStream,
 * turns named fields into numeric tags, and dispatches on the tag. Unknown fields go to
 * ParseUnknownField.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  #region Messages
  public static partial class PlayerPublicProtocol {
  #region Messages
    public sealed partial class EvolutiveCardsXpEvent : pb::GeneratedMessageLite<EvolutiveCardsXpEvent, EvolutiveCardsXpEvent.Builder> {
      #region Nested types
      public static partial class Types {
        public sealed partial class EvolutiveCardXp : pb::GeneratedMessageLite<EvolutiveCardXp, EvolutiveCardXp.Builder> {

          #region Nested types
          public sealed partial class Builder : pb::GeneratedBuilderLite<EvolutiveCardXp, Builder> {

            /// <summary>
            /// Parses with no extensions by passing ExtensionRegistry.Empty to the registry
            /// overload.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            
            /// <summary>
            /// Reads tag by tag until ReadTag returns false at the end of input. Tag 8 is field 1
            /// with varint wire type ((1&lt;&lt;3)|0), and tag 16 is field 2 with varint wire type
            /// ((2&lt;&lt;3)|0).
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                // A zero tag with a name comes from streams that identify fields by name.
                // BinarySearch with the ordinal comparer needs _evolutiveCardXpFieldNames sorted
                // ordinally, with each tag in _evolutiveCardXpFieldTags at the same index. Names
                // that are not found skip the switch.
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_evolutiveCardXpFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _evolutiveCardXpFieldTags[field_ordinal];
                  else {
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                switch (tag) {
                  // A zero tag that no name resolved is not a valid field, so parsing stops with
                  // an exception.
                  case 0: {
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // An end-group tag ends this message when it is embedded as a group. Control
                    // returns to the caller with the fields read so far.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      return this;
                    }
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    break;
                  }
                  case 8: {
                    // ReadUInt32 stores into the field by reference, and its boolean result
                    // becomes the has flag, so one read sets both.
                    result.hasEvolutiveCardId = input.ReadUInt32(ref result.evolutiveCardId_);
                    break;
                  }
                  case 16: {
                    result.hasXp = input.ReadUInt32(ref result.xp_);
                    break;
                  }
                }
              }
              
              return this;
            }
            #region Properties
            public bool HasEvolutiveCardId {
              get { return result.hasEvolutiveCardId; }
            }
            [global::System.CLSCompliant(false)]
            public uint EvolutiveCardId {
              get { return result.EvolutiveCardId; }
              set { SetEvolutiveCardId(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetEvolutiveCardId(uint value) {
              // PrepareBuilder runs first so that a shared, read-only result is copied before it
              // is changed.
              PrepareBuilder();
              result.hasEvolutiveCardId = true;
              result.evolutiveCardId_ = value;
              return this;
            }
            public Builder ClearEvolutiveCardId() {
              PrepareBuilder();
              // The flag is cleared and the stored value is reset to 0 together.
              result.hasEvolutiveCardId = false;
              result.evolutiveCardId_ = 0;
              return this;
            }

            public bool HasXp {
              get { return result.hasXp; }
            }
            [global::System.CLSCompliant(false)]
            public uint Xp {
              get { return result.Xp; }
              set { SetXp(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetXp(uint value) {
              PrepareBuilder();
              result.hasXp = true;
              result.xp_ = value;
              return this;
            }
            /// <summary>
            /// Same pattern as ClearEvolutiveCardId: the flag is cleared and the stored XP is reset
            /// to 0.
            /// </summary>
            public Builder ClearXp() {
              PrepareBuilder();
              result.hasXp = false;
              result.xp_ = 0;
              return this;
            }
            #endregion
          }
          #endregion

        }
      }
      #endregion

      #region Builder
      /// <summary>
      /// Builder for the event. result is either a shared, read-only message (resultIsReadOnly
      /// true) or a private, mutable one (false).
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<EvolutiveCardsXpEvent, Builder> {
        private bool resultIsReadOnly;
        private EvolutiveCardsXpEvent result;

        /// <summary>
        /// A new builder points at the shared DefaultInstance without allocating. A copy is made
        /// only when something is first changed.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Starts from an existing message, which is shared rather than copied until the first
        /// change.
        /// </summary>
        internal Builder(EvolutiveCardsXpEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Copy-on-write. resultIsReadOnly is set to false before MergeFrom(original) because
        /// MergeFrom calls PrepareBuilder itself, and in the other order the two would recurse
        /// without end. When original is DefaultInstance, the merge returns at once and leaves an
        /// empty new message.
        /// </summary>
        private EvolutiveCardsXpEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            EvolutiveCardsXpEvent original = result;
            result = new EvolutiveCardsXpEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        /// <summary>
        /// Reads result directly, so checking does not force a copy.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override EvolutiveCardsXpEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Discards all changes by pointing back at the shared default, with no allocation.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Two builders can share a read-only result because each copies before changing it. A
        /// mutable result is merged into a fresh builder instead, so the two builders never share a
        /// message either one could change.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override EvolutiveCardsXpEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.DefaultInstance; }
        }

        /// <summary>
        /// Marks result read-only so later builder calls copy it instead of altering the message
        /// already returned. A second call returns the same instance.
        /// </summary>
        public override EvolutiveCardsXpEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Messages of any other type go to the base merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is EvolutiveCardsXpEvent) {
            return MergeFrom((EvolutiveCardsXpEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(EvolutiveCardsXpEvent other) {
          // Merging the default instance changes nothing. Returning before PrepareBuilder avoids a
          // needless copy.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.DefaultInstance) return this;
          PrepareBuilder();
          // Initial is copied only when other has it set. Repeated fields are appended, not
          // replaced: if this builder holds cardXp [A] and other holds [B, C], the result is [A,
          // B, C].
          if (other.HasInitial) {
            Initial = other.Initial;
          }
          if (other.cardXp_.Count != 0) {
            result.cardXp_.Add(other.cardXp_);
          }
          if (other.tradingCardsUsed_.Count != 0) {
            result.tradingCardsUsed_.Add(other.tradingCardsUsed_);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Same loop as the entry parser. Tag 8 is field 1 (bool varint), tag 18 is field 2 as a
        /// length-delimited entry message ((2&lt;&lt;3)|2), and tags 24 and 26 are field 3.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_evolutiveCardsXpEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _evolutiveCardsXpEventFieldTags[field_ordinal];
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
                result.hasInitial = input.ReadBool(ref result.initial_);
                break;
              }
              case 18: {
                // Parses each entry with EvolutiveCardXp.DefaultInstance as the prototype and
                // appends it to cardXp_. Repeated occurrences accumulate.
                input.ReadMessageArray<global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp>(tag, field_name, result.cardXp_, global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp.DefaultInstance, extensionRegistry);
                break;
              }
              // Tag 24 ((3<<3)|0) is one unpacked varint, and tag 26 ((3<<3)|2) is the same field
              // as a packed length-delimited block. Both forms append to tradingCardsUsed_.
              case 24:
              case 26: {
                input.ReadUInt32Array(tag, field_name, result.tradingCardsUsed_);
                break;
              }
            }
          }
          
          return this;
        }
        #region Properties
        public bool HasInitial {
          get { return result.hasInitial; }
        }
        public bool Initial {
          get { return result.Initial; }
          set { SetInitial(value); }
        }
        public Builder SetInitial(bool value) {
          PrepareBuilder();
          result.hasInitial = true;
          result.initial_ = value;
          return this;
        }
        /// <summary>
        /// The flag is cleared and the value is reset to false together.
        /// </summary>
        public Builder ClearInitial() {
          PrepareBuilder();
          result.hasInitial = false;
          result.initial_ = false;
          return this;
        }
        
        /// <summary>
        /// Calls PrepareBuilder so the returned list belongs to a private, mutable result. Changes
        /// made through the list go into the message being built.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp> CardXpList {
          get { return PrepareBuilder().cardXp_; }
        }
        /// <summary>
        /// Reads without PrepareBuilder, so counting or fetching an entry does not force a copy.
        /// </summary>
        public int CardXpCount {
          get { return result.CardXpCount; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp GetCardXp(int index) {
          return result.GetCardXp(index);
        }
        public Builder SetCardXp(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp value) {
          // The null check runs before PrepareBuilder, so a rejected value triggers no copy.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.cardXp_[index] = value;
          return this;
        }
        public Builder SetCardXp(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          // Stores the message built from the given builder, not the builder itself.
          result.cardXp_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddCardXp(global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.cardXp_.Add(value);
          return this;
        }
        public Builder AddCardXp(global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.cardXp_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends values to the end in enumeration order, after any existing entries.
        /// </summary>
        public Builder AddRangeCardXp(scg::IEnumerable<global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp> values) {
          PrepareBuilder();
          result.cardXp_.Add(values);
          return this;
        }
        public Builder ClearCardXp() {
          PrepareBuilder();
          result.cardXp_.Clear();
          return this;
        }

        /// <summary>
        /// Like CardXpList, this getter prepares the builder, so the caller receives the mutable
        /// list of the message being built.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> TradingCardsUsedList {
          get { return PrepareBuilder().tradingCardsUsed_; }
        }
        /// <summary>
        /// Reads result without preparing it, so no copy is made.
        /// </summary>
        public int TradingCardsUsedCount {
          get { return result.TradingCardsUsedCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetTradingCardsUsed(int index) {
          return result.GetTradingCardsUsed(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetTradingCardsUsed(int index, uint value) {
          PrepareBuilder();
          result.tradingCardsUsed_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddTradingCardsUsed(uint value) {
          PrepareBuilder();
          result.tradingCardsUsed_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeTradingCardsUsed(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.tradingCardsUsed_.Add(values);
          return this;
        }
        public Builder ClearTradingCardsUsed() {
          PrepareBuilder();
          result.tradingCardsUsed_.Clear();
          return this;
        }
        #endregion
      }
      #endregion
    }
  #endregion

    #region Commands
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class EvolutiveCardBuyXpCmd : pb::GeneratedMessageLite<EvolutiveCardBuyXpCmd, EvolutiveCardBuyXpCmd.Builder> {
      #region Standard message methods
      /// <summary>
      /// The constructor is private, so instances come only from DefaultInstance or from a Builder.
      /// </summary>
      private EvolutiveCardBuyXpCmd() { }
      /// <summary>
      /// A single shared, empty instance. Builders start from it, and MergeFrom detects it by
      /// reference.
      /// </summary>
      private static readonly EvolutiveCardBuyXpCmd defaultInstance = new EvolutiveCardBuyXpCmd().MakeReadOnly();
      /// <summary>
      /// The name lookup pairs "evolutiveCardId" at index 0 with tag 8, which is field number 1
      /// with varint wire type.
      /// </summary>
      private static readonly string[] _evolutiveCardBuyXpCmdFieldNames = new string[] { "evolutiveCardId" };
      private static readonly uint[] _evolutiveCardBuyXpCmdFieldTags = new uint[] { 8 };

      /// <summary>
      /// Reads PlayerPublicProtocol.Descriptor and discards the comparison, so the outer class's
      /// static state is initialized before this type is used.
      /// </summary>
      static EvolutiveCardBuyXpCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }

      public static EvolutiveCardBuyXpCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override EvolutiveCardBuyXpCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override EvolutiveCardBuyXpCmd ThisMessage {
        get { return this; }
      }

      #region Command comparison
      /// <summary>
      /// Returns the constant below, which is the same for every instance, so it identifies the
      /// command type rather than any single command.
      /// </summary>
      public override string MessageId {
        get { return _messageId; }
      }
      #endregion

      #endregion
      public const string _messageId = "22813c57-297d-4662-8b31-17f0c18df113";

      #region Fields
      /// <summary>
      /// Field number 1. Shifted left by three with wire type 0, it gives tag 8.
      /// </summary>
      public const int EvolutiveCardIdFieldNumber = 1;
      private bool hasEvolutiveCardId;
      private uint evolutiveCardId_;
      #endregion

      #region Properties
      public bool HasEvolutiveCardId {
        get { return hasEvolutiveCardId; }
      }
      [global::System.CLSCompliant(false)]
      public uint EvolutiveCardId {
        get { return evolutiveCardId_; }
      }
      #endregion

      #region Freezing
      /// <summary>
      /// Returns the same instance. The one field is a value, so there is nothing further to
      /// freeze.
      /// </summary>
      private EvolutiveCardBuyXpCmd MakeReadOnly() {
        return this;
      }
      #endregion
            
      #region Methods
      /// <summary>
      /// The card id is required: a command without it reports itself as not initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasEvolutiveCardId) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Reading SerializedSize first fills the memoized size. Field 1 is written only when set, so
      /// an unset id adds no bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _evolutiveCardBuyXpCmdFieldNames;
        if (hasEvolutiveCardId) {
          output.WriteUInt32(1, field_names[0], EvolutiveCardId);
        }
      }
      
      /// <summary>
      /// -1 marks the size as not yet computed. Any computed size is zero or more, so it can never
      /// be mistaken for the marker.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          // The size includes the tag byte. For id 5: 1 tag byte + 1 varint byte = 2. For id 300:
          // 1 + 2 = 3. An unset id adds 0.
          if (hasEvolutiveCardId) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, EvolutiveCardId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Mixes in the id only when it is set, which matches Equals, so equal commands get equal
      /// hashes.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasEvolutiveCardId) hash ^= evolutiveCardId_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        EvolutiveCardBuyXpCmd other = obj as EvolutiveCardBuyXpCmd;
        if (other == null) return false;
        // The has flags must match, and the ids are compared only when both are set. Two commands
        // with no id are equal whatever their stored values.
        if (hasEvolutiveCardId != other.hasEvolutiveCardId || (hasEvolutiveCardId && !evolutiveCardId_.Equals(other.evolutiveCardId_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Passes the has flag along with the value.
        PrintField("evolutiveCardId", hasEvolutiveCardId, evolutiveCardId_, writer);
      }
      #endregion
      
      #region Static Methods
      /// <summary>
      /// Each ParseFrom and ParseDelimitedFrom overload creates a fresh builder, merges the input
      /// into it and calls BuildParsed. The cast is needed because the inherited merge methods
      /// return the base builder type.
      /// </summary>
      public static EvolutiveCardBuyXpCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static EvolutiveCardBuyXpCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static EvolutiveCardBuyXpCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static EvolutiveCardBuyXpCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static EvolutiveCardBuyXpCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static EvolutiveCardBuyXpCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static EvolutiveCardBuyXpCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static EvolutiveCardBuyXpCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static EvolutiveCardBuyXpCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static EvolutiveCardBuyXpCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      #endregion
      
      #region Builder
      /// <summary>
      /// ToBuilder and CreateBuilder(prototype) share the given message read-only until the first
      /// change.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(EvolutiveCardBuyXpCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<EvolutiveCardBuyXpCmd, Builder> {
        /// <summary>
        /// Together with result, this field records whether the held message is shared and must be
        /// copied before it changes.
        /// </summary>
        private bool resultIsReadOnly;
        private EvolutiveCardBuyXpCmd result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          }
        
        internal Builder(EvolutiveCardBuyXpCmd cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }

        #region Private methods

        ///<summary>
        /// This method MUST be called in all builder methods which modify the message.
        /// The message shouldn't be cloned as long as the builder is using it to avoid duplicating the object data.
        ///</summary>
        private EvolutiveCardBuyXpCmd PrepareBuilder() {
          // Same copy-on-write as in the event builder. Clearing the flag before MergeFrom keeps
          // the nested PrepareBuilder call from copying again.
          if (resultIsReadOnly) {
            EvolutiveCardBuyXpCmd original = result;
            result = new EvolutiveCardBuyXpCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        #endregion

        /// <summary>
        /// Checks result without preparing it, so no copy is made.
        /// </summary>
        public override bool IsInitialized { get { return result.IsInitialized; } }
        protected override EvolutiveCardBuyXpCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        #region Builder pattern methods
        /// <summary>
        /// Discards changes by pointing back at the shared default instance.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result may be shared between builders, while a mutable one is copied through
        /// a merge.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override EvolutiveCardBuyXpCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardBuyXpCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes result so that later changes on this builder start from a fresh copy. A
        /// read-only result is returned as it is.
        /// </summary>
        public override EvolutiveCardBuyXpCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Commands of this type take the typed merge below, and any other message goes to the base
        /// merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is EvolutiveCardBuyXpCmd) {
            return MergeFrom((EvolutiveCardBuyXpCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(EvolutiveCardBuyXpCmd other) {
          // The default instance is detected by reference, and merging it makes no copy.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardBuyXpCmd.DefaultInstance) return this;
          PrepareBuilder();
          // The id is copied only when other has it set, so merging a command with no id keeps
          // this builder's id.
          if (other.HasEvolutiveCardId) {
            EvolutiveCardId = other.EvolutiveCardId;
          }
          return this;
        }
        
        /// <summary>
        /// Uses an empty extension registry when none is given.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        #endregion
      }
      #endregion
    }
    #endregion
    
  }
  #endregion
}

#endregion Designer generated code
