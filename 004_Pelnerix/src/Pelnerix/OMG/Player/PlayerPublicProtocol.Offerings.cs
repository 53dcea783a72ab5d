/*
 * Defines three lite protocol-buffer message types. OfferingsOwnedEvent's builder edits two uint
 * lists, revealed and unrevealed. OfferingObtainedEvent carries one required uint offering id.
 * OfferingsSheetsEvent carries two packed uint lists, done ids and rewarded ids. Messages are
 * changed only through a nested Builder, which reads input streams tag by tag and appends or sets
 * fields on its result. OfferingObtainedEvent and OfferingsSheetsEvent are read back through
 * ParseFrom overloads that merge into a fresh builder and call BuildParsed. Serialized sizes are
 * computed once and cached, and WriteTo reads SerializedSize first so cached lengths exist before
 * bytes are written.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
    #region Messages

    public sealed partial class OfferingsOwnedEvent : pb::GeneratedMessageLite<OfferingsOwnedEvent, OfferingsOwnedEvent.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<OfferingsOwnedEvent, Builder> {

        /// <summary>
        /// When result is marked read-only the new builder shares it; otherwise the result being
        /// edited is copied by merging it into a fresh builder, so edits on one builder do not show
        /// up in the other.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          return new Builder().MergeFrom(result);
        }

        public override OfferingsOwnedEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.OfferingsOwnedEvent.DefaultInstance; }
        }

        /// <summary>
        /// Marks result read-only and hands it out without checking IsInitialized; calling it twice
        /// returns the same instance.
        /// </summary>
        public override OfferingsOwnedEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Messages of this exact type take the typed merge below; any other message type is passed
        /// to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is OfferingsOwnedEvent) {
            return MergeFrom((OfferingsOwnedEvent) other);
          }
          base.MergeFrom(other);
          return this;
        }

        /// <summary>
        /// Merging the shared default instance is skipped by reference. Lists are appended, not
        /// replaced: revealed [1] merged with revealed [2, 3] gives [1, 2, 3].
        /// </summary>
        public override Builder MergeFrom(OfferingsOwnedEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.OfferingsOwnedEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.revealed_.Count != 0) {
            result.revealed_.Add(other.revealed_);
          }
          if (other.unrevealed_.Count != 0) {
            result.unrevealed_.Add(other.unrevealed_);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until the input reports no more. Each known field appends to result,
        /// end-group tags stop early, and all other fields go to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Tag 0 with a name means the input identified the field by name instead of number, so
            // the name is mapped to its tag.
            if(tag == 0 && field_name != null) {
              // BinarySearch needs the name array sorted by ordinal comparison; a name that is not
              // found is handed to ParseUnknownField and the loop moves on.
              int field_ordinal = global::System.Array.BinarySearch(_offeringsOwnedEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _offeringsOwnedEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A real tag of 0 is not valid in the wire format, so parsing fails here.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was nested as a group, so control returns to
                // the enclosing parser.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // A tag is field number shifted left three bits plus wire type: 8 is field 1 as
              // single varints, 10 is field 1 packed. ReadUInt32Array takes either form and
              // appends to the list.
              case 8:
              case 10: {
                input.ReadUInt32Array(tag, field_name, result.revealed_);
                break;
              }
              // Same scheme for field 2: 16 is unpacked varint, 18 is packed.
              case 16:
              case 18: {
                input.ReadUInt32Array(tag, field_name, result.unrevealed_);
                break;
              }
            }
          }

          return this;
        }


        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> RevealedList {
          // Calls PrepareBuilder because the returned list can be edited; changes through it land
          // directly in result.
          get { return PrepareBuilder().revealed_; }
        }
        public int RevealedCount {
          // Read-only accessors use result as is, since reading needs no copy.
          get { return result.RevealedCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetRevealed(int index) {
          return result.GetRevealed(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetRevealed(int index, uint value) {
          // The index must lie in 0..RevealedCount-1; the list indexer rejects anything else.
          PrepareBuilder();
          result.revealed_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRevealed(uint value) {
          PrepareBuilder();
          result.revealed_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeRevealed(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          // Appends every value of the sequence in order after the existing entries.
          result.revealed_.Add(values);
          return this;
        }
        public Builder ClearRevealed() {
          PrepareBuilder();
          // Empties the list on the editable copy; the unrevealed list is untouched.
          result.revealed_.Clear();
          return this;
        }

        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> UnrevealedList {
          // Mirrors RevealedList for the unrevealed list, with the same write-through behaviour.
          get { return PrepareBuilder().unrevealed_; }
        }
        public int UnrevealedCount {
          get { return result.UnrevealedCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetUnrevealed(int index) {
          return result.GetUnrevealed(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetUnrevealed(int index, uint value) {
          PrepareBuilder();
          result.unrevealed_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddUnrevealed(uint value) {
          PrepareBuilder();
          result.unrevealed_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeUnrevealed(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.unrevealed_.Add(values);
          return this;
        }
        public Builder ClearUnrevealed() {
          PrepareBuilder();
          result.unrevealed_.Clear();
          return this;
        }
      }

    }

    #endregion

    #region Messages

    /// <summary>
    /// Message with a single required uint field, number 1, kept with a separate presence flag.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class OfferingObtainedEvent : pb::GeneratedMessageLite<OfferingObtainedEvent, OfferingObtainedEvent.Builder> {
      private OfferingObtainedEvent() { }
      /// <summary>
      /// One shared immutable empty message; builders start from it and empty merges are detected
      /// by reference to it.
      /// </summary>
      private static readonly OfferingObtainedEvent defaultInstance = new OfferingObtainedEvent().MakeReadOnly();
      /// <summary>
      /// Name and tag arrays are parallel: "offeringId" maps to tag 8, field 1 as a varint.
      /// </summary>
      private static readonly string[] _offeringObtainedEventFieldNames = new string[] { "offeringId" };
      private static readonly uint[] _offeringObtainedEventFieldTags = new uint[] { 8 };
      /// <summary>
      /// Constant returned by MessageId for this message type.
      /// </summary>
      public const string _messageId = "d91cb358-fdc4-42b8-819b-e8c2ff23f7db";

      public static OfferingObtainedEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override OfferingObtainedEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override OfferingObtainedEvent ThisMessage {
        get { return this; }
      }

      /// <summary>
      /// Reads PlayerPublicProtocol.Descriptor so the outer class is statically initialized before
      /// this type is used; the comparison result is discarded.
      /// </summary>
      static OfferingObtainedEvent() { 
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null); 
      }
     
      public override string MessageId {
        get { return _messageId; }
      }

      public const int OfferingIdFieldNumber = 1;
      /// <summary>
      /// The flag separates an id explicitly set to 0 from an id never set.
      /// </summary>
      private bool hasOfferingId;
      private uint offeringId_;
      public bool HasOfferingId {
        get { return hasOfferingId; }
      }
      [global::System.CLSCompliant(false)]
      public uint OfferingId {
        get { return offeringId_; }
      }

      public override bool IsInitialized {
        get {
          // Field 1 is required: the message counts as complete only once OfferingId has been set,
          // whatever its value.
          if (!hasOfferingId) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize fills the size cache before writing; the field is written only
        // when its flag is set.
        int size = SerializedSize;
        string[] field_names = _offeringObtainedEventFieldNames;
        if (hasOfferingId) {
          output.WriteUInt32(1, field_names[0], OfferingId);
        }
      }
      
      /// <summary>
      /// -1 means not yet computed; the cache is never reset here, so it relies on the message not
      /// changing after the first read.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasOfferingId) {
            // Tag byte plus varint: an id of 5 takes 1 + 1 = 2 bytes, an id of 300 takes 1 + 2 =
            // 3.
            size += pb::CodedOutputStream.ComputeUInt32Size(1, OfferingId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Starts from the type's hash and mixes in the id only when set, matching Equals.
        if (hasOfferingId) hash ^= offeringId_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        OfferingObtainedEvent other = obj as OfferingObtainedEvent;
        if (other == null) return false;
        // Equal when both lack the id, or both have it with the same value.
        if (hasOfferingId != other.hasOfferingId || (hasOfferingId && !offeringId_.Equals(other.offeringId_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Passes the presence flag so the print step knows whether the field is set.
        PrintField("offeringId", hasOfferingId, offeringId_, writer);
      }
      /// <summary>
      /// Every ParseFrom overload merges the input into a new builder and finishes with
      /// BuildParsed.
      /// </summary>
      public static OfferingObtainedEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static OfferingObtainedEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static OfferingObtainedEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static OfferingObtainedEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static OfferingObtainedEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static OfferingObtainedEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static OfferingObtainedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        // Delimited variants read a length prefix first, so several messages can follow each other
        // on one stream.
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static OfferingObtainedEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static OfferingObtainedEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static OfferingObtainedEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      private OfferingObtainedEvent MakeReadOnly() {
        // Holds no lists, so there is nothing to freeze and the instance itself is returned.
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder starts by sharing this message and copies it only on its first write.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(OfferingObtainedEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<OfferingObtainedEvent, Builder> {
        private bool resultIsReadOnly;
        private OfferingObtainedEvent result;
        public Builder() {
          // Starts from the shared default without allocating; PrepareBuilder allocates on the
          // first write.
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.OfferingObtainedEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(OfferingObtainedEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        private OfferingObtainedEvent PrepareBuilder() {
          // The flag is cleared before MergeFrom, whose own PrepareBuilder call then returns at
          // once instead of recursing. Copying from the default instance is skipped by MergeFrom's
          // reference check.
          if (resultIsReadOnly) {
            OfferingObtainedEvent original = result;
            result = new OfferingObtainedEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          // Checks the current result, so it stays false until SetOfferingId or a parsed field 1.
          get { return result.IsInitialized; }
        }

        protected override OfferingObtainedEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Drops any edits by pointing back to the shared default, marked read-only so the next
          // write allocates again.
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.OfferingObtainedEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        public override Builder Clone() {
          // A read-only result can be shared because both builders copy before writing; a mutable
          // one must be copied now.
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          return new Builder().MergeFrom(result);
        }
        
        public override OfferingObtainedEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.OfferingObtainedEvent.DefaultInstance; }
        }
        
        public override OfferingObtainedEvent BuildPartial() {
          // After this, result is read-only, so further edits on this builder copy first and never
          // change the returned message.
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is OfferingObtainedEvent) {
            return MergeFrom((OfferingObtainedEvent) other);
          }
          base.MergeFrom(other);
          return this;
        }
        
        public override Builder MergeFrom(OfferingObtainedEvent other) {
          // Only a set id is copied, so merging a message without one keeps this builder's current
          // id.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.OfferingObtainedEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasOfferingId) {
            OfferingId = other.OfferingId;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Same tag loop as above; only tag 8 is known, and other fields go to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_offeringObtainedEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _offeringObtainedEventFieldTags[field_ordinal];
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
                // ReadUInt32 stores the value and its result becomes the presence flag.
                result.hasOfferingId = input.ReadUInt32(ref result.offeringId_);
                break;
              }
            }
          }

          return this;
        }
        

        public bool HasOfferingId {
          get { return result.hasOfferingId; }
        }
        [global::System.CLSCompliant(false)]
        public uint OfferingId {
          get { return result.OfferingId; }
          set { SetOfferingId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetOfferingId(uint value) {
          PrepareBuilder();
          result.hasOfferingId = true;
          result.offeringId_ = value;
          return this;
        }
        public Builder ClearOfferingId() {
          PrepareBuilder();
          result.hasOfferingId = false;
          // Clearing resets the value to 0 as well as the flag, so a later HasOfferingId of false
          // and a value of 0 agree.
          result.offeringId_ = 0;
          return this;
        }
      }
    }
    #endregion

    #region Messages

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class OfferingsSheetsEvent : pb::GeneratedMessageLite<OfferingsSheetsEvent, OfferingsSheetsEvent.Builder> {
      /// <summary>
      /// Message with two repeated uint fields, both written packed, and no required fields.
      /// </summary>
      private OfferingsSheetsEvent() { }
      private static readonly OfferingsSheetsEvent defaultInstance = new OfferingsSheetsEvent().MakeReadOnly();
      /// <summary>
      /// Names are in ordinal order for the binary search; tags 10 and 18 are fields 1 and 2 with
      /// the length-delimited wire type used for packed lists.
      /// </summary>
      private static readonly string[] _offeringsSheetsEventFieldNames = new string[] { "doneIds", "rewardedIds" };
      private static readonly uint[] _offeringsSheetsEventFieldTags = new uint[] { 10, 18 };
      public const string _messageId = "ef7360b5-c525-4afb-8b30-36bd17eb40ef";

      public static OfferingsSheetsEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override OfferingsSheetsEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override OfferingsSheetsEvent ThisMessage {
        get { return this; }
      }

      static OfferingsSheetsEvent() { 
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null); 
      }
     
      public override string MessageId {
        get { return _messageId; }
      }

      public const int DoneIdsFieldNumber = 1;
      /// <summary>
      /// Payload byte count of the packed list, stored by SerializedSize and written as the length
      /// prefix by WriteTo.
      /// </summary>
      private int doneIdsMemoizedSerializedSize;
      private pbc::PopsicleList<uint> doneIds_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> DoneIdsList {
        // Callers get a read-only wrapper, so they cannot edit the message's list.
        get { return pbc::Lists.AsReadOnly(doneIds_); }
      }
      public int DoneIdsCount {
        get { return doneIds_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetDoneIds(int index) {
        return doneIds_[index];
      }

      public const int RewardedIdsFieldNumber = 2;
      private int rewardedIdsMemoizedSerializedSize;
      private pbc::PopsicleList<uint> rewardedIds_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> RewardedIdsList {
        get { return pbc::Lists.AsReadOnly(rewardedIds_); }
      }
      public int RewardedIdsCount {
        get { return rewardedIds_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetRewardedIds(int index) {
        return rewardedIds_[index];
      }

      public override bool IsInitialized {
        get {
          // No required fields, so any instance counts as complete, including an empty one.
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // SerializedSize must run first, since it sets the payload lengths the packed writes below
        // use; empty lists are omitted.
        int size = SerializedSize;
        string[] field_names = _offeringsSheetsEventFieldNames;
        if (doneIds_.Count > 0) {
          output.WritePackedUInt32Array(1, field_names[0], doneIdsMemoizedSerializedSize, doneIds_);
        }
        if (rewardedIds_.Count > 0) {
          output.WritePackedUInt32Array(2, field_names[1], rewardedIdsMemoizedSerializedSize, rewardedIds_);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          {
            int dataSize = 0;
            // Payload is the sum of varint sizes: doneIds [1, 300] give 1 + 2 = 3 bytes.
            foreach (uint element in DoneIdsList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (doneIds_.Count != 0) {
              // A non-empty list adds a one-byte tag and the length varint: for [1, 300] that is 1
              // + 1 + 3 = 5 bytes; an empty list adds nothing.
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            doneIdsMemoizedSerializedSize = dataSize;
          }
          {
            int dataSize = 0;
            foreach (uint element in RewardedIdsList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (rewardedIds_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            rewardedIdsMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // XOR ignores order and cancels pairs: [5, 5] hashes like an empty list, and values from
        // both lists mix together. Equal messages still hash alike.
        foreach (uint i in doneIds_)
          hash ^= i.GetHashCode();
        foreach (uint i in rewardedIds_)
          hash ^= i.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        OfferingsSheetsEvent other = obj as OfferingsSheetsEvent;
        if (other == null) return false;
        // Lists must match in length and element by element in order, so [1, 2] and [2, 1] differ.
        if(doneIds_.Count != other.doneIds_.Count) return false;
        for (int ix=0; ix < doneIds_.Count; ix++) {
          if(!doneIds_[ix].Equals(other.doneIds_[ix])) return false;
        }
        if(rewardedIds_.Count != other.rewardedIds_.Count) return false;
        for (int ix=0; ix < rewardedIds_.Count; ix++) {
          if(!rewardedIds_[ix].Equals(other.rewardedIds_[ix])) return false;
        }
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints both lists, done ids first.
        PrintField("doneIds", doneIds_, writer);
        PrintField("rewardedIds", rewardedIds_, writer);
      }
      /// <summary>
      /// Each overload builds through a fresh builder and BuildParsed, like the single-id message.
      /// </summary>
      public static OfferingsSheetsEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
    }
    #endregion
    
  }
}

#endregion Designer generated code
