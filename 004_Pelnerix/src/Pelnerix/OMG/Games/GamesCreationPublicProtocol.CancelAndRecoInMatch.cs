/*
 * Defines three protocol-buffer lite messages with their builders, plus list helpers for the
 * custom slots of a friendly-deck builder. CancelGameCreationCmd and RecoInMatchCmd carry no
 * fields, so they serialize to zero bytes and any two instances of the same type are equal.
 * RecoInMatchSoftCmd carries one int32 under field number 1 that IsInitialized requires. Each
 * builder holds a result instance and a read-only flag, copies the instance on the first change
 * through PrepareBuilder, and hands it out from BuildPartial. Parsing runs through static
 * ParseFrom methods that create a builder, merge the input into it and finish with BuildParsed.
 */
#pragma warning disable 1591, 0612
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Games {
  public static partial class GamesCreationPublicProtocol {
    #region Messages
    public sealed partial class FriendlyDeckUsedCmd : GeneratedMessageLite<FriendlyDeckUsedCmd, FriendlyDeckUsedCmd.Builder> {
      #region GeneratedBuilderLite
      public sealed partial class Builder : GeneratedBuilderLite<FriendlyDeckUsedCmd, Builder> {
        #region Nested types
        #endregion
        
        #region Custom
        /// <summary>
        /// Calls Build on the given builder and appends the message it returns; a null argument is
        /// rejected by ThrowIfNull before PrepareBuilder runs, so a failed call leaves the result
        /// untouched.
        /// </summary>
        public Builder AddCustom(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot.Builder builderForValue) {
          ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.custom_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends the whole sequence in one call after PrepareBuilder has switched result to a
        /// writable instance, so the change lands on the builder's own instance rather than on a
        /// shared read-only one.
        /// </summary>
        public Builder AddRangeCustom(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> values) {
          PrepareBuilder();
          result.custom_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the slot list on the builder's writable instance; PrepareBuilder runs first so a
        /// shared default or prototype is never cleared in place.
        /// </summary>
        public Builder ClearCustom() {
          PrepareBuilder();
          result.custom_.Clear();
          return this;
        }
        #endregion
      }
      #endregion
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class CancelGameCreationCmd : GeneratedMessageLite<CancelGameCreationCmd, CancelGameCreationCmd.Builder> {
      
      /// <summary>
      /// The shared empty instance that builders start from and that MergeFrom compares against to
      /// skip work; MakeReadOnly returns the same object, so this is simply one instance created
      /// once for the type.
      /// </summary>
      private static readonly CancelGameCreationCmd defaultInstance = new CancelGameCreationCmd().MakeReadOnly();
      /// <summary>
      /// Parallel arrays used by MergeFrom to map a field name read from the stream to its tag;
      /// both are empty here, so every named field falls through to ParseUnknownField.
      /// </summary>
      private static readonly string[] _cancelGameCreationCmdFieldNames = new string[] {  };
      private static readonly uint[] _cancelGameCreationCmdFieldTags = new uint[] {  };
      
      /// <summary>
      /// Constant identifier returned by MessageId, so every instance reports the same value.
      /// </summary>
      public const string _messageId = "659d6568-a827-4eeb-8376-51f3c6fc7814";
      
      /// <summary>
      /// Cached result of SerializedSize, with -1 meaning not yet computed.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Private, so instances come only from the default instance and from Builder.PrepareBuilder.
      /// </summary>
      private CancelGameCreationCmd() { }
      
      /// <summary>
      /// Reads the outer class's Descriptor and discards the comparison, which forces that class's
      /// static setup to run before this type's members are used.
      /// </summary>
      static CancelGameCreationCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      
      public static CancelGameCreationCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override CancelGameCreationCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override CancelGameCreationCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// With no fields there is nothing required, so every instance counts as initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Reads SerializedSize only to fill the size cache; there are no fields, so nothing is
      /// written to output.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
      }
      
      /// <summary>
      /// The first call stores 0 in memoizedSerializedSize and later calls return it through the
      /// early exit.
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
      /// Uses only the runtime type's hash, matching Equals, under which any two instances of this
      /// type are equal.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Returns false for null or any other type and true otherwise, since there are no fields to
      /// compare.
      /// </summary>
      public override bool Equals(object obj) {
        CancelGameCreationCmd other = obj as CancelGameCreationCmd;
        if (other == null) return false;
        
        return true;
      }
      
      /// <summary>
      /// Writes nothing because the message has no fields.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      /// <summary>
      /// Every ParseFrom overload creates a fresh builder, merges the input into it and finishes
      /// with BuildParsed; the ExtensionRegistry overloads pass the registry on to unknown-field
      /// handling.
      /// </summary>
      public static CancelGameCreationCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CancelGameCreationCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CancelGameCreationCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CancelGameCreationCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CancelGameCreationCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CancelGameCreationCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix first and then only that many bytes, so several messages can
      /// be read one after another from the same stream.
      /// </summary>
      public static CancelGameCreationCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static CancelGameCreationCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static CancelGameCreationCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CancelGameCreationCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      
      /// <summary>
      /// Returns the same instance; read-only status is tracked by the builder's resultIsReadOnly
      /// flag rather than on the message.
      /// </summary>
      private CancelGameCreationCmd MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// ToBuilder passes this instance as prototype, so the new builder shares it until the first
      /// change.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CancelGameCreationCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : GeneratedBuilderLite<CancelGameCreationCmd, Builder> {
        
        /// <summary>
        /// True while result must not be changed because it is shared: the default instance, a
        /// prototype from ToBuilder, or a message already returned by BuildPartial.
        /// </summary>
        private bool resultIsReadOnly;
        private CancelGameCreationCmd result;
        
        /// <summary>
        /// Starts from the shared default marked read-only, so no instance is allocated until
        /// something is changed or merged.
        /// </summary>
        public Builder() {
          result = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CancelGameCreationCmd.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(CancelGameCreationCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// On the first change after construction, Clear or BuildPartial this swaps in a new
        /// instance and merges the old one into it. The flag is cleared before MergeFrom because
        /// MergeFrom calls PrepareBuilder again; with the flag still set that nested call would
        /// recurse without end whenever the old result is not the default instance. When it is the
        /// default, MergeFrom returns at once.
        /// </summary>
        private CancelGameCreationCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            CancelGameCreationCmd original = result;
            result = new CancelGameCreationCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        /// <summary>
        /// Base-class access to the message under construction goes through PrepareBuilder, so it
        /// always gets a writable instance.
        /// </summary>
        protected override CancelGameCreationCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops any writable copy and points back at the shared default, so the next change
        /// allocates afresh.
        /// </summary>
        public override Builder Clear() {
          result = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CancelGameCreationCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A read-only result can be shared by the clone; a writable one is copied through
        /// MergeFrom so the two builders never change the same instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override CancelGameCreationCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CancelGameCreationCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Hands out the current instance and marks it read-only, so a later change on this builder
        /// copies first instead of altering the returned message; when already read-only the shared
        /// instance is returned as is.
        /// </summary>
        public override CancelGameCreationCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Dispatches to the typed overload when other is this message type; any other message goes
        /// to the base implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CancelGameCreationCmd) {
            return MergeFrom((CancelGameCreationCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Merging the default instance is a no-op; otherwise PrepareBuilder makes result writable,
        /// and with no fields there is nothing more to copy.
        /// </summary>
        public override Builder MergeFrom(CancelGameCreationCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CancelGameCreationCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        /// <summary>
        /// Parses with an empty extension registry.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        /// <summary>
        /// Reads tags until the stream reports none. A tag of 0 together with a field name means
        /// the field was identified by name; the name is looked up by ordinal binary search in the
        /// sorted name array and replaced by the matching tag, and an unknown name goes to
        /// ParseUnknownField. A tag still 0 after that throws, an end-group tag returns so an
        /// enclosing group parse can continue, and every other tag goes to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_cancelGameCreationCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _cancelGameCreationCmdFieldTags[field_ordinal];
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
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class RecoInMatchCmd : GeneratedMessageLite<RecoInMatchCmd, RecoInMatchCmd.Builder> {
      
      /// <summary>
      /// Shared empty instance for this type, used the same way as CancelGameCreationCmd's default
      /// instance.
      /// </summary>
      private static readonly RecoInMatchCmd defaultInstance = new RecoInMatchCmd().MakeReadOnly();
      private static readonly string[] _recoInMatchCmdFieldNames = new string[] {  };
      private static readonly uint[] _recoInMatchCmdFieldTags = new uint[] {  };
      
      /// <summary>
      /// Constant identifier returned by MessageId, distinct from the identifiers of the other two
      /// messages.
      /// </summary>
      public const string _messageId = "89292c71-8562-48a9-9a57-bfffef14bd23";
      
      private int memoizedSerializedSize = -1;
      private RecoInMatchCmd() { }
      
      /// <summary>
      /// Touches the outer Descriptor so the outer class's static setup runs before this type is
      /// used.
      /// </summary>
      static RecoInMatchCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      
      public static RecoInMatchCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override RecoInMatchCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override RecoInMatchCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// No fields, so only the size cache is filled and nothing is written.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
      }
      
      /// <summary>
      /// Always 0 for this field-less message, cached after the first call.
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
      /// Hash depends only on the type, consistent with Equals treating all instances of this type
      /// as equal.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        RecoInMatchCmd other = obj as RecoInMatchCmd;
        if (other == null) return false;
        
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      /// <summary>
      /// Parse helpers follow the same pattern as CancelGameCreationCmd: fresh builder, merge,
      /// BuildParsed.
      /// </summary>
      public static RecoInMatchCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RecoInMatchCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RecoInMatchCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RecoInMatchCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RecoInMatchCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RecoInMatchCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static RecoInMatchCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static RecoInMatchCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static RecoInMatchCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RecoInMatchCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      
      private RecoInMatchCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RecoInMatchCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : GeneratedBuilderLite<RecoInMatchCmd, Builder> {
        
        /// <summary>
        /// Copy-on-write state: result is shared, and must be copied before a change, while the
        /// flag is true.
        /// </summary>
        private bool resultIsReadOnly;
        private RecoInMatchCmd result;
        
        public Builder() {
          result = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.RecoInMatchCmd.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares the prototype passed by ToBuilder without copying it.
        /// </summary>
        internal Builder(RecoInMatchCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// The flag is cleared before MergeFrom so the nested PrepareBuilder call returns instead
        /// of recursing.
        /// </summary>
        private RecoInMatchCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            RecoInMatchCmd original = result;
            result = new RecoInMatchCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        protected override RecoInMatchCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.RecoInMatchCmd.DefaultInstance;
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
        
        public override RecoInMatchCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.RecoInMatchCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks the handed-out instance read-only so later changes on this builder copy first.
        /// </summary>
        public override RecoInMatchCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is RecoInMatchCmd) {
            return MergeFrom((RecoInMatchCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Returns at once for the default instance; otherwise only ensures a writable result.
        /// </summary>
        public override Builder MergeFrom(RecoInMatchCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.RecoInMatchCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        /// <summary>
        /// With empty field arrays every named field and every nonzero tag ends in
        /// ParseUnknownField, apart from end-group tags, which stop the loop; tag 0 throws.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_recoInMatchCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _recoInMatchCmdFieldTags[field_ordinal];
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
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class RecoInMatchSoftCmd : GeneratedMessageLite<RecoInMatchSoftCmd, RecoInMatchSoftCmd.Builder> {
      
      /// <summary>
      /// The default instance has hasLastEventRecieved false, so it is not initialized; MergeFrom
      /// compares against it to skip copying.
      /// </summary>
      private static readonly RecoInMatchSoftCmd defaultInstance = new RecoInMatchSoftCmd().MakeReadOnly();
      /// <summary>
      /// Name and tag arrays must stay sorted by name and aligned by index for the binary search in
      /// MergeFrom; "lastEventRecieved" maps to tag 8, which is field number 1 shifted left three
      /// bits with wire type 0 (varint).
      /// </summary>
      private static readonly string[] _recoInMatchSoftCmdFieldNames = new string[] { "lastEventRecieved" };
      private static readonly uint[] _recoInMatchSoftCmdFieldTags = new uint[] { 8 };
      
      public const string _messageId = "8186fb31-8c6e-4696-9682-72ee62ab3e8a";
      
      /// <summary>
      /// Field number used in WriteTo and SerializedSize; it must agree with the tag 8 in
      /// _recoInMatchSoftCmdFieldTags.
      /// </summary>
      public const int LastEventRecievedFieldNumber = 1;
      /// <summary>
      /// Presence flag kept apart from the value so an unset field and an explicit 0 can be told
      /// apart.
      /// </summary>
      private bool hasLastEventRecieved;
      private int lastEventRecieved_;
      
      private int memoizedSerializedSize = -1;
      private RecoInMatchSoftCmd() { }
      
      static RecoInMatchSoftCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      
      public static RecoInMatchSoftCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override RecoInMatchSoftCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override RecoInMatchSoftCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// Tells an unset field from one set to 0, since LastEventRecieved returns 0 in both cases.
      /// </summary>
      public bool HasLastEventRecieved {
        get { return hasLastEventRecieved; }
      }
      public int LastEventRecieved {
        get { return lastEventRecieved_; }
      }
      
      /// <summary>
      /// A message without the field reports false, which includes the default instance.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasLastEventRecieved) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Fills the size cache, then writes field 1 as int32 only when it was set, passing its name
      /// along for streams that write names.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _recoInMatchSoftCmdFieldNames;
        if (hasLastEventRecieved) {
          output.WriteInt32(1, field_names[0], LastEventRecieved);
        }
      }
      
      /// <summary>
      /// One tag byte plus the varint of the value when set: 5 gives 2 bytes, while a negative
      /// value is sign-extended to a 10-byte varint, giving 11; an unset field gives 0. The result
      /// is cached, so it relies on the message not changing after this is first read.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasLastEventRecieved) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, LastEventRecieved);
          }
          
          memoizedSerializedSize = size;
          return size;
        }
      }


      /// <summary>
      /// XORs in the value's hash only when set; since 0.GetHashCode() is 0, an unset message and
      /// one set to 0 share a hash and only Equals separates them.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasLastEventRecieved) hash ^= lastEventRecieved_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Equal only when both have the same presence and, if set, the same value; the stored value
      /// of an unset field is ignored.
      /// </summary>
      public override bool Equals(object obj) {
        RecoInMatchSoftCmd other = obj as RecoInMatchSoftCmd;
        if (other == null) return false;
        
        if (hasLastEventRecieved != other.hasLastEventRecieved || (hasLastEventRecieved && !lastEventRecieved_.Equals(other.lastEventRecieved_))) return false;
        return true;
      }
      /// <summary>
      /// Prints the field under its name together with its presence flag.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("lastEventRecieved", hasLastEventRecieved, lastEventRecieved_, writer);
      }
      /// <summary>
      /// Each parse helper creates a fresh builder, merges the input and calls BuildParsed.
      /// </summary>
      public static RecoInMatchSoftCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RecoInMatchSoftCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RecoInMatchSoftCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RecoInMatchSoftCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RecoInMatchSoftCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RecoInMatchSoftCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static RecoInMatchSoftCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static RecoInMatchSoftCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static RecoInMatchSoftCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RecoInMatchSoftCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private RecoInMatchSoftCmd MakeReadOnly() {
        return this;
      }
      /// <summary>
      /// ToBuilder hands this instance to the builder as a read-only prototype.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RecoInMatchSoftCmd prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<RecoInMatchSoftCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts from the shared default, read-only, so nothing is allocated before the first
        /// change.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(RecoInMatchSoftCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// While true, result is shared and PrepareBuilder must copy it before any change.
        /// </summary>
        private bool resultIsReadOnly;
        private RecoInMatchSoftCmd result;

        /// <summary>
        /// New instance, flag cleared, then the old field merged in; the flag has to be cleared
        /// before MergeFrom because MergeFrom and the LastEventRecieved setter both call
        /// PrepareBuilder again.
        /// </summary>
        private RecoInMatchSoftCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            RecoInMatchSoftCmd original = result;
            result = new RecoInMatchSoftCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override RecoInMatchSoftCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Back to the shared default; any value set so far is dropped.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Shares a read-only result; copies a writable one through MergeFrom so the two builders
        /// stay independent.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override RecoInMatchSoftCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.RecoInMatchSoftCmd.DefaultInstance; }
        }

        /// <summary>
        /// BuildPartial does not consult IsInitialized, so it can return a message that lacks
        /// lastEventRecieved; it marks the returned instance read-only so later changes copy first.
        /// </summary>
        public override RecoInMatchSoftCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Typed overload for this message, base handling for any other.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is RecoInMatchSoftCmd) {
            return MergeFrom((RecoInMatchSoftCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Skips the default instance; otherwise copies lastEventRecieved only when other has it
        /// set, so a builder holding 7 merged with a message lacking the field keeps 7.
        /// </summary>
        public override Builder MergeFrom(RecoInMatchSoftCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.RecoInMatchSoftCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasLastEventRecieved) {
            LastEventRecieved = other.LastEventRecieved;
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
        /// Named fields are mapped to tags first, so "lastEventRecieved" becomes 8. Tag 0 throws,
        /// an end-group tag stops the loop, and any other tag goes to ParseUnknownField. A field
        /// seen twice keeps the last value read.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_recoInMatchSoftCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _recoInMatchSoftCmdFieldTags[field_ordinal];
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
              // Case order in the switch has no effect; this handles tag 8 whether it came from
              // the wire or from the name lookup.
              case 8: {
                // ReadInt32 writes straight into result's field and its return value becomes the
                // presence flag.
                result.hasLastEventRecieved = input.ReadInt32(ref result.lastEventRecieved_);
                break;
              }
            }
          }

          return this;
        }

        /// <summary>
        /// Reads the flag from result without PrepareBuilder, so querying never triggers a copy.
        /// </summary>
        public bool HasLastEventRecieved {
          get { return result.hasLastEventRecieved; }
        }
        /// <summary>
        /// The getter reads without copying; the setter goes through SetLastEventRecieved.
        /// </summary>
        public int LastEventRecieved {
          get { return result.LastEventRecieved; }
          set { SetLastEventRecieved(value); }
        }
        /// <summary>
        /// Makes result writable, then sets the value and its presence flag together.
        /// </summary>
        public Builder SetLastEventRecieved(int value) {
          PrepareBuilder();
          result.hasLastEventRecieved = true;
          result.lastEventRecieved_ = value;
          return this;
        }
        /// <summary>
        /// Clears the flag and resets the value to 0, so IsInitialized becomes false again and the
        /// field no longer counts in Equals or the hash.
        /// </summary>
        public Builder ClearLastEventRecieved() {
          PrepareBuilder();
          result.hasLastEventRecieved = false;
          result.lastEventRecieved_ = 0;
          return this;
        }
      }
    }
    
    #endregion
    
  }
  
}

#pragma warning restore 1591, 0612
