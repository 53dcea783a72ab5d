/*
 * Defines seven top-level protocol-buffer lite messages (PlayerReadyCmd, MulliganStartEvent,
 * MulliganChoiceCmd, MulliganDoneEvent, MulliganDoneByOpponentEvent, MulliganWarnEndEvent,
 * DofusPlacementEvent) and one nested DofusPosition, built from int lists, required integer fields
 * and, in one case, a list of nested messages. A message is frozen once built and is made or
 * changed only through its nested Builder, which shares a frozen message until the first write and
 * then copies it in PrepareBuilder. Parsing runs ParseFrom, then a fresh Builder's MergeFrom loop
 * that sends each wire tag to a field or to ParseUnknownField, then BuildParsed. Writing runs
 * WriteTo, which emits only set or non-empty fields, in field-number order. Each message keeps a
 * sorted field-name table and a parallel tag table, so input that names its fields reaches the
 * same cases as input that numbers them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class GamesInitPublicProtocol {
    #region Static variables
    /// <summary>
    /// Read only by the static constructors of the message classes below, which compare it with
    /// null and discard the result; being readonly, it keeps the null set by the static
    /// constructor.
    /// </summary>
    internal static readonly object Descriptor;
    /// <summary>
    /// Runs once, before Descriptor is first read, so each message's static constructor that
    /// touches Descriptor makes this run first.
    /// </summary>
    static GamesInitPublicProtocol() {
      Descriptor = null;
    }
    #endregion
    /// <summary>
    /// Leaves the registry unchanged, since none of the messages here declares extensions to add.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerReadyCmd : pb::GeneratedMessageLite<PlayerReadyCmd, PlayerReadyCmd.Builder> {
      /// <summary>
      /// Shared empty instance behind DefaultInstance and the starting result of every new Builder;
      /// MakeReadOnly has nothing to freeze for a message without fields, so it just hands the new
      /// object back.
      /// </summary>
      private static readonly PlayerReadyCmd defaultInstance = new PlayerReadyCmd().MakeReadOnly();
      /// <summary>
      /// Empty name table: BinarySearch over it returns -1 for any name, so every named field in
      /// the input is passed to ParseUnknownField.
      /// </summary>
      private static readonly string[] _playerReadyCmdFieldNames = new string[] { };
      /// <summary>
      /// Kept parallel to the name table above and, like it, empty, so no name ever maps to a tag.
      /// </summary>
      private static readonly uint[] _playerReadyCmdFieldTags = new uint[] { };
      /// <summary>
      /// Fixed identifier that MessageId returns for every instance; WriteTo never puts it on the
      /// wire.
      /// </summary>
      public const string _messageId = "96e78812-266e-4df9-943d-c10e53dc0032";
      /// <summary>
      /// Private, so instances come only from the default-instance initialiser and from
      /// Builder.PrepareBuilder.
      /// </summary>
      private PlayerReadyCmd() { }
      static PlayerReadyCmd() {
        // Reading the outer class's Descriptor forces that class's static constructor to run
        // before this one finishes; the comparison result itself is thrown away.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
      }
      
      /// <summary>
      /// Always the same object, which lets Builder.MergeFrom skip work with a reference
      /// comparison.
      /// </summary>
      public static PlayerReadyCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      /// <summary>
      /// Instance-level access to the shared default; the state of this particular instance plays
      /// no part.
      /// </summary>
      public override PlayerReadyCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      /// <summary>
      /// Gives the generic base class the concrete message type without a cast.
      /// </summary>
      protected override PlayerReadyCmd ThisMessage {
        get { return this; }
      }
      
      /// <summary>
      /// Returns the class constant, so the default and every parsed or built instance report the
      /// same id.
      /// </summary>
      public override string MessageId { get { return _messageId; } }
      
      /// <summary>
      /// No required fields exist, so every instance, including one built from nothing, counts as
      /// initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// With no fields there is nothing to write; reading SerializedSize here only fills in its
      /// memo.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
      }
      
      /// <summary>
      /// The first call stores 0 in the memo; every later call returns it from the early exit
      /// below.
      /// </summary>
      public override int SerializedSize {
        get {
          // The memo value -1 means not yet computed; anything else is a finished size.
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Sentinel -1 cannot clash with a real size, which is never negative.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      /// <summary>
      /// Built from the runtime type alone, so all instances share one hash, in step with Equals
      /// treating them all as equal.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Any non-null PlayerReadyCmd equals any other, since there is no field to compare; null or
      /// a different type gives false.
      /// </summary>
      public override bool Equals(object obj) {
        PlayerReadyCmd other = obj as PlayerReadyCmd;
        if (other == null) return false;
        return true;
      }
      
      /// <summary>
      /// Prints nothing, as the message has no fields to show.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      
      /// <summary>
      /// Each ParseFrom overload takes the same path: a fresh Builder merges the whole input,
      /// BuildParsed finishes it, and the variants differ only in where the bytes come from.
      /// </summary>
      public static PlayerReadyCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      /// <summary>
      /// The registry travels down to the parse loop, which passes it on to ParseUnknownField with
      /// each tag it cannot place.
      /// </summary>
      public static PlayerReadyCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerReadyCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerReadyCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerReadyCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerReadyCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Delimited variant reads a length prefix first, so one stream can hold several messages
      /// back to back and each parse stops at its own end.
      /// </summary>
      public static PlayerReadyCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static PlayerReadyCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Lets a caller continue on an already-open ICodedInputStream instead of wrapping a new
      /// source.
      /// </summary>
      public static PlayerReadyCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerReadyCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// No field lists to freeze here; it only returns this so it can be chained in the
      /// defaultInstance initialiser and in BuildPartial.
      /// </summary>
      private PlayerReadyCmd MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// The new builder starts from the shared default and makes no copy until something changes.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The returned builder shares this message until its first write, so turning a frozen
      /// message back into a builder costs no copy up front.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      /// <summary>
      /// The prototype is held by reference with the read-only flag set, so the prototype itself is
      /// never modified; PrepareBuilder copies it on the first write.
      /// </summary>
      public static Builder CreateBuilder(PlayerReadyCmd prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerReadyCmd, Builder> {
        /// <summary>
        /// True while result is a frozen message shared with others (the default, a prototype, or
        /// one already returned by BuildPartial); every writing path must pass through
        /// PrepareBuilder, which copies result and clears this flag.
        /// </summary>
        private bool resultIsReadOnly;
        /// <summary>
        /// Message being filled in; once BuildPartial has returned it, the flag above keeps it from
        /// further change.
        /// </summary>
        private PlayerReadyCmd result;
        /// <summary>
        /// Starts out sharing the default instance rather than allocating a message of its own.
        /// </summary>
        public Builder() {
          result = PlayerReadyCmd.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Internal, so only CreateBuilder(prototype) and Clone hand in an existing message to
        /// share.
        /// </summary>
        internal Builder(PlayerReadyCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copy-on-write step: swaps the shared message for a fresh one and merges the old content
        /// in. The flag is cleared before MergeFrom(original) runs, because MergeFrom calls
        /// PrepareBuilder itself and would otherwise recurse without end.
        /// </summary>
        private PlayerReadyCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerReadyCmd original = result;
            result = new PlayerReadyCmd();
            resultIsReadOnly = false;
            // When original is the default instance, MergeFrom's reference check returns at once,
            // so a fresh builder's first write costs only one allocation.
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// Asks the current result without copying it; for this message the answer is always true.
        /// </summary>
        public override bool IsInitialized {
          get {
            return result.IsInitialized;
          }
        }
        
        /// <summary>
        /// The base class reaches the message through here, so even that access turns a shared
        /// result into a private copy.
        /// </summary>
        protected override PlayerReadyCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Points back at the shared default; a message already returned by BuildPartial is not
        /// touched.
        /// </summary>
        public override Builder Clear() {
          result = PlayerReadyCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A frozen result can simply be shared with the new builder; a writable one is copied
        /// through MergeFrom so the two builders never change one object.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override PlayerReadyCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.PlayerReadyCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Calling it twice without a change in between returns the same object, because the second
        /// call finds the flag set. The next write after this makes a new copy, so the returned
        /// message never changes.
        /// </summary>
        public override PlayerReadyCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          // Set before MakeReadOnly so that any later write goes through PrepareBuilder and a
          // copy.
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Messages of this type take the typed merge; any other IMessageLite is handed to the base
        /// class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayerReadyCmd) {
            return MergeFrom((PlayerReadyCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Merging the default is a no-op by reference; any other instance only makes the builder
        /// writable, as there are no fields to copy.
        /// </summary>
        public override Builder MergeFrom(PlayerReadyCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.PlayerReadyCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        /// <summary>
        /// Parses with an empty registry, so no extension can be recognised.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until ReadTag reports the end of input; a tag can also end the loop early as
        /// an end-group marker, or raise an exception when it is 0.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Input that names fields instead of numbering them gives tag 0 plus a name; the name
            // is searched ordinally in the sorted table to recover the tag.
            if(tag == 0 && field_name != null) {
              // On this empty table the search returns -1, so the else branch always runs for a
              // named field.
              int field_ordinal = global::System.Array.BinarySearch(_playerReadyCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerReadyCmdFieldTags[field_ordinal];
              else {
                // The unknown named field is passed on with tag still 0, and continue skips the
                // zero-tag check below.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // No real wire tag is 0, so a zero that survives the name lookup means corrupt input.
            if (tag == 0) {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            // An end-group tag closes this message when it was read as part of a group; the caller
            // resumes after that tag.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              return this;
            }
            // Every numbered field is unknown to this message, so each goes to ParseUnknownField
            // along with the registry.
            ParseUnknownField(input, extensionRegistry, tag, field_name);
          }
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class MulliganStartEvent : pb::GeneratedMessageLite<MulliganStartEvent, MulliganStartEvent.Builder> {
      /// <summary>
      /// Shared frozen default: MakeReadOnly freezes its empty cardId_ list, so no caller can add
      /// to the instance every new Builder starts from.
      /// </summary>
      private static readonly MulliganStartEvent defaultInstance = new MulliganStartEvent().MakeReadOnly();
      /// <summary>
      /// Name table for the parse loop's BinarySearch; it must stay ordinally sorted and
      /// index-aligned with the tag table below.
      /// </summary>
      private static readonly string[] _mulliganStartEventFieldNames = new string[] { "cardId" };
      /// <summary>
      /// Tag 8 is field 1 with wire type 0 (1 &lt;&lt; 3 | 0), so a field named cardId is read as
      /// one unpacked varint element.
      /// </summary>
      private static readonly uint[] _mulliganStartEventFieldTags = new uint[] { 8 };
      /// <summary>
      /// Identifier returned by MessageId for every instance; it is not part of the serialized
      /// bytes.
      /// </summary>
      public const string _messageId = "d38852d4-af8f-4d8a-ab02-2ab43049f237";
      /// <summary>
      /// Owned by this message: it stays writable while a Builder fills it and is frozen by
      /// MakeReadOnly; readers outside see it only through the read-only wrapper.
      /// </summary>
      private pbc::PopsicleList<int> cardId_ = new pbc::PopsicleList<int>();
      /// <summary>
      /// Field number 1 gives the two wire tags the parse loop accepts: 8 for one varint and 10 for
      /// a length-prefixed packed run.
      /// </summary>
      public const int CardIdFieldNumber = 1;
      private MulliganStartEvent() { }
      static MulliganStartEvent() {
        // Touching the outer Descriptor makes sure the outer class's static constructor has run;
        // the boolean is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
      }
      
      /// <summary>
      /// Same object on every call, the one Builder.MergeFrom compares against by reference.
      /// </summary>
      public static MulliganStartEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override MulliganStartEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      /// <summary>
      /// Lets the generic base class work with the concrete MulliganStartEvent type.
      /// </summary>
      protected override MulliganStartEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return _messageId; } }
      
      /// <summary>
      /// Wraps the live list read-only, so callers can read it but not change it.
      /// </summary>
      public scg::IList<int> CardIdList {
        get { return pbc::Lists.AsReadOnly(cardId_); }
      }
      /// <summary>
      /// Zero for the default instance and for any message whose list was never filled.
      /// </summary>
      public int CardIdCount {
        get { return cardId_.Count; }
      }
      /// <summary>
      /// The index must lie in 0 to CardIdCount - 1.
      /// </summary>
      public int GetCardId(int index) {
        return cardId_[index];
      }
      
      /// <summary>
      /// No required fields; an empty list still counts as initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Writes every element with its own field-1 tag and writes nothing for an empty list, the
      /// same layout SerializedSize counts.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _mulliganStartEventFieldNames;
        if (cardId_.Count > 0) {
          output.WriteInt32Array(1, field_names[0], cardId_);
        }
      }
      
      /// <summary>
      /// Adds each value's varint length plus one tag byte per value, since field 1's tag fits in
      /// one byte. Example: cardId [1, 300] gives 1 + 2 data bytes and 2 tag bytes, 5 in all. The
      /// result is memoized, so it relies on the list not changing after the first call.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          {
            int dataSize = 0;
            foreach (int element in CardIdList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += cardId_.Count;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// -1 until SerializedSize first runs.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      /// <summary>
      /// XORs each element's hash onto the type's hash. XOR ignores order, so [1, 2] and [2, 1]
      /// hash alike even though Equals tells them apart, which the hash contract allows.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach(int i in cardId_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Equal only when both lists have the same length and the same values in the same order.
      /// </summary>
      public override bool Equals(object obj) {
        MulliganStartEvent other = obj as MulliganStartEvent;
        if (other == null) return false;
        if(cardId_.Count != other.cardId_.Count) return false;
        for(int ix=0; ix < cardId_.Count; ix++)
          if(!cardId_[ix].Equals(other.cardId_[ix])) return false;
        return true;
      }
      
      /// <summary>
      /// Hands the list to the base class's PrintField helper under the name cardId.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("cardId", cardId_, writer);
      }
      
      /// <summary>
      /// The overloads below all build through a fresh Builder; they differ only in the input
      /// source and in whether an extension registry is passed on.
      /// </summary>
      public static MulliganStartEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static MulliganStartEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static MulliganStartEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static MulliganStartEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static MulliganStartEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static MulliganStartEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads a length prefix before the message bytes, so consecutive messages on one stream can
      /// be parsed one by one.
      /// </summary>
      public static MulliganStartEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static MulliganStartEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static MulliganStartEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static MulliganStartEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezes cardId_ so the list can no longer change once the message is shared; the Builder's
      /// flag keeps it from writing to a frozen list.
      /// </summary>
      private MulliganStartEvent MakeReadOnly() {
        cardId_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(MulliganStartEvent prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<MulliganStartEvent, Builder> {
        /// <summary>
        /// Set while result is a frozen message shared with others; PrepareBuilder clears it after
        /// making a private copy.
        /// </summary>
        private bool resultIsReadOnly;
        /// <summary>
        /// Starts as the shared default; replaced by a private copy on the first write.
        /// </summary>
        private MulliganStartEvent result;
        public Builder() {
          result = MulliganStartEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares cloneFrom without copying; the read-only flag makes the first write copy it
        /// instead of changing it.
        /// </summary>
        internal Builder(MulliganStartEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copies a shared message before any write. The flag must be false before
        /// MergeFrom(original) runs, since that merge calls back into PrepareBuilder; the merge
        /// appends original's card ids to the new empty list.
        /// </summary>
        private MulliganStartEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            MulliganStartEvent original = result;
            result = new MulliganStartEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// Reads result as it is, without copying; always true for this message.
        /// </summary>
        public override bool IsInitialized {
          get {
            return result.IsInitialized;
          }
        }
        
        /// <summary>
        /// Any base-class access to the message under construction goes through PrepareBuilder and
        /// so makes the builder writable.
        /// </summary>
        protected override MulliganStartEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Returns to the shared default without clearing anything in place, so a message returned
        /// earlier by BuildPartial keeps its card ids.
        /// </summary>
        public override Builder Clear() {
          result = MulliganStartEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A frozen result is shared with the clone; a writable one is merged into a fresh builder
        /// so the two never share a mutable list.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override MulliganStartEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganStartEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes cardId_ through MakeReadOnly and marks the builder read-only, so the returned
        /// message is not changed by later builder calls.
        /// </summary>
        public override MulliganStartEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Only a MulliganStartEvent takes the typed merge below; other message types go to the
        /// base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is MulliganStartEvent) {
            return MergeFrom((MulliganStartEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Appends rather than replaces: merging [4, 5] into a builder holding [1] yields [1, 4,
        /// 5]. Only the default instance itself is skipped; a different empty instance still makes
        /// the builder writable.
        /// </summary>
        public override Builder MergeFrom(MulliganStartEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganStartEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.cardId_.Count != 0) {
            result.cardId_.Add(other.cardId_);
          }
          return this;
        }
        
        /// <summary>
        /// Uses the empty extension registry.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until the input ends; named fields are first turned into tags through the
        /// sorted name table.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name comes from input that names fields; BinarySearch finds cardId
            // at index 0 and turns it into tag 8.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_mulliganStartEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _mulliganStartEventFieldTags[field_ordinal];
              else {
                // A name not in the table keeps tag 0 and is handed to ParseUnknownField; continue
                // skips the switch, whose case 0 would throw.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // Dispatch on the full tag, that is field number and wire type together.
            switch (tag) {
              case 0: {
                // A zero tag after the name lookup cannot be a real field, so the input is
                // rejected.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // End-group tag ends this message so that an enclosing group can carry on.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Tags of other fields or wire types go to ParseUnknownField.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 8 carries one varint element and tag 10 (field 1, wire type 2) a
              // length-prefixed packed run; ReadInt32Array gets the tag so it can read either form
              // into the same list.
              case 8:
              case 10: {
                input.ReadInt32Array(tag, field_name, result.cardId_);
                break;
              }
            }
          }
          return this;
        }
        
        
        /// <summary>
        /// Returns the live list of the writable copy: asking for it makes the builder writable,
        /// and changes made through it go straight into the message being built.
        /// </summary>
        public pbc::IPopsicleList<int> CardIdList {
          get { return PrepareBuilder().cardId_; }
        }
        /// <summary>
        /// Reads result without copying, so the count is right whether or not the builder is
        /// writable yet.
        /// </summary>
        public int CardIdCount {
          get { return result.CardIdCount; }
        }
        public int GetCardId(int index) {
          return result.GetCardId(index);
        }
        /// <summary>
        /// Overwrites an existing element; it does not grow the list, so the index must already
        /// exist.
        /// </summary>
        public Builder SetCardId(int index, int value) {
          PrepareBuilder();
          result.cardId_[index] = value;
          return this;
        }
        /// <summary>
        /// Copies first if needed, then appends one value at the end.
        /// </summary>
        public Builder AddCardId(int value) {
          PrepareBuilder();
          result.cardId_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends all values in enumeration order after those already present.
        /// </summary>
        public Builder AddRangeCardId(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.cardId_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the list of the writable copy only; a message returned earlier by BuildPartial
        /// keeps its elements.
        /// </summary>
        public Builder ClearCardId() {
          PrepareBuilder();
          result.cardId_.Clear();
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class MulliganChoiceCmd : pb::GeneratedMessageLite<MulliganChoiceCmd, MulliganChoiceCmd.Builder> {
      /// <summary>
      /// Frozen empty default shared by every new MulliganChoiceCmd.Builder and by DefaultInstance.
      /// </summary>
      private static readonly MulliganChoiceCmd defaultInstance = new MulliganChoiceCmd().MakeReadOnly();
      /// <summary>
      /// Single-name table for the BinarySearch in the parse loop; its order must match the tag
      /// table below.
      /// </summary>
      private static readonly string[] _mulliganChoiceCmdFieldNames = new string[] { "cardIds" };
      /// <summary>
      /// Tag 8 means field 1 as a plain varint, so a field named cardIds is read one element at a
      /// time.
      /// </summary>
      private static readonly uint[] _mulliganChoiceCmdFieldTags = new uint[] { 8 };
      /// <summary>
      /// Constant that MessageId returns for every instance; WriteTo does not write it.
      /// </summary>
      public const string _messageId = "41491efb-eb48-4300-947e-0b1e766065fe";
      /// <summary>
      /// Writable only while the builder owns this message; MakeReadOnly freezes it afterwards.
      /// </summary>
      private pbc::PopsicleList<int> cardIds_ = new pbc::PopsicleList<int>();
      /// <summary>
      /// Field 1, giving wire tags 8 (unpacked) and 10 (packed) in the parse loop.
      /// </summary>
      public const int CardIdsFieldNumber = 1;
      private MulliganChoiceCmd() { }
      static MulliganChoiceCmd() {
        // Makes the outer class's static constructor run first by reading its Descriptor; nothing
        // is done with the result.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
      }
      
      /// <summary>
      /// Constant reference that MergeFrom compares with to skip merging an empty default.
      /// </summary>
      public static MulliganChoiceCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override MulliganChoiceCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override MulliganChoiceCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return _messageId; } }
      
      /// <summary>
      /// Read-only wrapper over cardIds_, so callers see later content but cannot change it.
      /// </summary>
      public scg::IList<int> CardIdsList {
        get { return pbc::Lists.AsReadOnly(cardIds_); }
      }
      /// <summary>
      /// 0 for the default instance.
      /// </summary>
      public int CardIdsCount {
        get { return cardIds_.Count; }
      }
      /// <summary>
      /// Valid indexes are 0 to CardIdsCount - 1.
      /// </summary>
      public int GetCardIds(int index) {
        return cardIds_[index];
      }
      
      /// <summary>
      /// No required fields; a message with no card ids is still initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Emits one field-1 tag per element and nothing at all for an empty list, in line with
      /// SerializedSize.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _mulliganChoiceCmdFieldNames;
        if (cardIds_.Count > 0) {
          output.WriteInt32Array(1, field_names[0], cardIds_);
        }
      }
      
      /// <summary>
      /// Sums each element's varint size and one tag byte per element. Example: cardIds [3, 7, 128]
      /// gives 1 + 1 + 2 = 4 data bytes plus 3 tag bytes, 7 in all. The sum is stored in the memo
      /// on the first call.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          {
            int dataSize = 0;
            foreach (int element in CardIdsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += cardIds_.Count;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Memo for SerializedSize; -1 until computed.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      /// <summary>
      /// Type hash XORed with every element's hash; order does not affect it, while Equals does
      /// compare order.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach(int i in cardIds_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Compares lengths first and then each position; [1, 2] and [2, 1] are not equal.
      /// </summary>
      public override bool Equals(object obj) {
        MulliganChoiceCmd other = obj as MulliganChoiceCmd;
        if (other == null) return false;
        if(cardIds_.Count != other.cardIds_.Count) return false;
        for(int ix=0; ix < cardIds_.Count; ix++)
          if(!cardIds_[ix].Equals(other.cardIds_[ix])) return false;
        return true;
      }
      
      /// <summary>
      /// Prints cardIds through the base class helper.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("cardIds", cardIds_, writer);
      }
      
      /// <summary>
      /// ByteString input: the builder merges it and BuildParsed returns the finished, frozen
      /// message.
      /// </summary>
      public static MulliganChoiceCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static MulliganChoiceCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Same path as the ByteString overloads, reading from a byte array.
      /// </summary>
      public static MulliganChoiceCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static MulliganChoiceCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads the stream to the end of the message data rather than a length-prefixed slice; see
      /// ParseDelimitedFrom for that.
      /// </summary>
      public static MulliganChoiceCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static MulliganChoiceCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads a length prefix first, so several messages can share one stream.
      /// </summary>
      public static MulliganChoiceCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static MulliganChoiceCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static MulliganChoiceCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static MulliganChoiceCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezes the only list field, after which the message cannot change.
      /// </summary>
      private MulliganChoiceCmd MakeReadOnly() {
        cardIds_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(MulliganChoiceCmd prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<MulliganChoiceCmd, Builder> {
        /// <summary>
        /// True while result is a frozen message shared with others; the next write copies it.
        /// </summary>
        private bool resultIsReadOnly;
        /// <summary>
        /// The MulliganChoiceCmd being assembled; after BuildPartial it is frozen and shared with
        /// whoever received it.
        /// </summary>
        private MulliganChoiceCmd result;
        public Builder() {
          result = MulliganChoiceCmd.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Used by CreateBuilder(prototype) and Clone to share an existing message until the first
        /// write.
        /// </summary>
        internal Builder(MulliganChoiceCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Replaces a shared result with a fresh message and merges the old content into it.
        /// Clearing the flag before the merge stops that merge's own PrepareBuilder call from
        /// copying again.
        /// </summary>
        private MulliganChoiceCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            MulliganChoiceCmd original = result;
            result = new MulliganChoiceCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// No copy is made just to answer this; always true here.
        /// </summary>
        public override bool IsInitialized {
          get {
            return result.IsInitialized;
          }
        }
        
        /// <summary>
        /// Base-class access to the message in progress goes through the copy-on-write step.
        /// </summary>
        protected override MulliganChoiceCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Points back at the frozen default, dropping the work in progress without touching any
        /// message already built.
        /// </summary>
        public override Builder Clear() {
          result = MulliganChoiceCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// Shares a frozen result with the clone; copies a writable one so later changes in either
        /// builder stay apart.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override MulliganChoiceCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganChoiceCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// A second call with no change in between returns the same object; otherwise the list is
        /// frozen and the result handed out.
        /// </summary>
        public override MulliganChoiceCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// The typed merge handles MulliganChoiceCmd; other message types fall back to the base
        /// class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is MulliganChoiceCmd) {
            return MergeFrom((MulliganChoiceCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// The default is skipped by reference; otherwise other's card ids are appended after the
        /// builder's own, so [2] merged into [9] gives [9, 2].
        /// </summary>
        public override Builder MergeFrom(MulliganChoiceCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganChoiceCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.cardIds_.Count != 0) {
            result.cardIds_.Add(other.cardIds_);
          }
          return this;
        }
        
        /// <summary>
        /// Parses with pb::ExtensionRegistry.Empty.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Loops over tags until ReadTag finds no more input; named fields are turned into tags
        /// before the switch.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A name with tag 0 is looked up ordinally; cardIds is found at index 0 and becomes
            // tag 8.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_mulliganChoiceCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _mulliganChoiceCmdFieldTags[field_ordinal];
              else {
                // An unknown name is passed on with tag 0 and continue skips the switch, so it is
                // not rejected as invalid.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // The switch tests field number and wire type together, which is why one field has two
            // cases.
            switch (tag) {
              case 0: {
                // A zero tag that was not resolved by name is rejected as invalid input.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag stops parsing this message and returns to the group's reader.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other field or wire type is handed to ParseUnknownField.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Both the unpacked (8) and packed (10) encodings of field 1 append to the same
              // list.
              case 8:
              case 10: {
                input.ReadInt32Array(tag, field_name, result.cardIds_);
                break;
              }
            }
          }
          return this;
        }
        
        
        /// <summary>
        /// Live list of the writable copy; asking for it turns a shared result into a private one.
        /// </summary>
        public pbc::IPopsicleList<int> CardIdsList {
          get { return PrepareBuilder().cardIds_; }
        }
        /// <summary>
        /// Reads the count from the current result without copying.
        /// </summary>
        public int CardIdsCount {
          get { return result.CardIdsCount; }
        }
        public int GetCardIds(int index) {
          return result.GetCardIds(index);
        }
        /// <summary>
        /// Overwrites an element that must already exist; it never adds one.
        /// </summary>
        public Builder SetCardIds(int index, int value) {
          PrepareBuilder();
          result.cardIds_[index] = value;
          return this;
        }
        /// <summary>
        /// Appends one value after a copy-on-write if needed.
        /// </summary>
        public Builder AddCardIds(int value) {
          PrepareBuilder();
          result.cardIds_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends every value in the order the sequence yields them.
        /// </summary>
        public Builder AddRangeCardIds(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.cardIds_.Add(values);
          return this;
        }
        /// <summary>
        /// Clears only the builder's private copy; messages returned earlier are unaffected.
        /// </summary>
        public Builder ClearCardIds() {
          PrepareBuilder();
          result.cardIds_.Clear();
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class MulliganDoneEvent : pb::GeneratedMessageLite<MulliganDoneEvent, MulliganDoneEvent.Builder> {
      /// <summary>
      /// Default instance whose three empty lists are frozen by MakeReadOnly.
      /// </summary>
      private static readonly MulliganDoneEvent defaultInstance = new MulliganDoneEvent().MakeReadOnly();
      /// <summary>
      /// Names sorted ordinally for BinarySearch, which is why field 3 comes first; the tag at each
      /// index belongs to the name at the same index.
      /// </summary>
      private static readonly string[] _mulliganDoneEventFieldNames = new string[] { "additionalCardsIds", "cardAddedIds", "cardRemovedIds" };
      /// <summary>
      /// 24, 16 and 8 are fields 3, 2 and 1 as plain varints (field &lt;&lt; 3), matching
      /// additionalCardsIds, cardAddedIds and cardRemovedIds.
      /// </summary>
      private static readonly uint[] _mulliganDoneEventFieldTags = new uint[] { 24, 16, 8 };
      /// <summary>
      /// Identifier returned by MessageId; not serialized.
      /// </summary>
      public const string _messageId = "6dee92f4-5db9-446e-9973-72a2596915c2";
      /// <summary>
      /// Field 1 list; frozen together with the other two lists by MakeReadOnly.
      /// </summary>
      private pbc::PopsicleList<int> cardRemovedIds_ = new pbc::PopsicleList<int>();
      public const int CardRemovedIdsFieldNumber = 1;
      /// <summary>
      /// Field 2 list; wire tags 16 (unpacked) and 18 (packed).
      /// </summary>
      private pbc::PopsicleList<int> cardAddedIds_ = new pbc::PopsicleList<int>();
      public const int CardAddedIdsFieldNumber = 2;
      /// <summary>
      /// Field 3 list; wire tags 24 (unpacked) and 26 (packed).
      /// </summary>
      private pbc::PopsicleList<int> additionalCardsIds_ = new pbc::PopsicleList<int>();
      public const int AdditionalCardsIdsFieldNumber = 3;
      private MulliganDoneEvent() { }
      static MulliganDoneEvent() {
        // Reads the outer Descriptor so that the outer class's static constructor runs before this
        // one completes.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
      }
      
      public static MulliganDoneEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override MulliganDoneEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override MulliganDoneEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return _messageId; } }
      
      /// <summary>
      /// Read-only wrapper over the field 1 list.
      /// </summary>
      public scg::IList<int> CardRemovedIdsList {
        get { return pbc::Lists.AsReadOnly(cardRemovedIds_); }
      }
      public int CardRemovedIdsCount {
        get { return cardRemovedIds_.Count; }
      }
      public int GetCardRemovedIds(int index) {
        return cardRemovedIds_[index];
      }
      
      /// <summary>
      /// Read-only wrapper over the field 2 list.
      /// </summary>
      public scg::IList<int> CardAddedIdsList {
        get { return pbc::Lists.AsReadOnly(cardAddedIds_); }
      }
      public int CardAddedIdsCount {
        get { return cardAddedIds_.Count; }
      }
      public int GetCardAddedIds(int index) {
        return cardAddedIds_[index];
      }
      
      /// <summary>
      /// Read-only wrapper over the field 3 list.
      /// </summary>
      public scg::IList<int> AdditionalCardsIdsList {
        get { return pbc::Lists.AsReadOnly(additionalCardsIds_); }
      }
      public int AdditionalCardsIdsCount {
        get { return additionalCardsIds_.Count; }
      }
      public int GetAdditionalCardsIds(int index) {
        return additionalCardsIds_[index];
      }
      
      /// <summary>
      /// None of the three lists is required, so empty lists still pass.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Writes fields in number order 1, 2, 3; because the name table is sorted by name, field 1's
      /// name sits at index 2 and field 3's at index 0. Empty lists are left out.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _mulliganDoneEventFieldNames;
        if (cardRemovedIds_.Count > 0) {
          output.WriteInt32Array(1, field_names[2], cardRemovedIds_);
        }
        if (cardAddedIds_.Count > 0) {
          output.WriteInt32Array(2, field_names[1], cardAddedIds_);
        }
        if (additionalCardsIds_.Count > 0) {
          output.WriteInt32Array(3, field_names[0], additionalCardsIds_);
        }
      }
      
      /// <summary>
      /// Three blocks, one per list, each adding the varint sizes plus one tag byte per element.
      /// Example: removed [1], added [2, 3], additional [] gives (1 + 1) + (2 + 2) + 0 = 6.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          {
            int dataSize = 0;
            foreach (int element in CardRemovedIdsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // One tag byte per element, because field 1's tag fits in one byte.
            size += cardRemovedIds_.Count;
          }
          {
            int dataSize = 0;
            foreach (int element in CardAddedIdsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // Field 2's tag also takes one byte per element.
            size += cardAddedIds_.Count;
          }
          {
            int dataSize = 0;
            foreach (int element in AdditionalCardsIdsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // Field 3's tag likewise takes a single byte per element.
            size += additionalCardsIds_.Count;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// -1 until the first SerializedSize call fills it.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      /// <summary>
      /// Every element of all three lists is XORed into the type hash, so moving a value from one
      /// list to another leaves the hash unchanged; Equals still tells such messages apart.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach(int i in cardRemovedIds_)
          hash ^= i.GetHashCode();
        foreach(int i in cardAddedIds_)
          hash ^= i.GetHashCode();
        foreach(int i in additionalCardsIds_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// All three lists must match in length and element order; the first mismatch returns false.
      /// </summary>
      public override bool Equals(object obj) {
        MulliganDoneEvent other = obj as MulliganDoneEvent;
        if (other == null) return false;
        if(cardRemovedIds_.Count != other.cardRemovedIds_.Count) return false;
        for(int ix=0; ix < cardRemovedIds_.Count; ix++)
          if(!cardRemovedIds_[ix].Equals(other.cardRemovedIds_[ix])) return false;
        if(cardAddedIds_.Count != other.cardAddedIds_.Count) return false;
        for(int ix=0; ix < cardAddedIds_.Count; ix++)
          if(!cardAddedIds_[ix].Equals(other.cardAddedIds_[ix])) return false;
        if(additionalCardsIds_.Count != other.additionalCardsIds_.Count) return false;
        for(int ix=0; ix < additionalCardsIds_.Count; ix++)
          if(!additionalCardsIds_[ix].Equals(other.additionalCardsIds_[ix])) return false;
        return true;
      }
      
      /// <summary>
      /// Prints the three lists in field-number order.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("cardRemovedIds", cardRemovedIds_, writer);
        PrintField("cardAddedIds", cardAddedIds_, writer);
        PrintField("additionalCardsIds", additionalCardsIds_, writer);
      }
      
      /// <summary>
      /// ByteString input merged by a fresh builder and finished by BuildParsed.
      /// </summary>
      public static MulliganDoneEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static MulliganDoneEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static MulliganDoneEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static MulliganDoneEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static MulliganDoneEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static MulliganDoneEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Stops at the length prefix's end, so several such events can follow each other on one
      /// stream.
      /// </summary>
      public static MulliganDoneEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static MulliganDoneEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static MulliganDoneEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static MulliganDoneEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezes all three lists; after this the message cannot change.
      /// </summary>
      private MulliganDoneEvent MakeReadOnly() {
        cardRemovedIds_.MakeReadOnly();
        cardAddedIds_.MakeReadOnly();
        additionalCardsIds_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(MulliganDoneEvent prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<MulliganDoneEvent, Builder> {
        /// <summary>
        /// Shared-versus-private marker for result; a write while it is true copies result first.
        /// </summary>
        private bool resultIsReadOnly;
        /// <summary>
        /// The message whose three lists are filled by the setters and the parse loop.
        /// </summary>
        private MulliganDoneEvent result;
        public Builder() {
          result = MulliganDoneEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Holds cloneFrom by reference; the first write copies it rather than changing it.
        /// </summary>
        internal Builder(MulliganDoneEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copy-on-write. Clearing the flag before merging keeps the merge's own PrepareBuilder
        /// call from copying again; the merge then appends the old three lists into the fresh
        /// message's empty ones.
        /// </summary>
        private MulliganDoneEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            MulliganDoneEvent original = result;
            result = new MulliganDoneEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// Checks the current result directly; always true for this message.
        /// </summary>
        public override bool IsInitialized {
          get {
            return result.IsInitialized;
          }
        }
        
        /// <summary>
        /// Base-class access here also makes the builder writable.
        /// </summary>
        protected override MulliganDoneEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops the work in progress by returning to the shared default.
        /// </summary>
        public override Builder Clear() {
          result = MulliganDoneEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// Frozen results are shared with the clone; writable ones are merged into a fresh builder.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override MulliganDoneEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganDoneEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes the three lists and marks result read-only before handing it out.
        /// </summary>
        public override MulliganDoneEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Only MulliganDoneEvent takes the typed merge; other types go to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is MulliganDoneEvent) {
            return MergeFrom((MulliganDoneEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Each non-empty list of other is appended to the matching list; empty lists are skipped.
        /// Example: removed [1] merged into removed [7] gives [7, 1], while added stays as it was.
        /// </summary>
        public override Builder MergeFrom(MulliganDoneEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganDoneEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.cardRemovedIds_.Count != 0) {
            result.cardRemovedIds_.Add(other.cardRemovedIds_);
          }
          if (other.cardAddedIds_.Count != 0) {
            result.cardAddedIds_.Add(other.cardAddedIds_);
          }
          if (other.additionalCardsIds_.Count != 0) {
            result.additionalCardsIds_.Add(other.additionalCardsIds_);
          }
          return this;
        }
        
        /// <summary>
        /// Parses with the empty extension registry.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same tag loop as the other messages, with three list fields.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Named input is turned into a tag: for example cardAddedIds is found at index 1 and
            // becomes tag 16.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_mulliganDoneEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _mulliganDoneEventFieldTags[field_ordinal];
              else {
                // Unrecognised names pass to ParseUnknownField with tag 0 and skip the switch.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // An unresolved zero tag is invalid input.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // End-group tag hands control back to the enclosing group.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Unknown fields and unexpected wire types go to ParseUnknownField.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Field 1 in its unpacked (8) or packed (10) form.
              case 8:
              case 10: {
                input.ReadInt32Array(tag, field_name, result.cardRemovedIds_);
                break;
              }
              // Field 2: 16 for one varint, 18 for a packed run.
              case 16:
              case 18: {
                input.ReadInt32Array(tag, field_name, result.cardAddedIds_);
                break;
              }
              // Field 3: 24 for one varint, 26 for a packed run.
              case 24:
              case 26: {
                input.ReadInt32Array(tag, field_name, result.additionalCardsIds_);
                break;
              }
            }
          }
          return this;
        }
        
        
        /// <summary>
        /// Live field 1 list of the writable copy; getting it triggers the copy-on-write.
        /// </summary>
        public pbc::IPopsicleList<int> CardRemovedIdsList {
          get { return PrepareBuilder().cardRemovedIds_; }
        }
        /// <summary>
        /// Reads the count without making a copy.
        /// </summary>
        public int CardRemovedIdsCount {
          get { return result.CardRemovedIdsCount; }
        }
        public int GetCardRemovedIds(int index) {
          return result.GetCardRemovedIds(index);
        }
        /// <summary>
        /// Overwrites an existing field 1 element; the index must already be present.
        /// </summary>
        public Builder SetCardRemovedIds(int index, int value) {
          PrepareBuilder();
          result.cardRemovedIds_[index] = value;
          return this;
        }
        public Builder AddCardRemovedIds(int value) {
          PrepareBuilder();
          result.cardRemovedIds_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends all values to field 1 in order.
        /// </summary>
        public Builder AddRangeCardRemovedIds(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.cardRemovedIds_.Add(values);
          return this;
        }
        /// <summary>
        /// Clears field 1 of the private copy only.
        /// </summary>
        public Builder ClearCardRemovedIds() {
          PrepareBuilder();
          result.cardRemovedIds_.Clear();
          return this;
        }
        
        /// <summary>
        /// Live field 2 list; asking for it makes the builder writable.
        /// </summary>
        public pbc::IPopsicleList<int> CardAddedIdsList {
          get { return PrepareBuilder().cardAddedIds_; }
        }
        public int CardAddedIdsCount {
          get { return result.CardAddedIdsCount; }
        }
        public int GetCardAddedIds(int index) {
          return result.GetCardAddedIds(index);
        }
        /// <summary>
        /// Replaces one existing field 2 element.
        /// </summary>
        public Builder SetCardAddedIds(int index, int value) {
          PrepareBuilder();
          result.cardAddedIds_[index] = value;
          return this;
        }
        public Builder AddCardAddedIds(int value) {
          PrepareBuilder();
          result.cardAddedIds_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends the values to field 2 in enumeration order.
        /// </summary>
        public Builder AddRangeCardAddedIds(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.cardAddedIds_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties field 2 in the writable copy.
        /// </summary>
        public Builder ClearCardAddedIds() {
          PrepareBuilder();
          result.cardAddedIds_.Clear();
          return this;
        }
        
        /// <summary>
        /// Live field 3 list; asking for it makes the builder writable.
        /// </summary>
        public pbc::IPopsicleList<int> AdditionalCardsIdsList {
          get { return PrepareBuilder().additionalCardsIds_; }
        }
        public int AdditionalCardsIdsCount {
          get { return result.AdditionalCardsIdsCount; }
        }
        public int GetAdditionalCardsIds(int index) {
          return result.GetAdditionalCardsIds(index);
        }
        /// <summary>
        /// Overwrites an existing field 3 element in place.
        /// </summary>
        public Builder SetAdditionalCardsIds(int index, int value) {
          PrepareBuilder();
          result.additionalCardsIds_[index] = value;
          return this;
        }
        public Builder AddAdditionalCardsIds(int value) {
          PrepareBuilder();
          result.additionalCardsIds_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends the values after the current field 3 elements.
        /// </summary>
        public Builder AddRangeAdditionalCardsIds(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.additionalCardsIds_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties field 3 in the writable copy only.
        /// </summary>
        public Builder ClearAdditionalCardsIds() {
          PrepareBuilder();
          result.additionalCardsIds_.Clear();
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class MulliganDoneByOpponentEvent : pb::GeneratedMessageLite<MulliganDoneByOpponentEvent, MulliganDoneByOpponentEvent.Builder> {
      /// <summary>
      /// Default instance: every has-flag false and the list frozen, so it is not initialized,
      /// since three fields are required.
      /// </summary>
      private static readonly MulliganDoneByOpponentEvent defaultInstance = new MulliganDoneByOpponentEvent().MakeReadOnly();
      /// <summary>
      /// Sorted ordinally for BinarySearch; each name's tag sits at the same index in the table
      /// below.
      /// </summary>
      private static readonly string[] _mulliganDoneByOpponentEventFieldNames = new string[] { "additionalCardsCount", "cardsChangedCount", "finalCardsIds", "playerIndex" };
      /// <summary>
      /// 24, 16, 32 and 8 are fields 3, 2, 4 and 1 as plain varints, so a named finalCardsIds is
      /// read in the unpacked form.
      /// </summary>
      private static readonly uint[] _mulliganDoneByOpponentEventFieldTags = new uint[] { 24, 16, 32, 8 };
      /// <summary>
      /// Identifier returned by MessageId; WriteTo does not write it.
      /// </summary>
      public const string _messageId = "0af95a15-1d78-45ac-a2a1-765e48ffff5e";
      /// <summary>
      /// Tells a set 0 apart from an absent value, since playerIndex_ holds 0 in both cases; set by
      /// SetPlayerIndex, MergeFrom or the parse loop.
      /// </summary>
      private bool hasPlayerIndex;
      private int playerIndex_;
      public const int PlayerIndexFieldNumber = 1;
      /// <summary>
      /// Has-flag for field 2, needed for the same reason: 0 is a valid set value.
      /// </summary>
      private bool hasCardsChangedCount;
      private int cardsChangedCount_;
      public const int CardsChangedCountFieldNumber = 2;
      /// <summary>
      /// Has-flag for field 3, checked by IsInitialized, WriteTo, SerializedSize, GetHashCode and
      /// Equals.
      /// </summary>
      private bool hasAdditionalCardsCount;
      private int additionalCardsCount_;
      public const int AdditionalCardsCountFieldNumber = 3;
      /// <summary>
      /// Optional list, field 4; frozen by MakeReadOnly.
      /// </summary>
      private pbc::PopsicleList<int> finalCardsIds_ = new pbc::PopsicleList<int>();
      public const int FinalCardsIdsFieldNumber = 4;
      private MulliganDoneByOpponentEvent() { }
      static MulliganDoneByOpponentEvent() {
        // Reads the outer Descriptor so the outer static constructor runs before this type is
        // used.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
      }
      
      public static MulliganDoneByOpponentEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override MulliganDoneByOpponentEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override MulliganDoneByOpponentEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return _messageId; } }
      
      /// <summary>
      /// False means field 1 was never set, even though PlayerIndex then reads 0.
      /// </summary>
      public bool HasPlayerIndex {
        get { return hasPlayerIndex; }
      }
      /// <summary>
      /// Returns 0 when unset; check HasPlayerIndex to tell the two cases apart.
      /// </summary>
      public int PlayerIndex {
        get { return playerIndex_; }
      }
      
      public bool HasCardsChangedCount {
        get { return hasCardsChangedCount; }
      }
      /// <summary>
      /// Returns 0 when unset; HasCardsChangedCount tells whether it was sent.
      /// </summary>
      public int CardsChangedCount {
        get { return cardsChangedCount_; }
      }
      
      public bool HasAdditionalCardsCount {
        get { return hasAdditionalCardsCount; }
      }
      /// <summary>
      /// Returns 0 when unset; HasAdditionalCardsCount tells whether it was sent.
      /// </summary>
      public int AdditionalCardsCount {
        get { return additionalCardsCount_; }
      }
      
      /// <summary>
      /// Read-only wrapper over the field 4 list.
      /// </summary>
      public scg::IList<int> FinalCardsIdsList {
        get { return pbc::Lists.AsReadOnly(finalCardsIds_); }
      }
      public int FinalCardsIdsCount {
        get { return finalCardsIds_.Count; }
      }
      public int GetFinalCardsIds(int index) {
        return finalCardsIds_[index];
      }
      
      /// <summary>
      /// Fields 1 to 3 are required and each needs its has-flag set; field 4 may be empty. A
      /// message missing any of the three reports false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasPlayerIndex) return false;
          if (!hasCardsChangedCount) return false;
          if (!hasAdditionalCardsCount) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Singular fields are written only when flagged, so an explicit 0 is sent while an unset
      /// field is left out; names come from the sorted table, where playerIndex is at index 3.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _mulliganDoneByOpponentEventFieldNames;
        if (hasPlayerIndex) {
          output.WriteInt32(1, field_names[3], PlayerIndex);
        }
        if (hasCardsChangedCount) {
          output.WriteInt32(2, field_names[1], CardsChangedCount);
        }
        if (hasAdditionalCardsCount) {
          output.WriteInt32(3, field_names[0], AdditionalCardsCount);
        }
        if (finalCardsIds_.Count > 0) {
          output.WriteInt32Array(4, field_names[2], finalCardsIds_);
        }
      }
      
      /// <summary>
      /// Each set field adds its tag byte plus its varint, and field 4 adds one tag byte per
      /// element. Example: PlayerIndex 1, CardsChangedCount 2, AdditionalCardsCount 0 and
      /// finalCardsIds [10, 20, 30] give 2 + 2 + 2 + (3 + 3) = 12. A negative int32 takes 10 varint
      /// bytes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasPlayerIndex) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerIndex);
          }
          if (hasCardsChangedCount) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, CardsChangedCount);
          }
          if (hasAdditionalCardsCount) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, AdditionalCardsCount);
          }
          {
            int dataSize = 0;
            foreach (int element in FinalCardsIdsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // One tag byte per element, because field 4's tag fits in one byte.
            size += finalCardsIds_.Count;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// -1 until SerializedSize first runs.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      /// <summary>
      /// Unset fields are left out of the hash, matching Equals, which ignores stored values behind
      /// a false flag.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasPlayerIndex) hash ^= playerIndex_.GetHashCode();
        if (hasCardsChangedCount) hash ^= cardsChangedCount_.GetHashCode();
        if (hasAdditionalCardsCount) hash ^= additionalCardsCount_.GetHashCode();
        foreach(int i in finalCardsIds_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Flags must agree first: a field set to 0 on one side and unset on the other makes the
      /// messages differ. The list is then compared by length and order.
      /// </summary>
      public override bool Equals(object obj) {
        MulliganDoneByOpponentEvent other = obj as MulliganDoneByOpponentEvent;
        if (other == null) return false;
        if (hasPlayerIndex != other.hasPlayerIndex || (hasPlayerIndex && !playerIndex_.Equals(other.playerIndex_))) return false;
        if (hasCardsChangedCount != other.hasCardsChangedCount || (hasCardsChangedCount && !cardsChangedCount_.Equals(other.cardsChangedCount_))) return false;
        if (hasAdditionalCardsCount != other.hasAdditionalCardsCount || (hasAdditionalCardsCount && !additionalCardsCount_.Equals(other.additionalCardsCount_))) return false;
        if(finalCardsIds_.Count != other.finalCardsIds_.Count) return false;
        for(int ix=0; ix < finalCardsIds_.Count; ix++)
          if(!finalCardsIds_[ix].Equals(other.finalCardsIds_[ix])) return false;
        return true;
      }
      
      /// <summary>
      /// Passes the has-flags so PrintField can tell set fields from unset ones.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("playerIndex", hasPlayerIndex, playerIndex_, writer);
        PrintField("cardsChangedCount", hasCardsChangedCount, cardsChangedCount_, writer);
        PrintField("additionalCardsCount", hasAdditionalCardsCount, additionalCardsCount_, writer);
        PrintField("finalCardsIds", finalCardsIds_, writer);
      }
      
      /// <summary>
      /// Fresh builder, merge, then BuildParsed; the three required fields make this message the
      /// first in this file whose parse can end up uninitialized.
      /// </summary>
      public static MulliganDoneByOpponentEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static MulliganDoneByOpponentEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static MulliganDoneByOpponentEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static MulliganDoneByOpponentEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static MulliganDoneByOpponentEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static MulliganDoneByOpponentEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Length-prefixed form for streams that hold several messages in a row.
      /// </summary>
      public static MulliganDoneByOpponentEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static MulliganDoneByOpponentEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static MulliganDoneByOpponentEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static MulliganDoneByOpponentEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Only the list needs freezing; the scalar fields are set only through the builder.
      /// </summary>
      private MulliganDoneByOpponentEvent MakeReadOnly() {
        finalCardsIds_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(MulliganDoneByOpponentEvent prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<MulliganDoneByOpponentEvent, Builder> {
        /// <summary>
        /// While true, result is shared and a write must copy it first.
        /// </summary>
        private bool resultIsReadOnly;
        /// <summary>
        /// Holds field values and has-flags for the message under construction.
        /// </summary>
        private MulliganDoneByOpponentEvent result;
        public Builder() {
          result = MulliganDoneByOpponentEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares cloneFrom; the first write copies it before changing anything.
        /// </summary>
        internal Builder(MulliganDoneByOpponentEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copy-on-write. With the flag cleared before the merge, MergeFrom's own PrepareBuilder
        /// call does nothing, so the setters it calls write into the fresh copy.
        /// </summary>
        private MulliganDoneByOpponentEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            MulliganDoneByOpponentEvent original = result;
            result = new MulliganDoneByOpponentEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// Reflects the three required has-flags of the current result, read without copying.
        /// </summary>
        public override bool IsInitialized {
          get {
            return result.IsInitialized;
          }
        }
        
        /// <summary>
        /// Base-class access makes the builder writable.
        /// </summary>
        protected override MulliganDoneByOpponentEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Back to the shared default, in which all has-flags are false.
        /// </summary>
        public override Builder Clear() {
          result = MulliganDoneByOpponentEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// Shares a frozen result; copies a writable one through MergeFrom.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override MulliganDoneByOpponentEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganDoneByOpponentEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// BuildPartial does not check the required fields; a result missing them can still be
        /// returned.
        /// </summary>
        public override MulliganDoneByOpponentEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// The typed merge handles MulliganDoneByOpponentEvent; other types go to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is MulliganDoneByOpponentEvent) {
            return MergeFrom((MulliganDoneByOpponentEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Fields set in other overwrite the builder's values, unset ones leave them alone, and the
        /// list is appended. Example: builder PlayerIndex 0 merged with other PlayerIndex 1 ends at
        /// 1; an other without PlayerIndex keeps 0.
        /// </summary>
        public override Builder MergeFrom(MulliganDoneByOpponentEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganDoneByOpponentEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasPlayerIndex) {
            // Goes through the property setter, which sets the has-flag as well.
            PlayerIndex = other.PlayerIndex;
          }
          if (other.HasCardsChangedCount) {
            CardsChangedCount = other.CardsChangedCount;
          }
          if (other.HasAdditionalCardsCount) {
            AdditionalCardsCount = other.AdditionalCardsCount;
          }
          if (other.finalCardsIds_.Count != 0) {
            result.finalCardsIds_.Add(other.finalCardsIds_);
          }
          return this;
        }
        
        /// <summary>
        /// Uses the empty extension registry.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Tag loop as in the other messages, with three scalar fields and one list.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Named input: for example playerIndex is found at index 3 and becomes tag 8.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_mulliganDoneByOpponentEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _mulliganDoneByOpponentEventFieldTags[field_ordinal];
              else {
                // Unknown names are passed on with tag 0 and skip the switch.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // An unresolved zero tag is treated as invalid input.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // End-group tag returns control to the enclosing group.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Fields this message does not know go to ParseUnknownField.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // ReadInt32 writes into the result's field through ref, and its bool result becomes
              // the has-flag, so a field counts as present only after it has been read.
              case 8: {
                result.hasPlayerIndex = input.ReadInt32(ref result.playerIndex_);
                break;
              }
              // Field 2 read the same way, its bool result stored as the has-flag.
              case 16: {
                result.hasCardsChangedCount = input.ReadInt32(ref result.cardsChangedCount_);
                break;
              }
              // Field 3 read the same way, its bool result stored as the has-flag.
              case 24: {
                result.hasAdditionalCardsCount = input.ReadInt32(ref result.additionalCardsCount_);
                break;
              }
              // Field 4, in unpacked (32) or packed (34) form, appended to the list.
              case 32:
              case 34: {
                input.ReadInt32Array(tag, field_name, result.finalCardsIds_);
                break;
              }
            }
          }
          return this;
        }
        
        
        /// <summary>
        /// Reads the flag from result without copying.
        /// </summary>
        public bool HasPlayerIndex {
          get { return result.hasPlayerIndex; }
        }
        /// <summary>
        /// The setter routes through SetPlayerIndex so the has-flag is set too.
        /// </summary>
        public int PlayerIndex {
          get { return result.PlayerIndex; }
          set { SetPlayerIndex(value); }
        }
        /// <summary>
        /// Sets value and flag together; 0 is stored as a real value, so it is written out and
        /// counts toward IsInitialized.
        /// </summary>
        public Builder SetPlayerIndex(int value) {
          PrepareBuilder();
          result.hasPlayerIndex = true;
          result.playerIndex_ = value;
          return this;
        }
        /// <summary>
        /// Returns field 1 to the never-set state: flag false and value 0, so WriteTo leaves it out
        /// and IsInitialized fails again.
        /// </summary>
        public Builder ClearPlayerIndex() {
          PrepareBuilder();
          result.hasPlayerIndex = false;
          result.playerIndex_ = 0;
          return this;
        }
        
        public bool HasCardsChangedCount {
          get { return result.hasCardsChangedCount; }
        }
        public int CardsChangedCount {
          get { return result.CardsChangedCount; }
          set { SetCardsChangedCount(value); }
        }
        /// <summary>
        /// Sets field 2 and its flag together.
        /// </summary>
        public Builder SetCardsChangedCount(int value) {
          PrepareBuilder();
          result.hasCardsChangedCount = true;
          result.cardsChangedCount_ = value;
          return this;
        }
        /// <summary>
        /// Clears field 2 back to unset, which makes the message uninitialized again.
        /// </summary>
        public Builder ClearCardsChangedCount() {
          PrepareBuilder();
          result.hasCardsChangedCount = false;
          result.cardsChangedCount_ = 0;
          return this;
        }
        
        public bool HasAdditionalCardsCount {
          get { return result.hasAdditionalCardsCount; }
        }
        public int AdditionalCardsCount {
          get { return result.AdditionalCardsCount; }
          set { SetAdditionalCardsCount(value); }
        }
        /// <summary>
        /// Sets field 3 and its flag together.
        /// </summary>
        public Builder SetAdditionalCardsCount(int value) {
          PrepareBuilder();
          result.hasAdditionalCardsCount = true;
          result.additionalCardsCount_ = value;
          return this;
        }
        /// <summary>
        /// Clears field 3 back to unset, which makes the message uninitialized again.
        /// </summary>
        public Builder ClearAdditionalCardsCount() {
          PrepareBuilder();
          result.hasAdditionalCardsCount = false;
          result.additionalCardsCount_ = 0;
          return this;
        }
        
        /// <summary>
        /// Live field 4 list of the writable copy.
        /// </summary>
        public pbc::IPopsicleList<int> FinalCardsIdsList {
          get { return PrepareBuilder().finalCardsIds_; }
        }
        public int FinalCardsIdsCount {
          get { return result.FinalCardsIdsCount; }
        }
        public int GetFinalCardsIds(int index) {
          return result.GetFinalCardsIds(index);
        }
        /// <summary>
        /// Overwrites an existing field 4 element; it does not append.
        /// </summary>
        public Builder SetFinalCardsIds(int index, int value) {
          PrepareBuilder();
          result.finalCardsIds_[index] = value;
          return this;
        }
        public Builder AddFinalCardsIds(int value) {
          PrepareBuilder();
          result.finalCardsIds_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends the values to field 4 in order.
        /// </summary>
        public Builder AddRangeFinalCardsIds(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.finalCardsIds_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties field 4 in the private copy only.
        /// </summary>
        public Builder ClearFinalCardsIds() {
          PrepareBuilder();
          result.finalCardsIds_.Clear();
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class MulliganWarnEndEvent : pb::GeneratedMessageLite<MulliganWarnEndEvent, MulliganWarnEndEvent.Builder> {
      /// <summary>
      /// Default instance with timeRemainingMs unset, so it is not initialized.
      /// </summary>
      private static readonly MulliganWarnEndEvent defaultInstance = new MulliganWarnEndEvent().MakeReadOnly();
      /// <summary>
      /// Only name in the table; BinarySearch finds it at index 0.
      /// </summary>
      private static readonly string[] _mulliganWarnEndEventFieldNames = new string[] { "timeRemainingMs" };
      /// <summary>
      /// Tag 8 is field 1 as a varint.
      /// </summary>
      private static readonly uint[] _mulliganWarnEndEventFieldTags = new uint[] { 8 };
      /// <summary>
      /// Returned by MessageId; never written by WriteTo.
      /// </summary>
      public const string _messageId = "758f7308-28ac-4a12-99c6-cddf2ba76d42";
      /// <summary>
      /// Separates an explicit 0 from an absent field.
      /// </summary>
      private bool hasTimeRemainingMs;
      private int timeRemainingMs_;
      public const int TimeRemainingMsFieldNumber = 1;
      private MulliganWarnEndEvent() { }
      static MulliganWarnEndEvent() {
        // Reads the outer Descriptor so that static constructor runs first.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
      }
      
      public static MulliganWarnEndEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override MulliganWarnEndEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override MulliganWarnEndEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return _messageId; } }
      
      public bool HasTimeRemainingMs {
        get { return hasTimeRemainingMs; }
      }
      /// <summary>
      /// 0 when unset; check HasTimeRemainingMs.
      /// </summary>
      public int TimeRemainingMs {
        get { return timeRemainingMs_; }
      }
      
      /// <summary>
      /// The single field is required, so a message built without it reports false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasTimeRemainingMs) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes field 1 only when its flag is set.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _mulliganWarnEndEventFieldNames;
        if (hasTimeRemainingMs) {
          output.WriteInt32(1, field_names[0], TimeRemainingMs);
        }
      }
      
      /// <summary>
      /// Tag byte plus varint length of the value when set, 0 otherwise. Example: TimeRemainingMs
      /// 5000 needs two varint bytes (it lies between 128 and 16383), so the size is 3.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasTimeRemainingMs) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, TimeRemainingMs);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// -1 until SerializedSize first runs.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      /// <summary>
      /// Only a set value adds to the type hash.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasTimeRemainingMs) hash ^= timeRemainingMs_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Differ when only one side has the field set, or when both do with different values.
      /// </summary>
      public override bool Equals(object obj) {
        MulliganWarnEndEvent other = obj as MulliganWarnEndEvent;
        if (other == null) return false;
        if (hasTimeRemainingMs != other.hasTimeRemainingMs || (hasTimeRemainingMs && !timeRemainingMs_.Equals(other.timeRemainingMs_))) return false;
        return true;
      }
      
      /// <summary>
      /// Passes the flag so an unset field can be told apart when printed.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("timeRemainingMs", hasTimeRemainingMs, timeRemainingMs_, writer);
      }
      
      /// <summary>
      /// Parses through a fresh builder; BuildParsed then finishes a message whose one field is
      /// required.
      /// </summary>
      public static MulliganWarnEndEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static MulliganWarnEndEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static MulliganWarnEndEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static MulliganWarnEndEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static MulliganWarnEndEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static MulliganWarnEndEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Length-prefixed variant for a stream that holds several messages.
      /// </summary>
      public static MulliganWarnEndEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static MulliganWarnEndEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static MulliganWarnEndEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static MulliganWarnEndEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// No list to freeze; the int field changes only through the builder.
      /// </summary>
      private MulliganWarnEndEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(MulliganWarnEndEvent prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<MulliganWarnEndEvent, Builder> {
        /// <summary>
        /// While true, the next write copies result first.
        /// </summary>
        private bool resultIsReadOnly;
        /// <summary>
        /// The message being built; frozen in effect once BuildPartial hands it out.
        /// </summary>
        private MulliganWarnEndEvent result;
        public Builder() {
          result = MulliganWarnEndEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares cloneFrom until the first write.
        /// </summary>
        internal Builder(MulliganWarnEndEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copies a shared result; the flag is cleared before the merge so the merge's own
        /// PrepareBuilder call is a no-op and its setter writes into the copy.
        /// </summary>
        private MulliganWarnEndEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            MulliganWarnEndEvent original = result;
            result = new MulliganWarnEndEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// True only once timeRemainingMs is set on the current result.
        /// </summary>
        public override bool IsInitialized {
          get {
            return result.IsInitialized;
          }
        }
        
        protected override MulliganWarnEndEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Back to the shared default, in which the field is unset.
        /// </summary>
        public override Builder Clear() {
          result = MulliganWarnEndEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// Shares a frozen result; copies a writable one.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override MulliganWarnEndEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganWarnEndEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// No required-field check is made here; an unset field is returned as it is.
        /// </summary>
        public override MulliganWarnEndEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is MulliganWarnEndEvent) {
            return MergeFrom((MulliganWarnEndEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies the value only when other has it set, overwriting the builder's value; the
        /// default instance is skipped by reference.
        /// </summary>
        public override Builder MergeFrom(MulliganWarnEndEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganWarnEndEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasTimeRemainingMs) {
            TimeRemainingMs = other.TimeRemainingMs;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Tag loop with one known case, tag 8.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A named timeRemainingMs becomes tag 8.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_mulliganWarnEndEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _mulliganWarnEndEventFieldTags[field_ordinal];
              else {
                // Unknown names go to ParseUnknownField with tag 0.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // An unresolved zero tag is invalid input.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // End-group tag returns to the enclosing group.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other tag is handled by ParseUnknownField.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // The value goes into the result through ref, and the bool result of ReadInt32
                // sets the flag.
                result.hasTimeRemainingMs = input.ReadInt32(ref result.timeRemainingMs_);
                break;
              }
            }
          }
          return this;
        }
        
        
        public bool HasTimeRemainingMs {
          get { return result.hasTimeRemainingMs; }
        }
        /// <summary>
        /// The setter goes through SetTimeRemainingMs, which also sets the flag.
        /// </summary>
        public int TimeRemainingMs {
          get { return result.TimeRemainingMs; }
          set { SetTimeRemainingMs(value); }
        }
        /// <summary>
        /// Stores the value and marks it present; 0 is a valid value.
        /// </summary>
        public Builder SetTimeRemainingMs(int value) {
          PrepareBuilder();
          result.hasTimeRemainingMs = true;
          result.timeRemainingMs_ = value;
          return this;
        }
        /// <summary>
        /// Back to unset, which also makes the message fail IsInitialized again.
        /// </summary>
        public Builder ClearTimeRemainingMs() {
          PrepareBuilder();
          result.hasTimeRemainingMs = false;
          result.timeRemainingMs_ = 0;
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class DofusPlacementEvent : pb::GeneratedMessageLite<DofusPlacementEvent, DofusPlacementEvent.Builder> {
      /// <summary>
      /// Default whose three lists, one of them of nested messages, are frozen by MakeReadOnly.
      /// </summary>
      private static readonly DofusPlacementEvent defaultInstance = new DofusPlacementEvent().MakeReadOnly();
      /// <summary>
      /// Ordinal sort puts myDofuses before myDofusesIds, since a prefix sorts first; the tags
      /// below follow this order.
      /// </summary>
      private static readonly string[] _dofusPlacementEventFieldNames = new string[] { "myDofuses", "myDofusesIds", "opponentDofusesIds" };
      /// <summary>
      /// 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2), the only form a nested message field
      /// takes; 8 and 16 are fields 1 and 2 as varints.
      /// </summary>
      private static readonly uint[] _dofusPlacementEventFieldTags = new uint[] { 26, 8, 16 };
      /// <summary>
      /// Identifier returned by MessageId; WriteTo does not write it.
      /// </summary>
      public const string _messageId = "9ba2118d-6f57-4c72-a1b8-b1b7021a6c03";
      /// <summary>
      /// Field 1 int list; wire tags 8 and 10.
      /// </summary>
      private pbc::PopsicleList<int> myDofusesIds_ = new pbc::PopsicleList<int>();
      public const int MyDofusesIdsFieldNumber = 1;
      /// <summary>
      /// Field 2 int list; wire tags 16 and 18.
      /// </summary>
      private pbc::PopsicleList<int> opponentDofusesIds_ = new pbc::PopsicleList<int>();
      public const int OpponentDofusesIdsFieldNumber = 2;
      /// <summary>
      /// Field 3, a list of nested DofusPosition messages, each written with a length prefix.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Types.DofusPosition> myDofuses_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Types.DofusPosition>();
      public const int MyDofusesFieldNumber = 3;
      private DofusPlacementEvent() { }
      static DofusPlacementEvent() {
        // Reads the outer Descriptor to make sure the outer static constructor has run.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
      }
      
      public static DofusPlacementEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override DofusPlacementEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override DofusPlacementEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return _messageId; } }
      
      /// <summary>
      /// Read-only wrapper over field 1.
      /// </summary>
      public scg::IList<int> MyDofusesIdsList {
        get { return pbc::Lists.AsReadOnly(myDofusesIds_); }
      }
      public int MyDofusesIdsCount {
        get { return myDofusesIds_.Count; }
      }
      public int GetMyDofusesIds(int index) {
        return myDofusesIds_[index];
      }
      
      /// <summary>
      /// Read-only wrapper over field 2.
      /// </summary>
      public scg::IList<int> OpponentDofusesIdsList {
        get { return pbc::Lists.AsReadOnly(opponentDofusesIds_); }
      }
      public int OpponentDofusesIdsCount {
        get { return opponentDofusesIds_.Count; }
      }
      public int GetOpponentDofusesIds(int index) {
        return opponentDofusesIds_[index];
      }
      
      /// <summary>
      /// Hands back the list itself rather than a wrapper; after MakeReadOnly that list is frozen.
      /// </summary>
      public scg::IList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Types.DofusPosition> MyDofusesList {
        get { return myDofuses_; }
      }
      public int MyDofusesCount {
        get { return myDofuses_.Count; }
      }
      /// <summary>
      /// Index must be in 0 to MyDofusesCount - 1.
      /// </summary>
      public global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Types.DofusPosition GetMyDofuses(int index) {
        return myDofuses_[index];
      }
      
      /// <summary>
      /// The int lists carry no rule, but every nested position must have both of its required
      /// fields; one position lacking rowIndex makes the whole event report false.
      /// </summary>
      public override bool IsInitialized {
        get {
          foreach (global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Types.DofusPosition element in MyDofusesList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      /// <summary>
      /// Writes field 1, field 2 and then each nested position under field 3; empty lists are left
      /// out. Field names are taken from the sorted table, so field 3's name is at index 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _dofusPlacementEventFieldNames;
        if (myDofusesIds_.Count > 0) {
          output.WriteInt32Array(1, field_names[1], myDofusesIds_);
        }
        if (opponentDofusesIds_.Count > 0) {
          output.WriteInt32Array(2, field_names[2], opponentDofusesIds_);
        }
        if (myDofuses_.Count > 0) {
          output.WriteMessageArray(3, field_names[0], myDofuses_);
        }
      }
      
      /// <summary>
      /// Int lists count varint bytes plus one tag byte per element; each position adds its tag,
      /// its length prefix and its own size through ComputeMessageSize. Example: one position with
      /// card 5 and row 1 has an inner size of 4, so it adds 1 + 1 + 4 = 6.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          {
            int dataSize = 0;
            foreach (int element in MyDofusesIdsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // One tag byte per element of field 1.
            size += myDofusesIds_.Count;
          }
          {
            int dataSize = 0;
            foreach (int element in OpponentDofusesIdsList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // One tag byte per element of field 2.
            size += opponentDofusesIds_.Count;
          }
          // ComputeMessageSize includes the tag and the length prefix for each nested position.
          foreach (global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Types.DofusPosition element in MyDofusesList) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// -1 until the first SerializedSize call.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      /// <summary>
      /// XORs the hashes of all elements of all three lists onto the type hash; each nested
      /// position contributes its own field-based hash.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach(int i in myDofusesIds_)
          hash ^= i.GetHashCode();
        foreach(int i in opponentDofusesIds_)
          hash ^= i.GetHashCode();
        foreach(Types.DofusPosition i in myDofuses_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Compares the three lists in turn, by length and then element by element; nested positions
      /// are compared with their own Equals, field by field.
      /// </summary>
      public override bool Equals(object obj) {
        DofusPlacementEvent other = obj as DofusPlacementEvent;
        if (other == null) return false;
        if(myDofusesIds_.Count != other.myDofusesIds_.Count) return false;
        for(int ix=0; ix < myDofusesIds_.Count; ix++)
          if(!myDofusesIds_[ix].Equals(other.myDofusesIds_[ix])) return false;
        if(opponentDofusesIds_.Count != other.opponentDofusesIds_.Count) return false;
        for(int ix=0; ix < opponentDofusesIds_.Count; ix++)
          if(!opponentDofusesIds_[ix].Equals(other.opponentDofusesIds_[ix])) return false;
        if(myDofuses_.Count != other.myDofuses_.Count) return false;
        for(int ix=0; ix < myDofuses_.Count; ix++)
          if(!myDofuses_[ix].Equals(other.myDofuses_[ix])) return false;
        return true;
      }
      
      /// <summary>
      /// Prints the two id lists and then the nested positions.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("myDofusesIds", myDofusesIds_, writer);
        PrintField("opponentDofusesIds", opponentDofusesIds_, writer);
        PrintField("myDofuses", myDofuses_, writer);
      }
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class DofusPosition : pb::GeneratedMessageLite<DofusPosition, DofusPosition.Builder> {
          /// <summary>
          /// Default position with both flags false, so it is not initialized.
          /// </summary>
          private static readonly DofusPosition defaultInstance = new DofusPosition().MakeReadOnly();
          /// <summary>
          /// Sorted name table for the parse loop; dofusTradingCard maps to tag 8 and rowIndex to
          /// tag 16.
          /// </summary>
          private static readonly string[] _dofusPositionFieldNames = new string[] { "dofusTradingCard", "rowIndex" };
          /// <summary>
          /// Fields 1 and 2 as varints, aligned with the names above.
          /// </summary>
          private static readonly uint[] _dofusPositionFieldTags = new uint[] { 8, 16 };
          /// <summary>
          /// Separates a set 0 from an absent card value.
          /// </summary>
          private bool hasDofusTradingCard;
          /// <summary>
          /// Unsigned, so it is written and read as uint32 instead of int32.
          /// </summary>
          private uint dofusTradingCard_;
          public const int DofusTradingCardFieldNumber = 1;
          /// <summary>
          /// Separates a set row 0 from an absent row.
          /// </summary>
          private bool hasRowIndex;
          private int rowIndex_;
          public const int RowIndexFieldNumber = 2;
          private DofusPosition() { }
          static DofusPosition() {
            // Reads the outer Descriptor so that class's static constructor runs first.
            object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.Descriptor, null);
          }
          
          public static DofusPosition DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override DofusPosition DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          protected override DofusPosition ThisMessage {
            get { return this; }
          }
          
          /// <summary>
          /// Returns null: unlike the top-level messages, the nested position has no identifier of
          /// its own.
          /// </summary>
          public override string MessageId { get { return null; } }
          
          public bool HasDofusTradingCard {
            get { return hasDofusTradingCard; }
          }
          /// <summary>
          /// Marked not CLS-compliant because the uint type is outside the Common Language
          /// Specification.
          /// </summary>
          [global::System.CLSCompliant(false)]
          public uint DofusTradingCard {
            get { return dofusTradingCard_; }
          }
          
          public bool HasRowIndex {
            get { return hasRowIndex; }
          }
          /// <summary>
          /// 0 when unset; check HasRowIndex.
          /// </summary>
          public int RowIndex {
            get { return rowIndex_; }
          }
          
          /// <summary>
          /// Both fields are required; the enclosing DofusPlacementEvent's IsInitialized relies on
          /// this check for each element.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasDofusTradingCard) return false;
              if (!hasRowIndex) return false;
              return true;
            }
          }
          
          /// <summary>
          /// Writes field 1 as uint32 and field 2 as int32, each only when its flag is set.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _dofusPositionFieldNames;
            if (hasDofusTradingCard) {
              output.WriteUInt32(1, field_names[0], DofusTradingCard);
            }
            if (hasRowIndex) {
              output.WriteInt32(2, field_names[1], RowIndex);
            }
          }
          
          /// <summary>
          /// Tag byte plus varint for each set field. Example: card 300 and row 2 give (1 + 2) + (1
          /// + 1) = 5. A negative row index takes 10 varint bytes.
          /// </summary>
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;

              size = 0;
              if (hasDofusTradingCard) {
                size += pb::CodedOutputStream.ComputeUInt32Size(1, DofusTradingCard);
              }
              if (hasRowIndex) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, RowIndex);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
          /// <summary>
          /// -1 until SerializedSize first runs.
          /// </summary>
          private int memoizedSerializedSize = -1;
          
          /// <summary>
          /// Only set fields add to the hash, in step with Equals.
          /// </summary>
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasDofusTradingCard) hash ^= dofusTradingCard_.GetHashCode();
            if (hasRowIndex) hash ^= rowIndex_.GetHashCode();
            return hash;
          }
          
          /// <summary>
          /// Flags must match, and set values must be equal.
          /// </summary>
          public override bool Equals(object obj) {
            DofusPosition other = obj as DofusPosition;
            if (other == null) return false;
            if (hasDofusTradingCard != other.hasDofusTradingCard || (hasDofusTradingCard && !dofusTradingCard_.Equals(other.dofusTradingCard_))) return false;
            if (hasRowIndex != other.hasRowIndex || (hasRowIndex && !rowIndex_.Equals(other.rowIndex_))) return false;
            return true;
          }
          
          /// <summary>
          /// Passes each flag so unset fields can be told apart when printed.
          /// </summary>
          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("dofusTradingCard", hasDofusTradingCard, dofusTradingCard_, writer);
            PrintField("rowIndex", hasRowIndex, rowIndex_, writer);
          }
          
          /// <summary>
          /// A position can also be parsed on its own; the parent's parse loop reads it through
          /// ReadMessageArray instead.
          /// </summary>
          public static DofusPosition ParseFrom(pb::ByteString data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static DofusPosition ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static DofusPosition ParseFrom(byte[] data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static DofusPosition ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static DofusPosition ParseFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static DofusPosition ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          public static DofusPosition ParseDelimitedFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
          }
          public static DofusPosition ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
          }
          public static DofusPosition ParseFrom(pb::ICodedInputStream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static DofusPosition ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          /// <summary>
          /// No list to freeze; both fields change only through the builder.
          /// </summary>
          private DofusPosition MakeReadOnly() {
            return this;
          }
          
          public static Builder CreateBuilder() { return new Builder(); }
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(DofusPosition prototype) {
            return new Builder(prototype);
          }
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<DofusPosition, Builder> {
            /// <summary>
            /// While true, result is shared and the next write copies it.
            /// </summary>
            private bool resultIsReadOnly;
            /// <summary>
            /// Position being assembled; nested builders passed to the parent's SetMyDofuses or
            /// AddMyDofuses are built at once.
            /// </summary>
            private DofusPosition result;
            public Builder() {
              result = DofusPosition.DefaultInstance;
              resultIsReadOnly = true;
            }
            /// <summary>
            /// Shares cloneFrom until the first write.
            /// </summary>
            internal Builder(DofusPosition cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }
            
            protected override Builder ThisBuilder {
              get { return this; }
            }
            
            /// <summary>
            /// Copy-on-write; the flag is cleared before the merge so the setters called by
            /// MergeFrom write into the new copy and do not copy again.
            /// </summary>
            private DofusPosition PrepareBuilder() {
              if (resultIsReadOnly) {
                DofusPosition original = result;
                result = new DofusPosition();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }
            
            /// <summary>
            /// True only when both fields are set on the current result.
            /// </summary>
            public override bool IsInitialized {
              get {
                return result.IsInitialized;
              }
            }
            
            protected override DofusPosition MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }
            
            /// <summary>
            /// Back to the shared default with both fields unset.
            /// </summary>
            public override Builder Clear() {
              result = DofusPosition.DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }
            
            /// <summary>
            /// Shares a frozen result; copies a writable one.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }
            
            public override DofusPosition DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Types.DofusPosition.DefaultInstance; }
            }
            
            /// <summary>
            /// Does not check the required fields; a position missing them can still be returned
            /// and later fail the parent's IsInitialized.
            /// </summary>
            public override DofusPosition BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }
            
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is DofusPosition) {
                return MergeFrom((DofusPosition) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }
            
            /// <summary>
            /// Each field set in other overwrites the builder's value; unset ones leave it alone.
            /// </summary>
            public override Builder MergeFrom(DofusPosition other) {
              if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Types.DofusPosition.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasDofusTradingCard) {
                DofusTradingCard = other.DofusTradingCard;
              }
              if (other.HasRowIndex) {
                RowIndex = other.RowIndex;
              }
              return this;
            }
            
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            
            /// <summary>
            /// Tag loop with cases 8 and 16; a position parsed inside its parent reads until the
            /// length prefix runs out.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                // Named input: rowIndex is found at index 1 and becomes tag 16.
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_dofusPositionFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _dofusPositionFieldTags[field_ordinal];
                  else {
                    // Unknown names go to ParseUnknownField with tag 0.
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                switch (tag) {
                  case 0: {
                    // An unresolved zero tag is invalid input.
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // End-group tag returns to the enclosing group.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      return this;
                    }
                    // Other tags go to ParseUnknownField.
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    break;
                  }
                  case 8: {
                    // ReadUInt32 fills the field through ref; its bool result becomes the flag.
                    result.hasDofusTradingCard = input.ReadUInt32(ref result.dofusTradingCard_);
                    break;
                  }
                  case 16: {
                    // Row read as int32; its bool result becomes the flag.
                    result.hasRowIndex = input.ReadInt32(ref result.rowIndex_);
                    break;
                  }
                }
              }
              return this;
            }
            
            
            public bool HasDofusTradingCard {
              get { return result.hasDofusTradingCard; }
            }
            /// <summary>
            /// Not CLS-compliant, for the same uint reason as the message property.
            /// </summary>
            [global::System.CLSCompliant(false)]
            public uint DofusTradingCard {
              get { return result.DofusTradingCard; }
              set { SetDofusTradingCard(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetDofusTradingCard(uint value) {
              PrepareBuilder();
              result.hasDofusTradingCard = true;
              result.dofusTradingCard_ = value;
              return this;
            }
            /// <summary>
            /// Back to unset, which makes the position uninitialized.
            /// </summary>
            public Builder ClearDofusTradingCard() {
              PrepareBuilder();
              result.hasDofusTradingCard = false;
              result.dofusTradingCard_ = 0;
              return this;
            }
            
            public bool HasRowIndex {
              get { return result.hasRowIndex; }
            }
            public int RowIndex {
              get { return result.RowIndex; }
              set { SetRowIndex(value); }
            }
            /// <summary>
            /// Stores the row and marks it present; 0 is a valid row.
            /// </summary>
            public Builder SetRowIndex(int value) {
              PrepareBuilder();
              result.hasRowIndex = true;
              result.rowIndex_ = value;
              return this;
            }
            /// <summary>
            /// Back to unset, which makes the position uninitialized.
            /// </summary>
            public Builder ClearRowIndex() {
              PrepareBuilder();
              result.hasRowIndex = false;
              result.rowIndex_ = 0;
              return this;
            }
          }
        }
        
      }
      #endregion
      
      /// <summary>
      /// Parses the event through a fresh builder; nested positions are parsed inside the same
      /// loop.
      /// </summary>
      public static DofusPlacementEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static DofusPlacementEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static DofusPlacementEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static DofusPlacementEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static DofusPlacementEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static DofusPlacementEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Length-prefixed variant for streams that carry several events.
      /// </summary>
      public static DofusPlacementEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static DofusPlacementEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static DofusPlacementEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static DofusPlacementEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezes all three lists; the nested positions themselves are already frozen messages.
      /// </summary>
      private DofusPlacementEvent MakeReadOnly() {
        myDofusesIds_.MakeReadOnly();
        opponentDofusesIds_.MakeReadOnly();
        myDofuses_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(DofusPlacementEvent prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<DofusPlacementEvent, Builder> {
        /// <summary>
        /// While true, the next write copies result and its three lists first.
        /// </summary>
        private bool resultIsReadOnly;
        /// <summary>
        /// Event being assembled.
        /// </summary>
        private DofusPlacementEvent result;
        public Builder() {
          result = DofusPlacementEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares cloneFrom until the first write.
        /// </summary>
        internal Builder(DofusPlacementEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copy-on-write; the flag is cleared first so the merge appends the old lists into the
        /// fresh message without copying again.
        /// </summary>
        private DofusPlacementEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            DofusPlacementEvent original = result;
            result = new DofusPlacementEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// Follows the nested positions' required fields, read from the current result without
        /// copying.
        /// </summary>
        public override bool IsInitialized {
          get {
            return result.IsInitialized;
          }
        }
        
        protected override DofusPlacementEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Back to the shared default with all lists empty.
        /// </summary>
        public override Builder Clear() {
          result = DofusPlacementEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// Shares a frozen result; copies a writable one so the builders never change one list
        /// together.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override DofusPlacementEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes the three lists and returns the result without checking the nested required
        /// fields.
        /// </summary>
        public override DofusPlacementEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is DofusPlacementEvent) {
            return MergeFrom((DofusPlacementEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Each non-empty list of other is appended; nested positions are added by reference, which
        /// is possible because built positions are frozen.
        /// </summary>
        public override Builder MergeFrom(DofusPlacementEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.myDofusesIds_.Count != 0) {
            result.myDofusesIds_.Add(other.myDofusesIds_);
          }
          if (other.opponentDofusesIds_.Count != 0) {
            result.opponentDofusesIds_.Add(other.opponentDofusesIds_);
          }
          if (other.myDofuses_.Count != 0) {
            result.myDofuses_.Add(other.myDofuses_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Tag loop with three list fields, one of them of nested messages.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Named input: myDofusesIds is found at index 1 and becomes tag 8.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_dofusPlacementEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _dofusPlacementEventFieldTags[field_ordinal];
              else {
                // Unknown names go to ParseUnknownField with tag 0.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // An unresolved zero tag is invalid input.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // End-group tag returns to the enclosing group.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Other tags go to ParseUnknownField.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Field 1 in unpacked (8) or packed (10) form.
              case 8:
              case 10: {
                input.ReadInt32Array(tag, field_name, result.myDofusesIds_);
                break;
              }
              // Field 2 in unpacked (16) or packed (18) form.
              case 16:
              case 18: {
                input.ReadInt32Array(tag, field_name, result.opponentDofusesIds_);
                break;
              }
              // Only the length-delimited form exists for a message field; each tag 26 yields one
              // DofusPosition, parsed with the default instance as template and the same registry,
              // and appended to the list.
              case 26: {
                input.ReadMessageArray(tag, field_name, result.myDofuses_, global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Types.DofusPosition.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          return this;
        }
        
        
        /// <summary>
        /// Live field 1 list of the writable copy.
        /// </summary>
        public pbc::IPopsicleList<int> MyDofusesIdsList {
          get { return PrepareBuilder().myDofusesIds_; }
        }
        public int MyDofusesIdsCount {
          get { return result.MyDofusesIdsCount; }
        }
        public int GetMyDofusesIds(int index) {
          return result.GetMyDofusesIds(index);
        }
        /// <summary>
        /// Overwrites an existing field 1 element.
        /// </summary>
        public Builder SetMyDofusesIds(int index, int value) {
          PrepareBuilder();
          result.myDofusesIds_[index] = value;
          return this;
        }
        public Builder AddMyDofusesIds(int value) {
          PrepareBuilder();
          result.myDofusesIds_.Add(value);
          return this;
        }
        public Builder AddRangeMyDofusesIds(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.myDofusesIds_.Add(values);
          return this;
        }
        public Builder ClearMyDofusesIds() {
          PrepareBuilder();
          result.myDofusesIds_.Clear();
          return this;
        }
        
        /// <summary>
        /// Live field 2 list of the writable copy.
        /// </summary>
        public pbc::IPopsicleList<int> OpponentDofusesIdsList {
          get { return PrepareBuilder().opponentDofusesIds_; }
        }
        public int OpponentDofusesIdsCount {
          get { return result.OpponentDofusesIdsCount; }
        }
        public int GetOpponentDofusesIds(int index) {
          return result.GetOpponentDofusesIds(index);
        }
        /// <summary>
        /// Overwrites an existing field 2 element.
        /// </summary>
        public Builder SetOpponentDofusesIds(int index, int value) {
          PrepareBuilder();
          result.opponentDofusesIds_[index] = value;
          return this;
        }
        public Builder AddOpponentDofusesIds(int value) {
          PrepareBuilder();
          result.opponentDofusesIds_.Add(value);
          return this;
        }
        public Builder AddRangeOpponentDofusesIds(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.opponentDofusesIds_.Add(values);
          return this;
        }
        public Builder ClearOpponentDofusesIds() {
          PrepareBuilder();
          result.opponentDofusesIds_.Clear();
          return this;
        }
        
        /// <summary>
        /// Live list of nested positions in the writable copy; getting it makes the builder
        /// writable.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Types.DofusPosition> MyDofusesList {
          get { return PrepareBuilder().myDofuses_; }
        }
        public int MyDofusesCount {
          get { return result.MyDofusesCount; }
        }
        public global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Types.DofusPosition GetMyDofuses(int index) {
          return result.GetMyDofuses(index);
        }
        /// <summary>
        /// Checks for null before PrepareBuilder, so a null argument throws and leaves the builder
        /// as it was.
        /// </summary>
        public Builder SetMyDofuses(int index, global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Types.DofusPosition value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.myDofuses_[index] = value;
          return this;
        }
        /// <summary>
        /// The nested builder is built at once, so later changes to that builder do not reach this
        /// list.
        /// </summary>
        public Builder SetMyDofuses(int index, global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Types.DofusPosition.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.myDofuses_[index] = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Null is rejected before any copy is made; otherwise the position is appended.
        /// </summary>
        public Builder AddMyDofuses(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Types.DofusPosition value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.myDofuses_.Add(value);
          return this;
        }
        /// <summary>
        /// Builds the nested builder immediately and appends the frozen result.
        /// </summary>
        public Builder AddMyDofuses(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Types.DofusPosition.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.myDofuses_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends the positions in enumeration order after the existing ones.
        /// </summary>
        public Builder AddRangeMyDofuses(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Types.DofusPosition> values) {
          PrepareBuilder();
          result.myDofuses_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the list of nested positions in the private copy only.
        /// </summary>
        public Builder ClearMyDofuses() {
          PrepareBuilder();
          result.myDofuses_.Clear();
          return this;
        }
      }
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
