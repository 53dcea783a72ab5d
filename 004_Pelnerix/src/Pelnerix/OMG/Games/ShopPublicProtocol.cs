/*
 * Defines lite protocol-buffer message types for the shop protocol: `ItemListEvent` carries a
 * repeated list of items, and its nested `BoosterItem` and `WheelTokenItem` each carry unsigned
 * integer fields. Each nested message has a mutable `Builder` that shares the message instance
 * until the first change, and then copies it. Parsing goes through the static `ParseFrom`
 * overloads, which create a builder, merge wire data through its tag loop and finish with
 * `BuildParsed`. Serialization first caches `SerializedSize` on the instance and then writes each
 * present field through `WriteTo`.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
namespace Pelnerix.OMG.Games {
  #region Messages
  public static partial class ShopPublicProtocol {
    #region Static variables
    /// <summary>
    /// Every nested message's static constructor reads this field, so the outer static constructor
    /// has run before any message type is used; it holds no descriptor here.
    /// </summary>
    internal static readonly object Descriptor;
    #endregion
    /// <summary>
    /// Runs once, before the first access to `Descriptor` from any of the nested static
    /// constructors.
    /// </summary>
    static ShopPublicProtocol() {
      Descriptor = null;
    }
    #region Extension registration
    /// <summary>
    /// Adds nothing to the registry, so the registry passed in comes back unchanged and these
    /// messages only parse with `ExtensionRegistry.Empty`-style behaviour.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Messages
    public sealed partial class ItemListEvent : pb::GeneratedMessageLite<ItemListEvent, ItemListEvent.Builder> {
      /// <summary>
      /// The constructor is private, so instances come only from `defaultInstance` or from a
      /// builder's `PrepareBuilder` path.
      /// </summary>
      private ItemListEvent() { }
      /// <summary>
      /// Field initializers run before the static constructor body, so this shared empty instance
      /// exists (with its list frozen by `MakeReadOnly`) before any code can reach
      /// `DefaultInstance`.
      /// </summary>
      private static readonly ItemListEvent defaultInstance = new ItemListEvent().MakeReadOnly();
      /// <summary>
      /// Holds the single field name, sorted ordinally, so named-field input can be mapped to the
      /// tag at the same index in `_itemListEventFieldTags`.
      /// </summary>
      private static readonly string[] _itemListEventFieldNames = new string[] { "items" };
      /// <summary>
      /// Tag 10 is field 1 with wire type 2 (length-delimited): (1 &lt;&lt; 3) | 2 = 10, the
      /// encoding used for embedded messages.
      /// </summary>
      private static readonly uint[] _itemListEventFieldTags = new uint[] { 10 };

      /// <summary>
      /// `MessageId` returns this constant for every `ItemListEvent`; the nested item messages
      /// return null instead.
      /// </summary>
      public const string _messageId = "b5cfbb8a-9f0b-4226-a731-5f99ee8cbae5";

      /// <summary>
      /// Reading `Descriptor` triggers the outer class's static constructor; the comparison result
      /// is discarded.
      /// </summary>
      static ItemListEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
      
      public static ItemListEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ItemListEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ItemListEvent ThisMessage {
        get { return this; }
      }

      /// <summary>
      /// Gives the same constant identifier for every instance, including the default one.
      /// </summary>
      public override string MessageId {
        get { return _messageId; }
      }
      
      #region Nested types
      public static partial class Types {
        /// <summary>
        /// `BoosterItem` holds two required unsigned fields, a count and a type, and is immutable
        /// to callers because only its `Builder` writes the private fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class BoosterItem : pb::GeneratedMessageLite<BoosterItem, BoosterItem.Builder> {
          private BoosterItem() { }
          /// <summary>
          /// Shared empty instance: both presence flags are false, so it is not initialized, and
          /// builders start from it without allocating.
          /// </summary>
          private static readonly BoosterItem defaultInstance = new BoosterItem().MakeReadOnly();
          /// <summary>
          /// Names must stay in ordinal order for the `Array.BinarySearch` in `MergeFrom`:
          /// "boosterCount" sorts before "boosterType" because 'C' (0x43) is below 'T' (0x54).
          /// </summary>
          private static readonly string[] _boosterItemFieldNames = new string[] { "boosterCount", "boosterType" };
          /// <summary>
          /// Parallel to the names array: 8 = (1 &lt;&lt; 3) | 0 is field 1 as a varint, and 16 =
          /// (2 &lt;&lt; 3) | 0 is field 2 as a varint.
          /// </summary>
          private static readonly uint[] _boosterItemFieldTags = new uint[] { 8, 16 };
          
          /// <summary>
          /// Forces the outer `ShopPublicProtocol` static constructor to run before this type is
          /// used.
          /// </summary>
          static BoosterItem() {
            object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
          }
          
          public static BoosterItem DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override BoosterItem DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          protected override BoosterItem ThisMessage {
            get { return this; }
          }

          /// <summary>
          /// Nested messages have no identifier of their own, so this returns null.
          /// </summary>
          public override string MessageId {
            get { return null; }
          }
          
          /// <summary>
          /// Each field has a presence flag beside its value, so an explicit 0 and an unset field
          /// can be told apart.
          /// </summary>
          public const int BoosterCountFieldNumber = 1;
          private bool hasBoosterCount;
          private uint boosterCount_;
          public bool HasBoosterCount {
            get { return hasBoosterCount; }
          }
          /// <summary>
          /// `uint` is not CLS-compliant, so the unsigned accessors are marked accordingly.
          /// </summary>
          [global::System.CLSCompliant(false)]
          public uint BoosterCount {
            get { return boosterCount_; }
          }
          
          public const int BoosterTypeFieldNumber = 2;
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
          /// Both fields are required: a message that has only the count, or only the type, reports
          /// false.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasBoosterCount) return false;
              if (!hasBoosterType) return false;
              return true;
            }
          }
          
          /// <summary>
          /// Reading `SerializedSize` fills `memoizedSerializedSize` before any bytes are written;
          /// fields are then emitted in field-number order, and only if present.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _boosterItemFieldNames;
            if (hasBoosterCount) {
              output.WriteUInt32(1, field_names[0], BoosterCount);
            }
            if (hasBoosterType) {
              output.WriteUInt32(2, field_names[1], BoosterType);
            }
          }
          
          /// <summary>
          /// -1 marks "not computed yet"; a real size is never negative, so 0 (nothing set) is
          /// cached like any other value.
          /// </summary>
          private int memoizedSerializedSize = -1;
          /// <summary>
          /// Computed once per instance and cached; this is only valid because builders stop
          /// writing to an instance once it is built. Example: count 5 and type 2 each take one tag
          /// byte plus one varint byte, so the size is 2 + 2 = 4.
          /// </summary>
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;
              
              size = 0;
              if (hasBoosterCount) {
                size += pb::CodedOutputStream.ComputeUInt32Size(1, BoosterCount);
              }
              if (hasBoosterType) {
                size += pb::CodedOutputStream.ComputeUInt32Size(2, BoosterType);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
          
          /// <summary>
          /// Starts from the runtime type's hash and XORs in each present value; a `uint` hashes to
          /// its own value, so count 3 with type 3 cancels back to the type hash alone.
          /// </summary>
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasBoosterCount) hash ^= BoosterCount.GetHashCode();
            if (hasBoosterType) hash ^= BoosterType.GetHashCode();
            return hash;
          }
          
          /// <summary>
          /// Two messages are equal only if each field has the same presence on both sides and,
          /// when present, the same value; values of unset fields are ignored.
          /// </summary>
          public override bool Equals(object obj) {
            BoosterItem other = obj as BoosterItem;
            if (other == null) return false;
            if (hasBoosterCount != other.hasBoosterCount || (hasBoosterCount && !boosterCount_.Equals(other.boosterCount_))) return false;
            if (hasBoosterType != other.hasBoosterType || (hasBoosterType && !boosterType_.Equals(other.boosterType_))) return false;
            return true;
          }
          
          /// <summary>
          /// Passes the presence flags along with the values, so the base printer can decide which
          /// fields appear.
          /// </summary>
          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("boosterCount", hasBoosterCount, boosterCount_, writer);
            PrintField("boosterType", hasBoosterType, boosterType_, writer);
          }

          /// <summary>
          /// Every `ParseFrom` overload takes the same path: a fresh builder, a merge of the input,
          /// then `BuildParsed` on the builder.
          /// </summary>
          public static BoosterItem ParseFrom(pb::ByteString data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static BoosterItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static BoosterItem ParseFrom(byte[] data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static BoosterItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static BoosterItem ParseFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static BoosterItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          /// <summary>
          /// The delimited forms read a varint length prefix from the stream and then parse exactly
          /// that many bytes, so several messages can be read back to back from one stream.
          /// </summary>
          public static BoosterItem ParseDelimitedFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
          }
          public static BoosterItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
          }
          public static BoosterItem ParseFrom(pb::ICodedInputStream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static BoosterItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          /// <summary>
          /// There are no collections to freeze, so the instance is returned as is; read-only-ness
          /// is enforced by the builder's `resultIsReadOnly` flag instead.
          /// </summary>
          private BoosterItem MakeReadOnly() {
            return this;
          }
          
          /// <summary>
          /// `ToBuilder` and `CreateBuilder(prototype)` share the existing instance rather than
          /// copying it; the copy happens lazily on the first setter.
          /// </summary>
          public static Builder CreateBuilder() { return new Builder(); }
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(BoosterItem prototype) {
            return new Builder(prototype);
          }
          
          /// <summary>
          /// A copy-on-write builder: `result` may be a shared, built instance until
          /// `PrepareBuilder` swaps in a private copy.
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed class Builder : pb::GeneratedBuilderLite<BoosterItem, Builder> {
            /// <summary>
            /// True while `result` is shared (the default instance, a prototype, or a message
            /// already returned by `BuildPartial`) and must not be written to.
            /// </summary>
            private bool resultIsReadOnly;
            private BoosterItem result;

            /// <summary>
            /// Starts on the shared default instance; nothing is allocated until a setter or merge
            /// calls `PrepareBuilder`.
            /// </summary>
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            
            /// <summary>
            /// Shares the prototype instead of copying it, so `ToBuilder` costs nothing until the
            /// first change.
            /// </summary>
            internal Builder(BoosterItem cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }
            
            protected override Builder ThisBuilder {
              get { return this; }
            }
            
            /// <summary>
            /// On the first write, replaces the shared `result` with a new instance and copies the
            /// old fields into it; the flag is cleared before `MergeFrom` so that the nested
            /// `PrepareBuilder` call there does no second copy.
            /// </summary>
            private BoosterItem PrepareBuilder() {
              if (resultIsReadOnly) {
                BoosterItem original = result;
                result = new BoosterItem();
                resultIsReadOnly = false;
                // If `original` is the default instance, `MergeFrom` returns at once and the new
                // instance stays empty, which matches the default's state.
                MergeFrom(original);
              }
              return result;
            }
            
            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }

            protected override BoosterItem MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }

            /// <summary>
            /// Drops back to the shared default instance without touching the old `result`, which
            /// may already be owned by a built message.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }

            /// <summary>
            /// A read-only `result` can be shared by the clone; a writable one is copied field by
            /// field, so the two builders never write to the same instance.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }

            public override BoosterItem DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem.DefaultInstance; }
            }
            
            /// <summary>
            /// Returns the current instance and marks it read-only, so any later setter on this
            /// builder copies it first, and the returned message never changes afterwards.
            /// </summary>
            public override BoosterItem BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              // Setting the flag before returning is what protects the cached `SerializedSize` and
              // the hash of the returned message.
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }
            
            /// <summary>
            /// Only another `BoosterItem` is merged field by field here; any other message type is
            /// handed to the base builder.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is BoosterItem) {
                return MergeFrom((BoosterItem) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }
            
            public override Builder MergeFrom(BoosterItem other) {
              // Merging the empty default changes nothing, so this skips the copy that
              // `PrepareBuilder` would otherwise make.
              if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasBoosterCount) {
                BoosterCount = other.BoosterCount;
              }
              if (other.HasBoosterType) {
                BoosterType = other.BoosterType;
              }
              return this;
            }
            
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            
            /// <summary>
            /// Reads tags until the input ends or an end-group tag appears, and stores each known
            /// field directly into `result`; later occurrences of a field overwrite earlier ones.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                // A zero tag with a name comes from a named-field reader; the name is translated
                // into the numeric tag so that the switch below can handle it.
                if(tag == 0 && field_name != null) {
                  // Example: the name "boosterType" is found at index 1, so the tag becomes
                  // `_boosterItemFieldTags[1]` = 16.
                  int field_ordinal = global::System.Array.BinarySearch(_boosterItemFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _boosterItemFieldTags[field_ordinal];
                  else {
                    // A name not in the table is handed to the unknown-field handler, and
                    // `continue` skips the switch, whose case 0 would otherwise throw.
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                // Dispatches on the full tag (field number and wire type), so field 1 sent with
                // any wire type other than varint falls through to the unknown-field path.
                switch (tag) {
                  // Zero is never a valid wire tag, so it is rejected as an invalid tag.
                  case 0: {
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // An end-group tag ends this message when it is parsed as a group inside an
                    // enclosing one; control returns to the caller's loop.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      return this;
                    }
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    break;
                  }
                  // Tag 8: field 1 as a varint. The presence flag takes the result of the read.
                  case 8: {
                    // Reads straight into the private field by reference, without going through
                    // the setter; `PrepareBuilder` at the top of this method already made `result`
                    // writable.
                    result.hasBoosterCount = input.ReadUInt32(ref result.boosterCount_);
                    break;
                  }
                  // Tag 16: field 2 as a varint.
                  case 16: {
                    result.hasBoosterType = input.ReadUInt32(ref result.boosterType_);
                    break;
                  }
                }
              }
              
              return this;
            }
            
            
            public bool HasBoosterCount {
              get { return result.hasBoosterCount; }
            }
            [global::System.CLSCompliant(false)]
            public uint BoosterCount {
              get { return result.BoosterCount; }
              set { SetBoosterCount(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetBoosterCount(uint value) {
              // Must come before the writes so that a shared, read-only instance is copied rather
              // than changed.
              PrepareBuilder();
              result.hasBoosterCount = true;
              result.boosterCount_ = value;
              return this;
            }
            /// <summary>
            /// Resets both the flag and the value, so a cleared field compares, hashes and
            /// serializes exactly like one that was never set.
            /// </summary>
            public Builder ClearBoosterCount() {
              PrepareBuilder();
              result.hasBoosterCount = false;
              result.boosterCount_ = 0;
              return this;
            }
            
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
          }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class WheelTokenItem : pb::GeneratedMessageLite<WheelTokenItem, WheelTokenItem.Builder> {
          /// <summary>
          /// `WheelTokenItem` has one required unsigned quantity and follows the same builder and
          /// parse pattern as `BoosterItem`.
          /// </summary>
          private WheelTokenItem() { }
          /// <summary>
          /// Shared empty instance; it is not initialized because quantity is required.
          /// </summary>
          private static readonly WheelTokenItem defaultInstance = new WheelTokenItem().MakeReadOnly();
          /// <summary>
          /// 8 = (1 &lt;&lt; 3) | 0, field 1 as a varint, at the same index as the name "quantity".
          /// </summary>
          private static readonly string[] _wheelTokenItemFieldNames = new string[] { "quantity" };
          private static readonly uint[] _wheelTokenItemFieldTags = new uint[] { 8 };
          
          static WheelTokenItem() {
            object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
          }
          
          public static WheelTokenItem DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override WheelTokenItem DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          protected override WheelTokenItem ThisMessage {
            get { return this; }
          }

          /// <summary>
          /// Nested message with no identifier of its own.
          /// </summary>
          public override string MessageId {
            get { return null; }
          }
          
          /// <summary>
          /// Quantity has a presence flag, so a set value of 0 is still written and counted as
          /// present.
          /// </summary>
          public const int QuantityFieldNumber = 1;
          private bool hasQuantity;
          private uint quantity_;
          public bool HasQuantity {
            get { return hasQuantity; }
          }
          [global::System.CLSCompliant(false)]
          public uint Quantity {
            get { return quantity_; }
          }
          
          /// <summary>
          /// Valid only when quantity is present; a value of 0 is acceptable as long as it was set.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasQuantity) return false;
              return true;
            }
          }
          
          /// <summary>
          /// Writes field 1 only when it is present, after `SerializedSize` has been cached.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _wheelTokenItemFieldNames;
            if (hasQuantity) {
              output.WriteUInt32(1, field_names[0], Quantity);
            }
          }
          
          /// <summary>
          /// -1 means "not yet computed"; an empty message caches 0.
          /// </summary>
          private int memoizedSerializedSize = -1;
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;
              
              size = 0;
              if (hasQuantity) {
                size += pb::CodedOutputStream.ComputeUInt32Size(1, Quantity);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
          
          /// <summary>
          /// The type hash is XORed with the quantity when it is present, so an unset quantity
          /// hashes the same as the default instance.
          /// </summary>
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasQuantity) hash ^= Quantity.GetHashCode();
            return hash;
          }
          
          /// <summary>
          /// Equal only when presence matches and, if present, the quantities match.
          /// </summary>
          public override bool Equals(object obj) {
            WheelTokenItem other = obj as WheelTokenItem;
            if (other == null) return false;
            if (hasQuantity != other.hasQuantity || (hasQuantity && !quantity_.Equals(other.quantity_))) return false;
            return true;
          }
          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("quantity", hasQuantity, quantity_, writer);
          }
          /// <summary>
          /// Each overload builds through a fresh builder and finishes with `BuildParsed`; the
          /// calls chain without casts because `MergeFrom` here already yields this `Builder`.
          /// </summary>
          public static WheelTokenItem ParseFrom(pb::ByteString data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static WheelTokenItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static WheelTokenItem ParseFrom(byte[] data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static WheelTokenItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static WheelTokenItem ParseFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static WheelTokenItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          public static WheelTokenItem ParseDelimitedFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
          }
          public static WheelTokenItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
          }
          public static WheelTokenItem ParseFrom(pb::ICodedInputStream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static WheelTokenItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// Nothing to freeze; immutability comes from the builder flipping `resultIsReadOnly`.
          /// </summary>
          private WheelTokenItem MakeReadOnly() {
            return this;
          }
          /// <summary>
          /// `ToBuilder` shares this instance with the new builder until its first write.
          /// </summary>
          public static Builder CreateBuilder() { return new Builder(); }
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(WheelTokenItem prototype) {
            return new Builder(prototype);
          }
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<WheelTokenItem, Builder> {
            /// <summary>
            /// Fluent setters return this builder through `ThisBuilder`, so calls can be chained.
            /// </summary>
            protected override Builder ThisBuilder {
              get { return this; }
            }
            /// <summary>
            /// Begins on the shared default instance; nothing is allocated until the first write.
            /// </summary>
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            internal Builder(WheelTokenItem cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }

            /// <summary>
            /// The pair acts as copy-on-write state: while the flag is true, `result` may be seen
            /// by others and must be copied before any change.
            /// </summary>
            private bool resultIsReadOnly;
            private WheelTokenItem result;

            /// <summary>
            /// The flag is cleared before `MergeFrom`, so the nested setter call inside it does not
            /// copy a second time.
            /// </summary>
            private WheelTokenItem PrepareBuilder() {
              if (resultIsReadOnly) {
                WheelTokenItem original = result;
                result = new WheelTokenItem();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }

            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }

            protected override WheelTokenItem MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }

            /// <summary>
            /// Returns to the default instance without touching a `result` that a built message may
            /// already own.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }

            /// <summary>
            /// A read-only `result` is shared; a writable one is copied, so the clone and this
            /// builder stay independent.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }

            public override WheelTokenItem DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.WheelTokenItem.DefaultInstance; }
            }

            /// <summary>
            /// Freezes and returns `result`; later edits through this builder copy it first, so the
            /// message returned here keeps its value.
            /// </summary>
            public override WheelTokenItem BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }

            /// <summary>
            /// A `WheelTokenItem` is merged field by field, and other message types go to the base
            /// builder.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is WheelTokenItem) {
                return MergeFrom((WheelTokenItem) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }

            public override Builder MergeFrom(WheelTokenItem other) {
              // Merging the default instance is a no-op and avoids the copy in `PrepareBuilder`.
              if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.WheelTokenItem.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasQuantity) {
                Quantity = other.Quantity;
              }
              return this;
            }

            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }

            /// <summary>
            /// The same tag loop as `BoosterItem`: named fields are mapped through the sorted names
            /// array, unknown ones are handed on, tag 0 throws, and an end-group tag returns.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                // With only one name, "quantity", any other name goes to the unknown-field path
                // and is skipped.
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_wheelTokenItemFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _wheelTokenItemFieldTags[field_ordinal];
                  else {
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                // A quantity sent with a wire type other than varint does not match 8 and is
                // treated as unknown.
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
                  // Tag 8 reads the varint into the field by reference and records whether the
                  // read succeeded as the presence flag.
                  case 8: {
                    result.hasQuantity = input.ReadUInt32(ref result.quantity_);
                    break;
                  }
                }
              }

              return this;
            }

            public bool HasQuantity {
              get { return result.hasQuantity; }
            }
            [global::System.CLSCompliant(false)]
            public uint Quantity {
              get { return result.Quantity; }
              set { SetQuantity(value); }
            }
            /// <summary>
            /// Copies a shared `result` before writing, then marks the quantity present.
            /// </summary>
            [global::System.CLSCompliant(false)]
            public Builder SetQuantity(uint value) {
              PrepareBuilder();
              result.hasQuantity = true;
              result.quantity_ = value;
              return this;
            }
            /// <summary>
            /// Restores the unset state: no flag and a value of 0.
            /// </summary>
            public Builder ClearQuantity() {
              PrepareBuilder();
              result.hasQuantity = false;
              result.quantity_ = 0;
              return this;
            }
          }
        }
      }
      #endregion
      
      /// <summary>
      /// Items use repeated field 1, so on the wire each item is one length-delimited record with
      /// tag 10.
      /// </summary>
      public const int ItemsFieldNumber = 1;
      /// <summary>
      /// A `PopsicleList` stays writable until `MakeReadOnly` freezes it; the default instance's
      /// list is frozen as soon as it is created.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item> items_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item>();
      /// <summary>
      /// Returns the underlying list itself, not a copy, so callers see later changes and are
      /// refused writes once the list is frozen.
      /// </summary>
      public scg::IList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item> ItemsList {
        get { return items_; }
      }
      public int ItemsCount {
        get { return items_.Count; }
      }
      /// <summary>
      /// Indexes straight into the list, so an index outside 0 to `ItemsCount` - 1 throws from the
      /// list.
      /// </summary>
      public global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item GetItems(int index) {
        return items_[index];
      }
      
      /// <summary>
      /// An empty list is initialized; otherwise every element must be initialized, and the check
      /// stops at the first one that is not.
      /// </summary>
      public override bool IsInitialized {
        get {
          foreach (global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item element in ItemsList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      /// <summary>
      /// An empty list writes nothing; otherwise every item is written as field 1 after the size
      /// has been cached.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _itemListEventFieldNames;
        // Skipping the call when the list is empty means an empty event serializes to zero bytes.
        if (items_.Count > 0) {
          output.WriteMessageArray(1, field_names[0], items_);
        }
      }
      
      /// <summary>
      /// Uses the same -1 "not computed" convention as the nested messages; an event with no items
      /// caches 0.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          // Each item costs one tag byte, a varint length and its own size: a 4-byte item adds 1 +
          // 1 + 4 = 6, so two such items give 12.
          foreach (global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item element in ItemsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// XOR does not depend on order, so lists holding the same items in any order hash alike, and
      /// two equal items cancel each other out.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach(global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item i in items_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Unlike the hash, equality depends on order: the counts must match and each pair at the
      /// same index must be equal.
      /// </summary>
      public override bool Equals(object obj) {
        ItemListEvent other = obj as ItemListEvent;
        if (other == null) return false;
        // Comparing the counts first keeps the indexed loop inside the bounds of `other.items_`.
        if (items_.Count != other.items_.Count) return false;
        for (int ix = 0; ix < items_.Count; ix++) {
          if (!items_[ix].Equals(other.items_[ix])) return false;
        }
        return true;
      }
      
      /// <summary>
      /// Prints the whole list under the single field name "items".
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("items", items_, writer);
      }

      /// <summary>
      /// All overloads create a builder, merge the input into it, cast the result back to `Builder`
      /// and call `BuildParsed`.
      /// </summary>
      public static ItemListEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ItemListEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ItemListEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ItemListEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ItemListEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ItemListEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix followed by one event's bytes, so events can be read one
      /// after another from a shared stream.
      /// </summary>
      public static ItemListEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static ItemListEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static ItemListEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ItemListEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezing the list is what makes a built event immutable; after this, writes through
      /// `ItemsList` are refused.
      /// </summary>
      private ItemListEvent MakeReadOnly() {
        items_.MakeReadOnly();
        return this;
      }
      
      /// <summary>
      /// `ToBuilder` and `CreateBuilder(prototype)` hand this instance to a builder instead of
      /// copying it.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      /// <summary>
      /// The prototype is passed as is; any copying is left to the builder.
      /// </summary>
      public static Builder CreateBuilder(ItemListEvent prototype) {
        return new Builder(prototype);
      }
    }
    #endregion
  }
  #endregion
}
