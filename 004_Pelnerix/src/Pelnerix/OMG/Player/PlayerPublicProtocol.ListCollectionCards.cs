/*
 * Defines two lightweight protocol-buffer messages for the player protocol: a command with no
 * fields, and an event that carries an optional flag plus four packed lists of unsigned values.
 * Both are read-only once built, and every parse goes through CreateBuilder, then a MergeFrom
 * overload that reads the input, then BuildParsed. The command's Builder is copy-on-write: it
 * points at the shared default instance and allocates a private message only on its first change.
 * SerializedSize is cached per instance, and the event's WriteTo relies on it to fill the per-list
 * byte counts before any list is written.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  #region Messages
  public static partial class PlayerPublicProtocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    public sealed partial class ListCollectionCardsCmd : pb::GeneratedMessageLite<ListCollectionCardsCmd, ListCollectionCardsCmd.Builder> {
      /// <summary>
      /// Shared empty instance that every new Builder and Clear points at; it must stay read-only
      /// because all those builders share it by reference.
      /// </summary>
      private static readonly ListCollectionCardsCmd defaultInstance = new ListCollectionCardsCmd().MakeReadOnly();
      /// <summary>
      /// Kept empty because the command declares no fields, so a name lookup during parsing always
      /// fails and the field goes to ParseUnknownField.
      /// </summary>
      private static readonly string[] _listCollectionCardsCmdFieldNames = new string[] { };
      private static readonly uint[] _listCollectionCardsCmdFieldTags = new uint[] { };
      
      public const string _messageId = "749a8298-663f-45aa-a77a-ce27291f9a7b";
      
      /// <summary>
      /// The value -1 means not yet computed; any other value is the cached byte count that
      /// SerializedSize returns from then on.
      /// </summary>
      private int memoizedSerializedSize = -1;

      private ListCollectionCardsCmd() { }
      
      static ListCollectionCardsCmd() {
        // The comparison result is discarded; reading the static Descriptor property makes the
        // outer class run its static initialization before this message is used.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      public static ListCollectionCardsCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ListCollectionCardsCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ListCollectionCardsCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// With no required fields the command is always complete, so BuildParsed never rejects it
      /// for missing data.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize only fills the cache; with no fields there is nothing to write,
        // so the output stream is left unchanged.
        int size = SerializedSize;
      }

      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          // With no fields the encoded body is empty, so the size is always 0; caching it keeps
          // later reads from reaching this point.
          size = 0;
          memoizedSerializedSize = size;
          return size;
        }
      }
      public override int GetHashCode() {
        // The hash depends only on the runtime type, which matches Equals treating every instance
        // of this class as equal.
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        ListCollectionCardsCmd other = obj as ListCollectionCardsCmd;
        if (other == null) return false;
        // Any two commands compare equal because there are no field values to differ.
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      #region Static Methods

      /// <summary>
      /// Every ParseFrom and ParseDelimitedFrom overload below works the same way: a new Builder
      /// merges the input, then BuildParsed freezes the result and returns it.
      /// </summary>
      public static ListCollectionCardsCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ListCollectionCardsCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ListCollectionCardsCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ListCollectionCardsCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ListCollectionCardsCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ListCollectionCardsCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited forms first read a length prefix and then consume only that many bytes, so
      /// several messages can sit one after another on a single stream.
      /// </summary>
      public static ListCollectionCardsCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ListCollectionCardsCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ListCollectionCardsCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ListCollectionCardsCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }

      /// <summary>
      /// Returns the same instance because there are no lists to freeze; the static field
      /// initializer relies on it returning this.
      /// </summary>
      private ListCollectionCardsCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ListCollectionCardsCmd prototype) {
        return new Builder(prototype);
      }
      #endregion
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      [global::System.Runtime.CompilerServices.CompilerGenerated()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ListCollectionCardsCmd, Builder> {
        /// <summary>
        /// True while result may be shared, either with the default instance or with a message
        /// handed out by BuildPartial; any change must go through PrepareBuilder first.
        /// </summary>
        private bool resultIsReadOnly;
        private ListCollectionCardsCmd result;
        
        public Builder() {
          result = ListCollectionCardsCmd.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ListCollectionCardsCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copy-on-write step: when result is shared, it swaps in a fresh private message and
        /// merges the old one into it, so shared instances are never modified. The flag is cleared
        /// before MergeFrom runs, so that merge's own PrepareBuilder call does nothing and cannot
        /// recurse.
        /// </summary>
        private ListCollectionCardsCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            ListCollectionCardsCmd original = result;
            result = new ListCollectionCardsCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ListCollectionCardsCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Resets to the shared default by reference instead of clearing fields, so no allocation
        /// happens until the next change.
        /// </summary>
        public override Builder Clear() {
          result = ListCollectionCardsCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared safely by the clone; a private one is copied by merging
        /// it into a new builder, so the two builders never share a message they can still change.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override ListCollectionCardsCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.ListCollectionCardsCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks result read-only before returning it, so any later change to this builder goes
        /// through PrepareBuilder and copies it instead of altering the message already returned.
        /// </summary>
        public override ListCollectionCardsCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// A message of this type goes to the typed overload; any other lite message is passed to
        /// the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ListCollectionCardsCmd) {
            return MergeFrom((ListCollectionCardsCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(ListCollectionCardsCmd other) {
          // Reference check against the shared default: merging it changes nothing, so the builder
          // returns at once without allocating a private copy.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.ListCollectionCardsCmd.DefaultInstance) return this;
          // No fields to copy, but this still moves the builder off any shared instance.
          PrepareBuilder();
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until the stream ends or an end-group tag appears, so this also works when
        /// the message is nested as a group inside another message.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a field name comes from a format that gives fields by name; the name
            // is looked up by binary search, which needs the names array to be sorted in ordinal
            // order.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_listCollectionCardsCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _listCollectionCardsCmdFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // A zero tag with no name that could be matched cannot be decoded and is rejected
            // rather than skipped.
            if (tag == 0) {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            // Stops at an end-group tag and leaves it for the caller, which owns the enclosing
            // group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              return this;
            }
            // Every numbered tag goes to ParseUnknownField because this message declares no
            // fields.
            ParseUnknownField(input, extensionRegistry, tag, field_name);
          }
          
          return this;
        }
        
      }
      #endregion
      
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    public sealed partial class ListCollectionCardsEvent : pb::GeneratedMessageLite<ListCollectionCardsEvent, ListCollectionCardsEvent.Builder> {
      /// <summary>
      /// Shared empty event; MakeReadOnly freezes its four lists before any code can reach it.
      /// </summary>
      private static readonly ListCollectionCardsEvent defaultInstance = new ListCollectionCardsEvent().MakeReadOnly();
      /// <summary>
      /// Names are sorted in ordinal order for the binary search in parsing, and each tag sits at
      /// the same index as its name. The packed lists use (field &lt;&lt; 3) | 2, so field 2 gives
      /// 18, and the bool uses (1 &lt;&lt; 3) | 0 = 8.
      /// </summary>
      private static readonly string[] _listCollectionCardsEventFieldNames = new string[] { "cardsWithQty1", "cardsWithQty2", "cardsWithQty3", "cardsWithQtyAfter", "incremental" };
      private static readonly uint[] _listCollectionCardsEventFieldTags = new uint[] { 18, 26, 34, 42, 8 };
      
      public const string _messageId = "1cee1846-7ab5-4ac9-987b-2d1368c7ced3";
      
      public const int IncrementalFieldNumber = 1;
      private bool hasIncremental;
      /// <summary>
      /// Defaults to true, so Incremental reads true even when HasIncremental is false; only
      /// HasIncremental tells whether the flag was actually sent.
      /// </summary>
      private bool incremental_ = true;
      
      public const int CardsWithQty1FieldNumber = 2;
      private pbc::PopsicleList<uint> cardsWithQty1_ = new pbc::PopsicleList<uint>();
      /// <summary>
      /// Byte count of the packed values alone, without tag or length prefix. SerializedSize sets
      /// it and WriteTo passes it on as the length to write, so it is only valid once
      /// SerializedSize has run.
      /// </summary>
      private int cardsWithQty1MemoizedSerializedSize;
      
      public const int CardsWithQty2FieldNumber = 3;
      private pbc::PopsicleList<uint> cardsWithQty2_ = new pbc::PopsicleList<uint>();
      private int cardsWithQty2MemoizedSerializedSize;
      
      public const int CardsWithQty3FieldNumber = 4;
      private pbc::PopsicleList<uint> cardsWithQty3_ = new pbc::PopsicleList<uint>();
      private int cardsWithQty3MemoizedSerializedSize;
      
      public const int CardsWithQtyAfterFieldNumber = 5;
      private pbc::PopsicleList<uint> cardsWithQtyAfter_ = new pbc::PopsicleList<uint>();
      private int cardsWithQtyAfterMemoizedSerializedSize;
      
      /// <summary>
      /// The value -1 means not yet computed; once set, the total is returned without walking the
      /// lists again.
      /// </summary>
      private int memoizedSerializedSize = -1;

      private ListCollectionCardsEvent() { }
      
      static ListCollectionCardsEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      public static ListCollectionCardsEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ListCollectionCardsEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ListCollectionCardsEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public bool HasIncremental {
        get { return hasIncremental; }
      }
      public bool Incremental {
        get { return incremental_; }
      }
      
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> CardsWithQty1List {
        // Returns a read-only view, so callers cannot change the message's list through it.
        get { return pbc::Lists.AsReadOnly(cardsWithQty1_); }
      }
      public int CardsWithQty1Count {
        get { return cardsWithQty1_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetCardsWithQty1(int index) {
        // The index must be within 0 to CardsWithQty1Count - 1; the same holds for the other three
        // getters.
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
      
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> CardsWithQtyAfterList {
        get { return pbc::Lists.AsReadOnly(cardsWithQtyAfter_); }
      }
      public int CardsWithQtyAfterCount {
        get { return cardsWithQtyAfter_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetCardsWithQtyAfter(int index) {
        return cardsWithQtyAfter_[index];
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // This read is required, not idle: it fills the four per-list data sizes that the packed
        // writes below take as their length prefixes.
        int size = SerializedSize;
        // The names array is sorted alphabetically rather than by field number, so the flag's name
        // is at index 4 and field 2's name is at index 0.
        string[] field_names = _listCollectionCardsEventFieldNames;
        // The flag is written only when it was set, so an unset flag is left out of the output
        // even though Incremental reads true.
        if (hasIncremental) {
          output.WriteBool(1, field_names[4], Incremental);
        }
        // Empty lists are skipped completely, with no tag and no zero length, which matches the
        // size computation below.
        if (cardsWithQty1_.Count > 0) {
          output.WritePackedUInt32Array(2, field_names[0], cardsWithQty1MemoizedSerializedSize, cardsWithQty1_);
        }
        if (cardsWithQty2_.Count > 0) {
          output.WritePackedUInt32Array(3, field_names[1], cardsWithQty2MemoizedSerializedSize, cardsWithQty2_);
        }
        if (cardsWithQty3_.Count > 0) {
          output.WritePackedUInt32Array(4, field_names[2], cardsWithQty3MemoizedSerializedSize, cardsWithQty3_);
        }
        if (cardsWithQtyAfter_.Count > 0) {
          output.WritePackedUInt32Array(5, field_names[3], cardsWithQtyAfterMemoizedSerializedSize, cardsWithQtyAfter_);
        }
      }

      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasIncremental) {
            // A bool field costs one tag byte plus one value byte, so this adds 2.
            size += pb::CodedOutputStream.ComputeBoolSize(1, Incremental);
          }
          {
            int dataSize = 0;
            foreach (uint element in CardsWithQty1List) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            // For example, values [1, 300] give a varint data size of 1 + 2 = 3; with one tag byte
            // and a one-byte length this field then adds 3 + 1 + 1 = 5 bytes in total. An empty
            // list adds 0.
            if (cardsWithQty1_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            // Cached even when the list is empty, where it stays 0; WriteTo reads it only for
            // lists that are not empty.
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
          {
            int dataSize = 0;
            foreach (uint element in CardsWithQtyAfterList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (cardsWithQtyAfter_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            cardsWithQtyAfterMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Combining with XOR ignores element order, and a value that appears twice in the same
        // list cancels out; equal messages still get equal hashes because Equals compares the same
        // data.
        if (hasIncremental) hash ^= incremental_.GetHashCode();
        foreach(uint i in cardsWithQty1_)
          hash ^= i.GetHashCode();
        foreach(uint i in cardsWithQty2_)
          hash ^= i.GetHashCode();
        foreach(uint i in cardsWithQty3_)
          hash ^= i.GetHashCode();
        foreach(uint i in cardsWithQtyAfter_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        ListCollectionCardsEvent other = obj as ListCollectionCardsEvent;
        if (other == null) return false;
        // The flag values are compared only when both sides have it set, so two events with the
        // flag unset are equal whatever their stored defaults are.
        if (hasIncremental != other.hasIncremental || (hasIncremental && !incremental_.Equals(other.incremental_))) return false;
        // Lists must match in length and element by element in order, so the same values in a
        // different order make the messages unequal.
        if(cardsWithQty1_.Count != other.cardsWithQty1_.Count) return false;
        for (int ix=0; ix < cardsWithQty1_.Count; ix++) {
          if (!cardsWithQty1_[ix].Equals(other.cardsWithQty1_[ix])) return false;
        }
        if(cardsWithQty2_.Count != other.cardsWithQty2_.Count) return false;
        for (int ix=0; ix < cardsWithQty2_.Count; ix++) {
          if (!cardsWithQty2_[ix].Equals(other.cardsWithQty2_[ix])) return false;
        }
        if(cardsWithQty3_.Count != other.cardsWithQty3_.Count) return false;
        for (int ix=0; ix < cardsWithQty3_.Count; ix++) {
          if (!cardsWithQty3_[ix].Equals(other.cardsWithQty3_[ix])) return false;
        }
        if(cardsWithQtyAfter_.Count != other.cardsWithQtyAfter_.Count) return false;
        for (int ix=0; ix < cardsWithQtyAfter_.Count; ix++) {
          if (!cardsWithQtyAfter_[ix].Equals(other.cardsWithQtyAfter_[ix])) return false;
        }
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        // The presence flag is passed along so that an unset incremental field can be left out of
        // the printed form.
        PrintField("incremental", hasIncremental, incremental_, writer);
        PrintField("cardsWithQty1", cardsWithQty1_, writer);
        PrintField("cardsWithQty2", cardsWithQty2_, writer);
        PrintField("cardsWithQty3", cardsWithQty3_, writer);
        PrintField("cardsWithQtyAfter", cardsWithQtyAfter_, writer);
      }
      #region Static Methods

      /// <summary>
      /// Every ParseFrom and ParseDelimitedFrom overload below works the same way: a new Builder
      /// merges the input, then BuildParsed freezes the result and returns it.
      /// </summary>
      public static ListCollectionCardsEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ListCollectionCardsEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ListCollectionCardsEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ListCollectionCardsEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ListCollectionCardsEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ListCollectionCardsEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ListCollectionCardsEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ListCollectionCardsEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ListCollectionCardsEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ListCollectionCardsEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }

      /// <summary>
      /// Freezes all four lists so the message can no longer change once it is handed out;
      /// returning this lets the default-instance initializer build and freeze in one expression.
      /// </summary>
      private ListCollectionCardsEvent MakeReadOnly() {
        cardsWithQty1_.MakeReadOnly();
        cardsWithQty2_.MakeReadOnly();
        cardsWithQty3_.MakeReadOnly();
        cardsWithQtyAfter_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder starts from this message as its prototype, so changes are made to a copy
      /// and the original is never modified.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ListCollectionCardsEvent prototype) {
        return new Builder(prototype);
      }
      #endregion
    }
    
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
