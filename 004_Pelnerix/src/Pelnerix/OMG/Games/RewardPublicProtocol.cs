/*
 * Defines protocol buffer lite messages for a game reward. Reward carries repeated unsigned ids, a
 * repeated signed list, several optional integers and an optional nested EvolutiveCardXpReward,
 * which holds a float factor and two integer bonuses. Each message stays fixed once built and is
 * changed only through its Builder. The Builder shares the source instance until the first write
 * and then works on a private copy. Parsing runs from the static ParseFrom overloads into
 * Builder.MergeFrom, which maps each wire tag, or each field name when a reader supplies names,
 * onto a field. WriteTo and SerializedSize walk the same fields in field-number order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class RewardPublicProtocol {
    #region Static variables
    /// <summary>
    /// Always null. It exists so the message classes' static constructors have a static member of
    /// this class to read, which forces this class's static constructor to run first.
    /// </summary>
    internal static readonly object Descriptor;
    static RewardPublicProtocol() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    /// <summary>
    /// No extension fields are declared in these messages, so nothing is added to the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Reward : pb::GeneratedMessageLite<Reward, Reward.Builder> {
      /// <summary>
      /// Private, so instances come only from the static default instance or from a Builder.
      /// </summary>
      private Reward() {}
      
      /// <summary>
      /// Shared empty message returned by DefaultInstance. MakeReadOnly freezes its lists, so no
      /// caller can fill the instance that every empty builder starts from.
      /// </summary>
      private static readonly Reward defaultInstance = new Reward().MakeReadOnly();
      /// <summary>
      /// Field names sorted in ordinal order, because Builder.MergeFrom looks names up with
      /// Array.BinarySearch. Reordering them would break that lookup and the parallel tag array
      /// below.
      /// </summary>
      private static readonly string[] _rewardFieldNames = new string[] { "boosterUUID", "cardBack", "customisations", "evoCardXpBonus", "fragments", "godUnlocked", "kamas", "offerings", "tradingCardIds", "wheelTokens" };
      /// <summary>
      /// Wire tags in the same order as the names. Each tag is the field number shifted left three
      /// bits plus the wire type: boosterUUID is 1&lt;&lt;3|0 = 8, and the nested message
      /// evoCardXpBonus is 8&lt;&lt;3|2 = 66.
      /// </summary>
      private static readonly uint[] _rewardFieldTags = new uint[] { 8, 32, 80, 66, 72, 40, 16, 56, 24, 48 };
      
      public static Reward DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override Reward DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override Reward ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return null; } }

      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class EvolutiveCardXpReward : pb::GeneratedMessageLite<EvolutiveCardXpReward, EvolutiveCardXpReward.Builder> {
          /// <summary>
          /// Private, so instances come only from DefaultInstance or from this type's Builder.
          /// </summary>
          private EvolutiveCardXpReward() {}
          
          /// <summary>
          /// Shared empty instance. MakeReadOnly has nothing to freeze here, because this message
          /// holds only scalar fields.
          /// </summary>
          private static readonly EvolutiveCardXpReward defaultInstance = new EvolutiveCardXpReward().MakeReadOnly();
          /// <summary>
          /// Sorted ordinally for the binary search in Builder.MergeFrom, so index 2 holds
          /// overallBonusFactor even though it is field 1.
          /// </summary>
          private static readonly string[] _evolutiveCardXpRewardFieldNames = new string[] { "bonusOnCardPlayed", "bonusOnDofusDestroyed", "overallBonusFactor" };
          /// <summary>
          /// Tag 13 is field 1 with wire type 5, a fixed 32-bit float. Tags 16 and 24 are fields 2
          /// and 3 encoded as varints.
          /// </summary>
          private static readonly uint[] _evolutiveCardXpRewardFieldTags = new uint[] { 16, 24, 13 };
          
          public static EvolutiveCardXpReward DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override EvolutiveCardXpReward DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          protected override EvolutiveCardXpReward ThisMessage {
            get { return this; }
          }
          
          public override string MessageId { get { return null; } }
          
          public const int OverallBonusFactorFieldNumber = 1;
          /// <summary>
          /// Presence flag. A value of 0 with the flag false counts as absent and is not written,
          /// while 0 with the flag true is written.
          /// </summary>
          private bool hasOverallBonusFactor;
          private float overallBonusFactor_;
          public bool HasOverallBonusFactor {
            get { return hasOverallBonusFactor; }
          }
          public float OverallBonusFactor {
            get { return overallBonusFactor_; }
          }
          
          public const int BonusOnCardPlayedFieldNumber = 2;
          private bool hasBonusOnCardPlayed;
          private int bonusOnCardPlayed_;
          public bool HasBonusOnCardPlayed {
            get { return hasBonusOnCardPlayed; }
          }
          public int BonusOnCardPlayed {
            get { return bonusOnCardPlayed_; }
          }
          
          public const int BonusOnDofusDestroyedFieldNumber = 3;
          private bool hasBonusOnDofusDestroyed;
          private int bonusOnDofusDestroyed_;
          public bool HasBonusOnDofusDestroyed {
            get { return hasBonusOnDofusDestroyed; }
          }
          public int BonusOnDofusDestroyed {
            get { return bonusOnDofusDestroyed_; }
          }
          
          /// <summary>
          /// Returns true unconditionally, since every field of this message is optional.
          /// </summary>
          public override bool IsInitialized {
            get {
              return true;
            }
          }
          
          /// <summary>
          /// Writes only present fields, in field-number order. field_names is indexed by
          /// alphabetical position, so field 1 uses index 2 and field 2 uses index 0.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            // Reading SerializedSize first fills memoizedSerializedSize before any bytes go out.
            int size = SerializedSize;
            string[] field_names = _evolutiveCardXpRewardFieldNames;
            if (hasOverallBonusFactor) {
              output.WriteFloat(1, field_names[2], OverallBonusFactor);
            }
            if (hasBonusOnCardPlayed) {
              output.WriteInt32(2, field_names[0], BonusOnCardPlayed);
            }
            if (hasBonusOnDofusDestroyed) {
              output.WriteInt32(3, field_names[1], BonusOnDofusDestroyed);
            }
          }
          
          /// <summary>
          /// The value -1 marks a size not yet computed. Only the getter below ever assigns it, so
          /// it keeps the first size computed for this instance.
          /// </summary>
          private int memoizedSerializedSize = -1;
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;
              
              size = 0;
              if (hasOverallBonusFactor) {
                // A float always takes a one-byte tag plus four data bytes, so this adds 5.
                size += pb::CodedOutputStream.ComputeFloatSize(1, OverallBonusFactor);
              }
              if (hasBonusOnCardPlayed) {
                // Adds the varint size of the value plus one tag byte. A negative int32 is
                // sign-extended to ten bytes, so -1 costs 11.
                size += pb::CodedOutputStream.ComputeInt32Size(2, BonusOnCardPlayed);
              }
              if (hasBonusOnDofusDestroyed) {
                size += pb::CodedOutputStream.ComputeInt32Size(3, BonusOnDofusDestroyed);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
          
          public override int GetHashCode() {
            // Starts from the type's hash and XORs in each present value, so absent fields leave
            // the result unchanged.
            int hash = GetType().GetHashCode();
            if (hasOverallBonusFactor) hash ^= overallBonusFactor_.GetHashCode();
            if (hasBonusOnCardPlayed) hash ^= bonusOnCardPlayed_.GetHashCode();
            if (hasBonusOnDofusDestroyed) hash ^= bonusOnDofusDestroyed_.GetHashCode();
            return hash;
          }
          
          public override bool Equals(object obj) {
            EvolutiveCardXpReward other = obj as EvolutiveCardXpReward;
            if (other == null) return false;
            // Presence must match first, and values are compared only when both sides have the
            // field. float.Equals treats two NaN values as equal.
            if (hasOverallBonusFactor != other.hasOverallBonusFactor || (hasOverallBonusFactor && !overallBonusFactor_.Equals(other.overallBonusFactor_))) return false;
            if (hasBonusOnCardPlayed != other.hasBonusOnCardPlayed || (hasBonusOnCardPlayed && !bonusOnCardPlayed_.Equals(other.bonusOnCardPlayed_))) return false;
            if (hasBonusOnDofusDestroyed != other.hasBonusOnDofusDestroyed || (hasBonusOnDofusDestroyed && !bonusOnDofusDestroyed_.Equals(other.bonusOnDofusDestroyed_))) return false;
            return true;
          }
          
          /// <summary>
          /// Passes each presence flag along with its value to the library's PrintField.
          /// </summary>
          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("overallBonusFactor", hasOverallBonusFactor, overallBonusFactor_, writer);
            PrintField("bonusOnCardPlayed", hasBonusOnCardPlayed, bonusOnCardPlayed_, writer);
            PrintField("bonusOnDofusDestroyed", hasBonusOnDofusDestroyed, bonusOnDofusDestroyed_, writer);
          }
          #region MessageLite Methods
          /// <summary>
          /// Every ParseFrom overload merges the input into a fresh builder and finishes with
          /// BuildParsed. No field is required, so none can be reported missing.
          /// </summary>
          public static EvolutiveCardXpReward ParseFrom(pb::ByteString data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static EvolutiveCardXpReward ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static EvolutiveCardXpReward ParseFrom(byte[] data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static EvolutiveCardXpReward ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static EvolutiveCardXpReward ParseFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static EvolutiveCardXpReward ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          /// <summary>
          /// Reads a varint length prefix first, then that many bytes as one message, matching a
          /// length-delimited write.
          /// </summary>
          public static EvolutiveCardXpReward ParseDelimitedFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
          }
          public static EvolutiveCardXpReward ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
          }
          public static EvolutiveCardXpReward ParseFrom(pb::ICodedInputStream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static EvolutiveCardXpReward ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          /// <summary>
          /// Returns this unchanged, because there are no lists to freeze; BuildPartial still calls
          /// it so both messages follow one pattern.
          /// </summary>
          private EvolutiveCardXpReward MakeReadOnly() {
            return this;
          }
          
          public static Builder CreateBuilder() { return new Builder(); }
          /// <summary>
          /// The new builder shares this instance until its first write.
          /// </summary>
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(EvolutiveCardXpReward prototype) {
            return new Builder(prototype);
          }
          #endregion
          
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<EvolutiveCardXpReward, Builder> {
            /// <summary>
            /// True while result may be shared with other code, such as the default instance, a
            /// prototype or a message already returned by BuildPartial, so it must be copied before
            /// any write.
            /// </summary>
            private bool resultIsReadOnly;
            private EvolutiveCardXpReward result;
            
            /// <summary>
            /// Starts on the shared default instance; nothing is allocated until a setter or merge
            /// calls PrepareBuilder.
            /// </summary>
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            /// <summary>
            /// Shares cloneFrom until the first write, so ToBuilder makes no copy up front.
            /// </summary>
            internal Builder(EvolutiveCardXpReward cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }
            
            protected override Builder ThisBuilder {
              get { return this; }
            }
            
            /// <summary>
            /// Copy-on-write step called before every mutation. resultIsReadOnly is cleared before
            /// MergeFrom(original), because MergeFrom itself calls PrepareBuilder; in the other
            /// order it would copy again and recurse. Merging the default instance returns early,
            /// so a fresh builder simply gets an empty message.
            /// </summary>
            private EvolutiveCardXpReward PrepareBuilder() {
              if (resultIsReadOnly) {
                EvolutiveCardXpReward original = result;
                result = new EvolutiveCardXpReward();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }
            
            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }
            
            /// <summary>
            /// Going through PrepareBuilder gives the base class a private, writable message.
            /// </summary>
            protected override EvolutiveCardXpReward MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }
            
            /// <summary>
            /// Points back at the default instance instead of clearing fields one by one. A message
            /// returned by an earlier BuildPartial is therefore left untouched.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }
            
            /// <summary>
            /// A shared result can be shared again. A private one is copied by merging it into a
            /// new builder, so the two builders never write to the same instance.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }
            
            public override EvolutiveCardXpReward DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward.DefaultInstance; }
            }
            
            /// <summary>
            /// Marks result as shared and returns it, so the next write through this builder goes
            /// to a fresh copy and the returned message does not change. Calling this twice with no
            /// write in between returns the same instance.
            /// </summary>
            public override EvolutiveCardXpReward BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }
            
            /// <summary>
            /// Messages of another type go to the base class implementation.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is EvolutiveCardXpReward) {
                return MergeFrom((EvolutiveCardXpReward) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }
            
            public override Builder MergeFrom(EvolutiveCardXpReward other) {
              // The reference comparison with the default instance skips the copy when there is
              // nothing to merge.
              if (other == global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward.DefaultInstance) return this;
              PrepareBuilder();
              // Only fields present in other overwrite this builder's values; absent ones leave
              // the current values as they are.
              if (other.HasOverallBonusFactor) {
                OverallBonusFactor = other.OverallBonusFactor;
              }
              if (other.HasBonusOnCardPlayed) {
                BonusOnCardPlayed = other.BonusOnCardPlayed;
              }
              if (other.HasBonusOnDofusDestroyed) {
                BonusOnDofusDestroyed = other.BonusOnDofusDestroyed;
              }
              return this;
            }
            
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            
            /// <summary>
            /// Reads tags until the stream reports none, then returns. A tag of 0 with a field name
            /// comes from a reader that supplies names: the name is mapped to its tag through the
            /// sorted arrays, and an unknown name goes to ParseUnknownField.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_evolutiveCardXpRewardFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _evolutiveCardXpRewardFieldTags[field_ordinal];
                  else {
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                switch (tag) {
                  case 0: {
                    // Field number 0 is not valid in the wire format, so a plain zero tag stops
                    // parsing with an exception.
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // An end-group tag closes the enclosing group, so parsing of this message
                    // stops there. Other unknown tags are skipped through ParseUnknownField.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      return this;
                    }
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    break;
                  }
                  case 13: {
                    // The Read call fills the field by ref, and its return value becomes the
                    // presence flag. If the tag appears again, the later value overwrites the
                    // earlier one.
                    result.hasOverallBonusFactor = input.ReadFloat(ref result.overallBonusFactor_);
                    break;
                  }
                  case 16: {
                    result.hasBonusOnCardPlayed = input.ReadInt32(ref result.bonusOnCardPlayed_);
                    break;
                  }
                  case 24: {
                    result.hasBonusOnDofusDestroyed = input.ReadInt32(ref result.bonusOnDofusDestroyed_);
                    break;
                  }
                }
              }
              
              return this;
            }
            
            
            public bool HasOverallBonusFactor {
              get { return result.hasOverallBonusFactor; }
            }
            public float OverallBonusFactor {
              get { return result.OverallBonusFactor; }
              set { SetOverallBonusFactor(value); }
            }
            /// <summary>
            /// Copies on write first, then sets both the value and its presence flag. Setting 0
            /// still marks the field present.
            /// </summary>
            public Builder SetOverallBonusFactor(float value) {
              PrepareBuilder();
              result.hasOverallBonusFactor = true;
              result.overallBonusFactor_ = value;
              return this;
            }
            /// <summary>
            /// Also resets the value to 0, so the getter reads the same as on a message that never
            /// had the field.
            /// </summary>
            public Builder ClearOverallBonusFactor() {
              PrepareBuilder();
              result.hasOverallBonusFactor = false;
              result.overallBonusFactor_ = 0F;
              return this;
            }
            
            public bool HasBonusOnCardPlayed {
              get { return result.hasBonusOnCardPlayed; }
            }
            public int BonusOnCardPlayed {
              get { return result.BonusOnCardPlayed; }
              set { SetBonusOnCardPlayed(value); }
            }
            /// <summary>
            /// Same pattern as SetOverallBonusFactor: copy on write, then value and flag together.
            /// </summary>
            public Builder SetBonusOnCardPlayed(int value) {
              PrepareBuilder();
              result.hasBonusOnCardPlayed = true;
              result.bonusOnCardPlayed_ = value;
              return this;
            }
            public Builder ClearBonusOnCardPlayed() {
              PrepareBuilder();
              result.hasBonusOnCardPlayed = false;
              result.bonusOnCardPlayed_ = 0;
              return this;
            }
            
            public bool HasBonusOnDofusDestroyed {
              get { return result.hasBonusOnDofusDestroyed; }
            }
            public int BonusOnDofusDestroyed {
              get { return result.BonusOnDofusDestroyed; }
              set { SetBonusOnDofusDestroyed(value); }
            }
            public Builder SetBonusOnDofusDestroyed(int value) {
              PrepareBuilder();
              result.hasBonusOnDofusDestroyed = true;
              result.bonusOnDofusDestroyed_ = value;
              return this;
            }
            /// <summary>
            /// Resets to 0 along with the flag, matching the default instance.
            /// </summary>
            public Builder ClearBonusOnDofusDestroyed() {
              PrepareBuilder();
              result.hasBonusOnDofusDestroyed = false;
              result.bonusOnDofusDestroyed_ = 0;
              return this;
            }
          }
          /// <summary>
          /// Reading the outer class's static field makes its static constructor run before this
          /// type is first used.
          /// </summary>
          static EvolutiveCardXpReward() {
            object.ReferenceEquals(global::Pelnerix.OMG.Games.RewardPublicProtocol.Descriptor, null);
          }
        }
        
      }
      #endregion
      
      public const int BoosterUUIDFieldNumber = 1;
      /// <summary>
      /// Repeated field held in a PopsicleList, which MakeReadOnly freezes once the message is
      /// built. The public list property wraps it read-only.
      /// </summary>
      private pbc::PopsicleList<uint> boosterUUID_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> BoosterUUIDList {
        // Read-only view, so callers of a built message cannot change the list; edits go through
        // the Builder.
        get { return pbc::Lists.AsReadOnly(boosterUUID_); }
      }
      public int BoosterUUIDCount {
        get { return boosterUUID_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetBoosterUUID(int index) {
        return boosterUUID_[index];
      }
      
      public const int KamasFieldNumber = 2;
      /// <summary>
      /// Kamas, WheelTokens and Fragments each pair a value with a flag like this one. Only flagged
      /// values are written, hashed and compared.
      /// </summary>
      private bool hasKamas;
      private int kamas_;
      public bool HasKamas {
        get { return hasKamas; }
      }
      public int Kamas {
        get { return kamas_; }
      }
      
      public const int TradingCardIdsFieldNumber = 3;
      private pbc::PopsicleList<uint> tradingCardIds_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> TradingCardIdsList {
        get { return pbc::Lists.AsReadOnly(tradingCardIds_); }
      }
      public int TradingCardIdsCount {
        get { return tradingCardIds_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetTradingCardIds(int index) {
        return tradingCardIds_[index];
      }
      
      public const int CardBackFieldNumber = 4;
      private pbc::PopsicleList<uint> cardBack_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> CardBackList {
        get { return pbc::Lists.AsReadOnly(cardBack_); }
      }
      public int CardBackCount {
        get { return cardBack_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetCardBack(int index) {
        return cardBack_[index];
      }
      
      public const int GodUnlockedFieldNumber = 5;
      /// <summary>
      /// Signed ints, unlike the other repeated fields, so they are written and read with the Int32
      /// array calls.
      /// </summary>
      private pbc::PopsicleList<int> godUnlocked_ = new pbc::PopsicleList<int>();
      public scg::IList<int> GodUnlockedList {
        get { return pbc::Lists.AsReadOnly(godUnlocked_); }
      }
      public int GodUnlockedCount {
        get { return godUnlocked_.Count; }
      }
      public int GetGodUnlocked(int index) {
        return godUnlocked_[index];
      }
      
      public const int WheelTokensFieldNumber = 6;
      private bool hasWheelTokens;
      private int wheelTokens_;
      public bool HasWheelTokens {
        get { return hasWheelTokens; }
      }
      public int WheelTokens {
        get { return wheelTokens_; }
      }
      
      public const int OfferingsFieldNumber = 7;
      private pbc::PopsicleList<uint> offerings_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> OfferingsList {
        get { return pbc::Lists.AsReadOnly(offerings_); }
      }
      public int OfferingsCount {
        get { return offerings_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetOfferings(int index) {
        return offerings_[index];
      }
      
      public const int EvoCardXpBonusFieldNumber = 8;
      private bool hasEvoCardXpBonus;
      /// <summary>
      /// Null until a value is set. hasEvoCardXpBonus is true only while this field holds an
      /// instance, because every setter assigns both and ClearEvoCardXpBonus resets both.
      /// </summary>
      private global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward evoCardXpBonus_;
      public bool HasEvoCardXpBonus {
        get { return hasEvoCardXpBonus; }
      }
      public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward EvoCardXpBonus {
        // An absent sub-message reads as the shared default instance, never as null.
        get { return evoCardXpBonus_ ?? global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward.DefaultInstance; }
      }
      
      public const int FragmentsFieldNumber = 9;
      private bool hasFragments;
      private int fragments_;
      public bool HasFragments {
        get { return hasFragments; }
      }
      public int Fragments {
        get { return fragments_; }
      }
      
      public const int CustomisationsFieldNumber = 10;
      private pbc::PopsicleList<uint> customisations_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> CustomisationsList {
        get { return pbc::Lists.AsReadOnly(customisations_); }
      }
      public int CustomisationsCount {
        get { return customisations_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetCustomisations(int index) {
        return customisations_[index];
      }
      
      /// <summary>
      /// Returns true unconditionally: Reward has no required fields, and the nested message
      /// reports itself initialized in every case.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Writes fields in field-number order, 1 to 10, skipping empty lists and absent values.
      /// field_names is alphabetical, so kamas, which is field 2, is at index 6.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _rewardFieldNames;
        if (boosterUUID_.Count > 0) {
          // Writes each element with its own tag, matching the one tag byte per element that
          // SerializedSize adds.
          output.WriteUInt32Array(1, field_names[0], boosterUUID_);
        }
        if (hasKamas) {
          output.WriteInt32(2, field_names[6], Kamas);
        }
        if (tradingCardIds_.Count > 0) {
          output.WriteUInt32Array(3, field_names[8], tradingCardIds_);
        }
        if (cardBack_.Count > 0) {
          output.WriteUInt32Array(4, field_names[1], cardBack_);
        }
        if (godUnlocked_.Count > 0) {
          output.WriteInt32Array(5, field_names[5], godUnlocked_);
        }
        if (hasWheelTokens) {
          output.WriteInt32(6, field_names[9], WheelTokens);
        }
        if (offerings_.Count > 0) {
          output.WriteUInt32Array(7, field_names[7], offerings_);
        }
        if (hasEvoCardXpBonus) {
          // Writes the nested message length-delimited under tag 66, with its serialized size as
          // the length.
          output.WriteMessage(8, field_names[3], EvoCardXpBonus);
        }
        if (hasFragments) {
          output.WriteInt32(9, field_names[4], Fragments);
        }
        if (customisations_.Count > 0) {
          output.WriteUInt32Array(10, field_names[2], customisations_);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          {
            // Adds each element's varint size plus one tag byte per element. For example, [1, 300]
            // gives 1 + 2 data bytes and 2 tag bytes, 5 in all; an empty list adds 0.
            int dataSize = 0;
            foreach (uint element in BoosterUUIDList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * boosterUUID_.Count;
          }
          if (hasKamas) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, Kamas);
          }
          {
            int dataSize = 0;
            foreach (uint element in TradingCardIdsList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * tradingCardIds_.Count;
          }
          {
            int dataSize = 0;
            foreach (uint element in CardBackList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * cardBack_.Count;
          }
          {
            int dataSize = 0;
            foreach (int element in GodUnlockedList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * godUnlocked_.Count;
          }
          if (hasWheelTokens) {
            size += pb::CodedOutputStream.ComputeInt32Size(6, WheelTokens);
          }
          {
            int dataSize = 0;
            foreach (uint element in OfferingsList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * offerings_.Count;
          }
          if (hasEvoCardXpBonus) {
            // Adds the tag byte, the varint length and the nested message's own SerializedSize.
            size += pb::CodedOutputStream.ComputeMessageSize(8, EvoCardXpBonus);
          }
          if (hasFragments) {
            size += pb::CodedOutputStream.ComputeInt32Size(9, Fragments);
          }
          {
            int dataSize = 0;
            foreach (uint element in CustomisationsList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * customisations_.Count;
          }
          // Cached, so later calls, including the one WriteTo makes, skip the loops.
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        // XOR over elements ignores their order, so lists holding the same elements in another
        // order hash alike. Equals still compares them position by position.
        int hash = GetType().GetHashCode();
        foreach(uint i in boosterUUID_)
          hash ^= i.GetHashCode();
        if (hasKamas) hash ^= kamas_.GetHashCode();
        foreach(uint i in tradingCardIds_)
          hash ^= i.GetHashCode();
        foreach(uint i in cardBack_)
          hash ^= i.GetHashCode();
        foreach(int i in godUnlocked_)
          hash ^= i.GetHashCode();
        if (hasWheelTokens) hash ^= wheelTokens_.GetHashCode();
        foreach(uint i in offerings_)
          hash ^= i.GetHashCode();
        // The flag ensures evoCardXpBonus_ is non-null here, as described at its declaration.
        if (hasEvoCardXpBonus) hash ^= evoCardXpBonus_.GetHashCode();
        if (hasFragments) hash ^= fragments_.GetHashCode();
        foreach(uint i in customisations_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        Reward other = obj as Reward;
        if (other == null) return false;
        // Repeated fields must match in length, then element by element in order.
        if(boosterUUID_.Count != other.boosterUUID_.Count) return false;
        for (int ix=0; ix < boosterUUID_.Count; ix++) {
          if(!boosterUUID_[ix].Equals(other.boosterUUID_[ix])) return false;
        }
        if (hasKamas != other.hasKamas || (hasKamas && !kamas_.Equals(other.kamas_))) return false;
        if(tradingCardIds_.Count != other.tradingCardIds_.Count) return false;
        for (int ix=0; ix < tradingCardIds_.Count; ix++) {
          if(!tradingCardIds_[ix].Equals(other.tradingCardIds_[ix])) return false;
        }
        if(cardBack_.Count != other.cardBack_.Count) return false;
        for (int ix=0; ix < cardBack_.Count; ix++) {
          if(!cardBack_[ix].Equals(other.cardBack_[ix])) return false;
        }
        if(godUnlocked_.Count != other.godUnlocked_.Count) return false;
        for (int ix=0; ix < godUnlocked_.Count; ix++) {
          if(!godUnlocked_[ix].Equals(other.godUnlocked_[ix])) return false;
        }
        if (hasWheelTokens != other.hasWheelTokens || (hasWheelTokens && !wheelTokens_.Equals(other.wheelTokens_))) return false;
        if(offerings_.Count != other.offerings_.Count) return false;
        for (int ix=0; ix < offerings_.Count; ix++) {
          if(!offerings_[ix].Equals(other.offerings_[ix])) return false;
        }
        // Sub-messages are compared with EvolutiveCardXpReward.Equals, field by field.
        if (hasEvoCardXpBonus != other.hasEvoCardXpBonus || (hasEvoCardXpBonus && !evoCardXpBonus_.Equals(other.evoCardXpBonus_))) return false;
        if (hasFragments != other.hasFragments || (hasFragments && !fragments_.Equals(other.fragments_))) return false;
        if(customisations_.Count != other.customisations_.Count) return false;
        for (int ix=0; ix < customisations_.Count; ix++) {
          if(!customisations_[ix].Equals(other.customisations_[ix])) return false;
        }
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("boosterUUID", boosterUUID_, writer);
        PrintField("kamas", hasKamas, kamas_, writer);
        PrintField("tradingCardIds", tradingCardIds_, writer);
        PrintField("cardBack", cardBack_, writer);
        PrintField("godUnlocked", godUnlocked_, writer);
        PrintField("wheelTokens", hasWheelTokens, wheelTokens_, writer);
        PrintField("offerings", offerings_, writer);
        PrintField("evoCardXpBonus", hasEvoCardXpBonus, evoCardXpBonus_, writer);
        PrintField("fragments", hasFragments, fragments_, writer);
        PrintField("customisations", customisations_, writer);
      }
      #region MessageLite Methods
      /// <summary>
      /// Same pattern as the nested message: a fresh builder merges the input, then BuildParsed
      /// returns the message.
      /// </summary>
      public static Reward ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static Reward ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static Reward ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static Reward ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static Reward ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static Reward ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static Reward ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static Reward ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static Reward ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static Reward ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezes every repeated list so the built message's lists cannot change afterwards. Scalar
      /// fields need nothing.
      /// </summary>
      private Reward MakeReadOnly() {
        boosterUUID_.MakeReadOnly();
        tradingCardIds_.MakeReadOnly();
        cardBack_.MakeReadOnly();
        godUnlocked_.MakeReadOnly();
        offerings_.MakeReadOnly();
        customisations_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Reward prototype) {
        return new Builder(prototype);
      }
      #endregion
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<Reward, Builder> {
        /// <summary>
        /// Set while result may be shared, so PrepareBuilder copies it before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private Reward result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares cloneFrom until the first write, so ToBuilder makes no copy up front.
        /// </summary>
        internal Builder(Reward cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Same copy-on-write as the nested builder. The new Reward starts with empty lists, and
        /// MergeFrom(original) fills them, so the copy owns lists separate from the frozen
        /// original.
        /// </summary>
        private Reward PrepareBuilder() {
          if (resultIsReadOnly) {
            Reward original = result;
            result = new Reward();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override Reward MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Returns to the shared default instance, leaving any message built earlier intact.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A private result is copied list by list through MergeFrom, so the clone and this builder
        /// never share writable lists.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override Reward DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes the lists through MakeReadOnly, then shares the instance; further writes go to a
        /// fresh copy made by PrepareBuilder.
        /// </summary>
        public override Reward BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Reward) {
            return MergeFrom((Reward) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(Reward other) {
          // There is nothing to merge from the default instance, so the builder stays shared if it
          // was.
          if (other == global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.DefaultInstance) return this;
          PrepareBuilder();
          // Repeated fields are appended, not replaced: merging [1] into a builder holding [2]
          // gives [2, 1].
          if (other.boosterUUID_.Count != 0) {
            result.boosterUUID_.Add(other.boosterUUID_);
          }
          if (other.HasKamas) {
            Kamas = other.Kamas;
          }
          if (other.tradingCardIds_.Count != 0) {
            result.tradingCardIds_.Add(other.tradingCardIds_);
          }
          if (other.cardBack_.Count != 0) {
            result.cardBack_.Add(other.cardBack_);
          }
          if (other.godUnlocked_.Count != 0) {
            result.godUnlocked_.Add(other.godUnlocked_);
          }
          if (other.HasWheelTokens) {
            WheelTokens = other.WheelTokens;
          }
          if (other.offerings_.Count != 0) {
            result.offerings_.Add(other.offerings_);
          }
          // The sub-message is merged field by field, not replaced, through MergeEvoCardXpBonus.
          if (other.HasEvoCardXpBonus) {
            MergeEvoCardXpBonus(other.EvoCardXpBonus);
          }
          if (other.HasFragments) {
            Fragments = other.Fragments;
          }
          if (other.customisations_.Count != 0) {
            result.customisations_.Add(other.customisations_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same loop as the nested builder. Each repeated field accepts both its plain varint tag
        /// and its length-delimited packed tag.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_rewardFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _rewardFieldTags[field_ordinal];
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
              // Tag 8 is field 1 as a single varint, and tag 10 is the same field packed as a
              // length-delimited run (1<<3|2). ReadUInt32Array receives the tag and appends to
              // boosterUUID_ in both cases.
              case 8:
              case 10: {
                input.ReadUInt32Array(tag, field_name, result.boosterUUID_);
                break;
              }
              case 16: {
                // A later occurrence of field 2 overwrites the earlier value.
                result.hasKamas = input.ReadInt32(ref result.kamas_);
                break;
              }
              case 24:
              case 26: {
                input.ReadUInt32Array(tag, field_name, result.tradingCardIds_);
                break;
              }
              case 32:
              case 34: {
                input.ReadUInt32Array(tag, field_name, result.cardBack_);
                break;
              }
              case 40:
              case 42: {
                input.ReadInt32Array(tag, field_name, result.godUnlocked_);
                break;
              }
              case 48: {
                result.hasWheelTokens = input.ReadInt32(ref result.wheelTokens_);
                break;
              }
              case 56:
              case 58: {
                input.ReadUInt32Array(tag, field_name, result.offerings_);
                break;
              }
              case 66: {
                // Starting from the current value makes repeated occurrences of field 8 merge into
                // one sub-message field by field, as the protobuf format specifies for embedded
                // messages.
                global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward.Builder subBuilder = global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward.CreateBuilder();
                if (result.hasEvoCardXpBonus) {
                  subBuilder.MergeFrom(EvoCardXpBonus);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // The property setter also sets hasEvoCardXpBonus.
                EvoCardXpBonus = subBuilder.BuildPartial();
                break;
              }
              case 72: {
                result.hasFragments = input.ReadInt32(ref result.fragments_);
                break;
              }
              case 80:
              case 82: {
                input.ReadUInt32Array(tag, field_name, result.customisations_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> BoosterUUIDList {
          // Returns the builder's own mutable list after copy-on-write, so edits through it change
          // this builder directly. The count and getters below read result without copying.
          get { return PrepareBuilder().boosterUUID_; }
        }
        public int BoosterUUIDCount {
          get { return result.BoosterUUIDCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetBoosterUUID(int index) {
          return result.GetBoosterUUID(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetBoosterUUID(int index, uint value) {
          PrepareBuilder();
          // The index must already exist: this replaces an element and does not grow the list.
          result.boosterUUID_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddBoosterUUID(uint value) {
          PrepareBuilder();
          result.boosterUUID_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeBoosterUUID(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          // Appends all values in order after any existing ones.
          result.boosterUUID_.Add(values);
          return this;
        }
        public Builder ClearBoosterUUID() {
          PrepareBuilder();
          // Empties the list on the private copy; a message built earlier keeps its frozen list.
          result.boosterUUID_.Clear();
          return this;
        }
        
        public bool HasKamas {
          get { return result.hasKamas; }
        }
        public int Kamas {
          get { return result.Kamas; }
          set { SetKamas(value); }
        }
        /// <summary>
        /// Accepts any int, including 0 and negatives. Even 0 marks the field present, so it is
        /// written.
        /// </summary>
        public Builder SetKamas(int value) {
          PrepareBuilder();
          result.hasKamas = true;
          result.kamas_ = value;
          return this;
        }
        /// <summary>
        /// Resets the value to 0 along with the flag.
        /// </summary>
        public Builder ClearKamas() {
          PrepareBuilder();
          result.hasKamas = false;
          result.kamas_ = 0;
          return this;
        }
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> TradingCardIdsList {
          get { return PrepareBuilder().tradingCardIds_; }
        }
        public int TradingCardIdsCount {
          get { return result.TradingCardIdsCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetTradingCardIds(int index) {
          return result.GetTradingCardIds(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetTradingCardIds(int index, uint value) {
          PrepareBuilder();
          result.tradingCardIds_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddTradingCardIds(uint value) {
          PrepareBuilder();
          result.tradingCardIds_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeTradingCardIds(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.tradingCardIds_.Add(values);
          return this;
        }
        public Builder ClearTradingCardIds() {
          PrepareBuilder();
          result.tradingCardIds_.Clear();
          return this;
        }
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CardBackList {
          get { return PrepareBuilder().cardBack_; }
        }
        public int CardBackCount {
          get { return result.CardBackCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetCardBack(int index) {
          return result.GetCardBack(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetCardBack(int index, uint value) {
          PrepareBuilder();
          result.cardBack_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddCardBack(uint value) {
          PrepareBuilder();
          result.cardBack_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeCardBack(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.cardBack_.Add(values);
          return this;
        }
        public Builder ClearCardBack() {
          PrepareBuilder();
          result.cardBack_.Clear();
          return this;
        }
        
        public pbc::IPopsicleList<int> GodUnlockedList {
          get { return PrepareBuilder().godUnlocked_; }
        }
        public int GodUnlockedCount {
          get { return result.GodUnlockedCount; }
        }
        public int GetGodUnlocked(int index) {
          return result.GetGodUnlocked(index);
        }
        public Builder SetGodUnlocked(int index, int value) {
          PrepareBuilder();
          // Replaces an existing element; the index must be within the current count.
          result.godUnlocked_[index] = value;
          return this;
        }
        public Builder AddGodUnlocked(int value) {
          PrepareBuilder();
          result.godUnlocked_.Add(value);
          return this;
        }
        public Builder AddRangeGodUnlocked(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.godUnlocked_.Add(values);
          return this;
        }
        public Builder ClearGodUnlocked() {
          PrepareBuilder();
          result.godUnlocked_.Clear();
          return this;
        }
        
        public bool HasWheelTokens {
          get { return result.hasWheelTokens; }
        }
        public int WheelTokens {
          get { return result.WheelTokens; }
          set { SetWheelTokens(value); }
        }
        public Builder SetWheelTokens(int value) {
          PrepareBuilder();
          result.hasWheelTokens = true;
          result.wheelTokens_ = value;
          return this;
        }
        public Builder ClearWheelTokens() {
          PrepareBuilder();
          result.hasWheelTokens = false;
          result.wheelTokens_ = 0;
          return this;
        }
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> OfferingsList {
          get { return PrepareBuilder().offerings_; }
        }
        public int OfferingsCount {
          get { return result.OfferingsCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetOfferings(int index) {
          return result.GetOfferings(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetOfferings(int index, uint value) {
          PrepareBuilder();
          result.offerings_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddOfferings(uint value) {
          PrepareBuilder();
          result.offerings_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeOfferings(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.offerings_.Add(values);
          return this;
        }
        public Builder ClearOfferings() {
          PrepareBuilder();
          result.offerings_.Clear();
          return this;
        }
        
        public bool HasEvoCardXpBonus {
          get { return result.hasEvoCardXpBonus; }
        }
        public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward EvoCardXpBonus {
          // Reads through result without copying, so an absent value yields the default instance.
          get { return result.EvoCardXpBonus; }
          set { SetEvoCardXpBonus(value); }
        }
        public Builder SetEvoCardXpBonus(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward value) {
          // The null check runs before PrepareBuilder, so a rejected call does not first copy the
          // shared message.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasEvoCardXpBonus = true;
          result.evoCardXpBonus_ = value;
          return this;
        }
        public Builder SetEvoCardXpBonus(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasEvoCardXpBonus = true;
          // Build() turns the nested builder's state into a message of its own. Later edits to
          // that builder go to a new copy and do not reach the value stored here.
          result.evoCardXpBonus_ = builderForValue.Build();
          return this;
        }
        public Builder MergeEvoCardXpBonus(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // Merges only into a real existing value: {overallBonusFactor 1.5} merged with
          // {bonusOnCardPlayed 3} yields both fields. An absent or default value is simply
          // replaced by value.
          if (result.hasEvoCardXpBonus &&
              result.evoCardXpBonus_ != global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward.DefaultInstance) {
            result.evoCardXpBonus_ = global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward.CreateBuilder(result.evoCardXpBonus_).MergeFrom(value).BuildPartial();
          } else {
            result.evoCardXpBonus_ = value;
          }
          result.hasEvoCardXpBonus = true;
          return this;
        }
        public Builder ClearEvoCardXpBonus() {
          PrepareBuilder();
          result.hasEvoCardXpBonus = false;
          // Sets null rather than the default instance to keep the flag rule; the getter still
          // returns the default instance.
          result.evoCardXpBonus_ = null;
          return this;
        }
        
        public bool HasFragments {
          get { return result.hasFragments; }
        }
        public int Fragments {
          get { return result.Fragments; }
          set { SetFragments(value); }
        }
        public Builder SetFragments(int value) {
          PrepareBuilder();
          result.hasFragments = true;
          result.fragments_ = value;
          return this;
        }
        public Builder ClearFragments() {
          PrepareBuilder();
          result.hasFragments = false;
          result.fragments_ = 0;
          return this;
        }
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CustomisationsList {
          get { return PrepareBuilder().customisations_; }
        }
        public int CustomisationsCount {
          get { return result.CustomisationsCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetCustomisations(int index) {
          return result.GetCustomisations(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetCustomisations(int index, uint value) {
          PrepareBuilder();
          // Replaces an existing element; the index must be within the current count.
          result.customisations_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddCustomisations(uint value) {
          PrepareBuilder();
          result.customisations_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeCustomisations(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.customisations_.Add(values);
          return this;
        }
        public Builder ClearCustomisations() {
          PrepareBuilder();
          result.customisations_.Clear();
          return this;
        }
      }
      /// <summary>
      /// Reading the outer class's static field makes its static constructor run before Reward is
      /// first used.
      /// </summary>
      static Reward() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.RewardPublicProtocol.Descriptor, null);
      }
    }
  }
  #endregion
  
}

#endregion Designer generated code
