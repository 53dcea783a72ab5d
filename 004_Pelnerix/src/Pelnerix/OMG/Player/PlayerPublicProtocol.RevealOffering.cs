/*
 * Defines wire messages of the player protocol: a command carrying one required unsigned offering
 * id, an event carrying two packed lists of unsigned ids, and the stream-parsing and field-setting
 * part of a builder for a command holding an evolutive card id. Reading goes from the static
 * ParseFrom overloads into a new Builder, whose MergeFrom loop maps each tag to a field, and then
 * to BuildParsed. Writing calls SerializedSize first, which fills the size caches, and then writes
 * only the fields that are set or the lists that are non-empty. Each Builder shares its current
 * message read-only and copies it on the first change, so built messages are not altered by later
 * builder calls.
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
  public sealed partial class EvolutiveCardBuyXpCmd : pb::GeneratedMessageLite<EvolutiveCardBuyXpCmd, EvolutiveCardBuyXpCmd.Builder> {

    public sealed partial class Builder : pb::GeneratedBuilderLite<EvolutiveCardBuyXpCmd, Builder> {
      /// <summary>
      /// Reads fields until the stream reports no more tags, then returns this builder so calls can
      /// chain. PrepareBuilder runs first so the loop writes into a private copy and never into a
      /// shared read-only instance.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from a name-based input stream. The name is looked
          // up by ordinal binary search in the names array, and the tag at the same index in the
          // tags array is used, so both arrays must stay sorted by name and aligned by index.
          if(tag == 0 &&  field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_evolutiveCardBuyXpCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _evolutiveCardBuyXpCmdFieldTags[field_ordinal];
            else {
              // An unknown name is handed to the unknown-field handler, and continue skips the
              // switch, which would otherwise throw on the zero tag.
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag that was not resolved from a name is not a valid protobuf tag, so
              // parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes the enclosing group, so this returns without consuming
              // anything more and leaves the rest of the stream to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Field 1 as a varint has tag (1 << 3) | 0 = 8. ReadUInt32 fills the value through
              // the ref argument, and its boolean return becomes the presence flag.
              result.hasEvolutiveCardId = input.ReadUInt32(ref result.evolutiveCardId_);
              break;
            }
          }
        }
        
        
        return this;
      }
      
      
      /// <summary>
      /// Reads presence straight from the message under construction; a read does not need
      /// PrepareBuilder because nothing is changed.
      /// </summary>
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
        PrepareBuilder();
        result.hasEvolutiveCardId = true;
        result.evolutiveCardId_ = value;
        return this;
      }
      public Builder ClearEvolutiveCardId() {
        PrepareBuilder();
        result.hasEvolutiveCardId = false;
        // Clearing sets both the flag and the value, so a later getter returns 0 and the field is
        // not written.
        result.evolutiveCardId_ = 0;
        return this;
      }
    }
  }  
  /// <summary>
  /// Immutable command with a single required uint field, offeringId, on field number 1.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RevealOfferingCmd : pb::GeneratedMessageLite<RevealOfferingCmd, RevealOfferingCmd.Builder> {
    /// <summary>
    /// The shared empty instance that builders start from; nothing is set on it, so OfferingId
    /// reads 0 and HasOfferingId is false.
    /// </summary>
    private static readonly RevealOfferingCmd defaultInstance = new RevealOfferingCmd().MakeReadOnly();
    /// <summary>
    /// Names and tags are parallel arrays used to resolve name-keyed input. Tag 8 is field 1 with
    /// varint wire type.
    /// </summary>
    private static readonly string[] _revealOfferingCmdFieldNames = new string[] { "offeringId" };
    private static readonly uint[] _revealOfferingCmdFieldTags = new uint[] { 8 };
    public const string _messageId = "3450448f-dd67-4767-bdfc-caf03bc7be6a";
    
    public const int OfferingIdFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value because 0 is a legal id and must be distinguishable
    /// from unset.
    /// </summary>
    private bool hasOfferingId;
    private uint offeringId_;
    
    
    /// <summary>
    /// -1 means the size has not been computed yet; any other value is returned as is.
    /// </summary>
    private int memoizedSerializedSize = -1;
    private RevealOfferingCmd() {
    }

    
    /// <summary>
    /// Reading the outer Descriptor forces the outer class's static initialization before any
    /// instance of this message is used; the comparison result is discarded.
    /// </summary>
    static RevealOfferingCmd() {
      object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
    }
    
    public static RevealOfferingCmd DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RevealOfferingCmd DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override RevealOfferingCmd ThisMessage {
      get { return this; }
    }
    
    public override string MessageId { 
      get { return _messageId; }
    }
    
    public bool HasOfferingId {
      get { return hasOfferingId; }
    }
    [global::System.CLSCompliant(false)]
    public uint OfferingId {
      get { return offeringId_; }
    }
    
    /// <summary>
    /// The field is required, so the message counts as complete only once offeringId has been set,
    /// whatever its value.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasOfferingId) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes field 1 only when present, passing the field name for streams that key fields by
    /// name. The SerializedSize read fills the size cache before writing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _revealOfferingCmdFieldNames;
      if (hasOfferingId) {
        output.WriteUInt32(1, field_names[0], OfferingId);
      }
    }
    
    /// <summary>
    /// Example: offeringId 5 takes one tag byte plus one value byte, giving 2. An id of 200 needs a
    /// two-byte varint, giving 3. An unset field gives 0.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasOfferingId) {
          size += pb::CodedOutputStream.ComputeUInt32Size(1, OfferingId);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Mixes in the value only when present, so an unset message and one holding 0 hash
    /// differently, as they also compare unequal.
    /// </summary>
    public override int GetHashCode() {
      int hashCode = GetType().GetHashCode();
      if (hasOfferingId) hashCode ^= offeringId_.GetHashCode();
      return hashCode;
    }
    
    public override bool Equals(object obj) {
      RevealOfferingCmd other = obj as RevealOfferingCmd;
      if (other == null) return false;
      // Two messages are equal when presence matches and, if present, the values match; the values
      // of unset fields are ignored.
      if (hasOfferingId != other.hasOfferingId || (hasOfferingId && !offeringId_.Equals(other.offeringId_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("offeringId", hasOfferingId, offeringId_, writer);
    }
    
    /// <summary>
    /// Each ParseFrom overload builds a fresh builder, merges the input into it, and returns the
    /// finished message.
    /// </summary>
    public static RevealOfferingCmd ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static RevealOfferingCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static RevealOfferingCmd ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static RevealOfferingCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static RevealOfferingCmd ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static RevealOfferingCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a varint length prefix first and then only that many bytes, so
    /// several messages can follow one another on one stream.
    /// </summary>
    public static RevealOfferingCmd ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static RevealOfferingCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static RevealOfferingCmd ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static RevealOfferingCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There are no mutable collections to freeze, so the instance is simply returned.
    /// </summary>
    private RevealOfferingCmd MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance read-only and copies it only on the first change, so
    /// this message stays unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(RevealOfferingCmd prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<RevealOfferingCmd, Builder> {
      /// <summary>
      /// True while result may be shared with a built message or with DefaultInstance, so any
      /// change must copy it first.
      /// </summary>
      private bool resultIsReadOnly;
      private RevealOfferingCmd result;
      
      public Builder() {
        result = RevealOfferingCmd.DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Starts from an existing message without copying; PrepareBuilder makes the copy if a setter
      /// or merge runs later.
      /// </summary>
      internal Builder(RevealOfferingCmd cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Copy-on-write step: a fresh message is created and the old values are merged into it. The
      /// flag is cleared before MergeFrom runs, so the PrepareBuilder call inside that merge finds
      /// a writable result and does not recurse.
      /// </summary>
      private RevealOfferingCmd PrepareBuilder() {
        if (resultIsReadOnly) {
          RevealOfferingCmd original = result;
          result = new RevealOfferingCmd();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override RevealOfferingCmd MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Returns to the shared default instance in read-only mode instead of clearing fields in
      /// place, so earlier built messages are not touched.
      /// </summary>
      public override Builder Clear() {
        result = RevealOfferingCmd.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by the clone because neither builder will write into it;
      /// a writable one is copied through a merge.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override RevealOfferingCmd DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.RevealOfferingCmd.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the result read-only before handing it out, so a later setter on this builder copies
      /// first and the returned message keeps its values.
      /// </summary>
      public override RevealOfferingCmd BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Dispatches to the typed merge when the message is of this type; other message types go to
      /// the base merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is RevealOfferingCmd) {
          return MergeFrom((RevealOfferingCmd) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(RevealOfferingCmd other) {
        // Merging the default instance would change nothing, so the reference check returns early
        // and also avoids forcing a copy.
        if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.RevealOfferingCmd.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasOfferingId) {
          // Only a field that is set in other overwrites this one; an unset field in other leaves
          // the current value as it is.
          OfferingId = other.OfferingId;
        }
        return this;
      }
      /// <summary>
      /// Uses an empty extension registry, so every field the switch does not know is passed to the
      /// unknown-field handler.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 &&  field_name != null) {
            // Same name lookup as described above; with a single name the ordinal search either
            // finds index 0 or gives a negative result.
            int field_ordinal = global::System.Array.BinarySearch(_revealOfferingCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _revealOfferingCmdFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 left unresolved here is rejected as an invalid tag.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Stops at an end-group tag so that a parse of an enclosing group can continue from
              // that point.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Tag 8 is field 1 as a varint; the return value of the read becomes HasOfferingId.
              result.hasOfferingId = input.ReadUInt32(ref result.offeringId_);
              break;
            }
          }
        }
        
        
        return this;
      }
      
      
      /// <summary>
      /// Reads the presence flag without copying, since reading does not change the result.
      /// </summary>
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
      /// <summary>
      /// Resets the value to 0 and the flag to false; IsInitialized then reports false until the id
      /// is set again.
      /// </summary>
      public Builder ClearOfferingId() {
        PrepareBuilder();
        result.hasOfferingId = false;
        result.offeringId_ = 0;
        return this;
      }
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class OfferingsOwnedEvent : pb::GeneratedMessageLite<OfferingsOwnedEvent, OfferingsOwnedEvent.Builder> {
    /// <summary>
    /// Event holding two repeated uint fields, revealed (field 1) and unrevealed (field 2), both
    /// written in packed form. The shared default instance has both lists frozen by MakeReadOnly.
    /// </summary>
    private static readonly OfferingsOwnedEvent defaultInstance = new OfferingsOwnedEvent().MakeReadOnly();
    private static readonly string[] _offeringsOwnedEventFieldNames = new string[] { "revealed", "unrevealed" };
    /// <summary>
    /// Tags 10 and 18 are fields 1 and 2 with the length-delimited wire type, (1 &lt;&lt; 3) | 2
    /// and (2 &lt;&lt; 3) | 2, which packed lists use. They are paired by index with the sorted
    /// names.
    /// </summary>
    private static readonly uint[] _offeringsOwnedEventFieldTags = new uint[] { 10, 18 };
    public const string _messageId = "a90a5ddf-ef69-4a92-a0cc-9617712e3644";
    
    public const int RevealedFieldNumber = 1;
    private pbc::PopsicleList<uint> revealed_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// Byte length of the packed revealed payload, without tag or length prefix. SerializedSize
    /// sets it and WriteTo reads it as the length prefix.
    /// </summary>
    private int revealedMemoizedSerializedSize;
    
    public const int UnrevealedFieldNumber = 2;
    private pbc::PopsicleList<uint> unrevealed_ = new pbc::PopsicleList<uint>();
    private int unrevealedMemoizedSerializedSize;
    
    /// <summary>
    /// -1 means the total has not been computed yet.
    /// </summary>
    private int memoizedSerializedSize = -1;
    private OfferingsOwnedEvent() {
    }

    
    static OfferingsOwnedEvent() {
      object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
    }
    
    public static OfferingsOwnedEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override OfferingsOwnedEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override OfferingsOwnedEvent ThisMessage {
      get { return this; }
    }
    
    public override string MessageId { 
      get { return _messageId; }
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> RevealedList {
      // Callers get a read-only view, so the list can be read but not changed through this
      // property.
      get { return pbc::Lists.AsReadOnly(revealed_); }
    }
    public int RevealedCount {
      get { return revealed_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetRevealed(int index) {
      return revealed_[index];
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> UnrevealedList {
      get { return pbc::Lists.AsReadOnly(unrevealed_); }
    }
    public int UnrevealedCount {
      get { return unrevealed_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetUnrevealed(int index) {
      return unrevealed_[index];
    }
    
    /// <summary>
    /// Repeated fields have no required part, so every instance counts as complete, including one
    /// with two empty lists.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here fills the two per-list payload sizes that the packed writes
      // below use as their length prefixes.
      int size = SerializedSize;
      string[] field_names = _offeringsOwnedEventFieldNames;
      if (revealed_.Count > 0) {
        // An empty list is skipped entirely, so it adds no tag and no zero-length entry to the
        // output.
        output.WritePackedUInt32Array(1, field_names[0], revealedMemoizedSerializedSize, revealed_);
      }
      if (unrevealed_.Count > 0) {
        output.WritePackedUInt32Array(2, field_names[1], unrevealedMemoizedSerializedSize, unrevealed_);
      }
    }
    
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        {
          // Sums the varint size of each element. Example: revealed [1, 300] gives 1 + 2 = 3 bytes
          // of payload.
          int dataSize = 0;
          foreach (uint element in RevealedList) {
            dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
          }
          size += dataSize;
          if (revealed_.Count != 0) {
            // A non-empty list adds one tag byte, since 10 and 18 fit in a single varint byte,
            // plus the varint length of the payload. For [1, 300] that is 3 + 1 + 1 = 5.
            size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
          }
          // Stored even when 0, so WriteTo never sees a stale length after an empty list.
          revealedMemoizedSerializedSize = dataSize;
        }
        {
          int dataSize = 0;
          foreach (uint element in UnrevealedList) {
            dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
          }
          size += dataSize;
          if (unrevealed_.Count != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
          }
          unrevealedMemoizedSerializedSize = dataSize;
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    public override int GetHashCode() {
      int hashCode = GetType().GetHashCode();
      // The XOR of the elements ignores order, so lists with the same elements in any order hash
      // alike; Equals, which compares position by position, tells them apart.
      foreach(uint i in revealed_)
        hashCode ^= i.GetHashCode();
      foreach(uint i in unrevealed_)
        hashCode ^= i.GetHashCode();
      return hashCode;
    }
    
    public override bool Equals(object obj) {
      OfferingsOwnedEvent other = obj as OfferingsOwnedEvent;
      if (other == null) return false;
      // Lists must match in length and then element by element in the same order; revealed is
      // checked fully before unrevealed.
      if(revealed_.Count != other.revealed_.Count) return false;
      for (int ix=0; ix < revealed_.Count; ix++) {
        if(!revealed_[ix].Equals(other.revealed_[ix])) return false;
      }
      if(unrevealed_.Count != other.unrevealed_.Count) return false;
      for (int ix=0; ix < unrevealed_.Count; ix++) {
        if(!unrevealed_[ix].Equals(other.unrevealed_[ix])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      // Prints both lists under their field names.
      PrintField("revealed", revealed_, writer);
      PrintField("unrevealed", unrevealed_, writer);
    }
    
    public static OfferingsOwnedEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static OfferingsOwnedEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static OfferingsOwnedEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static OfferingsOwnedEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static OfferingsOwnedEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static OfferingsOwnedEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and then only that many bytes before building the event.
    /// </summary>
    public static OfferingsOwnedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static OfferingsOwnedEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static OfferingsOwnedEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static OfferingsOwnedEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists so the finished event cannot be changed through its internal collections.
    /// </summary>
    private OfferingsOwnedEvent MakeReadOnly() {
      revealed_.MakeReadOnly();
      unrevealed_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this event read-only until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(OfferingsOwnedEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilderLite<OfferingsOwnedEvent, Builder> {
      private bool resultIsReadOnly;
      private OfferingsOwnedEvent result;
      
      public Builder() {
        result = OfferingsOwnedEvent.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(OfferingsOwnedEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// On first change a fresh event is created and the old lists are merged in; the flag is
      /// cleared before the merge so the merge does not copy again.
      /// </summary>
      private OfferingsOwnedEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          OfferingsOwnedEvent original = result;
          result = new OfferingsOwnedEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override OfferingsOwnedEvent MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back to the shared empty default in read-only mode rather than emptying lists that
      /// a built event may own.
      /// </summary>
      public override Builder Clear() {
        result = OfferingsOwnedEvent.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
    }
  }
  }
  
  #endregion
  
}

#endregion Designer generated code
