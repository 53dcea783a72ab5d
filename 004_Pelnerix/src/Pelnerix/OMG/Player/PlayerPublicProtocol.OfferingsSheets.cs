/*
 * Defines three protocol-buffer lite message types for player offerings: SelectCardBackEvent with
 * one optional uint, OfferingsSheetsEvent with two repeated uint lists, and
 * RewardOfferingsSheetCmd with one uint that must be present. A built message is read-only.
 * Changes go through a nested Builder, which points at a shared read-only instance, copies it on
 * the first write in PrepareBuilder, and freezes it again in BuildPartial. Parsing runs the
 * builder's MergeFrom over a coded stream, mapping wire tags to fields and handing any other tag
 * to ParseUnknownField. Writing emits only fields whose presence flag is set, and the static
 * constructors touch the outer PlayerPublicProtocol descriptor so its static setup runs first.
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
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class SelectCardBackEvent : pb::GeneratedMessageLite<SelectCardBackEvent, SelectCardBackEvent.Builder> {
      /// <summary>
      /// Private, so outside code cannot create a mutable instance directly; instances come from
      /// the static default or from a builder.
      /// </summary>
      private SelectCardBackEvent() { }
      
      /// <summary>
      /// Shared empty message, frozen at type load; builders start from it and compare against it
      /// by reference to skip no-op merges.
      /// </summary>
      private static readonly SelectCardBackEvent defaultInstance = new SelectCardBackEvent().MakeReadOnly();
      
      /// <summary>
      /// Parallel to the tag array below: the name at index i maps to the wire tag at index i, so
      /// the two arrays must stay the same length and order.
      /// </summary>
      private static readonly string[] _selectCardBackEventFieldNames = new string[] { "selectedCardBack" };
      /// <summary>
      /// Tag 8 is field number 1 shifted left three bits with wire type 0 (varint): 1 &lt;&lt; 3 |
      /// 0 = 8.
      /// </summary>
      private static readonly uint[] _selectCardBackEventFieldTags = new uint[] { 8 };
      
      /// <summary>
      /// Fixed identifier string returned through the MessageId override; it is a constant of the
      /// type, not per instance.
      /// </summary>
      public const string _messageId = "4bea2756-3ac5-2ab1-387a-1d2357c6bad1";
      
      public static SelectCardBackEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayerPublicProtocol.SelectCardBackEvent DefaultInstanceForType {
        get { return defaultInstance; }
      }
      
      protected override PlayerPublicProtocol.SelectCardBackEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return _messageId; } }
      
      /// <summary>
      /// Field number used both when writing and when computing size; it must agree with tag 8 in
      /// the tag array.
      /// </summary>
      public const int SelectedCardBackFieldNumber = 1;
      /// <summary>
      /// Presence is tracked apart from the value, so an explicit 0 and an unset field can be told
      /// apart; serialization, equality and hashing all check this flag first.
      /// </summary>
      private bool hasSelectedCardBack;
      private uint selectedCardBack_;
      public bool HasSelectedCardBack {
        get { return hasSelectedCardBack; }
      }
      /// <summary>
      /// CLSCompliant(false) is needed because uint is not a CLS-compliant type in public
      /// signatures.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public uint SelectedCardBack {
        get { return selectedCardBack_; }
      }
      /// <summary>
      /// No field is required, so even an empty message counts as initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Only a set field is written, so an unset field costs zero bytes and a reader sees it as
      /// absent.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _selectCardBackEventFieldNames;
        if (hasSelectedCardBack) {
          output.WriteUInt32(1, field_names[0], SelectedCardBack);
        }
      }
      
      /// <summary>
      /// -1 means not yet computed; it cannot be 0 because 0 is a real size for a message with
      /// nothing set.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// The cached size is safe to reuse because a message reached through its public members
      /// cannot change after construction.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasSelectedCardBack) {
            // Size is one tag byte plus the varint length of the value; for example 300 needs two
            // varint bytes, giving 3, and 5 needs one, giving 2.
            size += pb::CodedOutputStream.ComputeUInt32Size(1, SelectedCardBack);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        // Starting from the type's hash keeps two message types with equal field values from
        // hashing the same; an unset field adds nothing.
        int hash = GetType().GetHashCode();
        if (hasSelectedCardBack) hash ^= selectedCardBack_.GetHashCode();
        
        return hash;
      }
      
      public override bool Equals(object obj) {
        SelectCardBackEvent other = obj as SelectCardBackEvent;
        if (other == null) return false;
        // Presence flags must match first; values are compared only when both are set, so two
        // messages with the field unset are equal whatever the backing value holds.
        if (hasSelectedCardBack != other.hasSelectedCardBack || (hasSelectedCardBack && !selectedCardBack_.Equals(other.selectedCardBack_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Passes the presence flag along so the printer can leave out an unset field.
        PrintField("selectedCardBack", hasSelectedCardBack, selectedCardBack_, writer);
      }
      public static SelectCardBackEvent ParseFrom(pb::ByteString data) {
        // BuildParsed runs after the merge, so the returned message is the frozen builder result.
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      static SelectCardBackEvent() {
        // The comparison result is discarded; reading the static Descriptor member forces
        // PlayerPublicProtocol's static initialization to run before this type is used.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }

    public sealed partial class OfferingsSheetsEvent : pb::GeneratedMessageLite<OfferingsSheetsEvent, OfferingsSheetsEvent.Builder> {
      
      public static OfferingsSheetsEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        // Delimited form reads a length prefix first, so several messages can follow each other on
        // one stream.
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes both repeated lists in place so later Add or index writes on them fail; the
      /// builder calls this when it hands the message out.
      /// </summary>
      private OfferingsSheetsEvent MakeReadOnly() {
        doneIds_.MakeReadOnly();
        rewardedIds_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance until its first write, so ToBuilder on an unchanged
      /// message copies nothing.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(OfferingsSheetsEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<OfferingsSheetsEvent, Builder> {
        /// <summary>
        /// True while result may be shared (the default instance, a prototype or an already built
        /// message); any write must first copy it through PrepareBuilder.
        /// </summary>
        private bool resultIsReadOnly;
        private OfferingsSheetsEvent result;
        
        public Builder() {
          // Starts on the shared default so a builder that is never written to allocates nothing.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(OfferingsSheetsEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copy-on-write: the flag is cleared before MergeFrom(original) because that MergeFrom
        /// calls PrepareBuilder itself, and would loop forever if the flag were still set. When
        /// original is the default instance, the merge returns at once and result stays a fresh
        /// empty message.
        /// </summary>
        private OfferingsSheetsEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            OfferingsSheetsEvent original = result;
            result = new OfferingsSheetsEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          // Reads result without copying, so checking readiness never triggers PrepareBuilder.
          get { return result.IsInitialized; }
        }
        
        protected override OfferingsSheetsEvent MessageBeingBuilt {
          // Goes through PrepareBuilder so the base builder always gets a private instance it may
          // change.
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops any changes by pointing back at the shared default rather than emptying the
        /// current lists, which may belong to a message already handed out.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by both builders, since each copies on write; a mutable
        /// one is copied by merging, or the two builders would change the same lists.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override OfferingsSheetsEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.OfferingsSheetsEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks the builder read-only again before returning, so a later write on this builder
        /// makes a new copy instead of changing the message just returned.
        /// </summary>
        public override OfferingsSheetsEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Messages of this exact type take the typed merge; any other message goes to the base
        /// implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is OfferingsSheetsEvent) {
            return MergeFrom((OfferingsSheetsEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(OfferingsSheetsEvent other) {
          // Reference check against the shared default: merging an empty message changes nothing,
          // so the copy in PrepareBuilder is skipped as well.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.OfferingsSheetsEvent.DefaultInstance) return this;
          PrepareBuilder();
          // Repeated fields are appended, not replaced: with result doneIds [1, 2] and other [3],
          // the result becomes [1, 2, 3]; duplicates are kept.
          if (other.doneIds_.Count != 0) {
            result.doneIds_.Add(other.doneIds_);
          }
          if (other.rewardedIds_.Count != 0) {
            result.rewardedIds_.Add(other.rewardedIds_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tag after tag until the stream reports no more, filling result in place; a field
        /// seen twice keeps adding to its list.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name comes from name-keyed input; the name is turned into its wire
            // tag by BinarySearch, which requires the names array sorted by ordinal comparison.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_offeringsSheetsEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _offeringsSheetsEventFieldTags[field_ordinal];
              else {
                // An unrecognised name is kept as an unknown field and the loop goes on to the
                // next tag, so it never reaches the switch.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Tag 0 is never valid on the wire, so reaching it here stops the parse with an
                // exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes the enclosing group, so parsing returns here and leaves
                // the rest of the stream to the caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 10 is field 1 with wire type 2, the packed form (1 << 3 | 2); tag 8 below is
              // the same field sent one varint at a time. Both fill doneIds_, so either encoding
              // is accepted.
              case 10: {
                input.ReadUInt32Array(tag, field_name, result.doneIds_);
                break;
              }
              case 8: {
                input.ReadUInt32Array(tag, field_name, result.doneIds_);
                break;
              }
              // Field 2 likewise: 18 is the packed form (2 << 3 | 2) and 16 the single-value form
              // (2 << 3 | 0), and both go to rewardedIds_.
              case 18: {
                input.ReadUInt32Array(tag, field_name, result.rewardedIds_);
                break;
              }
              case 16: {
                input.ReadUInt32Array(tag, field_name, result.rewardedIds_);
                break;
              }
            }
          }
          
          return this;
        }
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> DoneIdsList {
          get { return PrepareBuilder().doneIds_; }
        }
        /// <summary>
        /// Count and index reads use result directly and never trigger a copy.
        /// </summary>
        public int DoneIdsCount {
          get { return result.DoneIdsCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetDoneIds(int index) {
          return result.GetDoneIds(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetDoneIds(int index, uint value) {
          PrepareBuilder();
          // The index must already exist in the list; this replaces a value and never grows the
          // list.
          result.doneIds_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddDoneIds(uint value) {
          PrepareBuilder();
          result.doneIds_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeDoneIds(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          // Appends every value in order after the existing ones, like the message merge.
          result.doneIds_.Add(values);
          return this;
        }
        public Builder ClearDoneIds() {
          PrepareBuilder();
          // Empties only the builder's private copy made by PrepareBuilder; messages built earlier
          // keep their lists.
          result.doneIds_.Clear();
          return this;
        }
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> RewardedIdsList {
          get { return PrepareBuilder().rewardedIds_; }
        }
        public int RewardedIdsCount {
          // Same read-without-copy rule as DoneIdsCount, applied to the second list.
          get { return result.RewardedIdsCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetRewardedIds(int index) {
          return result.GetRewardedIds(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetRewardedIds(int index, uint value) {
          PrepareBuilder();
          result.rewardedIds_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRewardedIds(uint value) {
          PrepareBuilder();
          result.rewardedIds_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeRewardedIds(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          // Appends in order after any existing values.
          result.rewardedIds_.Add(values);
          return this;
        }
        public Builder ClearRewardedIds() {
          PrepareBuilder();
          // Clears only the private copy, as with ClearDoneIds.
          result.rewardedIds_.Clear();
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class RewardOfferingsSheetCmd : pb::GeneratedMessageLite<RewardOfferingsSheetCmd, RewardOfferingsSheetCmd.Builder> {
      private RewardOfferingsSheetCmd() { }
      
      private static readonly RewardOfferingsSheetCmd defaultInstance = new RewardOfferingsSheetCmd().MakeReadOnly();
      
      /// <summary>
      /// One name and one tag; since the array has a single element it is sorted trivially, as the
      /// BinarySearch in MergeFrom requires.
      /// </summary>
      private static readonly string[] _rewardOfferingsSheetCmdFieldNames = new string[] { "sheetId" };
      private static readonly uint[] _rewardOfferingsSheetCmdFieldTags = new uint[] { 8 };
      
      /// <summary>
      /// Constant identifier for this command type, returned by the MessageId override.
      /// </summary>
      public const string _messageId = "007e160d-c957-4165-b290-efa7089b93e0";
      
      public static RewardOfferingsSheetCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayerPublicProtocol.RewardOfferingsSheetCmd DefaultInstanceForType {
        get { return defaultInstance; }
      }
      
      protected override PlayerPublicProtocol.RewardOfferingsSheetCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return _messageId; } }
      
      public const int SheetIdFieldNumber = 1;
      /// <summary>
      /// Presence flag for the one field; it also decides IsInitialized below.
      /// </summary>
      private bool hasSheetId;
      private uint sheetId_;
      public bool HasSheetId {
        get { return hasSheetId; }
      }
      [global::System.CLSCompliant(false)]
      public uint SheetId {
        get { return sheetId_; }
      }
      public override bool IsInitialized {
        get {
          // The sheet id is required: a message without it reports not initialized, which the
          // build and parse checks use to tell an incomplete command.
          if (!hasSheetId) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Computing size first fills the memoized value before the field is written.
        int size = SerializedSize;
        string[] field_names = _rewardOfferingsSheetCmdFieldNames;
        if (hasSheetId) {
          output.WriteUInt32(1, field_names[0], SheetId);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasSheetId) {
            // Same sizing as the card-back event: one tag byte plus the varint length of the id.
            size += pb::CodedOutputStream.ComputeUInt32Size(1, SheetId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // An unset id contributes nothing, so all messages without an id share one hash.
        if (hasSheetId) hash ^= sheetId_.GetHashCode();
        
        return hash;
      }
      
      public override bool Equals(object obj) {
        RewardOfferingsSheetCmd other = obj as RewardOfferingsSheetCmd;
        if (other == null) return false;
        // Two commands are equal when both lack an id, or both have it with the same value.
        if (hasSheetId != other.hasSheetId || (hasSheetId && !sheetId_.Equals(other.sheetId_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("sheetId", hasSheetId, sheetId_, writer);
      }
      public static RewardOfferingsSheetCmd ParseFrom(pb::ByteString data) {
        // Every ParseFrom and ParseDelimitedFrom overload below follows the same path: a new
        // builder, a merge from the input, then BuildParsed.
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing to freeze: the message holds only a scalar and its flag, which have no setters
      /// outside the builder.
      /// </summary>
      private RewardOfferingsSheetCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RewardOfferingsSheetCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<RewardOfferingsSheetCmd, Builder> {
        /// <summary>
        /// Same copy-on-write flag as in the offerings builder: true while result may be shared.
        /// </summary>
        private bool resultIsReadOnly;
        private RewardOfferingsSheetCmd result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(RewardOfferingsSheetCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Clears the flag before merging the original, for the same reason as in the offerings
        /// builder: MergeFrom calls PrepareBuilder again.
        /// </summary>
        private RewardOfferingsSheetCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            RewardOfferingsSheetCmd original = result;
            result = new RewardOfferingsSheetCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override RewardOfferingsSheetCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Resets to the shared default without touching the current result, which a built message
        /// may still use.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// Shares a read-only result, or copies a mutable one by merging into a fresh builder.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override RewardOfferingsSheetCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.RewardOfferingsSheetCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes and returns the current result; a later write copies first, so the returned
        /// command does not change.
        /// </summary>
        public override RewardOfferingsSheetCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is RewardOfferingsSheetCmd) {
            return MergeFrom((RewardOfferingsSheetCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// An id set in other overwrites this builder's id; an unset id in other leaves the current
        /// one as it is.
        /// </summary>
        public override Builder MergeFrom(RewardOfferingsSheetCmd other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.RewardOfferingsSheetCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasSheetId) {
            SheetId = other.SheetId;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same tag loop as the offerings builder; only tag 8 is known here, and anything else goes
        /// to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_rewardOfferingsSheetCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _rewardOfferingsSheetCmdFieldTags[field_ordinal];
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
                // ReadUInt32 writes straight into the backing field and returns whether it read a
                // value, which becomes the presence flag; a repeated tag 8 overwrites, so the last
                // one wins.
                result.hasSheetId = input.ReadUInt32(ref result.sheetId_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        /// <summary>
        /// Reads result directly, so checking presence never copies.
        /// </summary>
        public bool HasSheetId {
          get { return result.hasSheetId; }
        }
        [global::System.CLSCompliant(false)]
        public uint SheetId {
          get { return result.SheetId; }
          // The setter goes through SetSheetId so the copy and the presence flag are handled in
          // one place.
          set { SetSheetId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetSheetId(uint value) {
          PrepareBuilder();
          // The flag is set together with the value, so even 0 counts as present and is written
          // out.
          result.hasSheetId = true;
          result.sheetId_ = value;
          return this;
        }
        public Builder ClearSheetId() {
          PrepareBuilder();
          // Resetting to 0 as well as dropping the flag leaves the command like the default, so
          // Equals and GetHashCode treat it as having no id.
          result.hasSheetId = false;
          result.sheetId_ = 0;
          return this;
        }
      }
      static RewardOfferingsSheetCmd() {
        // Touches the outer Descriptor only for its side effect, running PlayerPublicProtocol's
        // static initialization before this type is used.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }

    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
