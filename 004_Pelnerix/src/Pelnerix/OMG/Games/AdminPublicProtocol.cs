/*
 * Defines four protocol-buffer message types: one holding an optional input string, one holding an
 * optional success flag and info string, and two with no fields at all. Each type pairs an
 * immutable message with a Builder. The Builder shares a read-only instance until its first
 * change, then copies it into a private one in PrepareBuilder. Parsing creates a builder, merges
 * tagged fields from the input into it, and builds. Writing emits only the fields whose has-flag
 * is set, in field-number order, and the byte size is cached per instance. Every nested type's
 * static constructor reads Descriptor, so this outer class is initialized before any of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class AdminPublicProtocol {

    #region Static variables
    /// <summary>
    /// Set to null by the static constructor below. The nested types read it only so that the
    /// runtime runs that constructor before theirs.
    /// </summary>
    internal static readonly object Descriptor;
    static AdminPublicProtocol() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    /// <summary>
    /// The body is empty, so a call leaves the registry as it was.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class AdminExecuteCmd : pb::GeneratedMessageLite<AdminExecuteCmd, AdminExecuteCmd.Builder> {
      private AdminExecuteCmd() { }
      /// <summary>
      /// One shared empty instance. New builders and Clear point at it, and MergeFrom returns at
      /// once when handed it, because it has no field set.
      /// </summary>
      private static readonly AdminExecuteCmd defaultInstance = new AdminExecuteCmd().MakeReadOnly();
      /// <summary>
      /// Names and tags are parallel arrays ordered by the names' ordinal sort. With one entry, the
      /// binary search either finds index 0 or misses.
      /// </summary>
      private static readonly string[] _adminExecuteCmdFieldNames = new string[] { "input" };
      /// <summary>
      /// 10 = (field 1 &lt;&lt; 3) | wire type 2, the length-delimited type that carries strings.
      /// </summary>
      private static readonly uint[] _adminExecuteCmdFieldTags = new uint[] { 10 };
      public const string _messageId = "15dbc536-69cc-4202-9eb1-097c002cbf7b";
      static AdminExecuteCmd() {
        // Touching the outer static field forces the outer static constructor to run first. The
        // boolean result is thrown away.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.AdminPublicProtocol.Descriptor, null);
      }
      public static AdminExecuteCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override AdminExecuteCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override AdminExecuteCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int InputFieldNumber = 1;
      /// <summary>
      /// Presence is kept apart from the value. An input set to "" still has hasInput true and is
      /// written, while an unset input is skipped entirely.
      /// </summary>
      private bool hasInput;
      private string input_ = "";
      public bool HasInput {
        get { return hasInput; }
      }
      public string Input {
        get { return input_; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Reading SerializedSize first fills the cached size. The field is then written with its
      /// number and its name from the sorted array.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _adminExecuteCmdFieldNames;
        if (hasInput) {
          output.WriteString(1, field_names[0], Input);
        }
      }

      /// <summary>
      /// -1 means not computed yet. Every real size is 0 or more, and 0 is the size of an instance
      /// with no field set.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasInput) {
            // For a five-byte input such as "abcde", this adds 1 tag byte, 1 length byte and 5
            // data bytes, for a total of 7.
            size += pb::CodedOutputStream.ComputeStringSize(1, Input);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        // Starts from the type's hash and XORs in the input only when it is set. This matches
        // Equals, which ignores the value of an unset field, so equal instances hash alike.
        int hash = GetType().GetHashCode();
        if (hasInput) hash ^= input_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        AdminExecuteCmd other = obj as AdminExecuteCmd;
        if (other == null) return false;
        // The has-flags must agree first. The values are compared only when both are set.
        if (hasInput != other.hasInput || (hasInput && !input_.Equals(other.input_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("input", hasInput, input_, writer);
      }

      /// <summary>
      /// Every ParseFrom and ParseDelimitedFrom overload takes the same route: a fresh builder
      /// merges the input, and BuildParsed returns the message.
      /// </summary>
      public static AdminExecuteCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static AdminExecuteCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static AdminExecuteCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static AdminExecuteCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static AdminExecuteCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static AdminExecuteCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static AdminExecuteCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static AdminExecuteCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static AdminExecuteCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static AdminExecuteCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance unchanged. What stops further writes to a built message is the
      /// builder's resultIsReadOnly flag.
      /// </summary>
      private AdminExecuteCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(AdminExecuteCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<AdminExecuteCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Nothing is allocated yet. The builder reads from the shared default until a setter or
        /// merge needs a private copy.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(AdminExecuteCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private AdminExecuteCmd result;

        /// <summary>
        /// Every mutating member calls this first. If result is shared, it is swapped for a new
        /// instance and the flag is cleared before MergeFrom copies the old input across. MergeFrom
        /// calls PrepareBuilder itself, so clearing the flag first is what keeps that nested call
        /// from looping.
        /// </summary>
        private AdminExecuteCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            AdminExecuteCmd original = result;
            result = new AdminExecuteCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override AdminExecuteCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result can be shared by both builders, because each copies before writing. A
        /// mutable result is merged into a fresh builder, so later changes to either builder stay
        /// separate.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override AdminExecuteCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.AdminPublicProtocol.AdminExecuteCmd.DefaultInstance; }
        }

        /// <summary>
        /// Once the result is marked read-only here, the next setter copies it first, so the
        /// returned message keeps its fields.
        /// </summary>
        public override AdminExecuteCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is AdminExecuteCmd) {
            return MergeFrom((AdminExecuteCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(AdminExecuteCmd other) {
          // Merging the default adds nothing. Returning early also avoids a needless copy of a
          // shared result.
          if (other == global::Pelnerix.OMG.Games.AdminPublicProtocol.AdminExecuteCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasInput) {
            Input = other.Input;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Loops over tags until ReadTag reports no more, or until an end-group tag closes a nested
        /// group. When a tag of 0 arrives with a name, the name is looked up in the sorted array:
        /// "input" maps to 10 and is read as a string. An unknown name goes to ParseUnknownField
        /// and the loop continues. A tag of 0 without a name throws InvalidTag.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_adminExecuteCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _adminExecuteCmdFieldTags[field_ordinal];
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
                // ReadString's return value becomes hasInput. A second occurrence of the field
                // overwrites the first, so the last value wins.
                result.hasInput = input.ReadString(ref result.input_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasInput {
          get { return result.hasInput; }
        }
        public string Input {
          get { return result.Input; }
          set { SetInput(value); }
        }
        public Builder SetInput(string value) {
          // Null is refused before PrepareBuilder runs, so a failed call leaves the builder
          // untouched.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasInput = true;
          result.input_ = value;
          return this;
        }
        /// <summary>
        /// Restores the empty string and clears the flag, so the built message writes nothing for
        /// field 1.
        /// </summary>
        public Builder ClearInput() {
          PrepareBuilder();
          result.hasInput = false;
          result.input_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class AdminExecuteEvent : pb::GeneratedMessageLite<AdminExecuteEvent, AdminExecuteEvent.Builder> {
      private AdminExecuteEvent() { }
      private static readonly AdminExecuteEvent defaultInstance = new AdminExecuteEvent().MakeReadOnly();
      /// <summary>
      /// The names are sorted ordinally, so "info" comes before "success", and the tags follow that
      /// same order rather than field-number order.
      /// </summary>
      private static readonly string[] _adminExecuteEventFieldNames = new string[] { "info", "success" };
      /// <summary>
      /// 18 = (2 &lt;&lt; 3) | 2 for the length-delimited string in field 2. 8 = (1 &lt;&lt; 3) | 0
      /// for the varint bool in field 1.
      /// </summary>
      private static readonly uint[] _adminExecuteEventFieldTags = new uint[] { 18, 8 };
      public const string _messageId = "7226f476-672f-41ce-ae17-cb3584c8527d";
      static AdminExecuteEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.AdminPublicProtocol.Descriptor, null);
      }
      public static AdminExecuteEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override AdminExecuteEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override AdminExecuteEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int SuccessFieldNumber = 1;
      private bool hasSuccess;
      /// <summary>
      /// Defaults to false, so Success alone cannot tell an unset flag from an explicit false.
      /// HasSuccess makes that distinction.
      /// </summary>
      private bool success_;
      public bool HasSuccess {
        get { return hasSuccess; }
      }
      public bool Success {
        get { return success_; }
      }

      public const int InfoFieldNumber = 2;
      private bool hasInfo;
      private string info_ = "";
      public bool HasInfo {
        get { return hasInfo; }
      }
      public string Info {
        get { return info_; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Fields are written in field-number order, success and then info. The names come from the
      /// sorted array, where index 1 is "success" and index 0 is "info".
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _adminExecuteEventFieldNames;
        if (hasSuccess) {
          output.WriteBool(1, field_names[1], Success);
        }
        if (hasInfo) {
          output.WriteString(2, field_names[0], Info);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasSuccess) {
            // A bool in field 1 takes 2 bytes: the tag byte 8 and one value byte. With Info "ok",
            // the string adds 1 + 1 + 2 bytes, for a total of 6.
            size += pb::CodedOutputStream.ComputeBoolSize(1, Success);
          }
          if (hasInfo) {
            size += pb::CodedOutputStream.ComputeStringSize(2, Info);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Each field joins the XOR only when its has-flag is set, matching Equals, which skips the
        // values of unset fields.
        if (hasSuccess) hash ^= success_.GetHashCode();
        if (hasInfo) hash ^= info_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        AdminExecuteEvent other = obj as AdminExecuteEvent;
        if (other == null) return false;
        // Both fields are checked the same way: presence must match, then the values must match if
        // present.
        if (hasSuccess != other.hasSuccess || (hasSuccess && !success_.Equals(other.success_))) return false;
        if (hasInfo != other.hasInfo || (hasInfo && !info_.Equals(other.info_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("success", hasSuccess, success_, writer);
        PrintField("info", hasInfo, info_, writer);
      }

      public static AdminExecuteEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static AdminExecuteEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static AdminExecuteEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static AdminExecuteEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static AdminExecuteEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static AdminExecuteEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static AdminExecuteEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static AdminExecuteEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static AdminExecuteEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static AdminExecuteEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private AdminExecuteEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(AdminExecuteEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<AdminExecuteEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(AdminExecuteEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private AdminExecuteEvent result;

        /// <summary>
        /// The same copy-on-write step as in AdminExecuteCmd's builder, here copying both fields.
        /// The flag is cleared before MergeFrom for the same recursion reason.
        /// </summary>
        private AdminExecuteEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            AdminExecuteEvent original = result;
            result = new AdminExecuteEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override AdminExecuteEvent MessageBeingBuilt {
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

        public override AdminExecuteEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.AdminPublicProtocol.AdminExecuteEvent.DefaultInstance; }
        }

        public override AdminExecuteEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is AdminExecuteEvent) {
            return MergeFrom((AdminExecuteEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies only the fields that are set on other and keeps the builder's own values for the
        /// rest. For example, a builder holding Info "a" merged with a message that has only
        /// Success true ends with Success true and Info "a".
        /// </summary>
        public override Builder MergeFrom(AdminExecuteEvent other) {
          if (other == global::Pelnerix.OMG.Games.AdminPublicProtocol.AdminExecuteEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasSuccess) {
            Success = other.Success;
          }
          if (other.HasInfo) {
            Info = other.Info;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Tags 8 and 18 can arrive in any order, and each read replaces the previous value of its
        /// field. Name lookup maps "info" to 18 and "success" to 8 through the parallel arrays.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_adminExecuteEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _adminExecuteEventFieldTags[field_ordinal];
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
                result.hasSuccess = input.ReadBool(ref result.success_);
                break;
              }
              case 18: {
                result.hasInfo = input.ReadString(ref result.info_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasSuccess {
          get { return result.hasSuccess; }
        }
        public bool Success {
          get { return result.Success; }
          set { SetSuccess(value); }
        }
        /// <summary>
        /// There is no null check, since a bool cannot be null. PrepareBuilder still runs so that a
        /// shared result is never written.
        /// </summary>
        public Builder SetSuccess(bool value) {
          PrepareBuilder();
          result.hasSuccess = true;
          result.success_ = value;
          return this;
        }
        /// <summary>
        /// Resets the value to false and clears the flag, which leaves the field as it is on the
        /// default instance.
        /// </summary>
        public Builder ClearSuccess() {
          PrepareBuilder();
          result.hasSuccess = false;
          result.success_ = false;
          return this;
        }

        public bool HasInfo {
          get { return result.hasInfo; }
        }
        public string Info {
          get { return result.Info; }
          set { SetInfo(value); }
        }
        public Builder SetInfo(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasInfo = true;
          result.info_ = value;
          return this;
        }
        public Builder ClearInfo() {
          PrepareBuilder();
          result.hasInfo = false;
          result.info_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ListAllCommandsCmd : pb::GeneratedMessageLite<ListAllCommandsCmd, ListAllCommandsCmd.Builder> {
      private ListAllCommandsCmd() { }
      private static readonly ListAllCommandsCmd defaultInstance = new ListAllCommandsCmd().MakeReadOnly();
      /// <summary>
      /// Both arrays are empty, so BinarySearch returns a negative index for every name, and any
      /// named field goes to ParseUnknownField.
      /// </summary>
      private static readonly string[] _listAllCommandsCmdFieldNames = new string[] {  };
      private static readonly uint[] _listAllCommandsCmdFieldTags = new uint[] {  };
      public const string _messageId = "46dec578-32d1-48d6-a3bc-1d6d506500d5";
      static ListAllCommandsCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.AdminPublicProtocol.Descriptor, null);
      }
      public static ListAllCommandsCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override ListAllCommandsCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override ListAllCommandsCmd ThisMessage {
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
      /// With no fields, nothing follows the size read, and SerializedSize always comes out as 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _listAllCommandsCmdFieldNames;
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }

      /// <summary>
      /// With no fields to compare, any two instances of this type are equal, and all of them hash
      /// to the type's own hash.
      /// </summary>
      public override bool Equals(object obj) {
        ListAllCommandsCmd other = obj as ListAllCommandsCmd;
        if (other == null) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      public static ListAllCommandsCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ListAllCommandsCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ListAllCommandsCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ListAllCommandsCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ListAllCommandsCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ListAllCommandsCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ListAllCommandsCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ListAllCommandsCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ListAllCommandsCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ListAllCommandsCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private ListAllCommandsCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ListAllCommandsCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ListAllCommandsCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ListAllCommandsCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private ListAllCommandsCmd result;

        /// <summary>
        /// Copy-on-write as in the other builders. With no fields, MergeFrom only checks for the
        /// default and calls PrepareBuilder, which now returns at once.
        /// </summary>
        private ListAllCommandsCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            ListAllCommandsCmd original = result;
            result = new ListAllCommandsCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override ListAllCommandsCmd MessageBeingBuilt {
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

        public override ListAllCommandsCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.AdminPublicProtocol.ListAllCommandsCmd.DefaultInstance; }
        }

        public override ListAllCommandsCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ListAllCommandsCmd) {
            return MergeFrom((ListAllCommandsCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// There is nothing to copy, so after the default check this only makes sure the builder
        /// holds a private result.
        /// </summary>
        public override Builder MergeFrom(ListAllCommandsCmd other) {
          if (other == global::Pelnerix.OMG.Games.AdminPublicProtocol.ListAllCommandsCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// With an empty switch apart from case 0 and default, every numbered tag that is not an
        /// end-group tag goes to ParseUnknownField. Tag 0 with no name throws.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_listAllCommandsCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _listAllCommandsCmdFieldTags[field_ordinal];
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
    public sealed partial class ListAllCommandsEvent : pb::GeneratedMessageLite<ListAllCommandsEvent, ListAllCommandsEvent.Builder> {
      private ListAllCommandsEvent() { }
      private static readonly ListAllCommandsEvent defaultInstance = new ListAllCommandsEvent().MakeReadOnly();
      /// <summary>
      /// Empty name and tag arrays. Any named field in the input misses the search and is treated
      /// as unknown.
      /// </summary>
      private static readonly string[] _listAllCommandsEventFieldNames = new string[] {  };
      private static readonly uint[] _listAllCommandsEventFieldTags = new uint[] {  };
      public const string _messageId = "be1a8dd4-acd4-464d-8570-b8afc3335228";
      static ListAllCommandsEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.AdminPublicProtocol.Descriptor, null);
      }
      public static ListAllCommandsEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override ListAllCommandsEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override ListAllCommandsEvent ThisMessage {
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
      /// There is no field to write. The size read only stores 0 in the cache.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _listAllCommandsEventFieldNames;
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          // The size is 0 for every instance, because the message has no fields. It is still
          // cached, so later reads return at the sentinel check.
          size = 0;
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }

      /// <summary>
      /// Any non-null instance of this type equals any other, since there are no fields to differ.
      /// </summary>
      public override bool Equals(object obj) {
        ListAllCommandsEvent other = obj as ListAllCommandsEvent;
        if (other == null) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      public static ListAllCommandsEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ListAllCommandsEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ListAllCommandsEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ListAllCommandsEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ListAllCommandsEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ListAllCommandsEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ListAllCommandsEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ListAllCommandsEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ListAllCommandsEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ListAllCommandsEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private ListAllCommandsEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ListAllCommandsEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ListAllCommandsEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ListAllCommandsEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private ListAllCommandsEvent result;

        /// <summary>
        /// A private result is created only on the first change. Because no setters exist, that
        /// happens only through merging or parsing.
        /// </summary>
        private ListAllCommandsEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            ListAllCommandsEvent original = result;
            result = new ListAllCommandsEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override ListAllCommandsEvent MessageBeingBuilt {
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

        public override ListAllCommandsEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.AdminPublicProtocol.ListAllCommandsEvent.DefaultInstance; }
        }

        /// <summary>
        /// A builder that was never changed returns its shared result as is, which is often the
        /// default instance.
        /// </summary>
        public override ListAllCommandsEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ListAllCommandsEvent) {
            return MergeFrom((ListAllCommandsEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(ListAllCommandsEvent other) {
          if (other == global::Pelnerix.OMG.Games.AdminPublicProtocol.ListAllCommandsEvent.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads and discards-to-unknown every tag until the input ends or an end-group tag
        /// appears. Tag 0 with no name throws InvalidTag.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_listAllCommandsEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _listAllCommandsEventFieldTags[field_ordinal];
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

    #endregion

  }
}

#endregion Designer generated code
