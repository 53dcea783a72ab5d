#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {

  public static partial class GamesCreationPublicProtocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class CreateFriendlyGameCmd : pb::GeneratedMessageLite<CreateFriendlyGameCmd, CreateFriendlyGameCmd.Builder> {
      private CreateFriendlyGameCmd() { }
      private static readonly CreateFriendlyGameCmd defaultInstance = new CreateFriendlyGameCmd().MakeReadOnly();
      private static readonly string[] _createFriendlyGameCmdFieldNames = new string[] { "friendName" };
      private static readonly uint[] _createFriendlyGameCmdFieldTags = new uint[] { 10 };
      public const string _messageId = "47ac0ad6-5a9d-4979-bb90-fa1a3cd53b67";
      static CreateFriendlyGameCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      public static CreateFriendlyGameCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override CreateFriendlyGameCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override CreateFriendlyGameCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int FriendNameFieldNumber = 1;
      private bool hasFriendName;
      private string friendName_ = "";
      public bool HasFriendName {
        get { return hasFriendName; }
      }
      public string FriendName {
        get { return friendName_; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _createFriendlyGameCmdFieldNames;
        if (hasFriendName) {
          output.WriteString(1, field_names[0], FriendName);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasFriendName) {
            size += pb::CodedOutputStream.ComputeStringSize(1, FriendName);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriendName) hash ^= friendName_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        CreateFriendlyGameCmd other = obj as CreateFriendlyGameCmd;
        if (other == null) return false;
        if (hasFriendName != other.hasFriendName || (hasFriendName && !friendName_.Equals(other.friendName_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("friendName", hasFriendName, friendName_, writer);
      }

      public static CreateFriendlyGameCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CreateFriendlyGameCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CreateFriendlyGameCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CreateFriendlyGameCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CreateFriendlyGameCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CreateFriendlyGameCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static CreateFriendlyGameCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static CreateFriendlyGameCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static CreateFriendlyGameCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CreateFriendlyGameCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private CreateFriendlyGameCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CreateFriendlyGameCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<CreateFriendlyGameCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(CreateFriendlyGameCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private CreateFriendlyGameCmd result;

        private CreateFriendlyGameCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            CreateFriendlyGameCmd original = result;
            result = new CreateFriendlyGameCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override CreateFriendlyGameCmd MessageBeingBuilt {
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

        public override CreateFriendlyGameCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateFriendlyGameCmd.DefaultInstance; }
        }

        public override CreateFriendlyGameCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CreateFriendlyGameCmd) {
            return MergeFrom((CreateFriendlyGameCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(CreateFriendlyGameCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateFriendlyGameCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFriendName) {
            FriendName = other.FriendName;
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
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_createFriendlyGameCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _createFriendlyGameCmdFieldTags[field_ordinal];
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
                result.hasFriendName = input.ReadString(ref result.friendName_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasFriendName {
          get { return result.hasFriendName; }
        }
        public string FriendName {
          get { return result.FriendName; }
          set { SetFriendName(value); }
        }
        public Builder SetFriendName(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriendName = true;
          result.friendName_ = value;
          return this;
        }
        public Builder ClearFriendName() {
          PrepareBuilder();
          result.hasFriendName = false;
          result.friendName_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class CancelFriendlyGameCreationCmd : pb::GeneratedMessageLite<CancelFriendlyGameCreationCmd, CancelFriendlyGameCreationCmd.Builder> {
      private CancelFriendlyGameCreationCmd() { }
      private static readonly CancelFriendlyGameCreationCmd defaultInstance = new CancelFriendlyGameCreationCmd().MakeReadOnly();
      private static readonly string[] _cancelFriendlyGameCreationCmdFieldNames = new string[] { "friendName" };
      private static readonly uint[] _cancelFriendlyGameCreationCmdFieldTags = new uint[] { 10 };
      public const string _messageId = "2b0bf8bf-cb7d-4d6a-a4a5-2b8644494ae9";
      static CancelFriendlyGameCreationCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      public static CancelFriendlyGameCreationCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override CancelFriendlyGameCreationCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override CancelFriendlyGameCreationCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int FriendNameFieldNumber = 1;
      private bool hasFriendName;
      private string friendName_ = "";
      public bool HasFriendName {
        get { return hasFriendName; }
      }
      public string FriendName {
        get { return friendName_; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _cancelFriendlyGameCreationCmdFieldNames;
        if (hasFriendName) {
          output.WriteString(1, field_names[0], FriendName);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasFriendName) {
            size += pb::CodedOutputStream.ComputeStringSize(1, FriendName);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriendName) hash ^= friendName_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        CancelFriendlyGameCreationCmd other = obj as CancelFriendlyGameCreationCmd;
        if (other == null) return false;
        if (hasFriendName != other.hasFriendName || (hasFriendName && !friendName_.Equals(other.friendName_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("friendName", hasFriendName, friendName_, writer);
      }

      public static CancelFriendlyGameCreationCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CancelFriendlyGameCreationCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private CancelFriendlyGameCreationCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CancelFriendlyGameCreationCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<CancelFriendlyGameCreationCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(CancelFriendlyGameCreationCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private CancelFriendlyGameCreationCmd result;

        private CancelFriendlyGameCreationCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            CancelFriendlyGameCreationCmd original = result;
            result = new CancelFriendlyGameCreationCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override CancelFriendlyGameCreationCmd MessageBeingBuilt {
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

        public override CancelFriendlyGameCreationCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CancelFriendlyGameCreationCmd.DefaultInstance; }
        }

        public override CancelFriendlyGameCreationCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CancelFriendlyGameCreationCmd) {
            return MergeFrom((CancelFriendlyGameCreationCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(CancelFriendlyGameCreationCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CancelFriendlyGameCreationCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFriendName) {
            FriendName = other.FriendName;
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
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_cancelFriendlyGameCreationCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _cancelFriendlyGameCreationCmdFieldTags[field_ordinal];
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
                result.hasFriendName = input.ReadString(ref result.friendName_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasFriendName {
          get { return result.hasFriendName; }
        }
        public string FriendName {
          get { return result.FriendName; }
          set { SetFriendName(value); }
        }
        public Builder SetFriendName(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriendName = true;
          result.friendName_ = value;
          return this;
        }
        public Builder ClearFriendName() {
          PrepareBuilder();
          result.hasFriendName = false;
          result.friendName_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class FriendlyGameRequestEvent : pb::GeneratedMessageLite<FriendlyGameRequestEvent, FriendlyGameRequestEvent.Builder> {
      private FriendlyGameRequestEvent() { }
      private static readonly FriendlyGameRequestEvent defaultInstance = new FriendlyGameRequestEvent().MakeReadOnly();
      private static readonly string[] _friendlyGameRequestEventFieldNames = new string[] { "friendNickname" };
      private static readonly uint[] _friendlyGameRequestEventFieldTags = new uint[] { 10 };
      public const string _messageId = "17926959-9983-40a5-bda9-fefc8d5e5ace";
      static FriendlyGameRequestEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      public static FriendlyGameRequestEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override FriendlyGameRequestEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override FriendlyGameRequestEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int FriendNicknameFieldNumber = 1;
      private bool hasFriendNickname;
      private string friendNickname_ = "";
      public bool HasFriendNickname {
        get { return hasFriendNickname; }
      }
      public string FriendNickname {
        get { return friendNickname_; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _friendlyGameRequestEventFieldNames;
        if (hasFriendNickname) {
          output.WriteString(1, field_names[0], FriendNickname);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasFriendNickname) {
            size += pb::CodedOutputStream.ComputeStringSize(1, FriendNickname);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriendNickname) hash ^= friendNickname_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        FriendlyGameRequestEvent other = obj as FriendlyGameRequestEvent;
        if (other == null) return false;
        if (hasFriendNickname != other.hasFriendNickname || (hasFriendNickname && !friendNickname_.Equals(other.friendNickname_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("friendNickname", hasFriendNickname, friendNickname_, writer);
      }

      public static FriendlyGameRequestEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private FriendlyGameRequestEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(FriendlyGameRequestEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<FriendlyGameRequestEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(FriendlyGameRequestEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private FriendlyGameRequestEvent result;

        private FriendlyGameRequestEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            FriendlyGameRequestEvent original = result;
            result = new FriendlyGameRequestEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override FriendlyGameRequestEvent MessageBeingBuilt {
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

        public override FriendlyGameRequestEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameRequestEvent.DefaultInstance; }
        }

        public override FriendlyGameRequestEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is FriendlyGameRequestEvent) {
            return MergeFrom((FriendlyGameRequestEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(FriendlyGameRequestEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameRequestEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFriendNickname) {
            FriendNickname = other.FriendNickname;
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
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_friendlyGameRequestEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _friendlyGameRequestEventFieldTags[field_ordinal];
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
                result.hasFriendNickname = input.ReadString(ref result.friendNickname_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasFriendNickname {
          get { return result.hasFriendNickname; }
        }
        public string FriendNickname {
          get { return result.FriendNickname; }
          set { SetFriendNickname(value); }
        }
        public Builder SetFriendNickname(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriendNickname = true;
          result.friendNickname_ = value;
          return this;
        }
        public Builder ClearFriendNickname() {
          PrepareBuilder();
          result.hasFriendNickname = false;
          result.friendNickname_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class FriendlyAcceptRequestCmd : pb::GeneratedMessageLite<FriendlyAcceptRequestCmd, FriendlyAcceptRequestCmd.Builder> {
      private FriendlyAcceptRequestCmd() { }
      private static readonly FriendlyAcceptRequestCmd defaultInstance = new FriendlyAcceptRequestCmd().MakeReadOnly();
      private static readonly string[] _friendlyAcceptRequestCmdFieldNames = new string[] { "friendNickname" };
      private static readonly uint[] _friendlyAcceptRequestCmdFieldTags = new uint[] { 10 };
      public const string _messageId = "63e6b430-5ce5-4b57-ae7a-7fcd3f3d34dc";
      static FriendlyAcceptRequestCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      public static FriendlyAcceptRequestCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override FriendlyAcceptRequestCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override FriendlyAcceptRequestCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int FriendNicknameFieldNumber = 1;
      private bool hasFriendNickname;
      private string friendNickname_ = "";
      public bool HasFriendNickname {
        get { return hasFriendNickname; }
      }
      public string FriendNickname {
        get { return friendNickname_; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _friendlyAcceptRequestCmdFieldNames;
        if (hasFriendNickname) {
          output.WriteString(1, field_names[0], FriendNickname);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasFriendNickname) {
            size += pb::CodedOutputStream.ComputeStringSize(1, FriendNickname);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriendNickname) hash ^= friendNickname_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        FriendlyAcceptRequestCmd other = obj as FriendlyAcceptRequestCmd;
        if (other == null) return false;
        if (hasFriendNickname != other.hasFriendNickname || (hasFriendNickname && !friendNickname_.Equals(other.friendNickname_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("friendNickname", hasFriendNickname, friendNickname_, writer);
      }

      public static FriendlyAcceptRequestCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private FriendlyAcceptRequestCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(FriendlyAcceptRequestCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<FriendlyAcceptRequestCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(FriendlyAcceptRequestCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private FriendlyAcceptRequestCmd result;

        private FriendlyAcceptRequestCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            FriendlyAcceptRequestCmd original = result;
            result = new FriendlyAcceptRequestCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override FriendlyAcceptRequestCmd MessageBeingBuilt {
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

        public override FriendlyAcceptRequestCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyAcceptRequestCmd.DefaultInstance; }
        }

        public override FriendlyAcceptRequestCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is FriendlyAcceptRequestCmd) {
            return MergeFrom((FriendlyAcceptRequestCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(FriendlyAcceptRequestCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyAcceptRequestCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFriendNickname) {
            FriendNickname = other.FriendNickname;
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
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_friendlyAcceptRequestCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _friendlyAcceptRequestCmdFieldTags[field_ordinal];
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
                result.hasFriendNickname = input.ReadString(ref result.friendNickname_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasFriendNickname {
          get { return result.hasFriendNickname; }
        }
        public string FriendNickname {
          get { return result.FriendNickname; }
          set { SetFriendNickname(value); }
        }
        public Builder SetFriendNickname(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriendNickname = true;
          result.friendNickname_ = value;
          return this;
        }
        public Builder ClearFriendNickname() {
          PrepareBuilder();
          result.hasFriendNickname = false;
          result.friendNickname_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class FriendlyDeclineRequestCmd : pb::GeneratedMessageLite<FriendlyDeclineRequestCmd, FriendlyDeclineRequestCmd.Builder> {
      private FriendlyDeclineRequestCmd() { }
      private static readonly FriendlyDeclineRequestCmd defaultInstance = new FriendlyDeclineRequestCmd().MakeReadOnly();
      private static readonly string[] _friendlyDeclineRequestCmdFieldNames = new string[] { "friendNickname" };
      private static readonly uint[] _friendlyDeclineRequestCmdFieldTags = new uint[] { 10 };
      public const string _messageId = "7f2d2412-467f-49b3-bd56-2e1e1d1b0181";
      static FriendlyDeclineRequestCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      public static FriendlyDeclineRequestCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override FriendlyDeclineRequestCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override FriendlyDeclineRequestCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int FriendNicknameFieldNumber = 1;
      private bool hasFriendNickname;
      private string friendNickname_ = "";
      public bool HasFriendNickname {
        get { return hasFriendNickname; }
      }
      public string FriendNickname {
        get { return friendNickname_; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _friendlyDeclineRequestCmdFieldNames;
        if (hasFriendNickname) {
          output.WriteString(1, field_names[0], FriendNickname);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasFriendNickname) {
            size += pb::CodedOutputStream.ComputeStringSize(1, FriendNickname);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriendNickname) hash ^= friendNickname_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        FriendlyDeclineRequestCmd other = obj as FriendlyDeclineRequestCmd;
        if (other == null) return false;
        if (hasFriendNickname != other.hasFriendNickname || (hasFriendNickname && !friendNickname_.Equals(other.friendNickname_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("friendNickname", hasFriendNickname, friendNickname_, writer);
      }

      public static FriendlyDeclineRequestCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FriendlyDeclineRequestCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendlyDeclineRequestCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FriendlyDeclineRequestCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendlyDeclineRequestCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FriendlyDeclineRequestCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static FriendlyDeclineRequestCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static FriendlyDeclineRequestCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static FriendlyDeclineRequestCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FriendlyDeclineRequestCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private FriendlyDeclineRequestCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(FriendlyDeclineRequestCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<FriendlyDeclineRequestCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(FriendlyDeclineRequestCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private FriendlyDeclineRequestCmd result;

        private FriendlyDeclineRequestCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            FriendlyDeclineRequestCmd original = result;
            result = new FriendlyDeclineRequestCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override FriendlyDeclineRequestCmd MessageBeingBuilt {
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

        public override FriendlyDeclineRequestCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyDeclineRequestCmd.DefaultInstance; }
        }

        public override FriendlyDeclineRequestCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is FriendlyDeclineRequestCmd) {
            return MergeFrom((FriendlyDeclineRequestCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(FriendlyDeclineRequestCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyDeclineRequestCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFriendNickname) {
            FriendNickname = other.FriendNickname;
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
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_friendlyDeclineRequestCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _friendlyDeclineRequestCmdFieldTags[field_ordinal];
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
                result.hasFriendNickname = input.ReadString(ref result.friendNickname_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasFriendNickname {
          get { return result.hasFriendNickname; }
        }
        public string FriendNickname {
          get { return result.FriendNickname; }
          set { SetFriendNickname(value); }
        }
        public Builder SetFriendNickname(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriendNickname = true;
          result.friendNickname_ = value;
          return this;
        }
        public Builder ClearFriendNickname() {
          PrepareBuilder();
          result.hasFriendNickname = false;
          result.friendNickname_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class FriendlyGameCreationAbortedEvent : pb::GeneratedMessageLite<FriendlyGameCreationAbortedEvent, FriendlyGameCreationAbortedEvent.Builder> {
      private FriendlyGameCreationAbortedEvent() { }
      private static readonly FriendlyGameCreationAbortedEvent defaultInstance = new FriendlyGameCreationAbortedEvent().MakeReadOnly();
      private static readonly string[] _friendlyGameCreationAbortedEventFieldNames = new string[] { "friendName", "reason" };
      private static readonly uint[] _friendlyGameCreationAbortedEventFieldTags = new uint[] { 10, 16 };
      public const string _messageId = "eb8afb05-37fd-4fbd-a41f-4d4b0ff80bd4";
      static FriendlyGameCreationAbortedEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      public static FriendlyGameCreationAbortedEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override FriendlyGameCreationAbortedEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override FriendlyGameCreationAbortedEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        public enum Reason {
          FRIEND_NOT_FREE = 1,
          FRIEND_NOT_FOUND = 2,
          FRIEND_NOT_SAME_VERSION = 3,
          PLAYER_CANCELED = 4,
          TIMEOUT = 5,
          MANUAL_ABORTION = 6,
        }

      }
      #endregion

      public const int FriendNameFieldNumber = 1;
      private bool hasFriendName;
      private string friendName_ = "";
      public bool HasFriendName {
        get { return hasFriendName; }
      }
      public string FriendName {
        get { return friendName_; }
      }

      public const int ReasonFieldNumber = 2;
      private bool hasReason;
      private global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason reason_ = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason.FRIEND_NOT_FREE;
      public bool HasReason {
        get { return hasReason; }
      }
      public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason Reason {
        get { return reason_; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _friendlyGameCreationAbortedEventFieldNames;
        if (hasFriendName) {
          output.WriteString(1, field_names[0], FriendName);
        }
        if (hasReason) {
          output.WriteEnum(2, field_names[1], (int) Reason, Reason);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasFriendName) {
            size += pb::CodedOutputStream.ComputeStringSize(1, FriendName);
          }
          if (hasReason) {
            size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Reason);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriendName) hash ^= friendName_.GetHashCode();
        if (hasReason) hash ^= reason_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        FriendlyGameCreationAbortedEvent other = obj as FriendlyGameCreationAbortedEvent;
        if (other == null) return false;
        if (hasFriendName != other.hasFriendName || (hasFriendName && !friendName_.Equals(other.friendName_))) return false;
        if (hasReason != other.hasReason || (hasReason && !reason_.Equals(other.reason_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("friendName", hasFriendName, friendName_, writer);
        PrintField("reason", hasReason, reason_, writer);
      }

      public static FriendlyGameCreationAbortedEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FriendlyGameCreationAbortedEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private FriendlyGameCreationAbortedEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(FriendlyGameCreationAbortedEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<FriendlyGameCreationAbortedEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(FriendlyGameCreationAbortedEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private FriendlyGameCreationAbortedEvent result;

        private FriendlyGameCreationAbortedEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            FriendlyGameCreationAbortedEvent original = result;
            result = new FriendlyGameCreationAbortedEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override FriendlyGameCreationAbortedEvent MessageBeingBuilt {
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

        public override FriendlyGameCreationAbortedEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.DefaultInstance; }
        }

        public override FriendlyGameCreationAbortedEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is FriendlyGameCreationAbortedEvent) {
            return MergeFrom((FriendlyGameCreationAbortedEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(FriendlyGameCreationAbortedEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFriendName) {
            FriendName = other.FriendName;
          }
          if (other.HasReason) {
            Reason = other.Reason;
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
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_friendlyGameCreationAbortedEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _friendlyGameCreationAbortedEventFieldTags[field_ordinal];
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
                result.hasFriendName = input.ReadString(ref result.friendName_);
                break;
              }
              case 16: {
                object unknown;
                pb::IEnumLite enumValue = null;
                pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason> enumMap = new pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason>();
                if(input.ReadEnum(ref enumValue, out unknown, enumMap)) {
                  result.reason_ = (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason) enumValue.Number;
                  result.hasReason = true;
                }
                break;
              }
            }
          }

          return this;
        }

        public bool HasFriendName {
          get { return result.hasFriendName; }
        }
        public string FriendName {
          get { return result.FriendName; }
          set { SetFriendName(value); }
        }
        public Builder SetFriendName(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriendName = true;
          result.friendName_ = value;
          return this;
        }
        public Builder ClearFriendName() {
          PrepareBuilder();
          result.hasFriendName = false;
          result.friendName_ = "";
          return this;
        }

        public bool HasReason {
          get { return result.hasReason; }
        }
        public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason Reason {
          get { return result.Reason; }
          set { SetReason(value); }
        }
        public Builder SetReason(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason value) {
          PrepareBuilder();
          result.hasReason = true;
          result.reason_ = value;
          return this;
        }
        public Builder ClearReason() {
          PrepareBuilder();
          result.hasReason = false;
          result.reason_ = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason.FRIEND_NOT_FREE;
          return this;
        }
      }
    }

    #endregion

  }
}

#endregion Designer generated code
