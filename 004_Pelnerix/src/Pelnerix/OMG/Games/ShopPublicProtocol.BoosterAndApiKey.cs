/*
 * Defines three protocol buffer lite messages nested in ShopPublicProtocol. OpenBoosterCmd carries
 * one unsigned booster type. BoosterContentEvent carries that type plus a repeated list of
 * unsigned card values. ShopApiKeyCmd carries five strings, and only lang must be set for it to
 * count as initialized. Each built message is treated as read-only and is created or changed
 * through its nested Builder, which shares a message until the first write and then works on a
 * private copy. The static ParseFrom methods fill a Builder through MergeFrom, which reads tags
 * until the input ends, while WriteTo emits set fields in field-number order and SerializedSize
 * caches the byte count.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Games {
  
  public static partial class ShopPublicProtocol {
    #region Messages
    public sealed partial class OpenBoosterCmd : pb::GeneratedMessageLite<OpenBoosterCmd, OpenBoosterCmd.Builder> {
      /// <summary>
      /// The constructor is private, so instances come only from the shared default instance or
      /// from a Builder.
      /// </summary>
      private OpenBoosterCmd() { }
      /// <summary>
      /// The shared empty message. New builders start from it, and the typed MergeFrom treats it as
      /// having nothing to merge.
      /// </summary>
      private static readonly OpenBoosterCmd defaultInstance = new OpenBoosterCmd().MakeReadOnly();
      /// <summary>
      /// Names are kept in ordinal sort order because the Builder's MergeFrom binary-searches this
      /// array. Each name pairs with the tag at the same index in the next array.
      /// </summary>
      private static readonly string[] _openBoosterCmdFieldNames = new string[] { "boosterType" };
      /// <summary>
      /// Tag 8 is field 1 with wire type 0 (varint), computed as (1 &lt;&lt; 3) | 0.
      /// </summary>
      private static readonly uint[] _openBoosterCmdFieldTags = new uint[] { 8 };
      public const string _messageId = "78ee72c9-4788-4894-985a-c8eb2032c3de";
      static OpenBoosterCmd() {
        // Reading the outer Descriptor forces ShopPublicProtocol's static initialization to run
        // before this type is used. The comparison result is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
      public static OpenBoosterCmd DefaultInstance {
        get { return defaultInstance; }
      }
      public override OpenBoosterCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      protected override OpenBoosterCmd ThisMessage {
        get { return this; }
      }
      /// <summary>
      /// Returns the fixed identifier string that every OpenBoosterCmd shares.
      /// </summary>
      public override string MessageId {
        get { return _messageId; }
      }
      public const int BoosterTypeFieldNumber = 1;
      /// <summary>
      /// The presence flag is kept apart from the value, so a booster type explicitly set to 0 can
      /// be told from one that was never set.
      /// </summary>
      private bool hasBoosterType;
      private uint boosterType_;
      public bool HasBoosterType {
        get { return hasBoosterType; }
      }
      [global::System.CLSCompliant(false)]
      public uint BoosterType {
        get { return boosterType_; }
      }
      /// <summary>
      /// The booster type is required here, so a message without it reports itself as incomplete
      /// even though it can still be written.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasBoosterType) return false;
          return true;
        }
      }
      /// <summary>
      /// Only a set field is written, so an unset booster type adds no bytes at all.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _openBoosterCmdFieldNames;
        if (hasBoosterType) {
          output.WriteUInt32(1, field_names[0], BoosterType);
        }
      }
      /// <summary>
      /// A value of -1 means the size has not been computed yet. Any other value is the cached
      /// result and is returned without recounting.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          // Example: BoosterType 3 costs 1 tag byte plus 1 varint byte, for 2 in total. A value of
          // 300 needs two varint bytes, giving 3.
          size = 0;
          if (hasBoosterType) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, BoosterType);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// The value is mixed in only when set, which matches Equals ignoring the value when neither
      /// side has the field.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasBoosterType) hash ^= boosterType_.GetHashCode();
        return hash;
      }
      public override bool Equals(object obj) {
        OpenBoosterCmd other = obj as OpenBoosterCmd;
        if (other == null) return false;
        // The presence flags must agree, and the values are compared only when both messages have
        // the field.
        if (hasBoosterType != other.hasBoosterType || (hasBoosterType && !boosterType_.Equals(other.boosterType_))) return false;
        return true;
      }
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("boosterType", hasBoosterType, boosterType_, writer);
      }
      /// <summary>
      /// Each ParseFrom overload fills a fresh Builder from the given input and returns the message
      /// it builds. The registry overloads pass the registry on for unknown-field handling.
      /// </summary>
      public static OpenBoosterCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static OpenBoosterCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static OpenBoosterCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static OpenBoosterCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static OpenBoosterCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static OpenBoosterCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited variants read a length prefix first, so several messages can be stored back
      /// to back in one stream.
      /// </summary>
      public static OpenBoosterCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static OpenBoosterCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static OpenBoosterCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static OpenBoosterCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The message holds only scalar fields, so there is nothing to freeze and the same instance
      /// is returned.
      /// </summary>
      private OpenBoosterCmd MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The builder wraps this message without copying it and copies it only on its first change.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(OpenBoosterCmd prototype) {
        return new Builder(prototype);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<OpenBoosterCmd, Builder> {
        /// <summary>
        /// Parses with an empty extension registry.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // PrepareBuilder runs first so the fields assigned below land in a private copy, never
          // in the shared default instance or a prototype.
          PrepareBuilder();
          uint tag;
          string field_name;
          // ReadTag returns false at the end of input, which ends the loop normally with the
          // fields read so far.
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag that comes with a name means the input names its fields instead of
            // numbering them. The binary search maps, for example, "boosterType" to index 0 and so
            // to tag 8.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_openBoosterCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _openBoosterCmdFieldTags[field_ordinal];
              else {
                // A name missing from the table is handed over as an unknown field, and the loop
                // moves on to the next tag.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A zero tag without a name is not a valid field, so parsing stops with an
                // exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was being read as a group inside another
                // message. Returning here leaves the rest of the stream to the caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other tag is passed to ParseUnknownField rather than failing the parse.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // ReadUInt32 fills the value through the reference, and its return value becomes
                // the presence flag.
                result.hasBoosterType = input.ReadUInt32(ref result.boosterType_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        #region OpenBoosterCmd
        /// <summary>
        /// The Builder's getters read the current result directly and never trigger a copy.
        /// </summary>
        public bool HasBoosterType {
          get { return result.hasBoosterType; }
        }
        [global::System.CLSCompliant(false)]
        public uint BoosterType {
          get { return result.BoosterType; }
          set { SetBoosterType(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetBoosterType(uint value) {
          PrepareBuilder();
          result.hasBoosterType = true;
          result.boosterType_ = value;
          return this;
        }
        /// <summary>
        /// Resets both the flag and the value to 0, so Equals and GetHashCode treat the field as
        /// absent.
        /// </summary>
        public Builder ClearBoosterType() {
          PrepareBuilder();
          result.hasBoosterType = false;
          result.boosterType_ = 0;
          return this;
        }
        #endregion
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// A new builder shares DefaultInstance in read-only mode until its first write.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// The prototype is shared as well, not copied, so ToBuilder costs nothing until a field
        /// changes.
        /// </summary>
        internal Builder(OpenBoosterCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// True while result may be shared with other code. In that state it must be copied before
        /// any write.
        /// </summary>
        private bool resultIsReadOnly;
        private OpenBoosterCmd result;
        /// <summary>
        /// This is the copy-on-write step. The flag is cleared before MergeFrom(original) because
        /// MergeFrom calls PrepareBuilder itself, and with the flag still set it would copy again.
        /// When original is the default instance, MergeFrom returns at once and the copy stays
        /// empty.
        /// </summary>
        private OpenBoosterCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            OpenBoosterCmd original = result;
            result = new OpenBoosterCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        /// <summary>
        /// The base class reaches the message through this property, so any access through it also
        /// forces a private copy.
        /// </summary>
        protected override OpenBoosterCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        /// <summary>
        /// Clear points back at the shared default instead of resetting fields one by one. The next
        /// write then copies again.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A read-only result can be shared between both builders. A private result is copied into
        /// a fresh builder so the two never modify one message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        public override OpenBoosterCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.OpenBoosterCmd.DefaultInstance; }
        }
        /// <summary>
        /// Returns the message without checking IsInitialized. Marking it read-only means later
        /// writes through this builder copy it first, which leaves the returned message unchanged.
        /// </summary>
        public override OpenBoosterCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        /// <summary>
        /// Another OpenBoosterCmd goes to the typed merge below, and any other message type is left
        /// to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is OpenBoosterCmd) {
            return MergeFrom((OpenBoosterCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        public override Builder MergeFrom(OpenBoosterCmd other) {
          // Merging the default instance would change nothing, so it returns before making a copy.
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.OpenBoosterCmd.DefaultInstance) return this;
          PrepareBuilder();
          // Only fields that are set in other overwrite this builder's fields. Unset ones keep
          // their current values.
          if (other.HasBoosterType) {
            BoosterType = other.BoosterType;
          }
          return this;
        }
      }
    }
    
    /// <summary>
    /// Event reporting a booster type together with the card values it holds. It follows the same
    /// copy-on-write builder scheme, and its repeated list is the one collection that needs
    /// freezing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class BoosterContentEvent : pb::GeneratedMessageLite<BoosterContentEvent, BoosterContentEvent.Builder> {
      private static readonly BoosterContentEvent defaultInstance = new BoosterContentEvent().MakeReadOnly();
      /// <summary>
      /// Sorted for the binary search in MergeFrom, with "boosterType" before "tradingCards".
      /// </summary>
      private static readonly string[] _boosterContentEventFieldNames = new string[] { "boosterType", "tradingCards" };
      /// <summary>
      /// Tag 8 is field 1 as a varint. Tag 16 is field 2 as a single varint element, computed as (2
      /// &lt;&lt; 3) | 0.
      /// </summary>
      private static readonly uint[] _boosterContentEventFieldTags = new uint[] { 8, 16 };
      public const string _messageId = "039c71ac-bd8a-40b9-9d4c-df2e3d6c3636";
      
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<BoosterContentEvent, Builder> {
        /// <summary>
        /// True while result may be shared, including its card list. Any write must copy it first.
        /// </summary>
        private bool resultIsReadOnly;
        private BoosterContentEvent result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(BoosterContentEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// A fresh message starts with its own empty card list, and MergeFrom(original) then
        /// appends the original's cards to it. Clearing the flag first stops MergeFrom from copying
        /// again.
        /// </summary>
        private BoosterContentEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            BoosterContentEvent original = result;
            result = new BoosterContentEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override BoosterContentEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops any private copy and shares the default instance again.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// Shares the result only while it is read-only. Otherwise the cards and type are merged
        /// into a new builder so the two lists stay separate.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override BoosterContentEvent DefaultInstanceForType {
          get { return ShopPublicProtocol.BoosterContentEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// MakeReadOnly freezes the card list of the returned message. Later writes through this
        /// builder then copy it first.
        /// </summary>
        public override BoosterContentEvent BuildPartial() {
          if(resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is BoosterContentEvent) {
            return MergeFrom((BoosterContentEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(BoosterContentEvent other) {
          // Returns early for the default instance, so merging it never forces a copy.
          if (other == ShopPublicProtocol.BoosterContentEvent.DefaultInstance) return this;
          PrepareBuilder();
          // A set booster type in other overwrites this one, while an unset one leaves it as it
          // is.
          if (other.HasBoosterType) {
            BoosterType = other.BoosterType;
          }
          // Cards are appended rather than replaced. For example, [1, 2] merged with [3] gives [1,
          // 2, 3].
          if (other.tradingCards_.Count != 0) {
            result.tradingCards_.Add(other.tradingCards_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        /// <summary>
        /// Runs the same tag loop as OpenBoosterCmd, with one more field to dispatch.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Name-based input is mapped to numeric tags through the sorted name table. For
            // example, "tradingCards" becomes tag 16.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_boosterContentEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _boosterContentEventFieldTags[field_ordinal];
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
                result.hasBoosterType = input.ReadUInt32(ref result.boosterType_);
                break;
              }
              // Tag 16 carries one element, and tag 18, computed as (2 << 3) | 2, carries a packed
              // run. ReadUInt32Array accepts either form and appends to the list.
              case 16:
              case 18: {
                input.ReadUInt32Array(tag, field_name, result.tradingCards_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        #region BoosterContentEvent
        public bool HasBoosterType {
          get { return result.hasBoosterType; }
        }
        [global::System.CLSCompliant(false)]
        public uint BoosterType {
          get { return result.BoosterType; }
          set { SetBoosterType(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetBoosterType(uint value) {
          PrepareBuilder();
          result.hasBoosterType = true;
          result.boosterType_ = value;
          return this;
        }
        public Builder ClearBoosterType() {
          PrepareBuilder();
          result.hasBoosterType = false;
          result.boosterType_ = 0;
          return this;
        }
        
        /// <summary>
        /// Returns the builder's own mutable list after forcing a private copy, so edits made
        /// through it change only this builder. The message itself exposes a read-only view
        /// instead.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> TradingCardsList {
          get { return PrepareBuilder().tradingCards_; }
        }
        public int TradingCardsCount {
          // Reads from the current result without copying it.
          get { return result.TradingCardsCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetTradingCards(int index) {
          // The index must lie between 0 and TradingCardsCount - 1.
          return result.GetTradingCards(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetTradingCards(int index, uint value) {
          PrepareBuilder();
          result.tradingCards_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddTradingCards(uint value) {
          PrepareBuilder();
          result.tradingCards_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeTradingCards(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.tradingCards_.Add(values);
          return this;
        }
        public Builder ClearTradingCards() {
          PrepareBuilder();
          // Empties the private copy's list. The shared default's list is never touched because
          // PrepareBuilder runs first.
          result.tradingCards_.Clear();
          return this;
        }
        #endregion
        
      }
      #endregion
      
      /// <summary>
      /// Freezes the card list so the built message's cards cannot be changed through a builder
      /// that still holds it.
      /// </summary>
      private BoosterContentEvent MakeReadOnly() {
        this.tradingCards_.MakeReadOnly();
        return this;
      }
      
      static BoosterContentEvent() {
        // Touches the outer Descriptor so ShopPublicProtocol's static setup runs before this type
        // is used.
        object.ReferenceEquals(ShopPublicProtocol.Descriptor, null);
      }
      
      public static BoosterContentEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override BoosterContentEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override BoosterContentEvent ThisMessage {
        get { return this; }
      }

       public override string MessageId {
        get { return _messageId; }
      }

      #region BoosterContentEvent
      public const int BoosterTypeFieldNumber = 1;
      private bool hasBoosterType;
      private uint boosterType_;
      public bool HasBoosterType {
        get { return hasBoosterType; }
      }
      [global::System.CLSCompliant(false)]
      public uint BoosterType {
        get { return boosterType_; }
      }
      
      public const int TradingCardsFieldNumber = 2;
      /// <summary>
      /// Each instance owns its own list. A builder's copy starts empty and is filled by MergeFrom.
      /// </summary>
      private pbc::PopsicleList<uint> tradingCards_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> TradingCardsList {
        // Callers receive a read-only wrapper, so the message's list can only change through a
        // Builder.
        get { return pbc::Lists.AsReadOnly(tradingCards_); }
      }
      public int TradingCardsCount {
        get { return tradingCards_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetTradingCards(int index) {
        return tradingCards_[index];
      }
      #endregion
      
      /// <summary>
      /// Only the booster type is required. An empty card list still counts as initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasBoosterType) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _boosterContentEventFieldNames;
        if (hasBoosterType) {
          output.WriteUInt32(1, field_names[0], BoosterType);
        }
        // Each card is written with its own tag rather than packed, so an empty list writes
        // nothing at all.
        if (tradingCards_.Count > 0) {
          output.WriteUInt32Array(2, field_names[1], tradingCards_);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          // Example: type 3 plus cards [1, 200] gives 2 bytes for the type, data of 1 + 2 bytes
          // (200 needs two varint bytes), and 2 tag bytes, for 7 in total.
          size = 0;
          if (hasBoosterType) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, BoosterType);
          }
          {
            int dataSize = 0;
            foreach (uint element in TradingCardsList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            // Each unpacked element carries its own one-byte tag, 16, which is why the count is
            // multiplied by 1.
            size += 1 * tradingCards_.Count;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Card hashes are combined with XOR, so the hash ignores list order even though Equals does
      /// not.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasBoosterType) hash ^= boosterType_.GetHashCode();
        foreach(uint i in tradingCards_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        BoosterContentEvent other = obj as BoosterContentEvent;
        if (other == null)
          return false;
        if (hasBoosterType != other.hasBoosterType || (hasBoosterType && !boosterType_.Equals(other.boosterType_))) return false;
        // Lists must have equal length and match position by position. So [1, 2] and [2, 1] share
        // a hash but are not equal.
        if(tradingCards_.Count != other.tradingCards_.Count) return false;
        for(int ix=0; ix < tradingCards_.Count; ix++)
          if(!tradingCards_[ix].Equals(other.tradingCards_[ix])) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("boosterType", hasBoosterType, boosterType_, writer);
        // Prints the booster type when set, then the cards.
        PrintField("tradingCards", tradingCards_, writer);
      }
      
      public static BoosterContentEvent ParseFrom(pb::ByteString data) {
        // The cast restores the concrete Builder type so BuildParsed can be called on it.
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static BoosterContentEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static BoosterContentEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static BoosterContentEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static BoosterContentEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static BoosterContentEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static BoosterContentEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        // Reads a length-prefixed message, so several can be read one after another from one
        // stream.
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static BoosterContentEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static BoosterContentEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static BoosterContentEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Private, so only the default instance and builders create messages.
      /// </summary>
      private BoosterContentEvent() { }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(BoosterContentEvent prototype) {
        return new Builder(prototype);
      }
      
    }
    
    
    #endregion
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ShopApiKeyCmd : pb::GeneratedMessageLite<ShopApiKeyCmd, ShopApiKeyCmd.Builder> {
      /// <summary>
      /// Shared empty instance with every string flag unset and every string "".
      /// </summary>
      private static readonly ShopApiKeyCmd defaultInstance = new ShopApiKeyCmd().MakeReadOnly();
      /// <summary>
      /// Names are sorted by ordinal comparison, so "partnerId" comes before "paymentMode" because
      /// 'r' sorts before 'y'. The binary search depends on this order.
      /// </summary>
      private static readonly string[] _shopApiKeyCmdFieldNames = new string[] { "country", "currency", "lang", "partnerId", "paymentMode" };
      /// <summary>
      /// Tags line up with the sorted names: country is 18 (field 2), currency 26 (3), lang 10 (1),
      /// partnerId 42 (5) and paymentMode 34 (4). All use wire type 2, for length-delimited data.
      /// </summary>
      private static readonly uint[] _shopApiKeyCmdFieldTags = new uint[] { 18, 26, 10, 42, 34 };
      public const string _messageId = "dfacfb9f-4bc1-4e0b-8412-63eeed9f9afb";
      
      static ShopApiKeyCmd() {
        object.ReferenceEquals(ShopPublicProtocol.Descriptor, null);
      }
      
      public static ShopApiKeyCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ShopApiKeyCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override ShopApiKeyCmd ThisMessage {
        get { return this; }
      }

      /// <summary>
      /// The fixed identifier string shared by every ShopApiKeyCmd.
      /// </summary>
      public override string MessageId {
        get { return _messageId; }
      }

      #region ShopApiKeyCmd
      public const int LangFieldNumber = 1;
      /// <summary>
      /// Each string defaults to "", so getters never return null for an unset field. The flag
      /// tells an unset field apart from one set to "".
      /// </summary>
      private bool hasLang;
      private string lang_ = "";
      public bool HasLang {
        get { return hasLang; }
      }
      public string Lang {
        get { return lang_; }
      }
      
      public const int CountryFieldNumber = 2;
      private bool hasCountry;
      private string country_ = "";
      public bool HasCountry {
        get { return hasCountry; }
      }
      public string Country {
        get { return country_; }
      }
      
      public const int CurrencyFieldNumber = 3;
      private bool hasCurrency;
      private string currency_ = "";
      public bool HasCurrency {
        get { return hasCurrency; }
      }
      public string Currency {
        get { return currency_; }
      }
      
      public const int PaymentModeFieldNumber = 4;
      private bool hasPaymentMode;
      private string paymentMode_ = "";
      public bool HasPaymentMode {
        get { return hasPaymentMode; }
      }
      public string PaymentMode {
        get { return paymentMode_; }
      }
      
      public const int PartnerIdFieldNumber = 5;
      private bool hasPartnerId;
      private string partnerId_ = "";
      public bool HasPartnerId {
        get { return hasPartnerId; }
      }
      public string PartnerId {
        get { return partnerId_; }
      }
      #endregion
      
      /// <summary>
      /// Only lang is required. Country, currency, payment mode and partner id may each be absent.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasLang) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Fields are written in field-number order. The name indexes follow the sorted table, so
      /// lang uses [2], partnerId [3] and paymentMode [4].
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _shopApiKeyCmdFieldNames;
        if (hasLang) {
          output.WriteString(1, field_names[2], Lang);
        }
        if (hasCountry) {
          output.WriteString(2, field_names[0], Country);
        }
        if (hasCurrency) {
          output.WriteString(3, field_names[1], Currency);
        }
        if (hasPaymentMode) {
          output.WriteString(4, field_names[4], PaymentMode);
        }
        if (hasPartnerId) {
          output.WriteString(5, field_names[3], PartnerId);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          // Example: a lang of "en" costs 1 tag byte, 1 length byte and 2 UTF-8 bytes, for 4 in
          // total. Unset strings add nothing.
          size = 0;
          if (hasLang) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Lang);
          }
          if (hasCountry) {
            size += pb::CodedOutputStream.ComputeStringSize(2, Country);
          }
          if (hasCurrency) {
            size += pb::CodedOutputStream.ComputeStringSize(3, Currency);
          }
          if (hasPaymentMode) {
            size += pb::CodedOutputStream.ComputeStringSize(4, PaymentMode);
          }
          if (hasPartnerId) {
            size += pb::CodedOutputStream.ComputeStringSize(5, PartnerId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        // Starts from the type's hash and XORs in the hash of each string that is set.
        int hash = GetType().GetHashCode();
        if (hasLang) hash ^= lang_.GetHashCode();
        if (hasCountry) hash ^= country_.GetHashCode();
        if (hasCurrency) hash ^= currency_.GetHashCode();
        if (hasPaymentMode) hash ^= paymentMode_.GetHashCode();
        if (hasPartnerId) hash ^= partnerId_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        ShopApiKeyCmd other = obj as ShopApiKeyCmd;
        if (other == null)
          return false;
        // For each field the flags must match, and the strings are compared only when both
        // messages have that field.
        if (hasLang != other.hasLang || (hasLang && !lang_.Equals(other.lang_))) return false;
        if (hasCountry != other.hasCountry || (hasCountry && !country_.Equals(other.country_))) return false;
        if (hasCurrency != other.hasCurrency || (hasCurrency && !currency_.Equals(other.currency_))) return false;
        if (hasPaymentMode != other.hasPaymentMode || (hasPaymentMode && !paymentMode_.Equals(other.paymentMode_))) return false;
        if (hasPartnerId != other.hasPartnerId || (hasPartnerId && !partnerId_.Equals(other.partnerId_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Each field is printed with its presence flag, so unset fields can be recognized in the
        // output.
        PrintField("lang", hasLang, lang_, writer);
        PrintField("country", hasCountry, country_, writer);
        PrintField("currency", hasCurrency, currency_, writer);
        PrintField("paymentMode", hasPaymentMode, paymentMode_, writer);
        PrintField("partnerId", hasPartnerId, partnerId_, writer);
      }
      
      /// <summary>
      /// Every parse overload fills a new Builder and returns the message it builds.
      /// </summary>
      public static ShopApiKeyCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ShopApiKeyCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ShopApiKeyCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ShopApiKeyCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ShopApiKeyCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ShopApiKeyCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static ShopApiKeyCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      /// <summary>
      /// Private constructor, so instances come only from the default instance or a Builder.
      /// </summary>
      private ShopApiKeyCmd() { }
      public static ShopApiKeyCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ShopApiKeyCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ShopApiKeyCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Strings are immutable, so there is nothing to freeze and the instance is returned as it
      /// is.
      /// </summary>
      private ShopApiKeyCmd MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ShopApiKeyCmd prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ShopApiKeyCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares the prototype until the first write.
        /// </summary>
        internal Builder(ShopApiKeyCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// While true, result may be the default instance or a prototype held elsewhere, and must
        /// be copied before a write.
        /// </summary>
        private bool resultIsReadOnly;
        private ShopApiKeyCmd result;

        /// <summary>
        /// Copy-on-write step. The flag is cleared before MergeFrom so that MergeFrom's own
        /// PrepareBuilder call does not copy again.
        /// </summary>
        private ShopApiKeyCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            ShopApiKeyCmd original = result;
            result = new ShopApiKeyCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override ShopApiKeyCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Clear resets by sharing the default again.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A private result is copied into a new builder so the clones do not share writes.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override ShopApiKeyCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.ShopApiKeyCmd.DefaultInstance; }
        }

        /// <summary>
        /// Returns without checking that lang is set. Later writes through this builder copy first,
        /// so the returned message keeps its values.
        /// </summary>
        public override ShopApiKeyCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ShopApiKeyCmd) {
            return MergeFrom((ShopApiKeyCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(ShopApiKeyCmd other) {
          // Merging the default instance is a no-op and skips the copy.
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.ShopApiKeyCmd.DefaultInstance) return this;
          PrepareBuilder();
          // Assignments go through the Set methods, so each copied string passes the null check.
          // Only fields set in other are copied.
          if (other.HasLang) {
            Lang = other.Lang;
          }
          if (other.HasCountry) {
            Country = other.Country;
          }
          if (other.HasCurrency) {
            Currency = other.Currency;
          }
          if (other.HasPaymentMode) {
            PaymentMode = other.PaymentMode;
          }
          if (other.HasPartnerId) {
            PartnerId = other.PartnerId;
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
          // Runs the same tag loop as the other messages, with the five string tags dispatched
          // below.
          while (input.ReadTag(out tag, out field_name)) {
            // Name-based input is mapped through the sorted table. For example, "lang" is found at
            // index 2 and becomes tag 10.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_shopApiKeyCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _shopApiKeyCmdFieldTags[field_ordinal];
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
              case 10: {
                // ReadString fills the field through the reference, and its return value sets the
                // flag.
                result.hasLang = input.ReadString(ref result.lang_);
                break;
              }
              case 18: {
                result.hasCountry = input.ReadString(ref result.country_);
                break;
              }
              case 26: {
                result.hasCurrency = input.ReadString(ref result.currency_);
                break;
              }
              case 34: {
                result.hasPaymentMode = input.ReadString(ref result.paymentMode_);
                break;
              }
              // Tag 42 is (5 << 3) | 2, which is partnerId as length-delimited data.
              case 42: {
                result.hasPartnerId = input.ReadString(ref result.partnerId_);
                break;
              }
            }
          }

          return this;
        }

        /// <summary>
        /// Reads the flag from the current result without copying.
        /// </summary>
        public bool HasLang {
          get { return result.hasLang; }
        }
        public string Lang {
          get { return result.Lang; }
          set { SetLang(value); }
        }
        public Builder SetLang(string value) {
          // A null value is rejected before PrepareBuilder, so a failed call makes no copy and
          // changes nothing. An empty string is accepted and counts as set.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasLang = true;
          result.lang_ = value;
          return this;
        }
        public Builder ClearLang() {
          // Clearing lang makes the builder's message uninitialized again.
          PrepareBuilder();
          result.hasLang = false;
          result.lang_ = "";
          return this;
        }

        public bool HasCountry {
          get { return result.hasCountry; }
        }
        public string Country {
          get { return result.Country; }
          set { SetCountry(value); }
        }
        public Builder SetCountry(string value) {
          // Country follows the same null rule as lang, but leaving it unset does not affect
          // IsInitialized.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasCountry = true;
          result.country_ = value;
          return this;
        }
        public Builder ClearCountry() {
          PrepareBuilder();
          result.hasCountry = false;
          result.country_ = "";
          return this;
        }

        public bool HasCurrency {
          get { return result.hasCurrency; }
        }
        public string Currency {
          get { return result.Currency; }
          set { SetCurrency(value); }
        }
        public Builder SetCurrency(string value) {
          // Currency rejects null the same way, and "" counts as set.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasCurrency = true;
          result.currency_ = value;
          return this;
        }
        public Builder ClearCurrency() {
          PrepareBuilder();
          result.hasCurrency = false;
          result.currency_ = "";
          return this;
        }

        public bool HasPaymentMode {
          get { return result.hasPaymentMode; }
        }
        public string PaymentMode {
          get { return result.PaymentMode; }
          set { SetPaymentMode(value); }
        }
        public Builder SetPaymentMode(string value) {
          // The null check comes before the copy, so the builder is untouched on failure.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasPaymentMode = true;
          result.paymentMode_ = value;
          return this;
        }
        public Builder ClearPaymentMode() {
          PrepareBuilder();
          result.hasPaymentMode = false;
          result.paymentMode_ = "";
          return this;
        }

        public bool HasPartnerId {
          get { return result.hasPartnerId; }
        }
        public string PartnerId {
          get { return result.PartnerId; }
          set { SetPartnerId(value); }
        }
        public Builder SetPartnerId(string value) {
          // Sets partnerId, which is written as field 5 even though it sits fourth in the name
          // table.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasPartnerId = true;
          result.partnerId_ = value;
          return this;
        }
        /// <summary>
        /// Returns partnerId to "" and unset, so WriteTo no longer emits field 5.
        /// </summary>
        public Builder ClearPartnerId() {
          PrepareBuilder();
          result.hasPartnerId = false;
          result.partnerId_ = "";
          return this;
        }
      }
    }
  }
}
