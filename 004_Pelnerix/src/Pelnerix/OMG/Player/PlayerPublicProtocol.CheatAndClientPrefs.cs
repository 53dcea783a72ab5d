/*
 * Defines three player command messages on the protocol-buffers lite runtime. AutoRecycleCmd's
 * builder here merges and parses no fields, CheatingAddCardToCollectionCmd carries one unsigned
 * card id, and UpdateClientPrefsCmd carries one string. Each message is produced by its nested
 * Builder, which shares a read-only instance until the first change and then copies it. Parsing
 * runs from the static ParseFrom overloads into a fresh builder's MergeFrom(ICodedInputStream),
 * which maps each wire tag or field name to a field and passes anything else to the unknown-field
 * handler. Writing runs through WriteTo and a cached SerializedSize, and both populated messages
 * track presence with a flag separate from the value.
 */
using pb = global::Google.ProtocolBuffers;

namespace Pelnerix.OMG.Player
{
  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class AutoRecycleCmd : Google.ProtocolBuffers.GeneratedMessageLite<AutoRecycleCmd, AutoRecycleCmd.Builder> {
      public sealed partial class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<AutoRecycleCmd, Builder> {
        
        /// <summary>
        /// Copy-on-write step: while result is shared and read-only, a fresh instance replaces it
        /// and the old contents are merged in. The flag is cleared before MergeFrom because
        /// MergeFrom calls PrepareBuilder itself, and would otherwise recurse without end.
        /// </summary>
        private PlayerPublicProtocol.AutoRecycleCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerPublicProtocol.AutoRecycleCmd original = result;
            result = new PlayerPublicProtocol.AutoRecycleCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Any access through this property first makes result writable, so the shared read-only
        /// instance is never written through it.
        /// </summary>
        protected override PlayerPublicProtocol.AutoRecycleCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops all state by pointing back at the shared default instance; nothing is copied until
        /// the next change.
        /// </summary>
        public override Builder Clear() {
          result = PlayerPublicProtocol.AutoRecycleCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by both builders, because each copies before writing. A
        /// writable result is merged into a new builder instead, so later changes on one builder do
        /// not show on the other.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        
        public override PlayerPublicProtocol.AutoRecycleCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.AutoRecycleCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks the result read-only and hands it out while keeping the reference. A later change
        /// on this builder copies first, so the returned message stays as it was. Repeated calls
        /// with no change in between return the same instance.
        /// </summary>
        public override PlayerPublicProtocol.AutoRecycleCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Dispatches on runtime type: a message of this type takes the typed merge below, and any
        /// other message goes to the base class.
        /// </summary>
        public override Builder MergeFrom(Google.ProtocolBuffers.IMessageLite other) {
          if (other is PlayerPublicProtocol.AutoRecycleCmd) {
            return MergeFrom((PlayerPublicProtocol.AutoRecycleCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Merging the default instance returns at once without forcing a copy. Otherwise only the
        /// copy-on-write step runs, since this builder merges no fields.
        /// </summary>
        public override Builder MergeFrom(AutoRecycleCmd other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.AutoRecycleCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until ReadTag reports the end of input. A field name that arrives with tag 0
        /// is mapped to a tag through the name table, and unknown names go to ParseUnknownField. A
        /// bare tag 0 throws, and an end-group tag returns so that an enclosing group reader can go
        /// on. Because there are no field cases, every other tag is passed to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // Array.BinarySearch with an ordinal comparer only works if the name table is kept
              // in ordinal sort order.
              int field_ordinal = global::System.Array.BinarySearch(_autoRecycleCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _autoRecycleCmdFieldTags[field_ordinal];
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
            }
          }
          
          return this;
        }
      }
    }

    /// <summary>
    /// Command message holding a single unsigned card id as field 1, with a presence flag and a
    /// cached serialized size.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CheatingAddCardToCollectionCmd : Google.ProtocolBuffers.GeneratedMessageLite<CheatingAddCardToCollectionCmd, CheatingAddCardToCollectionCmd.Builder> {
      /// <summary>
      /// Shared empty instance: every builder starts from it, Clear returns to it, and the typed
      /// MergeFrom skips it.
      /// </summary>
      private static readonly CheatingAddCardToCollectionCmd defaultInstance = new CheatingAddCardToCollectionCmd().MakeReadOnly();
      /// <summary>
      /// Parallel tables, where the name at index i maps to the tag at index i. Tag 8 is field 1
      /// with wire type 0 (varint): (1 &lt;&lt; 3) | 0 = 8. Names must stay in ordinal order for
      /// the binary search in MergeFrom.
      /// </summary>
      private static readonly string[] _cheatingAddCardToCollectionCmdFieldNames = new string[] { "tradingCardId" };
      private static readonly uint[] _cheatingAddCardToCollectionCmdFieldTags = new uint[] { 8 };
      
      /// <summary>
      /// Fixed identifier string returned by MessageId; it is the same for every instance of this
      /// type.
      /// </summary>
      public const string _messageId = "f73de070-44ed-4c61-8543-4cc539927135";
      
      /// <summary>
      /// Private, so instances come only from the default instance and from builders.
      /// </summary>
      private CheatingAddCardToCollectionCmd() { }
      
      public static CheatingAddCardToCollectionCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override CheatingAddCardToCollectionCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override CheatingAddCardToCollectionCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// Presence lives in hasTradingCardId, apart from the value. An explicit 0 therefore counts
      /// as set and is written, while an unset field also reads as 0 but is skipped.
      /// </summary>
      public const int TradingCardIdFieldNumber = 1;
      private bool hasTradingCardId;
      private uint tradingCardId_;
      public bool HasTradingCardId {
        get { return hasTradingCardId; }
      }
      [global::System.CLSCompliant(false)]
      public uint TradingCardId {
        get { return tradingCardId_; }
      }
      
      /// <summary>
      /// The card id acts as a required field: a message without it reports not initialized, and
      /// the builder's IsInitialized passes this through.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasTradingCardId) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes field 1 only when present. Reading SerializedSize first fills the cached size.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _cheatingAddCardToCollectionCmdFieldNames;
        if (hasTradingCardId) {
          output.WriteUInt32(1, field_names[0], TradingCardId);
        }
      }
      
      /// <summary>
      /// -1 means not yet computed, because 0 is a valid size for a message with nothing set.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Computed once, then cached. For example, TradingCardId = 5 costs 1 tag byte + 1 varint
      /// byte = 2. TradingCardId = 300 needs 2 varint bytes, so the size is 3.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasTradingCardId) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, TradingCardId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Starts from the type's hash so that other message types with equal contents tend to
      /// differ. The id is mixed in only when present.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasTradingCardId) hash ^= tradingCardId_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Equal only for the same type with the same presence flag and, when present, the same id.
      /// The stored value of an unset field is ignored.
      /// </summary>
      public override bool Equals(object obj) {
        CheatingAddCardToCollectionCmd other = obj as CheatingAddCardToCollectionCmd;
        if ((object) other == null) return false;
        if (hasTradingCardId != other.hasTradingCardId || (hasTradingCardId && !tradingCardId_.Equals(other.tradingCardId_))) return false;
        return true;
      }
      
      /// <summary>
      /// Passes the presence flag along with the value, so the printer can tell an unset field from
      /// an explicit 0.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("tradingCardId", hasTradingCardId, tradingCardId_, writer);
      }
      
      /// <summary>
      /// Every ParseFrom overload creates a fresh builder, merges the input and ends with
      /// BuildParsed. The delimited forms read a length prefix first and consume only that many
      /// bytes.
      /// </summary>
      public static CheatingAddCardToCollectionCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance. Read-only status is tracked by the builder's flag, not by the
      /// message.
      /// </summary>
      private CheatingAddCardToCollectionCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this message until its first change, so ToBuilder itself copies
      /// nothing.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CheatingAddCardToCollectionCmd prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Builds CheatingAddCardToCollectionCmd instances with copy-on-write over a shared read-only
      /// message.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<CheatingAddCardToCollectionCmd, Builder> {
        /// <summary>
        /// True while result is shared (the default, a prototype, or a message already handed out
        /// by BuildPartial), meaning it must be copied before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayerPublicProtocol.CheatingAddCardToCollectionCmd result;
        
        public Builder() {
          result = PlayerPublicProtocol.CheatingAddCardToCollectionCmd.DefaultInstance;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Shares the prototype without copying; the first setter or merge copies it through
        /// PrepareBuilder.
        /// </summary>
        internal Builder(PlayerPublicProtocol.CheatingAddCardToCollectionCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// The flag is cleared before MergeFrom so that the nested PrepareBuilder call returns at
        /// once. If the old result was the default instance, MergeFrom returns immediately and a
        /// blank instance remains.
        /// </summary>
        private PlayerPublicProtocol.CheatingAddCardToCollectionCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerPublicProtocol.CheatingAddCardToCollectionCmd original = result;
            result = new PlayerPublicProtocol.CheatingAddCardToCollectionCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override PlayerPublicProtocol.CheatingAddCardToCollectionCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = PlayerPublicProtocol.CheatingAddCardToCollectionCmd.DefaultInstance;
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

        
        public override PlayerPublicProtocol.CheatingAddCardToCollectionCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.CheatingAddCardToCollectionCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Once this returns, the builder treats result as shared again, so the next setter copies
        /// instead of altering the message just returned.
        /// </summary>
        public override PlayerPublicProtocol.CheatingAddCardToCollectionCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(Google.ProtocolBuffers.IMessageLite other) {
          if (other is PlayerPublicProtocol.CheatingAddCardToCollectionCmd) {
            return MergeFrom((PlayerPublicProtocol.CheatingAddCardToCollectionCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies the card id only when the other message has it set, so a merge never clears a
        /// value already in this builder. The default instance is skipped without forcing a copy.
        /// </summary>
        public override Builder MergeFrom(CheatingAddCardToCollectionCmd other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.CheatingAddCardToCollectionCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasTradingCardId) {
            TradingCardId = other.TradingCardId;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same tag loop as in the builder above, with one field case. For example, the bytes 08 05
        /// read tag 8, and case 8 turns them into TradingCardId = 5 with its flag set. Tag 16
        /// (field 2) would go to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_cheatingAddCardToCollectionCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _cheatingAddCardToCollectionCmdFieldTags[field_ordinal];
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
                // ReadUInt32 writes straight into result through ref and returns whether it read a
                // value, which becomes the presence flag. A second field-1 entry overwrites the
                // first.
                result.hasTradingCardId = input.ReadUInt32(ref result.tradingCardId_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        /// <summary>
        /// Reads result directly, without PrepareBuilder, so checking presence or the value never
        /// triggers a copy.
        /// </summary>
        public bool HasTradingCardId {
          get { return result.hasTradingCardId; }
        }
        [global::System.CLSCompliant(false)]
        public uint TradingCardId {
          get { return result.TradingCardId; }
          set { SetTradingCardId(value); }
        }
        /// <summary>
        /// Copies the shared message first if needed, then stores the value and marks it present.
        /// It returns this for chaining.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public Builder SetTradingCardId(uint value) {
          PrepareBuilder();
          result.hasTradingCardId = true;
          result.tradingCardId_ = value;
          return this;
        }
        /// <summary>
        /// Resets to 0 and marks the field absent, so it is neither written nor counted in
        /// SerializedSize.
        /// </summary>
        public Builder ClearTradingCardId() {
          PrepareBuilder();
          result.hasTradingCardId = false;
          result.tradingCardId_ = 0;
          return this;
        }
      }
      /// <summary>
      /// Reading the outer class's Descriptor runs its static initializer before this type is used;
      /// the comparison result is discarded.
      /// </summary>
      static CheatingAddCardToCollectionCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class UpdateClientPrefsCmd : Google.ProtocolBuffers.GeneratedMessageLite<UpdateClientPrefsCmd, UpdateClientPrefsCmd.Builder> {
      /// <summary>
      /// Shared empty instance for the prefs command; builders start from it, Clear returns to it,
      /// and the typed MergeFrom skips it.
      /// </summary>
      private static readonly UpdateClientPrefsCmd defaultInstance = new UpdateClientPrefsCmd().MakeReadOnly();
      /// <summary>
      /// Tag 10 is field 1 with wire type 2 (length-delimited): (1 &lt;&lt; 3) | 2 = 10.
      /// </summary>
      private static readonly string[] _updateClientPrefsCmdFieldNames = new string[] { "serializedPrefs" };
      private static readonly uint[] _updateClientPrefsCmdFieldTags = new uint[] { 10 };
      
      /// <summary>
      /// Fixed identifier string returned by MessageId for every instance of this type.
      /// </summary>
      public const string _messageId = "50e4943c-ff54-4ba2-a9a0-1efe9c993803";
      
      private UpdateClientPrefsCmd() { }
      
      public static UpdateClientPrefsCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override UpdateClientPrefsCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override UpdateClientPrefsCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// The value starts as "" rather than null, and presence comes from hasSerializedPrefs. An
      /// explicitly set empty string is therefore still written and still satisfies IsInitialized.
      /// </summary>
      public const int SerializedPrefsFieldNumber = 1;
      private bool hasSerializedPrefs;
      private string serializedPrefs_ = "";
      public bool HasSerializedPrefs {
        get { return hasSerializedPrefs; }
      }
      public string SerializedPrefs {
        get { return serializedPrefs_; }
      }
      
      /// <summary>
      /// The prefs string acts as a required field: without it the message reports not initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasSerializedPrefs) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes field 1 only when present. Reading SerializedSize first fills the cache.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _updateClientPrefsCmdFieldNames;
        if (hasSerializedPrefs) {
          output.WriteString(1, field_names[0], SerializedPrefs);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Cached after the first read. For example, "abc" costs 1 tag byte + 1 length byte + 3 UTF-8
      /// bytes = 5.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasSerializedPrefs) {
            size += pb::CodedOutputStream.ComputeStringSize(1, SerializedPrefs);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Type hash, with the string's hash mixed in only when the field is present.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasSerializedPrefs) hash ^= serializedPrefs_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Compares presence first, then the string contents, only when both are set.
      /// </summary>
      public override bool Equals(object obj) {
        UpdateClientPrefsCmd other = obj as UpdateClientPrefsCmd;
        if ((object) other == null) return false;
        if (hasSerializedPrefs != other.hasSerializedPrefs || (hasSerializedPrefs && !serializedPrefs_.Equals(other.serializedPrefs_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("serializedPrefs", hasSerializedPrefs, serializedPrefs_, writer);
      }
      
      /// <summary>
      /// Each overload creates a fresh builder, merges and calls BuildParsed. The delimited forms
      /// read a length prefix first.
      /// </summary>
      public static UpdateClientPrefsCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance; read-only status is held by the builder's flag.
      /// </summary>
      private UpdateClientPrefsCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(UpdateClientPrefsCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<UpdateClientPrefsCmd, Builder> {
        /// <summary>
        /// True while result is shared and must be copied before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayerPublicProtocol.UpdateClientPrefsCmd result;
        
        public Builder() {
          result = PlayerPublicProtocol.UpdateClientPrefsCmd.DefaultInstance;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Shares the prototype; nothing is copied until the first change.
        /// </summary>
        internal Builder(PlayerPublicProtocol.UpdateClientPrefsCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// The flag is cleared before MergeFrom so that the nested PrepareBuilder call does not
        /// recurse.
        /// </summary>
        private PlayerPublicProtocol.UpdateClientPrefsCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerPublicProtocol.UpdateClientPrefsCmd original = result;
            result = new PlayerPublicProtocol.UpdateClientPrefsCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        protected override UpdateClientPrefsCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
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
        public override UpdateClientPrefsCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.UpdateClientPrefsCmd.DefaultInstance; }
        }
        /// <summary>
        /// After this, the next change on the builder copies first, so the returned message is not
        /// altered.
        /// </summary>
        public override UpdateClientPrefsCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is UpdateClientPrefsCmd) {
            return MergeFrom((UpdateClientPrefsCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        /// <summary>
        /// Copies the string only when the other message has it set, so an absent field never
        /// clears this builder's value.
        /// </summary>
        public override Builder MergeFrom(UpdateClientPrefsCmd other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.UpdateClientPrefsCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasSerializedPrefs) {
            SerializedPrefs = other.SerializedPrefs;
          }
          return this;
        }
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        /// <summary>
        /// Same tag loop as above. For example, the bytes 0A 03 61 62 63 read tag 10 and a length
        /// of 3, and case 10 stores "abc" with its flag set.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_updateClientPrefsCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _updateClientPrefsCmdFieldTags[field_ordinal];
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
              case 10: {
                // ReadString fills the field through ref and returns whether it read a value,
                // which becomes the presence flag. A repeated field-1 entry replaces the earlier
                // string.
                result.hasSerializedPrefs = input.ReadString(ref result.serializedPrefs_);
                break;
              }
            }
          }

          return this;
        }
        public bool HasSerializedPrefs {
          get { return result.hasSerializedPrefs; }
        }
        public string SerializedPrefs {
          get { return result.SerializedPrefs; }
          set { SetSerializedPrefs(value); }
        }
        /// <summary>
        /// The null check runs before PrepareBuilder, so a null argument throws without copying or
        /// changing the builder. An empty string is accepted and marks the field present.
        /// </summary>
        public Builder SetSerializedPrefs(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasSerializedPrefs = true;
          result.serializedPrefs_ = value;
          return this;
        }
        /// <summary>
        /// Restores "" and marks the field absent, so it is no longer written and IsInitialized
        /// turns false.
        /// </summary>
        public Builder ClearSerializedPrefs() {
          PrepareBuilder();
          result.hasSerializedPrefs = false;
          result.serializedPrefs_ = "";
          return this;
        }
      }
      /// <summary>
      /// Reading the outer Descriptor runs its static initializer before this type is used; the
      /// result is discarded.
      /// </summary>
      static UpdateClientPrefsCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }

    #endregion
    
  }
  
}
