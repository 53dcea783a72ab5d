/*
 * Defines a lite protocol-buffer message that carries a required flag, a repeated list of nested
 * per-card records, and a packed list of unsigned integers; each nested record holds an optional
 * identifier and an optional unsigned XP value. Serialization goes through SerializedSize, which
 * caches both the total size and the packed payload length, and then WriteTo, which emits fields
 * 1, 2 and 3 in that order and needs that cached payload length. Every ParseFrom overload creates
 * a fresh builder, merges the input into it and finishes with BuildParsed. The nested record type
 * has a copy-on-write builder that shares an immutable instance until the first change and then
 * copies it into a new mutable one.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class EvolutiveCardsXpEvent : pb::GeneratedMessageLite<EvolutiveCardsXpEvent, EvolutiveCardsXpEvent.Builder> {
      /// <summary>
      /// Shared empty instance, frozen when the type is initialized; DefaultInstance and
      /// DefaultInstanceForType both return it.
      /// </summary>
      private static readonly EvolutiveCardsXpEvent defaultInstance = new EvolutiveCardsXpEvent().MakeReadOnly();
      /// <summary>
      /// Names are in alphabetical order, so WriteTo picks them by position: index 1 is "initial",
      /// index 0 is "cardXp", index 2 is "tradingCardsUsed".
      /// </summary>
      private static readonly string[] _evolutiveCardsXpEventFieldNames = new string[] { "cardXp", "initial", "tradingCardsUsed" };
      /// <summary>
      /// Parallel to the names array; each tag is field number shifted left three bits plus wire
      /// type, e.g. 8 = field 1 varint, 18 = field 2 length-delimited, 26 = field 3
      /// length-delimited (packed).
      /// </summary>
      private static readonly uint[] _evolutiveCardsXpEventFieldTags = new uint[] { 18, 8, 26 };
      public const string _messageId = "6b3a91f5-25d0-4b80-86b8-8e14890d8b94";
    
      public const int InitialFieldNumber = 1;
      /// <summary>
      /// A separate presence flag is kept because false is also a valid value, so initial_ alone
      /// cannot tell "set to false" from "never set".
      /// </summary>
      private bool hasInitial;
      private bool initial_;
    
      public const int CardXpFieldNumber = 2;
      private pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp> cardXp_ = new pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp>();
    
      public const int TradingCardsUsedFieldNumber = 3;
      private pbc::PopsicleList<uint> tradingCardsUsed_ = new pbc::PopsicleList<uint>();
      /// <summary>
      /// Byte length of the packed integers alone, without tag or length prefix; SerializedSize
      /// writes it and WriteTo reads it.
      /// </summary>
      private int tradingCardsUsedMemoizedSerializedSize;
    
      private EvolutiveCardsXpEvent() { }
      
      public static EvolutiveCardsXpEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override EvolutiveCardsXpEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override EvolutiveCardsXpEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
      get { return _messageId; }
      }
    
      public bool HasInitial {
        get { return hasInitial; }
      }
      public bool Initial {
        get { return initial_; }
      }
      
      public scg::IList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp> CardXpList {
        // Returns the backing list itself, while TradingCardsUsedList below returns a read-only
        // wrapper.
        get { return cardXp_; }
      }
      public int CardXpCount {
        get { return cardXp_.Count; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp GetCardXp(int index) {
        return cardXp_[index];
      }
      
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> TradingCardsUsedList {
        get { return pbc::Lists.AsReadOnly(tradingCardsUsed_); }
      }
      public int TradingCardsUsedCount {
        get { return tradingCardsUsed_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetTradingCardsUsed(int index) {
        return tradingCardsUsed_[index];
      }
      
      public override bool IsInitialized {
        get {
          // Field 1 is the only required field; parsed input that lacks it fails the
          // initialization check made by BuildParsed.
          if (!hasInitial) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // The value is not used here, but reading SerializedSize fills
        // tradingCardsUsedMemoizedSerializedSize, which the packed write below needs as its length
        // prefix.
        int size = SerializedSize;
        string[] field_names = _evolutiveCardsXpEventFieldNames;
        if (hasInitial) {
          output.WriteBool(1, field_names[1], Initial);
        }
        // Empty repeated fields are skipped entirely, so an empty list and an absent list
        // serialize identically.
        if (cardXp_.Count > 0) {
          output.WriteMessageArray(2, field_names[0], cardXp_);
        }
        if (tradingCardsUsed_.Count > 0) {
          output.WritePackedUInt32Array(3, field_names[2], tradingCardsUsedMemoizedSerializedSize, tradingCardsUsed_);
        }
      }
    
      /// <summary>
      /// -1 marks "not yet computed", since 0 can be a real size; once set, the getter returns the
      /// cached value without recounting.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasInitial) {
            size += pb::CodedOutputStream.ComputeBoolSize(1, Initial);
          }
          // Each element's size includes its tag and length prefix, as every element is written as
          // a separate length-delimited entry.
          foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp element in CardXpList) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
          {
            int dataSize = 0;
            // Example: values {5, 300} take 1 and 2 varint bytes, so dataSize is 3; the tag byte
            // and one length byte below bring this field to 5.
            foreach (uint element in TradingCardsUsedList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (tradingCardsUsed_.Count != 0) {
              // The 1 is the single tag byte for field 3 (tag 26 fits in one varint byte); the
              // rest is the varint length prefix. An empty list adds nothing.
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            // Stored even when the list is empty, so WriteTo always sees a value consistent with
            // the current list.
            tradingCardsUsedMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
    
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Elements are combined with XOR, so the hash ignores order and equal pairs cancel: a list
        // {7, 7} hashes like an empty one.
        if (hasInitial) hash ^= initial_.GetHashCode();
        foreach(global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp i in cardXp_)
          hash ^= i.GetHashCode();
        foreach(uint i in tradingCardsUsed_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        EvolutiveCardsXpEvent other = obj as EvolutiveCardsXpEvent;
        if (other == null) return false;
        // Presence must match first; values are compared only when both sides have the field set.
        if (hasInitial != other.hasInitial || (hasInitial && !initial_.Equals(other.initial_))) return false;
        if(cardXp_.Count != other.cardXp_.Count) return false;
        // Element-wise comparison, so the same items in a different order are unequal even though
        // their hashes agree.
        for(int ix=0; ix < cardXp_.Count; ix++)
          if(!cardXp_[ix].Equals(other.cardXp_[ix])) return false;
        if(tradingCardsUsed_.Count != other.tradingCardsUsed_.Count) return false;
        for(int ix=0; ix < tradingCardsUsed_.Count; ix++)
          if(!tradingCardsUsed_[ix].Equals(other.tradingCardsUsed_[ix])) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("initial", hasInitial, initial_, writer);
        PrintField("cardXp", cardXp_, writer);
        PrintField("tradingCardsUsed", tradingCardsUsed_, writer);
      }
      
      /// <summary>
      /// Every overload follows the same path: new builder, merge the input, then BuildParsed,
      /// which rejects a result missing the required field.
      /// </summary>
      public static EvolutiveCardsXpEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static EvolutiveCardsXpEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static EvolutiveCardsXpEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static EvolutiveCardsXpEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static EvolutiveCardsXpEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static EvolutiveCardsXpEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Delimited variants first read a varint length prefix and consume only that many bytes, so
      /// several messages can share one stream.
      /// </summary>
      public static EvolutiveCardsXpEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static EvolutiveCardsXpEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static EvolutiveCardsXpEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static EvolutiveCardsXpEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezes both lists so they no longer accept changes; it is applied to the default instance
      /// when the type is initialized.
      /// </summary>
      private EvolutiveCardsXpEvent MakeReadOnly() {
        cardXp_.MakeReadOnly();
        tradingCardsUsed_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(EvolutiveCardsXpEvent prototype) {
        return new Builder(prototype);
      }
      
      static EvolutiveCardsXpEvent() {
        // Reads the outer class's descriptor only to make its static initialization run before
        // this type is used; the comparison result is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class EvolutiveCardXp : pb::GeneratedMessageLite<EvolutiveCardXp, EvolutiveCardXp.Builder> {
        private static readonly EvolutiveCardXp defaultInstance = new EvolutiveCardXp().MakeReadOnly();
        private static readonly string[] _evolutiveCardXpFieldNames = new string[] { "evolutiveCardId", "xp" };
        /// <summary>
        /// Tag 8 is field 1 and tag 16 is field 2, both varint-encoded.
        /// </summary>
        private static readonly uint[] _evolutiveCardXpFieldTags = new uint[] { 8, 16 };
      
        private EvolutiveCardXp() { }
        
        public static EvolutiveCardXp DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override EvolutiveCardXp DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override EvolutiveCardXp ThisMessage {
          get { return this; }
        }
        
        public override string MessageId {
          // Unlike the outer event, this nested record has no message identifier of its own.
          get { return null; }
        }
      
        public const int EvolutiveCardIdFieldNumber = 1;
        private bool hasEvolutiveCardId;
        private uint evolutiveCardId_;
        
        public bool HasEvolutiveCardId {
          get { return hasEvolutiveCardId; }
        }
        [global::System.CLSCompliant(false)]public uint EvolutiveCardId {
      get { return evolutiveCardId_; }
        }
      
        public const int XpFieldNumber = 2;
        private bool hasXp;
        private uint xp_;
        
        public bool HasXp {
          get { return hasXp; }
        }
        [global::System.CLSCompliant(false)]public uint Xp {
      get { return xp_; }
        }
      
      public override bool IsInitialized {
        get {
          // Both fields are optional, so any instance, even an empty one, counts as initialized.
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // The call fills the memoized size before writing; fields are written only when their
        // presence flags are set.
        int size = SerializedSize;
        string[] field_names = _evolutiveCardXpFieldNames;
        if (hasEvolutiveCardId) {
          output.WriteUInt32(1, field_names[0], EvolutiveCardId);
        }
        if (hasXp) {
          output.WriteUInt32(2, field_names[1], Xp);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          // Example: id 1 costs a tag byte plus one varint byte (2) and xp 300 costs a tag byte
          // plus two (3), for a total of 5; an empty record is 0.
          if (hasEvolutiveCardId) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, EvolutiveCardId);
          }
          if (hasXp) {
            size += pb::CodedOutputStream.ComputeUInt32Size(2, Xp);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasEvolutiveCardId) hash ^= evolutiveCardId_.GetHashCode();
        if (hasXp) hash ^= xp_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        EvolutiveCardXp other = obj as EvolutiveCardXp;
        if (other == null) return false;
        if (hasEvolutiveCardId != other.hasEvolutiveCardId || (hasEvolutiveCardId && !evolutiveCardId_.Equals(other.evolutiveCardId_))) return false;
        if (hasXp != other.hasXp || (hasXp && !xp_.Equals(other.xp_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("evolutiveCardId", hasEvolutiveCardId, evolutiveCardId_, writer);
        PrintField("xp", hasXp, xp_, writer);
      }
      
      public static EvolutiveCardXp ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static EvolutiveCardXp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static EvolutiveCardXp ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static EvolutiveCardXp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static EvolutiveCardXp ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static EvolutiveCardXp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static EvolutiveCardXp ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static EvolutiveCardXp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static EvolutiveCardXp ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static EvolutiveCardXp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      private EvolutiveCardXp MakeReadOnly() {
        // Holds no lists, so there is nothing to freeze.
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The builder starts by sharing this instance; the copy is made only on its first change.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(EvolutiveCardXp prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<EvolutiveCardXp, Builder> {
        /// <summary>
        /// True while result may be shared with other builders or callers, meaning it must be
        /// copied before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private EvolutiveCardXp result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(EvolutiveCardXp cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Copy-on-write step: the first mutation replaces the shared result with a fresh instance
        /// and merges the old values into it, so the shared instance is never changed.
        /// </summary>
        private EvolutiveCardXp PrepareBuilder() {
          if (resultIsReadOnly) {
            EvolutiveCardXp original = result;
            result = new EvolutiveCardXp();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override EvolutiveCardXp MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          // Goes back to sharing the default instance instead of clearing fields in place, which
          // keeps any previously built message intact.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        public override Builder Clone() {
          // A shared result can simply be shared again; a mutable one is merged into a new builder
          // so the two builders never alias the same instance.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override EvolutiveCardXp DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp.DefaultInstance; }
        }
        
        public override EvolutiveCardXp BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          // Marks the result shared before handing it out, so a later change through this builder
          // copies it first and leaves the returned message untouched.
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          // Same-type messages take the typed path below; any other message type is handed to the
          // base class.
          if (other is EvolutiveCardXp) {
            return MergeFrom((EvolutiveCardXp) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(EvolutiveCardXp other) {
          // Merging the shared default instance would copy nothing, so it returns early without
          // forcing a copy.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp.DefaultInstance) return this;
          PrepareBuilder();
          // Only fields present in other are copied; a field other leaves unset keeps this
          // builder's current value.
          if (other.HasEvolutiveCardId) {
            EvolutiveCardId = other.EvolutiveCardId;
          }
          if (other.HasXp) {
            Xp = other.Xp;
          }
          return this;
        }
      }
      static EvolutiveCardXp() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      }
        
      }
      #endregion
      
    }
    #endregion
    
  }
}
