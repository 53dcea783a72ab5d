/*
 * Holds one deck record as an immutable protocol buffer message. It carries a required Uuid, god
 * id and name, plus three packed lists of unsigned card values. Serializing takes two passes:
 * SerializedSize walks every field, caches the total and each list's payload length, and WriteTo
 * then writes the fields using those cached lengths. Every ParseFrom overload starts a new
 * Builder, merges the input and finishes with BuildParsed. The nested Builder is copy-on-write, so
 * a message it has handed out is not altered by later builder calls.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using static Pelnerix.Spin.CommonMessages;
namespace Pelnerix.OMG.Player {

  public static partial class PlayerPublicProtocol {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DeckInfo : pb::GeneratedMessageLite<DeckInfo, DeckInfo.Builder> {
    /// <summary>
    /// Built through MakeReadOnly so its three lists are frozen; Builder() and Clear() both start
    /// from this one shared instance.
    /// </summary>
    private static readonly DeckInfo defaultInstance = new DeckInfo().MakeReadOnly();
    /// <summary>
    /// Sorted in ordinal order, not by field number, and matched by position with
    /// _deckInfoFieldTags; WriteTo indexes it by sorted position, so reordering it changes which
    /// name goes with which field.
    /// </summary>
    private static readonly string[] _deckInfoFieldNames = new string[] { "cardsWithQty1", "cardsWithQty2", "cardsWithQty3", "godId", "name", "uuid" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type: uuid 1&lt;&lt;3|2 =
    /// 10 (length-delimited), godId 2&lt;&lt;3|0 = 16 (varint), cardsWithQty1 4&lt;&lt;3|2 = 34
    /// (packed).
    /// </summary>
    private static readonly uint[] _deckInfoFieldTags = new uint[] { 34, 42, 50, 16, 26, 10 };

    public const int UuidFieldNumber = 1;
    /// <summary>
    /// Presence is kept apart from the value because 0 and "" are valid values; Equals,
    /// GetHashCode, WriteTo and SerializedSize test the flag, not the value.
    /// </summary>
    private bool hasUuid;
    /// <summary>
    /// Stays null until set; the Uuid getter substitutes Uuid.DefaultInstance, so readers get the
    /// default Uuid rather than null.
    /// </summary>
    private global::Pelnerix.Spin.CommonMessages.Uuid uuid_;

    public const int GodIdFieldNumber = 2;
    private bool hasGodId;
    private int godId_;

    public const int NameFieldNumber = 3;
    private bool hasName;
    private string name_ = "";

    public const int CardsWithQty1FieldNumber = 4;
    private pbc::PopsicleList<uint> cardsWithQty1_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// Byte length of the packed payload of cardsWithQty1 alone, without tag or length prefix;
    /// SerializedSize writes it and WriteTo uses it as the length prefix.
    /// </summary>
    private int cardsWithQty1MemoizedSerializedSize;

    public const int CardsWithQty2FieldNumber = 5;
    private pbc::PopsicleList<uint> cardsWithQty2_ = new pbc::PopsicleList<uint>();
    private int cardsWithQty2MemoizedSerializedSize;

    public const int CardsWithQty3FieldNumber = 6;
    private pbc::PopsicleList<uint> cardsWithQty3_ = new pbc::PopsicleList<uint>();
    private int cardsWithQty3MemoizedSerializedSize;
    /// <summary>
    /// -1 means not computed yet; any other value is the cached total, which stays right only while
    /// the message's fields do not change after building.
    /// </summary>
    private int memoizedSerializedSize = -1;

    private DeckInfo() { }

    public static DeckInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override DeckInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DeckInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Returns null: this message has no identifier string of its own.
    /// </summary>
    public override string MessageId {
      get { return null; }
    }

    public bool HasUuid {
      get { return hasUuid; }
    }
    public global::Pelnerix.Spin.CommonMessages.Uuid Uuid {
      get { return uuid_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
    }

    public bool HasGodId {
      get { return hasGodId; }
    }
    public int GodId {
      get { return godId_; }
    }

    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get { return name_; }
    }

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> CardsWithQty1List {
      // Hands out a read-only view over the internal list, so callers cannot add or remove card
      // values through it.
      get { return pbc::Lists.AsReadOnly(cardsWithQty1_); }
    }
    public int CardsWithQty1Count {
      get { return cardsWithQty1_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetCardsWithQty1(int index) {
      // No range check here; the list's own indexer handles an index outside 0 to
      // CardsWithQty1Count - 1.
      return cardsWithQty1_[index];
    }

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> CardsWithQty2List {
      get { return pbc::Lists.AsReadOnly(cardsWithQty2_); }
    }
    public int CardsWithQty2Count {
      get { return cardsWithQty2_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetCardsWithQty2(int index) {
      return cardsWithQty2_[index];
    }

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> CardsWithQty3List {
      get { return pbc::Lists.AsReadOnly(cardsWithQty3_); }
    }
    public int CardsWithQty3Count {
      get { return cardsWithQty3_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetCardsWithQty3(int index) {
      return cardsWithQty3_[index];
    }

    /// <summary>
    /// Only uuid, godId and name are required; the three lists may be empty. A present uuid must
    /// itself be initialized as well.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUuid) return false;
        if (!hasGodId) return false;
        if (!hasName) return false;
        if (!Uuid.IsInitialized) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called for its side effect: it fills the three per-list payload sizes that the packed
      // writes below need as length prefixes; the returned total is not used.
      int size = SerializedSize;
      string[] field_names = _deckInfoFieldNames;
      // Fields are written in field-number order, each behind its presence flag; names come from
      // the sorted array, hence indexes 5, 3, 4 instead of 0, 1, 2.
      if (hasUuid) {
        output.WriteMessage(1, field_names[5], Uuid);
      }
      if (hasGodId) {
        output.WriteInt32(2, field_names[3], GodId);
      }
      if (hasName) {
        output.WriteString(3, field_names[4], Name);
      }
      // An empty list writes nothing, neither a tag nor a zero length, which matches the zero size
      // SerializedSize counts for it.
      if (cardsWithQty1_.Count > 0) {
        output.WritePackedUInt32Array(4, field_names[0], cardsWithQty1MemoizedSerializedSize, cardsWithQty1_);
      }
      if (cardsWithQty2_.Count > 0) {
        output.WritePackedUInt32Array(5, field_names[1], cardsWithQty2MemoizedSerializedSize, cardsWithQty2_);
      }
      if (cardsWithQty3_.Count > 0) {
        output.WritePackedUInt32Array(6, field_names[2], cardsWithQty3MemoizedSerializedSize, cardsWithQty3_);
      }
    }

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        // A cached value is returned straight away, so the per-list sizes keep the values from the
        // first computation.
        if (size != -1) return size;

        size = 0;
        if (hasUuid) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, Uuid);
        }
        if (hasGodId) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, GodId);
        }
        if (hasName) {
          size += pb::CodedOutputStream.ComputeStringSize(3, Name);
        }
        {
          // Packed list size is the sum of each value's varint length, plus one tag byte and the
          // varint of that sum when the list is non-empty. Example: values 1 and 300 take 1 + 2 =
          // 3 payload bytes, so the field adds 3 + 1 + 1 = 5. One tag byte is enough because field
          // numbers up to 15 fit in one byte.
          int dataSize = 0;
          foreach (uint element in CardsWithQty1List) {
            dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
          }
          size += dataSize;
          if (cardsWithQty1_.Count != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
          }
          // Stored even when zero, so WriteTo always sees the value from this pass.
          cardsWithQty1MemoizedSerializedSize = dataSize;
        }
        {
          int dataSize = 0;
          foreach (uint element in CardsWithQty2List) {
            dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
          }
          size += dataSize;
          if (cardsWithQty2_.Count != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
          }
          cardsWithQty2MemoizedSerializedSize = dataSize;
        }
        {
          int dataSize = 0;
          foreach (uint element in CardsWithQty3List) {
            dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
          }
          size += dataSize;
          if (cardsWithQty3_.Count != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
          }
          cardsWithQty3MemoizedSerializedSize = dataSize;
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      // Starts from the type's hash and XORs in each present field and every list element. XOR
      // ignores order, so the same card values in another order hash alike, while Equals still
      // compares them position by position.
      int hash = GetType().GetHashCode();
      if (hasUuid) hash ^= uuid_.GetHashCode();
      if (hasGodId) hash ^= godId_.GetHashCode();
      if (hasName) hash ^= name_.GetHashCode();
      foreach(uint i in cardsWithQty1_)
        hash ^= i.GetHashCode();
      foreach(uint i in cardsWithQty2_)
        hash ^= i.GetHashCode();
      foreach(uint i in cardsWithQty3_)
        hash ^= i.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      DeckInfo other = obj as DeckInfo;
      if (other == null) return false;
      // Equal only if every single field has the same presence and, when present, the same value,
      // and each list has the same length and the same elements in the same order.
      if (hasUuid != other.hasUuid || (hasUuid && !uuid_.Equals(other.uuid_))) return false;
      if (hasGodId != other.hasGodId || (hasGodId && !godId_.Equals(other.godId_))) return false;
      if (hasName != other.hasName || (hasName && !name_.Equals(other.name_))) return false;
      if(cardsWithQty1_.Count != other.cardsWithQty1_.Count) return false;
      for(int ix=0; ix < cardsWithQty1_.Count; ix++)
        if(!cardsWithQty1_[ix].Equals(other.cardsWithQty1_[ix])) return false;
      if(cardsWithQty2_.Count != other.cardsWithQty2_.Count) return false;
      for(int ix=0; ix < cardsWithQty2_.Count; ix++)
        if(!cardsWithQty2_[ix].Equals(other.cardsWithQty2_[ix])) return false;
      if(cardsWithQty3_.Count != other.cardsWithQty3_.Count) return false;
      for(int ix=0; ix < cardsWithQty3_.Count; ix++)
        if(!cardsWithQty3_[ix].Equals(other.cardsWithQty3_[ix])) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      // Single fields pass their presence flag so only set ones are printed; lists are passed
      // whole.
      PrintField("uuid", hasUuid, uuid_, writer);
      PrintField("godId", hasGodId, godId_, writer);
      PrintField("name", hasName, name_, writer);
      PrintField("cardsWithQty1", cardsWithQty1_, writer);
      PrintField("cardsWithQty2", cardsWithQty2_, writer);
      PrintField("cardsWithQty3", cardsWithQty3_, writer);
    }
    #region MessageLite Methods

    public static DeckInfo ParseFrom(pb::ByteString data) {
      // Each overload merges the input into a new builder and finishes with BuildParsed; the
      // extensionRegistry variants pass the registry on to the merge.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DeckInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DeckInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DeckInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DeckInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DeckInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DeckInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length-prefixed message, so several messages can follow one another in one stream.
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static DeckInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DeckInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DeckInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the three lists in place and returns the same object; used for the default instance
    /// and by BuildPartial when a result is handed out.
    /// </summary>
    private DeckInfo MakeReadOnly() {
      cardsWithQty1_.MakeReadOnly();
      cardsWithQty2_.MakeReadOnly();
      cardsWithQty3_.MakeReadOnly();
      return this;
    }

    #endregion

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The prototype is shared, not copied; PrepareBuilder copies it only on the first change.
    /// </summary>
    public static Builder CreateBuilder(DeckInfo prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilderLite<DeckInfo, Builder> {
      /// <summary>
      /// True while result is shared (the default instance, a prototype or a message already handed
      /// out); any change must first go through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;
      private DeckInfo result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(DeckInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Copy-on-write step: a shared result is replaced by a new empty DeckInfo and the old
      /// contents are merged into it, leaving the shared message untouched. The flag is cleared
      /// before MergeFrom, so if the merge calls PrepareBuilder again it does not copy a second
      /// time.
      /// </summary>
      private DeckInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          DeckInfo original = result;
          result = new DeckInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override DeckInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current contents by pointing back at the shared default instance; nothing is
      /// copied until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared by the clone too; a private result that is still being
      /// changed is copied, so the two builders never edit the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override DeckInfo DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo.DefaultInstance; }
      }

      /// <summary>
      /// Returns the result without checking required fields; a private result is frozen and marked
      /// shared, so later edits copy it instead of changing the returned message.
      /// </summary>
      public override DeckInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
    }

    static DeckInfo() {
      // Reads PlayerPublicProtocol.Descriptor only so that the outer class's static setup runs
      // before this type is used; the comparison result is thrown away.
      object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
    }
  }

  #endregion

  }
}
