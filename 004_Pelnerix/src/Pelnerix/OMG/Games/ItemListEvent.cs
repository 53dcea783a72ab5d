/*
 * Defines the wire messages nested under ShopPublicProtocol.ItemListEvent.Types that are shown
 * here: Item, one shop entry with ids, a price, quantities, a slot and lists of booster,
 * wheel-token and god sub-items, and GodItem, an empty message. Each message is immutable once
 * built. A Builder starts out sharing a read-only instance and copies it on the first change.
 * BuildPartial then freezes the result again. Parsing runs through CreateBuilder, then MergeFrom,
 * then BuildParsed. Serializing calls SerializedSize, whose memoized result WriteTo relies on
 * before it writes fields in field-number order.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Games {
  #region Messages
  public static partial class ShopPublicProtocol {
  #region Messages
    public sealed partial class ItemListEvent : pb::GeneratedMessageLite<ItemListEvent, ItemListEvent.Builder> {

    #region Nested Types
      public static partial class Types {
        #region Messages
        public sealed partial class Item : pb::GeneratedMessageLite<Item, Item.Builder> {
          private Item() { }
          /// <summary>
          /// Shared empty, read-only Item returned by DefaultInstance and used by new builders as
          /// their starting point.
          /// </summary>
          private static readonly Item defaultInstance;
          /// <summary>
          /// Wire field names in ordinal (alphabetical) order, so an index here is not the field
          /// number: index 4 is "id" and index 0 is "boosters".
          /// </summary>
          private static readonly string[] _itemFieldNames;
          /// <summary>
          /// Full wire tags matching _itemFieldNames index by index; each tag is (field number
          /// &lt;&lt; 3) | wire type.
          /// </summary>
          private static readonly uint[] _itemFieldTags;
          public const int IdFieldNumber = 1;
          private bool hasId;
          private uint id_;
          public const int BoostersFieldNumber = 2;
          /// <summary>
          /// Repeated field 2; it starts as an empty mutable list and is frozen by MakeReadOnly
          /// when the message is built.
          /// </summary>
          private pbc::PopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem> boosters_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem>();
          public const int WheelTokenFieldNumber = 3;
          private pbc::PopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.WheelTokenItem> wheelToken_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.WheelTokenItem>();
          public const int CurrencyFieldNumber = 4;
          private bool hasCurrency;
          /// <summary>
          /// Value reported when currency is absent; only hasCurrency tells an absent currency from
          /// an explicit KAMA.
          /// </summary>
          private global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency currency_ = global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency.KAMA;
          public const int PriceFieldNumber = 5;
          private bool hasPrice;
          private uint price_;
          public const int QuantityFieldNumber = 6;
          private bool hasQuantity;
          private uint quantity_;
          public const int PurchaseLimitFieldNumber = 7;
          private bool hasPurchaseLimit;
          private uint purchaseLimit_;
          public const int ExtensionIdFieldNumber = 8;
          private bool hasExtensionId;
          private uint extensionId_;
          public const int SlotFieldNumber = 9;
          private bool hasSlot;
          /// <summary>
          /// Value reported when slot is absent; HasSlot separates it from an explicit First.
          /// </summary>
          private global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.ShopEntrySlot slot_ = global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.ShopEntrySlot.First;
          public const int GodsFieldNumber = 10;
          private pbc::PopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.GodItem> gods_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.GodItem>();
          /// <summary>
          /// Cached SerializedSize result; -1 means not yet computed. Caching is valid because a
          /// built Item no longer changes.
          /// </summary>
          private int memoizedSerializedSize = -1;
          /// <summary>
          /// Static setup runs before any Item member is used, so DefaultInstance and the name and
          /// tag tables are ready for the first parse.
          /// </summary>
          static Item() {
            defaultInstance = new Item().MakeReadOnly();
            // Must stay sorted with ordinal comparison and aligned with _itemFieldTags, because
            // lookups index both arrays together.
            _itemFieldNames = new string[] { "boosters", "currency", "extensionId", "gods", "id", "price", "purchaseLimit", "quantity", "slot", "wheelToken" };
            // Worked tags: 8 = 1<<3|0 (id, varint), 18 = 2<<3|2 (boosters, length-delimited), 32 =
            // 4<<3|0 (currency, varint), 82 = 10<<3|2 (gods).
            _itemFieldTags = new uint[] { 18, 32, 64, 82, 8, 40, 56, 48, 72, 26 };
            // The comparison result is discarded; reading Descriptor forces the outer
            // ShopPublicProtocol class to run its static initialization first.
            object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
          }
          public static Item DefaultInstance {
            get { return defaultInstance; }
          }

          public override Item DefaultInstanceForType {
            get { return DefaultInstance; }
          }

          protected override Item ThisMessage {
            get { return this; }
          }

          /// <summary>
          /// Returns null for every Item.
          /// </summary>
          public override string MessageId {
            get { return null; }
          }

          #region Fields

          /// <summary>
          /// Presence flag for field 1; Id alone returns 0 both when unset and when set to 0.
          /// </summary>
          public bool HasId {
            get { return hasId; }
          }
          [global::System.CLSCompliant(false)]
          public uint Id {
            get { return id_; }
          }

          /// <summary>
          /// Returns the backing list itself, which is read-only once the message is built.
          /// </summary>
          public scg::IList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem> BoostersList {
            get { return boosters_; }
          }
          public int BoostersCount {
            get { return boosters_.Count; }
          }
          /// <summary>
          /// Indexes straight into the list, so index must be in 0..BoostersCount-1.
          /// </summary>
          public global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem GetBoosters(int index) {
            return boosters_[index];
          }

          public scg::IList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.WheelTokenItem> WheelTokenList {
            get { return wheelToken_; }
          }
          public int WheelTokenCount {
            get { return wheelToken_.Count; }
          }
          public global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.WheelTokenItem GetWheelToken(int index) {
            return wheelToken_[index];
          }

          public bool HasCurrency {
            get { return hasCurrency; }
          }
          /// <summary>
          /// Check HasCurrency first, because an unset field still returns KAMA here.
          /// </summary>
          public global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency Currency {
            get { return currency_; }
          }

          public bool HasPrice {
            get { return hasPrice; }
          }
          [global::System.CLSCompliant(false)]
          public uint Price {
            get { return price_; }
          }

          public bool HasQuantity {
            get { return hasQuantity; }
          }
          [global::System.CLSCompliant(false)]
          public uint Quantity {
            get { return quantity_; }
          }

          public bool HasPurchaseLimit {
            get { return hasPurchaseLimit; }
          }
          [global::System.CLSCompliant(false)]
          public uint PurchaseLimit {
            get { return purchaseLimit_; }
          }

          public bool HasExtensionId {
            get { return hasExtensionId; }
          }
          [global::System.CLSCompliant(false)]
          public uint ExtensionId {
            get { return extensionId_; }
          }

          public bool HasSlot {
            get { return hasSlot; }
          }
          public global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.ShopEntrySlot Slot {
            get { return slot_; }
          }

          public scg::IList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.GodItem> GodsList {
            get { return gods_; }
          }
          public int GodsCount {
            get { return gods_.Count; }
          }
          public global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.GodItem GetGods(int index) {
            return gods_[index];
          }
          #endregion

          /// <summary>
          /// True only when all seven scalar fields (id, currency, price, quantity, purchaseLimit,
          /// extensionId, slot) are present and every element of the three lists reports
          /// initialized. The repeated fields may be empty.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasId) return false;
              if (!hasCurrency) return false;
              if (!hasPrice) return false;
              if (!hasQuantity) return false;
              if (!hasPurchaseLimit) return false;
              if (!hasExtensionId) return false;
              if (!hasSlot) return false;
              // Nested elements are checked recursively, so one incomplete booster makes the whole
              // Item uninitialized.
              foreach (Types.BoosterItem element in BoostersList) {
                if (!element.IsInitialized) return false;
              }
              foreach (Types.WheelTokenItem element in WheelTokenList) {
                if (!element.IsInitialized) return false;
              }
              foreach (Types.GodItem element in GodsList) {
                if (!element.IsInitialized) return false;
              }
              return true;
            }
          }

          /// <summary>
          /// Writes present fields in field-number order 1 to 10 and skips absent scalars and empty
          /// lists.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            // The local is unused. The call fills memoizedSerializedSize and, through
            // ComputeMessageSize, the sizes of nested elements before their length prefixes are
            // written.
            int size = SerializedSize;
            string[] field_names = _itemFieldNames;
            if (hasId) {
              // field_names[4] is "id" in the alphabetical table, paired here with field number 1.
              output.WriteUInt32(1, field_names[4], Id);
            }
            // The count check is required because an empty list writes nothing, keeping the output
            // equal to what SerializedSize counted.
            if (boosters_.Count > 0) {
              output.WriteMessageArray(2, field_names[0], boosters_);
            }
            if (wheelToken_.Count > 0) {
              output.WriteMessageArray(3, field_names[9], wheelToken_);
            }
            if (hasCurrency) {
              // The enum is passed both as its int wire value and as the typed value.
              output.WriteEnum(4, field_names[1], (int) Currency, Currency);
            }
            if (hasPrice) {
              output.WriteUInt32(5, field_names[5], Price);
            }
            if (hasQuantity) {
              output.WriteUInt32(6, field_names[7], Quantity);
            }
            if (hasPurchaseLimit) {
              output.WriteUInt32(7, field_names[6], PurchaseLimit);
            }
            if (hasExtensionId) {
              output.WriteUInt32(8, field_names[2], ExtensionId);
            }
            if (hasSlot) {
              output.WriteEnum(9, field_names[8], (int) Slot, Slot);
            }
            if (gods_.Count > 0) {
              // GodsFieldNumber is 10; field_names[3] is "gods".
              output.WriteMessageArray(GodsFieldNumber, field_names[3], gods_);
            }
          }

          /// <summary>
          /// Computes the encoded byte length once and then serves it from memoizedSerializedSize.
          /// It must count exactly the fields WriteTo writes, under the same presence rules.
          /// </summary>
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              // Any value other than -1 is a cached size, returned unchanged.
              if (size != -1) return size;

              size = 0;
              if (hasId) {
                // Example: Id 300 takes 1 tag byte (tag 8) plus a 2-byte varint (300 is at least
                // 128 and under 16384), adding 3.
                size += pb::CodedOutputStream.ComputeUInt32Size(1, Id);
              }
              foreach (Types.BoosterItem element in BoostersList) {
                // Each element adds its tag, its length prefix and its own SerializedSize, which
                // also memoizes the element's size.
                size += pb::CodedOutputStream.ComputeMessageSize(2, element);
              }
              foreach (Types.WheelTokenItem element in WheelTokenList) {
                size += pb::CodedOutputStream.ComputeMessageSize(3, element);
              }
              if (hasCurrency) {
                size += pb::CodedOutputStream.ComputeEnumSize(4, (int) Currency);
              }
              if (hasPrice) {
                size += pb::CodedOutputStream.ComputeUInt32Size(5, Price);
              }
              if (hasQuantity) {
                size += pb::CodedOutputStream.ComputeUInt32Size(6, Quantity);
              }
              if (hasPurchaseLimit) {
                size += pb::CodedOutputStream.ComputeUInt32Size(7, PurchaseLimit);
              }
              if (hasExtensionId) {
                size += pb::CodedOutputStream.ComputeUInt32Size(8, ExtensionId);
              }
              if (hasSlot) {
                size += pb::CodedOutputStream.ComputeEnumSize(9, (int) Slot);
              }
              foreach (Types.GodItem element in GodsList) {
                size += pb::CodedOutputStream.ComputeMessageSize(GodsFieldNumber, element);
              }
              // Stored only after the full sum, so a cached 0 is a real empty size and not the -1
              // sentinel.
              memoizedSerializedSize = size;
              return size;
            }
          }

          /// <summary>
          /// Starts from the type's hash and XORs in only present scalars and all list elements, so
          /// equal Items (see Equals) give equal hashes.
          /// </summary>
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasId) hash ^= id_.GetHashCode();
            // XOR ignores element order, and two equal elements in one list cancel each other out.
            foreach(Types.BoosterItem i in boosters_)
              hash ^= i.GetHashCode();
            foreach(Types.WheelTokenItem i in wheelToken_)
              hash ^= i.GetHashCode();
            if (hasCurrency) hash ^= currency_.GetHashCode();
            if (hasPrice) hash ^= price_.GetHashCode();
            if (hasQuantity) hash ^= quantity_.GetHashCode();
            if (hasPurchaseLimit) hash ^= purchaseLimit_.GetHashCode();
            if (hasExtensionId) hash ^= extensionId_.GetHashCode();
            if (hasSlot) hash ^= slot_.GetHashCode();
            foreach(Types.GodItem i in gods_)
              hash ^= i.GetHashCode();
            return hash;
          }

          /// <summary>
          /// Two Items are equal when the presence flags match field by field, the present values
          /// match, and each list has the same length and equal elements in the same order.
          /// </summary>
          public override bool Equals(object obj) {
            Item other = obj as Item;
            if (other == null) return false;
            // A mismatched presence flag alone makes them unequal: an unset id and an explicit id
            // of 0 differ.
            if (hasId != other.hasId || (hasId && !id_.Equals(other.id_))) return false;
            // Lengths are compared before the indexed loop so other.boosters_[ix] is never read
            // past its end.
            if(boosters_.Count != other.boosters_.Count) return false;
            for(int ix=0; ix < boosters_.Count; ix++)
              if(!boosters_[ix].Equals(other.boosters_[ix])) return false;
            if(wheelToken_.Count != other.wheelToken_.Count) return false;
            for(int ix=0; ix < wheelToken_.Count; ix++)
              if(!wheelToken_[ix].Equals(other.wheelToken_[ix])) return false;
            if (hasCurrency != other.hasCurrency || (hasCurrency && !currency_.Equals(other.currency_))) return false;
            if (hasPrice != other.hasPrice || (hasPrice && !price_.Equals(other.price_))) return false;
            if (hasQuantity != other.hasQuantity || (hasQuantity && !quantity_.Equals(other.quantity_))) return false;
            if (hasPurchaseLimit != other.hasPurchaseLimit || (hasPurchaseLimit && !purchaseLimit_.Equals(other.purchaseLimit_))) return false;
            if (hasExtensionId != other.hasExtensionId || (hasExtensionId && !extensionId_.Equals(other.extensionId_))) return false;
            if (hasSlot != other.hasSlot || (hasSlot && !slot_.Equals(other.slot_))) return false;
            if(gods_.Count != other.gods_.Count) return false;
            for(int ix=0; ix < gods_.Count; ix++)
              if(!gods_[ix].Equals(other.gods_[ix])) return false;
            return true;
          }

          /// <summary>
          /// Text dump in field-number order. Each scalar goes with its presence flag so PrintField
          /// can leave absent ones out.
          /// </summary>
          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("id", hasId, id_, writer);
            PrintField("boosters", boosters_, writer);
            PrintField("wheelToken", wheelToken_, writer);
            PrintField("currency", hasCurrency, currency_, writer);
            PrintField("price", hasPrice, price_, writer);
            PrintField("quantity", hasQuantity, quantity_, writer);
            PrintField("purchaseLimit", hasPurchaseLimit, purchaseLimit_, writer);
            PrintField("extensionId", hasExtensionId, extensionId_, writer);
            PrintField("slot", hasSlot, slot_, writer);
            PrintField("gods", gods_, writer);
          }
          #region MergeFrom

          /// <summary>
          /// All ParseFrom overloads build a fresh Builder, merge the input into it and finish with
          /// BuildParsed, which checks IsInitialized on the result.
          /// </summary>
          public static Item ParseFrom(pb::ByteString data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static Item ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static Item ParseFrom(byte[] data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static Item ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static Item ParseFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static Item ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// Reads a varint length prefix first, then exactly that many bytes as one Item, so
          /// several Items can follow each other on one stream.
          /// </summary>
          public static Item ParseDelimitedFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
          }
          public static Item ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
          }
          public static Item ParseFrom(pb::ICodedInputStream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static Item ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// Freezes the three lists so a built Item's collections can't be changed, then returns
          /// this for chaining.
          /// </summary>
          private Item MakeReadOnly() {
            boosters_.MakeReadOnly();
            wheelToken_.MakeReadOnly();
            gods_.MakeReadOnly();
            return this;
          }

          /// <summary>
          /// Starts from DefaultInstance, sharing it read-only until the first change.
          /// </summary>
          public static Builder CreateBuilder() { return new Builder(); }
          /// <summary>
          /// Builder shares this instance read-only; the first change copies it, so this Item is
          /// never modified.
          /// </summary>
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(Item prototype) {
            return new Builder(prototype);
          }
          #endregion

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<Item, Builder> {
            /// <summary>
            /// While true, result may be shared (DefaultInstance, a prototype or an already built
            /// Item) and must be copied before any change.
            /// </summary>
            private bool resultIsReadOnly;
            private Item result;

            /// <summary>
            /// No copy happens here; PrepareBuilder allocates a private Item only when something is
            /// set or merged.
            /// </summary>
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            internal Builder(Item cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }

            protected override Builder ThisBuilder {
              get { return this; }
            }
            #region Rest of Builder

            /// <summary>
            /// Copy-on-write step that every mutating path goes through. If result is shared it is
            /// swapped for a new Item and the old contents are merged in, so later changes never
            /// reach the shared instance.
            /// </summary>
            private Item PrepareBuilder() {
              if (resultIsReadOnly) {
                Item original = result;
                result = new Item();
                resultIsReadOnly = false;
                // resultIsReadOnly is cleared before this merge, so its own PrepareBuilder call
                // does nothing instead of copying again.
                MergeFrom(original);
              }
              return result;
            }

            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }

            protected override Item MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }

            /// <summary>
            /// Drops any changes by pointing back at the shared default; nothing is allocated until
            /// the next change.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }

            /// <summary>
            /// A read-only result can be shared by both builders. A private one is copied through
            /// MergeFrom so the clone gets its own lists.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }

            public override Item DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item.DefaultInstance; }
            }

            /// <summary>
            /// Returns the current result without checking required fields. It freezes the lists
            /// and marks result shared, so a later change on this builder copies it first and
            /// leaves the returned Item as it is.
            /// </summary>
            public override Item BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }

            /// <summary>
            /// Another Item goes to the typed overload; any other message type is handed to the
            /// base class.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is Item) {
                return MergeFrom((Item) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }

            /// <summary>
            /// Scalars that are present in other replace the current values; absent ones leave them
            /// unchanged. List elements of other are appended after the existing ones and are not
            /// replaced.
            /// </summary>
            public override Builder MergeFrom(Item other) {
              // Reference check only: merging the shared default returns without copying, but
              // another empty Item still goes through PrepareBuilder.
              if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasId) {
                Id = other.Id;
              }
              // Example: merging an Item with 2 boosters into one with 1 gives 3, in that order.
              if (other.boosters_.Count != 0) {
                result.boosters_.Add(other.boosters_);
              }
              if (other.wheelToken_.Count != 0) {
                result.wheelToken_.Add(other.wheelToken_);
              }
              if (other.HasCurrency) {
                Currency = other.Currency;
              }
              if (other.HasPrice) {
                Price = other.Price;
              }
              if (other.HasQuantity) {
                Quantity = other.Quantity;
              }
              if (other.HasPurchaseLimit) {
                PurchaseLimit = other.PurchaseLimit;
              }
              if (other.HasExtensionId) {
                ExtensionId = other.ExtensionId;
              }
              if (other.HasSlot) {
                Slot = other.Slot;
              }
              if (other.gods_.Count != 0) {
                result.gods_.Add(other.gods_);
              }
              return this;
            }

            /// <summary>
            /// Same as parsing with an empty extension registry.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            #endregion
          }
        }
        #endregion
        

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class GodItem : pb::GeneratedMessageLite<GodItem, GodItem.Builder> {
        private GodItem() { }
        /// <summary>
        /// Initialized inline, so it exists before the static constructor below runs.
        /// </summary>
        private static readonly GodItem defaultInstance = new GodItem().MakeReadOnly();
        /// <summary>
        /// Both tables are empty, so no name lookup during parsing can succeed.
        /// </summary>
        private static readonly string[] _godItemFieldNames = new string[] {  };
        private static readonly uint[] _godItemFieldTags = new uint[] {  };
        /// <summary>
        /// Touches Descriptor only to make the outer ShopPublicProtocol class run its static
        /// initialization first.
        /// </summary>
        static GodItem() {
          object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
        }
        public static GodItem DefaultInstance {
          get { return defaultInstance; }
        }

        public override GodItem DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        protected override GodItem ThisMessage {
          get { return this; }
        }

        public override string MessageId {
          get { return null; }
        }

        /// <summary>
        /// Always true, since there are no required fields.
        /// </summary>
        public override bool IsInitialized {
          get {
            return true;
          }
        }

        /// <summary>
        /// Nothing is written, which agrees with SerializedSize always being 0.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          string[] field_names = _godItemFieldNames;
        }

        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Sums no fields, so the value cached on first read is 0, and every later read returns it
        /// from the cache.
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
        /// Every GodItem has the same hash, which agrees with Equals treating all GodItems as
        /// equal.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          return hash;
        }

        /// <summary>
        /// Any non-null GodItem is equal to any other; null and other types are not.
        /// </summary>
        public override bool Equals(object obj) {
          GodItem other = obj as GodItem;
          if (other == null) return false;
          return true;
        }

        public override void PrintTo(global::System.IO.TextWriter writer) {
        }

        /// <summary>
        /// Input is still read through the Builder: unrecognized fields are skipped and the result
        /// is an empty GodItem.
        /// </summary>
        public static GodItem ParseFrom(pb::ByteString data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static GodItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static GodItem ParseFrom(byte[] data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static GodItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static GodItem ParseFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static GodItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        public static GodItem ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static GodItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static GodItem ParseFrom(pb::ICodedInputStream input) {
          return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static GodItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// There are no lists to freeze, so this only returns the instance.
        /// </summary>
        private GodItem MakeReadOnly() {
          return this;
        }

        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(GodItem prototype) {
          return new Builder(prototype);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilderLite<GodItem, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// Shares DefaultInstance read-only until PrepareBuilder makes a private copy.
          /// </summary>
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(GodItem cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }

          private bool resultIsReadOnly;
          private GodItem result;

          /// <summary>
          /// Same copy-on-write rule as in Item.Builder: a shared result is replaced by a new
          /// instance before any change.
          /// </summary>
          private GodItem PrepareBuilder() {
            if (resultIsReadOnly) {
              GodItem original = result;
              result = new GodItem();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }

          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }

          protected override GodItem MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }

          /// <summary>
          /// Goes back to the shared default without allocating.
          /// </summary>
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

          public override GodItem DefaultInstanceForType {
            get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.GodItem.DefaultInstance; }
          }

          /// <summary>
          /// Returns result without checks and marks it shared, so the next change on this builder
          /// copies it first.
          /// </summary>
          public override GodItem BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }

          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is GodItem) {
              return MergeFrom((GodItem) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }

          /// <summary>
          /// With no fields to copy, merging only makes sure the builder holds a private instance,
          /// unless other is the shared default.
          /// </summary>
          public override Builder MergeFrom(GodItem other) {
            if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.GodItem.DefaultInstance) return this;
            PrepareBuilder();
            return this;
          }

          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }

          /// <summary>
          /// Reads tags until the input ends or an end-group tag appears; every field is treated as
          /// unknown and passed to ParseUnknownField.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            // ReadTag returns false at the end of input, which ends the loop normally.
            while (input.ReadTag(out tag, out field_name)) {
              // A zero tag with a name comes from name-keyed input and is resolved through the
              // sorted name table.
              if(tag == 0 && field_name != null) {
                // Ordinal comparison matches the order the table must be sorted in; with an empty
                // table the search always returns a negative value.
                int field_ordinal = global::System.Array.BinarySearch(_godItemFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _godItemFieldTags[field_ordinal];
                else {
                  // An unknown name is passed on with tag 0, and the loop goes to the next tag
                  // without reaching the switch.
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                // A zero tag without a field name is not valid input and ends parsing with
                // InvalidTag.
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag closes the group this message was read from, so parsing stops
                  // here without consuming further input.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  // Any other tag is passed to ParseUnknownField for handling as an unknown field.
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  break;
                }
              }
            }

            // Reached when the input runs out with no end-group tag.
            return this;
          }
        }
      }
      }
      #endregion
      
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
