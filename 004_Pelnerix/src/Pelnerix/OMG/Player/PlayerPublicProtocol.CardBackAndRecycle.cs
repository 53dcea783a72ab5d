/*
 * Defines protocol-buffer lite message types for three player commands: one carrying a trading
 * card id, one carrying a selected card back, and one with no fields. Each message pairs with a
 * nested Builder. The static ParseFrom and ParseDelimitedFrom overloads create a builder, merge
 * the input into it and finish with BuildParsed. A builder starts out pointing at the shared
 * default instance and copies into a fresh message only on its first write, in PrepareBuilder, so
 * reads and untouched builds allocate nothing. BuildPartial marks the result as shared again, so
 * later setter calls copy it instead of altering a message already handed out.
 */
using pb = global::Google.ProtocolBuffers;

namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class SellCardCmd : pb::GeneratedMessageLite<SellCardCmd, SellCardCmd.Builder> {
      /// <summary>
      /// Reads a varint length prefix and then exactly that many bytes as one message, so several
      /// messages can be read one after another from the same stream.
      /// </summary>
      public static SellCardCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }

      /// <summary>
      /// Uses an empty extension registry by way of the builder's single-argument MergeFrom.
      /// </summary>
      public static SellCardCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SellCardCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }

      /// <summary>
      /// Returns the same instance unchanged; whether a message may still be written to is tracked
      /// only by the builder's resultIsReadOnly flag.
      /// </summary>
      private SellCardCmd MakeReadOnly() {
        return this;
      }

      /// <summary>Construct a builder for SellCardCmd</summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(SellCardCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCode()]
      public sealed class Builder : pb::GeneratedBuilderLite<SellCardCmd, Builder> {
        /// <summary>
        /// True while result may be shared with other code (the default instance, a prototype or an
        /// already built message); any write must copy it first.
        /// </summary>
        bool resultIsReadOnly;
        SellCardCmd result;

        /// <summary>
        /// No message is allocated here; the first setter or merge triggers the copy in
        /// PrepareBuilder.
        /// </summary>
        public Builder() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.SellCardCmd.DefaultInstance;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Shares the prototype instead of copying it, so ToBuilder is cheap until something is
        /// written.
        /// </summary>
        internal Builder(SellCardCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// Copy-on-write step called at the start of every mutating method. It swaps in a fresh
        /// message and clears the read-only flag before merging the old contents back in. The flag
        /// must be cleared first, because MergeFrom calls PrepareBuilder again and would otherwise
        /// recurse.
        /// </summary>
        private SellCardCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            SellCardCmd original = result;
            result = new SellCardCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override SellCardCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Drops any pending changes by pointing back at the shared default, so no field is reset
        /// one by one.
        /// </summary>
        public override Builder Clear() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.SellCardCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result can be shared by both builders. A writable one must be copied,
        /// otherwise the two builders would mutate the same message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override SellCardCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.SellCardCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Hands out result and flags it read-only, so a setter called later on this builder copies
        /// it first and the returned message stays as it was.
        /// </summary>
        public override SellCardCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Messages of another type fall through to the base class merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SellCardCmd) {
            return MergeFrom((SellCardCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Returns at once when other is the default instance, since it has no field set. Only
        /// fields whose Has flag is set overwrite the builder; unset fields in other leave the
        /// current values as they are.
        /// </summary>
        public override Builder MergeFrom(SellCardCmd other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.SellCardCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasTradingCardId) {
            TradingCardId = other.TradingCardId;
          }
          return this;
        }

        /// <summary>
        /// Merges without extensions by passing an empty registry.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        /// <summary>
        /// Reads tags until ReadTag reports the end of input, merging each known field into result.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a field name comes from input that identifies fields by name. The
            // name is mapped to its numeric tag, and unknown names are handed to ParseUnknownField
            // and skipped.
            if(tag == 0 && field_name != null) {
              // Binary search only works because the field-name array is kept in ordinal sort
              // order.
              int field_ordinal = global::System.Array.BinarySearch(_sellCardCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _sellCardCmdFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A zero tag with no name cannot start a valid field, so parsing stops with an
                // error.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is embedded as a group, so control
                // returns to the caller before the rest of the stream is read.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 8 is field number 1 shifted left by three bits with wire type 0 (varint): 1 <<
              // 3 | 0 = 8.
              case 8: {
                // ReadUInt32 writes into the field by ref and returns whether a value was read,
                // which becomes the Has flag.
                result.hasTradingCardId = input.ReadUInt32(ref result.tradingCardId_);
                break;
              }
            }
          }
          return this;
        }
        
        
        public bool HasTradingCardId {
          get { return result.hasTradingCardId; }
        }
        /// <summary>
        /// CLSCompliant(false) is needed because uint is not a CLS-compliant type.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public uint TradingCardId {
          get { return result.TradingCardId; }
          set { SetTradingCardId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetTradingCardId(uint value) {
          PrepareBuilder();
          result.hasTradingCardId = true;
          result.tradingCardId_ = value;
          return this;
        }
        /// <summary>
        /// Resets both the presence flag and the value, so HasTradingCardId reads false and
        /// TradingCardId reads 0 afterward.
        /// </summary>
        public Builder ClearTradingCardId() {
          PrepareBuilder();
          result.hasTradingCardId = false;
          result.tradingCardId_ = 0U;
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public sealed class SelectCardBackCmd : pb::GeneratedMessageLite<SelectCardBackCmd, SelectCardBackCmd.Builder> {
      private SelectCardBackCmd() { }
      /// <summary>
      /// One shared, field-free instance backs DefaultInstance and every new builder until its
      /// first write.
      /// </summary>
      private static readonly SelectCardBackCmd defaultInstance = new SelectCardBackCmd().MakeReadOnly();
      /// <summary>
      /// Field names must stay in ordinal sort order for the binary search in MergeFrom, and
      /// position i must match position i of the tag array.
      /// </summary>
      private static readonly string[] _selectCardBackCmdFieldNames = new string[] { "selectedCardBack" };
      /// <summary>
      /// Tag 8 encodes field 1 as a varint (1 &lt;&lt; 3 | 0).
      /// </summary>
      private static readonly uint[] _selectCardBackCmdFieldTags = new uint[] { 8 };
      public const string _messageId = "1a268177-428c-3157-bf81-6aa8857a3855";
      public const int SelectedCardBackFieldNumber = 1;
      private bool hasSelectedCardBack;
      private uint selectedCardBack_;
      
      /// <summary>
      /// Reading Descriptor forces the outer PlayerPublicProtocol class to finish its static setup
      /// before this type is used; the comparison result is thrown away.
      /// </summary>
      static SelectCardBackCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      public static SelectCardBackCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override SelectCardBackCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override SelectCardBackCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasSelectedCardBack {
        get { return hasSelectedCardBack; }
      }
      [global::System.CLSCompliant(false)]
      public uint SelectedCardBack {
        get { return selectedCardBack_; }
      }
      
      /// <summary>
      /// The message counts as complete only once selectedCardBack has been set, even if it was set
      /// to 0.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasSelectedCardBack) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Computing SerializedSize first fills its memo before writing. A field is written only when
      /// its Has flag is set, so an explicit 0 is still written.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _selectCardBackCmdFieldNames;
        if (hasSelectedCardBack) {
          output.WriteUInt32(1, field_names[0], SelectedCardBack);
        }
      }
      
      /// <summary>
      /// -1 means not computed yet. Since a built message is not changed by its builder afterward,
      /// the cached size stays valid.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasSelectedCardBack) {
            // Tag byte plus varint value: a value of 300 takes 1 + 2 = 3 bytes, and a value of 0
            // takes 1 + 1 = 2.
            size += pb::CodedOutputStream.ComputeUInt32Size(1, SelectedCardBack);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// Starts from the type's hash and mixes in the value only when it is set, matching the rules
      /// used by Equals.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasSelectedCardBack) hash ^= selectedCardBack_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        SelectCardBackCmd other = obj as SelectCardBackCmd;
        if (other == null) return false;
        // Two messages are equal when their presence flags match and, if both are set, their
        // values match; values of unset fields are ignored.
        if (hasSelectedCardBack != other.hasSelectedCardBack || hasSelectedCardBack && !selectedCardBack_.Equals(other.selectedCardBack_)) return false;
        return true;
      }
      
      /// <summary>
      /// Writes the field by name for text output; the presence flag is passed along with the
      /// value.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("selectedCardBack", hasSelectedCardBack, selectedCardBack_, writer);
      }

      /// <summary>
      /// Each overload builds through BuildParsed, which checks IsInitialized, so a
      /// SelectCardBackCmd with no field 1 does not parse as complete.
      /// </summary>
      public static SelectCardBackCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SelectCardBackCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SelectCardBackCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SelectCardBackCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SelectCardBackCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SelectCardBackCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix and then that many bytes as one message.
      /// </summary>
      public static SelectCardBackCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static SelectCardBackCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static SelectCardBackCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SelectCardBackCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      
      /// <summary>
      /// Returns the same instance; whether it may be written to is tracked only by the builder's
      /// read-only flag.
      /// </summary>
      private SelectCardBackCmd MakeReadOnly() {
        return this;
      }
      
      /// <summary>Construct a builder for SelectCardBackCmd</summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(SelectCardBackCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCode()]
      public sealed class Builder : pb::GeneratedBuilderLite<SelectCardBackCmd, Builder> {
        bool resultIsReadOnly;
        SelectCardBackCmd result;
        
        public Builder() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.SelectCardBackCmd.DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(SelectCardBackCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// The read-only flag is cleared before MergeFrom(original), because that merge calls
        /// PrepareBuilder again and would otherwise recurse.
        /// </summary>
        private SelectCardBackCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            SelectCardBackCmd original = result;
            result = new SelectCardBackCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override SelectCardBackCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.SelectCardBackCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A writable result is copied into the new builder so the two builders never write to the
        /// same message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override SelectCardBackCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.SelectCardBackCmd.DefaultInstance; }
        }

        /// <summary>
        /// Marks result read-only before returning it, so a later SetSelectedCardBack on this
        /// builder copies first and the returned message stays as it was.
        /// </summary>
        public override SelectCardBackCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SelectCardBackCmd) {
            return MergeFrom((SelectCardBackCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Skips the default instance, and copies selectedCardBack only when other has it set.
        /// </summary>
        public override Builder MergeFrom(SelectCardBackCmd other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.SelectCardBackCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasSelectedCardBack) {
            SelectedCardBack = other.SelectedCardBack;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A named field is mapped to its tag by binary search over the sorted name array;
            // unmatched names go to ParseUnknownField.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_selectCardBackCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _selectCardBackCmdFieldTags[field_ordinal];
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
              // Tag 8 is field 1 with varint wire type (1 << 3 | 0).
              case 8: {
                // The bool returned by ReadUInt32 becomes the presence flag, and the value is
                // written straight into the field by ref.
                result.hasSelectedCardBack = input.ReadUInt32(ref result.selectedCardBack_);
                break;
              }
            }
          }
          return this;
        }
        
        
        public bool HasSelectedCardBack {
          get { return result.hasSelectedCardBack; }
        }
        [global::System.CLSCompliant(false)]
        public uint SelectedCardBack {
          get { return result.SelectedCardBack; }
          set { SetSelectedCardBack(value); }
        }
        /// <summary>
        /// Any value, including 0, marks the field as present, which is what IsInitialized checks.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public Builder SetSelectedCardBack(uint value) {
          PrepareBuilder();
          result.hasSelectedCardBack = true;
          result.selectedCardBack_ = value;
          return this;
        }
        /// <summary>
        /// Clearing makes IsInitialized false again until a new value is set.
        /// </summary>
        public Builder ClearSelectedCardBack() {
          PrepareBuilder();
          result.hasSelectedCardBack = false;
          result.selectedCardBack_ = 0U;
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public sealed partial class AutoRecycleCmd : pb::GeneratedMessageLite<AutoRecycleCmd, AutoRecycleCmd.Builder> {
      /// <summary>
      /// Has no fields, so it carries meaning only through its type and MessageId.
      /// </summary>
      private AutoRecycleCmd() { }
      private static readonly AutoRecycleCmd defaultInstance = new AutoRecycleCmd().MakeReadOnly();
      /// <summary>
      /// Both arrays are empty, so any field name met while parsing is treated as unknown.
      /// </summary>
      private static readonly string[] _autoRecycleCmdFieldNames = new string[] {  };
      private static readonly uint[] _autoRecycleCmdFieldTags = new uint[] {  };
      public const string _messageId = "83918faa-cf74-49ab-ad76-c9927bcbe13b";
      
      /// <summary>
      /// Touching Descriptor makes sure the outer class's static setup has run before this type is
      /// used.
      /// </summary>
      static AutoRecycleCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      public static AutoRecycleCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override AutoRecycleCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override AutoRecycleCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      /// <summary>
      /// With no required fields, every instance is complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Calls SerializedSize only to fill its memo; nothing is written because there are no
      /// fields.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// The size is always 0 bytes, so a serialized AutoRecycleCmd is an empty byte sequence.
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
      /// Depends only on the type, so every instance hashes the same, which matches Equals.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Any two AutoRecycleCmd instances are equal, since there are no fields to compare.
      /// </summary>
      public override bool Equals(object obj) {
        AutoRecycleCmd other = obj as AutoRecycleCmd;
        if (other == null) return false;
        return true;
      }
      
      /// <summary>
      /// Prints nothing, because the message has no fields.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      /// <summary>
      /// Every byte of input is either skipped or passed to ParseUnknownField, since no field is
      /// known; the result always reports IsInitialized as true.
      /// </summary>
      public static AutoRecycleCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static AutoRecycleCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static AutoRecycleCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static AutoRecycleCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static AutoRecycleCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static AutoRecycleCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static AutoRecycleCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static AutoRecycleCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static AutoRecycleCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static AutoRecycleCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      
      /// <summary>
      /// Returns the same instance unchanged.
      /// </summary>
      private AutoRecycleCmd MakeReadOnly() {
        return this;
      }
      
      /// <summary>Construct a builder for AutoRecycleCmd</summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(AutoRecycleCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCode()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<AutoRecycleCmd, Builder> {
        bool resultIsReadOnly;
        AutoRecycleCmd result;
        
        /// <summary>
        /// Starts out sharing the default instance; with no fields, nothing ever needs to be copied
        /// into it.
        /// </summary>
        public Builder() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.AutoRecycleCmd.DefaultInstance;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Shares the prototype as read-only rather than copying it.
        /// </summary>
        internal Builder(AutoRecycleCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
      }
    }

    #endregion
  }
}
