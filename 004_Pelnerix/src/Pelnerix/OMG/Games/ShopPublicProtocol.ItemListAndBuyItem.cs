/*
 * Describes a shop's wire messages and how they are built and parsed. ItemListEvent carries a
 * repeated list of Item entries. Each Item holds an id, price, quantity, purchase limit, extension
 * id, a Currency and a ShopEntrySlot, plus repeated booster, wheel-token and god sub-items.
 * BuyItemCmd carries an item id and a quantity, and both must be set. Each message is filled
 * through its nested Builder, which points at a shared read-only message and copies it into a
 * private writable one on the first change (PrepareBuilder). Parsing runs through
 * MergeFrom(ICodedInputStream), which maps each protobuf tag, or a field name from name-keyed
 * input, to a field; BuildPartial freezes the result so that later edits copy again.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ShopPublicProtocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ItemListEvent : pb::GeneratedMessageLite<ItemListEvent, ItemListEvent.Builder> {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        /// <summary>
        /// Currency numbers start at 1, so no member is 0; ClearCurrency falls back to KAMA, the
        /// lowest member.
        /// </summary>
        public enum Currency {
          KAMA = 1,
          OGRINE = 2,
          FRAGMENT = 3,
        }
        
        /// <summary>
        /// Slot numbers run 1 to 4; ClearSlot falls back to First, the lowest member.
        /// </summary>
        public enum ShopEntrySlot {
          First = 1,
          Second = 2,
          Third = 3,
          Pack = 4,
        }
        

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Item : pb::GeneratedMessageLite<Item, Item.Builder> {
          public sealed partial class Builder : pb::GeneratedBuilderLite<Item, Builder> {
            /// <summary>
            /// Reads Item fields until ReadTag reports the end of input or an end-group tag closes
            /// an enclosing group. Scalar fields overwrite any earlier value while repeated fields
            /// append, so merging two encodings joins their booster, wheel-token and god lists.
            /// Each case label is a protobuf tag: the field number shifted left three bits, ORed
            /// with the wire type.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              // Makes result a private writable copy before any field is written into it.
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                // Name-keyed input yields tag 0 plus a field name; the name is looked up to
                // recover the numeric tag, so both kinds of input share the switch below.
                if(tag == 0 && field_name != null) {
                  // Binary search needs _itemFieldNames sorted by ordinal comparison and
                  // index-aligned with _itemFieldTags.
                  int field_ordinal = global::System.Array.BinarySearch(_itemFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _itemFieldTags[field_ordinal];
                  else {
                    // A name that is not found goes to ParseUnknownField, and the loop moves on
                    // without reaching the switch.
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                switch (tag) {
                  case 0: {
                    // Tag 0 names no field, so a zero tag that was not replaced through a known
                    // name makes the input invalid.
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // An end-group tag closes the group this message was embedded in, so parsing
                    // stops here and returns the builder.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      
                      return this;
                    }
                    // Tags not listed below go to ParseUnknownField instead of failing the parse.
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    break;
                  }
                  // Tag 8 is field 1 with varint wire type 0: (1 << 3) | 0 = 8.
                  case 8: {
                    // ReadUInt32 writes into id_ and its return value becomes the presence flag.
                    result.hasId = input.ReadUInt32(ref result.id_);
                    break;
                  }
                  // Tag 18 is field 2 with length-delimited wire type 2: (2 << 3) | 2 = 18. Each
                  // occurrence appends parsed BoosterItem messages to boosters_.
                  case 18: {
                    input.ReadMessageArray(tag, field_name, result.boosters_, global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem.DefaultInstance, extensionRegistry);
                    break;
                  }
                  // Tag 26 = (3 << 3) | 2: repeated WheelTokenItem entries, appended in the same
                  // way.
                  case 26: {
                    input.ReadMessageArray(tag, field_name, result.wheelToken_, global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.WheelTokenItem.DefaultInstance, extensionRegistry);
                    break;
                  }
                  // Tag 32 = (4 << 3) | 0: currency arrives as a varint and is matched against the
                  // Currency members.
                  case 32: {
                    object unknown;
                    pb::IEnumLite enum_lite = null;
                    // ReadEnum uses this map to check the raw number against the declared Currency
                    // values.
                    pb::EnumLiteMap<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency> enum_map = new pb::EnumLiteMap<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency>();
                    if (input.ReadEnum(ref enum_lite, out unknown, enum_map)) {
                      // The field is stored and flagged present only when the number matches a
                      // Currency member.
                      result.currency_ = (global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency) enum_lite.Number;
                      result.hasCurrency = true;
                    } else if(unknown is int) {
                    }
                    break;
                  }
                  // Tags 40, 48, 56 and 64 are fields 5 to 8 (price, quantity, purchase limit,
                  // extension id), all varints: (5 << 3) | 0 = 40, and so on in steps of 8.
                  case 40: {
                    result.hasPrice = input.ReadUInt32(ref result.price_);
                    break;
                  }
                  case 48: {
                    result.hasQuantity = input.ReadUInt32(ref result.quantity_);
                    break;
                  }
                  case 56: {
                    result.hasPurchaseLimit = input.ReadUInt32(ref result.purchaseLimit_);
                    break;
                  }
                  case 64: {
                    result.hasExtensionId = input.ReadUInt32(ref result.extensionId_);
                    break;
                  }
                  // Tag 72 = (9 << 3) | 0: slot is decoded through a ShopEntrySlot map, in the
                  // same way as currency.
                  case 72: {
                    object unknown;
                    pb::IEnumLite enum_lite = null;
                    pb::EnumLiteMap<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.ShopEntrySlot> enum_map = new pb::EnumLiteMap<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.ShopEntrySlot>();
                    if (input.ReadEnum(ref enum_lite, out unknown, enum_map)) {
                      result.slot_ = (global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.ShopEntrySlot) enum_lite.Number;
                      result.hasSlot = true;
                    } else if(unknown is int) {
                    }
                    break;
                  }
                  // Tag 82 = (10 << 3) | 2: repeated GodItem entries are appended to gods_.
                  case 82: {
                    input.ReadMessageArray(tag, field_name, result.gods_, global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.GodItem.DefaultInstance, extensionRegistry);
                    break;
                  }
                }
              }
              
              // Reached when the stream has no more tags.
              return this;
            }
            
            
            #region Properties
            /// <summary>
            /// Presence is read straight from result and does not trigger a copy.
            /// </summary>
            public bool HasId {
              get { return result.hasId; }
            }
            [global::System.CLSCompliant(false)]
            public uint Id {
              // The getter reads result; the setter goes through SetId so that the presence flag
              // is raised too.
              get { return result.Id; }
              set { SetId(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetId(uint value) {
              PrepareBuilder();
              result.hasId = true;
              result.id_ = value;
              return this;
            }
            /// <summary>
            /// Resets both the flag and the value to 0, so HasId and Id agree after clearing.
            /// </summary>
            public Builder ClearId() {
              PrepareBuilder();
              result.hasId = false;
              result.id_ = 0;
              return this;
            }
            
            /// <summary>
            /// Returns the list inside the writable copy, so changes made through it alter the
            /// message being built. Reading this property also forces the copy.
            /// </summary>
            public pbc::IPopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem> BoostersList {
              get { return PrepareBuilder().boosters_; }
            }
            /// <summary>
            /// Count and indexed reads go to result directly and never copy.
            /// </summary>
            public int BoostersCount {
              get { return result.BoostersCount; }
            }
            public global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem GetBoosters(int index) {
              return result.GetBoosters(index);
            }
            public Builder SetBoosters(int index, global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem value) {
              // Null is rejected before PrepareBuilder runs, so a failed call leaves result as it
              // was.
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.boosters_[index] = value;
              return this;
            }
            /// <summary>
            /// Stores builderForValue.Build(), a snapshot; later changes to that builder do not
            /// reach this list.
            /// </summary>
            public Builder SetBoosters(int index, global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.boosters_[index] = builderForValue.Build();
              return this;
            }
            public Builder AddBoosters(global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.boosters_.Add(value);
              return this;
            }
            public Builder AddBoosters(global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.boosters_.Add(builderForValue.Build());
              return this;
            }
            /// <summary>
            /// Appends the elements of values in order after the existing entries.
            /// </summary>
            public Builder AddRangeBoosters(scg::IEnumerable<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem> values) {
              PrepareBuilder();
              result.boosters_.Add(values);
              return this;
            }
            /// <summary>
            /// Empties the list in the writable copy; a shared original is not touched.
            /// </summary>
            public Builder ClearBoosters() {
              PrepareBuilder();
              result.boosters_.Clear();
              return this;
            }
            
            /// <summary>
            /// Follows the same copy-on-access rule as BoostersList.
            /// </summary>
            public pbc::IPopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.WheelTokenItem> WheelTokenList {
              get { return PrepareBuilder().wheelToken_; }
            }
            public int WheelTokenCount {
              get { return result.WheelTokenCount; }
            }
            public global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.WheelTokenItem GetWheelToken(int index) {
              return result.GetWheelToken(index);
            }
            public Builder SetWheelToken(int index, global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.WheelTokenItem value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.wheelToken_[index] = value;
              return this;
            }
            public Builder SetWheelToken(int index, global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.WheelTokenItem.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.wheelToken_[index] = builderForValue.Build();
              return this;
            }
            public Builder AddWheelToken(global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.WheelTokenItem value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.wheelToken_.Add(value);
              return this;
            }
            public Builder AddWheelToken(global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.WheelTokenItem.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.wheelToken_.Add(builderForValue.Build());
              return this;
            }
            public Builder AddRangeWheelToken(scg::IEnumerable<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.WheelTokenItem> values) {
              PrepareBuilder();
              result.wheelToken_.Add(values);
              return this;
            }
            public Builder ClearWheelToken() {
              PrepareBuilder();
              result.wheelToken_.Clear();
              return this;
            }
            
            /// <summary>
            /// Reports whether currency was set or parsed from a recognised number.
            /// </summary>
            public bool HasCurrency {
              get { return result.hasCurrency; }
            }
            public global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency Currency {
              get { return result.Currency; }
              set { SetCurrency(value); }
            }
            public Builder SetCurrency(global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency value) {
              PrepareBuilder();
              result.hasCurrency = true;
              result.currency_ = value;
              return this;
            }
            /// <summary>
            /// Clearing lowers the flag and stores KAMA, so Currency still returns a declared
            /// member.
            /// </summary>
            public Builder ClearCurrency() {
              PrepareBuilder();
              result.hasCurrency = false;
              result.currency_ = global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency.KAMA;
              return this;
            }
            
            /// <summary>
            /// Price presence is kept apart from its value, so an explicit 0 counts as set.
            /// </summary>
            public bool HasPrice {
              get { return result.hasPrice; }
            }
            [global::System.CLSCompliant(false)]
            public uint Price {
              get { return result.Price; }
              set { SetPrice(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetPrice(uint value) {
              PrepareBuilder();
              result.hasPrice = true;
              result.price_ = value;
              return this;
            }
            /// <summary>
            /// Resets price to 0 and marks it absent.
            /// </summary>
            public Builder ClearPrice() {
              PrepareBuilder();
              result.hasPrice = false;
              result.price_ = 0;
              return this;
            }
            
            /// <summary>
            /// Quantity follows the same flag-plus-value pattern as price.
            /// </summary>
            public bool HasQuantity {
              get { return result.hasQuantity; }
            }
            [global::System.CLSCompliant(false)]
            public uint Quantity {
              get { return result.Quantity; }
              set { SetQuantity(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetQuantity(uint value) {
              PrepareBuilder();
              result.hasQuantity = true;
              result.quantity_ = value;
              return this;
            }
            public Builder ClearQuantity() {
              PrepareBuilder();
              result.hasQuantity = false;
              result.quantity_ = 0;
              return this;
            }
            
            /// <summary>
            /// The purchase limit uses the same flag-plus-value pattern; 0 set explicitly still
            /// counts as present.
            /// </summary>
            public bool HasPurchaseLimit {
              get { return result.hasPurchaseLimit; }
            }
            [global::System.CLSCompliant(false)]
            public uint PurchaseLimit {
              get { return result.PurchaseLimit; }
              set { SetPurchaseLimit(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetPurchaseLimit(uint value) {
              PrepareBuilder();
              result.hasPurchaseLimit = true;
              result.purchaseLimit_ = value;
              return this;
            }
            public Builder ClearPurchaseLimit() {
              PrepareBuilder();
              result.hasPurchaseLimit = false;
              result.purchaseLimit_ = 0;
              return this;
            }
            
            /// <summary>
            /// The extension id follows the same presence rules as the other uint fields.
            /// </summary>
            public bool HasExtensionId {
              get { return result.hasExtensionId; }
            }
            [global::System.CLSCompliant(false)]
            public uint ExtensionId {
              get { return result.ExtensionId; }
              set { SetExtensionId(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetExtensionId(uint value) {
              PrepareBuilder();
              result.hasExtensionId = true;
              result.extensionId_ = value;
              return this;
            }
            public Builder ClearExtensionId() {
              PrepareBuilder();
              result.hasExtensionId = false;
              result.extensionId_ = 0;
              return this;
            }
            
            /// <summary>
            /// Reports whether slot was set or parsed from a recognised number.
            /// </summary>
            public bool HasSlot {
              get { return result.hasSlot; }
            }
            public global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.ShopEntrySlot Slot {
              get { return result.Slot; }
              set { SetSlot(value); }
            }
            public Builder SetSlot(global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.ShopEntrySlot value) {
              PrepareBuilder();
              result.hasSlot = true;
              result.slot_ = value;
              return this;
            }
            /// <summary>
            /// Clearing lowers the flag and stores First, the lowest ShopEntrySlot member.
            /// </summary>
            public Builder ClearSlot() {
              PrepareBuilder();
              result.hasSlot = false;
              result.slot_ = global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.ShopEntrySlot.First;
              return this;
            }
            
            /// <summary>
            /// Returns the live god list of the writable copy, as BoostersList does.
            /// </summary>
            public pbc::IPopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.GodItem> GodsList {
              get { return PrepareBuilder().gods_; }
            }
            public int GodsCount {
              get { return result.GodsCount; }
            }
            public global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.GodItem GetGods(int index) {
              return result.GetGods(index);
            }
            public Builder SetGods(int index, global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.GodItem value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.gods_[index] = value;
              return this;
            }
            public Builder SetGods(int index, global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.GodItem.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.gods_[index] = builderForValue.Build();
              return this;
            }
            public Builder AddGods(global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.GodItem value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.gods_.Add(value);
              return this;
            }
            public Builder AddGods(global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.GodItem.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.gods_.Add(builderForValue.Build());
              return this;
            }
            public Builder AddRangeGods(scg::IEnumerable<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.GodItem> values) {
              PrepareBuilder();
              result.gods_.Add(values);
              return this;
            }
            /// <summary>
            /// Empties the god list in the writable copy.
            /// </summary>
            public Builder ClearGods() {
              PrepareBuilder();
              result.gods_.Clear();
              return this;
            }
            #endregion
            
          }
        }
        
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ItemListEvent, Builder> {
        /// <summary>
        /// True while result may be shared with the default instance, a wrapped prototype or a
        /// message already handed out by BuildPartial. Any write must copy first.
        /// </summary>
        private bool resultIsReadOnly;
        private ItemListEvent result;
        /// <summary>
        /// Starts on the shared default instance without allocating; the first write creates the
        /// copy.
        /// </summary>
        public Builder() {
          result = global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Wraps an existing message without copying it; the copy happens on the first write.
        /// </summary>
        internal Builder(ItemListEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Copy-on-write: replaces the shared result with a new message and merges the original
        /// into it. The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder
        /// itself; with the flag still set, the call would recurse.
        /// </summary>
        private ItemListEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            ItemListEvent original = result;
            result = new ItemListEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// Delegates to the message's own initialisation check without copying.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Base builder code that reaches the message gets the writable copy.
        /// </summary>
        protected override ItemListEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops all contents by pointing back at the default instance; nothing is allocated until
        /// the next write.
        /// </summary>
        public override Builder Clear() {
          result = global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by both builders, since each one copies before writing.
        /// A writable result is copied, so the clone and this builder never edit the same message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override ItemListEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns result and raises the flag, so the next write copies instead of changing the
        /// message just handed out. Two calls with no change between them return the same instance.
        /// </summary>
        public override ItemListEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// An ItemListEvent goes to the typed merge; any other message type falls back to the base
        /// implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ItemListEvent) {
            return MergeFrom((ItemListEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Appends the items of other after the existing ones. The default-instance check runs
        /// before PrepareBuilder, so merging it forces no copy. Example: a builder holding [A]
        /// merged with a message holding [B, C] ends with [A, B, C].
        /// </summary>
        public override Builder MergeFrom(ItemListEvent other) {
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.items_.Count != 0) {
            result.items_.Add(other.items_);
          }
          return this;
        }
        
        /// <summary>
        /// Parses with an empty extension registry.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Uses the same tag loop as Item's parser; this message reads only field 1, and all other
        /// tags take the default branch.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // The lookup needs _itemListEventFieldNames sorted ordinally and aligned with
              // _itemListEventFieldTags.
              int field_ordinal = global::System.Array.BinarySearch(_itemListEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _itemListEventFieldTags[field_ordinal];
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
              // Tag 10 = (1 << 3) | 2: each occurrence appends parsed Item messages to items_, so
              // two encodings read one after the other yield both lists joined.
              case 10: {
                input.ReadMessageArray(tag, field_name, result.items_, global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        #region Properties
        /// <summary>
        /// Returns the live item list of the writable copy; edits through it change the message
        /// being built.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item> ItemsList {
          get { return PrepareBuilder().items_; }
        }
        /// <summary>
        /// Read-only access that uses result as it is, without copying.
        /// </summary>
        public int ItemsCount {
          get { return result.ItemsCount; }
        }
        public global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item GetItems(int index) {
          return result.GetItems(index);
        }
        /// <summary>
        /// Replaces the entry at index in the writable copy; index must lie within the current
        /// list.
        /// </summary>
        public Builder SetItems(int index, global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.items_[index] = value;
          return this;
        }
        /// <summary>
        /// Stores a snapshot built from builderForValue, not the builder itself.
        /// </summary>
        public Builder SetItems(int index, global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.items_[index] = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Appends one non-null Item to the end of the list.
        /// </summary>
        public Builder AddItems(global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.items_.Add(value);
          return this;
        }
        /// <summary>
        /// Builds the given builder and appends the resulting message.
        /// </summary>
        public Builder AddItems(global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.items_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends the elements of values in order.
        /// </summary>
        public Builder AddRangeItems(scg::IEnumerable<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item> values) {
          PrepareBuilder();
          result.items_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the item list in the writable copy.
        /// </summary>
        public Builder ClearItems() {
          PrepareBuilder();
          result.items_.Clear();
          return this;
        }
        #endregion
        
      }
    }
    #endregion
    

    #region Commands

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class BuyItemCmd : pb::GeneratedMessageLite<BuyItemCmd, BuyItemCmd.Builder> {
      /// <summary>
      /// Private, so instances are created inside the class and its Builder: as the default
      /// instance and in PrepareBuilder.
      /// </summary>
      private BuyItemCmd() { }
      /// <summary>
      /// The shared empty message. Builders start from it, and merging it returns at once.
      /// </summary>
      private static readonly BuyItemCmd defaultInstance = new BuyItemCmd().MakeReadOnly();
      /// <summary>
      /// The names are sorted ordinally ("itemId" before "quantity") and are index-aligned with the
      /// tags: itemId maps to 8 = (1 &lt;&lt; 3) | 0, and quantity to 16 = (2 &lt;&lt; 3) | 0.
      /// </summary>
      private static readonly string[] _buyItemCmdFieldNames = new string[] { "itemId", "quantity" };
      private static readonly uint[] _buyItemCmdFieldTags = new uint[] { 8, 16 };
      
      /// <summary>
      /// Reading the outer class's Descriptor runs that class's static initialisation before this
      /// message is used; the comparison result is discarded.
      /// </summary>
      static BuyItemCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
      
      public static BuyItemCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override BuyItemCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override BuyItemCmd ThisMessage {
        get { return this; }
      }
      
      /// <summary>
      /// Returns the fixed identifier held in _messageId.
      /// </summary>
      public override string MessageId {
        get { return _messageId; }
      }
      public const string _messageId = "7803f128-75df-451c-bcee-d36a6cd61548";
      
      public const int ItemIdFieldNumber = 1;
      /// <summary>
      /// The flag tells a value that was set apart from the default 0.
      /// </summary>
      private bool hasItemId;
      private uint itemId_;
      
      public bool HasItemId {
        get { return hasItemId; }
      }
      [global::System.CLSCompliant(false)]
      public uint ItemId {
        get { return itemId_; }
      }
      
      public const int QuantityFieldNumber = 2;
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
      /// Both fields are required: the message counts as initialised only when itemId and quantity
      /// were both set, even when set to 0.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasItemId) return false;
          if (!hasQuantity) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes each field that is marked present, in field-number order, passing the field name
      /// along with the number.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _buyItemCmdFieldNames;
        if (hasItemId) {
          output.WriteUInt32(1, field_names[0], ItemId);
        }
        if (hasQuantity) {
          output.WriteUInt32(2, field_names[1], Quantity);
        }
      }
      
      /// <summary>
      /// The size is computed once and cached; -1 means "not computed yet", a value no real size
      /// takes. Example: itemId 300 and quantity 1 give (1 tag byte + 2 varint bytes) + (1 + 1) = 5
      /// bytes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasItemId) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, ItemId);
          }
          if (hasQuantity) {
            size += pb::CodedOutputStream.ComputeUInt32Size(2, Quantity);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Cache for SerializedSize, with -1 as the unset marker.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      /// <summary>
      /// Starts from the type's hash and XORs in present fields only, matching Equals, which
      /// ignores the stored values of absent fields.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasItemId) hash ^= itemId_.GetHashCode();
        if (hasQuantity) hash ^= quantity_.GetHashCode();
        return hash;
      }
      /// <summary>
      /// Messages are equal when the same fields are present and each present field holds equal
      /// values; null or another type yields false.
      /// </summary>
      public override bool Equals(object obj) {
        BuyItemCmd other = obj as BuyItemCmd;
        if (other == null) return false;
        if (hasItemId != other.hasItemId || (hasItemId && !itemId_.Equals(other.itemId_))) return false;
        if (hasQuantity != other.hasQuantity || (hasQuantity && !quantity_.Equals(other.quantity_))) return false;
        return true;
      }
      /// <summary>
      /// Prints each field under its wire name together with its presence flag.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("itemId", hasItemId, itemId_, writer);
        PrintField("quantity", hasQuantity, quantity_, writer);
      }
      /// <summary>
      /// Each ParseFrom overload creates a fresh builder, merges the input into it and finishes
      /// with BuildParsed.
      /// </summary>
      public static BuyItemCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static BuyItemCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static BuyItemCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static BuyItemCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static BuyItemCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static BuyItemCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited form reads a length prefix first, so several messages can be read one after
      /// another from a single stream.
      /// </summary>
      public static BuyItemCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static BuyItemCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static BuyItemCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static BuyItemCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the instance itself; this message has no lists to lock, and freezing is tracked by
      /// the builder's flag.
      /// </summary>
      private BuyItemCmd MakeReadOnly() {
        return this;
      }
      /// <summary>
      /// CreateBuilder starts empty; ToBuilder and CreateBuilder(prototype) wrap an existing
      /// message and copy it on the first change.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(BuyItemCmd prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<BuyItemCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(BuyItemCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True while result may be shared with the default instance, a prototype or a message
        /// returned by BuildPartial.
        /// </summary>
        private bool resultIsReadOnly;
        private BuyItemCmd result;

        /// <summary>
        /// Uses the same copy-on-write as ItemListEvent.Builder: the flag is cleared before
        /// MergeFrom(original), because MergeFrom calls PrepareBuilder again.
        /// </summary>
        private BuyItemCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            BuyItemCmd original = result;
            result = new BuyItemCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override BuyItemCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Points back at the shared default instance; the next write allocates a fresh message.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Shares a read-only result, and copies a writable one so that the two builders stay
        /// independent.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override BuyItemCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemCmd.DefaultInstance; }
        }

        /// <summary>
        /// Returns result without checking IsInitialized, then raises the flag so that further
        /// edits copy first.
        /// </summary>
        public override BuyItemCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// A BuyItemCmd goes to the typed merge; other message types fall back to the base
        /// implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is BuyItemCmd) {
            return MergeFrom((BuyItemCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies only the fields present in other and overwrites this builder's values; fields
        /// absent in other keep their current value. Example: {itemId 5, quantity 2} merged with
        /// {quantity 7} gives {itemId 5, quantity 7}.
        /// </summary>
        public override Builder MergeFrom(BuyItemCmd other) {
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasItemId) {
            ItemId = other.ItemId;
          }
          if (other.HasQuantity) {
            Quantity = other.Quantity;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Both fields are varints; a later occurrence of the same tag overwrites the earlier
        /// value, so the last one read wins.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // For name-keyed input, the field name is turned back into tag 8 or 16 through the
            // sorted name table.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_buyItemCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _buyItemCmdFieldTags[field_ordinal];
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
                // An end-group tag ends this message when it is nested as a group, so parsing
                // returns here.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // ReadUInt32 fills itemId_ and its return value becomes the presence flag.
                result.hasItemId = input.ReadUInt32(ref result.itemId_);
                break;
              }
              case 16: {
                result.hasQuantity = input.ReadUInt32(ref result.quantity_);
                break;
              }
            }
          }

          return this;
        }

        /// <summary>
        /// Presence is read from result without copying.
        /// </summary>
        public bool HasItemId {
          get { return result.hasItemId; }
        }
        [global::System.CLSCompliant(false)]
        public uint ItemId {
          get { return result.ItemId; }
          set { SetItemId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetItemId(uint value) {
          PrepareBuilder();
          result.hasItemId = true;
          result.itemId_ = value;
          return this;
        }
        /// <summary>
        /// Resets the value to 0 and lowers the flag, which makes IsInitialized false again.
        /// </summary>
        public Builder ClearItemId() {
          PrepareBuilder();
          result.hasItemId = false;
          result.itemId_ = 0;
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
        [global::System.CLSCompliant(false)]
        public Builder SetQuantity(uint value) {
          PrepareBuilder();
          result.hasQuantity = true;
          result.quantity_ = value;
          return this;
        }
        /// <summary>
        /// Clearing quantity also makes IsInitialized false until it is set again.
        /// </summary>
        public Builder ClearQuantity() {
          PrepareBuilder();
          result.hasQuantity = false;
          result.quantity_ = 0;
          return this;
        }
      }
    }
    
    #endregion
    
  }
  #endregion
  
}
