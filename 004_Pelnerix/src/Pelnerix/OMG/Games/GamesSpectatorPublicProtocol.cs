#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class GamesSpectatorPublicProtocol {

    #region Static variables
    internal static readonly object Descriptor;
    static GamesSpectatorPublicProtocol() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class WatchGameRequestCmd : pb::GeneratedMessageLite<WatchGameRequestCmd, WatchGameRequestCmd.Builder> {
      private WatchGameRequestCmd() { }
      private static readonly WatchGameRequestCmd defaultInstance = new WatchGameRequestCmd().MakeReadOnly();
      private static readonly string[] _watchGameRequestCmdFieldNames = new string[] { "nickname" };
      private static readonly uint[] _watchGameRequestCmdFieldTags = new uint[] { 10 };
      public const string _messageId = "c1822184-7c9e-4d31-bcb4-b8a2303d10c9";
      static WatchGameRequestCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.Descriptor, null);
      }
      public static WatchGameRequestCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override WatchGameRequestCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override WatchGameRequestCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int NicknameFieldNumber = 1;
      private bool hasNickname;
      private string nickname_ = "";
      public bool HasNickname {
        get { return hasNickname; }
      }
      public string Nickname {
        get { return nickname_; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _watchGameRequestCmdFieldNames;
        if (hasNickname) {
          output.WriteString(1, field_names[0], Nickname);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasNickname) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Nickname);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasNickname) hash ^= nickname_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        WatchGameRequestCmd other = obj as WatchGameRequestCmd;
        if (other == null) return false;
        if (hasNickname != other.hasNickname || (hasNickname && !nickname_.Equals(other.nickname_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("nickname", hasNickname, nickname_, writer);
      }

      public static WatchGameRequestCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static WatchGameRequestCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WatchGameRequestCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static WatchGameRequestCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WatchGameRequestCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static WatchGameRequestCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static WatchGameRequestCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static WatchGameRequestCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static WatchGameRequestCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static WatchGameRequestCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private WatchGameRequestCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(WatchGameRequestCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<WatchGameRequestCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(WatchGameRequestCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private WatchGameRequestCmd result;

        private WatchGameRequestCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            WatchGameRequestCmd original = result;
            result = new WatchGameRequestCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override WatchGameRequestCmd MessageBeingBuilt {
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

        public override WatchGameRequestCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.WatchGameRequestCmd.DefaultInstance; }
        }

        public override WatchGameRequestCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is WatchGameRequestCmd) {
            return MergeFrom((WatchGameRequestCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(WatchGameRequestCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.WatchGameRequestCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasNickname) {
            Nickname = other.Nickname;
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
              int field_ordinal = global::System.Array.BinarySearch(_watchGameRequestCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _watchGameRequestCmdFieldTags[field_ordinal];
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
                result.hasNickname = input.ReadString(ref result.nickname_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasNickname {
          get { return result.hasNickname; }
        }
        public string Nickname {
          get { return result.Nickname; }
          set { SetNickname(value); }
        }
        public Builder SetNickname(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasNickname = true;
          result.nickname_ = value;
          return this;
        }
        public Builder ClearNickname() {
          PrepareBuilder();
          result.hasNickname = false;
          result.nickname_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class WatchGameAcceptRequestCmd : pb::GeneratedMessageLite<WatchGameAcceptRequestCmd, WatchGameAcceptRequestCmd.Builder> {
      private WatchGameAcceptRequestCmd() { }
      private static readonly WatchGameAcceptRequestCmd defaultInstance = new WatchGameAcceptRequestCmd().MakeReadOnly();
      private static readonly string[] _watchGameAcceptRequestCmdFieldNames = new string[] { "nickname" };
      private static readonly uint[] _watchGameAcceptRequestCmdFieldTags = new uint[] { 10 };
      public const string _messageId = "f99519fc-0e79-4e57-b50f-4ac6e4b6edfe";
      static WatchGameAcceptRequestCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.Descriptor, null);
      }
      public static WatchGameAcceptRequestCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override WatchGameAcceptRequestCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override WatchGameAcceptRequestCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int NicknameFieldNumber = 1;
      private bool hasNickname;
      private string nickname_ = "";
      public bool HasNickname {
        get { return hasNickname; }
      }
      public string Nickname {
        get { return nickname_; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _watchGameAcceptRequestCmdFieldNames;
        if (hasNickname) {
          output.WriteString(1, field_names[0], Nickname);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasNickname) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Nickname);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasNickname) hash ^= nickname_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        WatchGameAcceptRequestCmd other = obj as WatchGameAcceptRequestCmd;
        if (other == null) return false;
        if (hasNickname != other.hasNickname || (hasNickname && !nickname_.Equals(other.nickname_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("nickname", hasNickname, nickname_, writer);
      }

      public static WatchGameAcceptRequestCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static WatchGameAcceptRequestCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WatchGameAcceptRequestCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static WatchGameAcceptRequestCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WatchGameAcceptRequestCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static WatchGameAcceptRequestCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static WatchGameAcceptRequestCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static WatchGameAcceptRequestCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static WatchGameAcceptRequestCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static WatchGameAcceptRequestCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private WatchGameAcceptRequestCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(WatchGameAcceptRequestCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<WatchGameAcceptRequestCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(WatchGameAcceptRequestCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private WatchGameAcceptRequestCmd result;

        private WatchGameAcceptRequestCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            WatchGameAcceptRequestCmd original = result;
            result = new WatchGameAcceptRequestCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override WatchGameAcceptRequestCmd MessageBeingBuilt {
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

        public override WatchGameAcceptRequestCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.WatchGameAcceptRequestCmd.DefaultInstance; }
        }

        public override WatchGameAcceptRequestCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is WatchGameAcceptRequestCmd) {
            return MergeFrom((WatchGameAcceptRequestCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(WatchGameAcceptRequestCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.WatchGameAcceptRequestCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasNickname) {
            Nickname = other.Nickname;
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
              int field_ordinal = global::System.Array.BinarySearch(_watchGameAcceptRequestCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _watchGameAcceptRequestCmdFieldTags[field_ordinal];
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
                result.hasNickname = input.ReadString(ref result.nickname_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasNickname {
          get { return result.hasNickname; }
        }
        public string Nickname {
          get { return result.Nickname; }
          set { SetNickname(value); }
        }
        public Builder SetNickname(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasNickname = true;
          result.nickname_ = value;
          return this;
        }
        public Builder ClearNickname() {
          PrepareBuilder();
          result.hasNickname = false;
          result.nickname_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class WatchGameDeclineRequestCmd : pb::GeneratedMessageLite<WatchGameDeclineRequestCmd, WatchGameDeclineRequestCmd.Builder> {
      private WatchGameDeclineRequestCmd() { }
      private static readonly WatchGameDeclineRequestCmd defaultInstance = new WatchGameDeclineRequestCmd().MakeReadOnly();
      private static readonly string[] _watchGameDeclineRequestCmdFieldNames = new string[] { "nickname" };
      private static readonly uint[] _watchGameDeclineRequestCmdFieldTags = new uint[] { 10 };
      public const string _messageId = "bab1b686-2c39-4f67-868b-eb2d1b4f18ed";
      static WatchGameDeclineRequestCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.Descriptor, null);
      }
      public static WatchGameDeclineRequestCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override WatchGameDeclineRequestCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override WatchGameDeclineRequestCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int NicknameFieldNumber = 1;
      private bool hasNickname;
      private string nickname_ = "";
      public bool HasNickname {
        get { return hasNickname; }
      }
      public string Nickname {
        get { return nickname_; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _watchGameDeclineRequestCmdFieldNames;
        if (hasNickname) {
          output.WriteString(1, field_names[0], Nickname);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasNickname) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Nickname);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasNickname) hash ^= nickname_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        WatchGameDeclineRequestCmd other = obj as WatchGameDeclineRequestCmd;
        if (other == null) return false;
        if (hasNickname != other.hasNickname || (hasNickname && !nickname_.Equals(other.nickname_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("nickname", hasNickname, nickname_, writer);
      }

      public static WatchGameDeclineRequestCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static WatchGameDeclineRequestCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WatchGameDeclineRequestCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static WatchGameDeclineRequestCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WatchGameDeclineRequestCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static WatchGameDeclineRequestCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static WatchGameDeclineRequestCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static WatchGameDeclineRequestCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static WatchGameDeclineRequestCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static WatchGameDeclineRequestCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private WatchGameDeclineRequestCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(WatchGameDeclineRequestCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<WatchGameDeclineRequestCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(WatchGameDeclineRequestCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private WatchGameDeclineRequestCmd result;

        private WatchGameDeclineRequestCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            WatchGameDeclineRequestCmd original = result;
            result = new WatchGameDeclineRequestCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override WatchGameDeclineRequestCmd MessageBeingBuilt {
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

        public override WatchGameDeclineRequestCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.WatchGameDeclineRequestCmd.DefaultInstance; }
        }

        public override WatchGameDeclineRequestCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is WatchGameDeclineRequestCmd) {
            return MergeFrom((WatchGameDeclineRequestCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(WatchGameDeclineRequestCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.WatchGameDeclineRequestCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasNickname) {
            Nickname = other.Nickname;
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
              int field_ordinal = global::System.Array.BinarySearch(_watchGameDeclineRequestCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _watchGameDeclineRequestCmdFieldTags[field_ordinal];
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
                result.hasNickname = input.ReadString(ref result.nickname_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasNickname {
          get { return result.hasNickname; }
        }
        public string Nickname {
          get { return result.Nickname; }
          set { SetNickname(value); }
        }
        public Builder SetNickname(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasNickname = true;
          result.nickname_ = value;
          return this;
        }
        public Builder ClearNickname() {
          PrepareBuilder();
          result.hasNickname = false;
          result.nickname_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class WatchGameAbortEvent : pb::GeneratedMessageLite<WatchGameAbortEvent, WatchGameAbortEvent.Builder> {
      private WatchGameAbortEvent() { }
      private static readonly WatchGameAbortEvent defaultInstance = new WatchGameAbortEvent().MakeReadOnly();
      private static readonly string[] _watchGameAbortEventFieldNames = new string[] {  };
      private static readonly uint[] _watchGameAbortEventFieldTags = new uint[] {  };
      public const string _messageId = "8f3ea64f-c06a-48c9-9308-6350d5e635df";
      static WatchGameAbortEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.Descriptor, null);
      }
      public static WatchGameAbortEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override WatchGameAbortEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override WatchGameAbortEvent ThisMessage {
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

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _watchGameAbortEventFieldNames;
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

      public override bool Equals(object obj) {
        WatchGameAbortEvent other = obj as WatchGameAbortEvent;
        if (other == null) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      public static WatchGameAbortEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static WatchGameAbortEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WatchGameAbortEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static WatchGameAbortEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WatchGameAbortEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static WatchGameAbortEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static WatchGameAbortEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static WatchGameAbortEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static WatchGameAbortEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static WatchGameAbortEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private WatchGameAbortEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(WatchGameAbortEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<WatchGameAbortEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(WatchGameAbortEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private WatchGameAbortEvent result;

        private WatchGameAbortEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            WatchGameAbortEvent original = result;
            result = new WatchGameAbortEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override WatchGameAbortEvent MessageBeingBuilt {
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

        public override WatchGameAbortEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.WatchGameAbortEvent.DefaultInstance; }
        }

        public override WatchGameAbortEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is WatchGameAbortEvent) {
            return MergeFrom((WatchGameAbortEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(WatchGameAbortEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.WatchGameAbortEvent.DefaultInstance) return this;
          PrepareBuilder();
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
              int field_ordinal = global::System.Array.BinarySearch(_watchGameAbortEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _watchGameAbortEventFieldTags[field_ordinal];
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
    public sealed partial class StopWatchingCmd : pb::GeneratedMessageLite<StopWatchingCmd, StopWatchingCmd.Builder> {
      private StopWatchingCmd() { }
      private static readonly StopWatchingCmd defaultInstance = new StopWatchingCmd().MakeReadOnly();
      private static readonly string[] _stopWatchingCmdFieldNames = new string[] {  };
      private static readonly uint[] _stopWatchingCmdFieldTags = new uint[] {  };
      public const string _messageId = "41505d41-1fb7-4779-b5af-c05e2443ab18";
      static StopWatchingCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.Descriptor, null);
      }
      public static StopWatchingCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override StopWatchingCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override StopWatchingCmd ThisMessage {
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

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _stopWatchingCmdFieldNames;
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

      public override bool Equals(object obj) {
        StopWatchingCmd other = obj as StopWatchingCmd;
        if (other == null) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      public static StopWatchingCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static StopWatchingCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static StopWatchingCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static StopWatchingCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static StopWatchingCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static StopWatchingCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static StopWatchingCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static StopWatchingCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static StopWatchingCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static StopWatchingCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private StopWatchingCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(StopWatchingCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<StopWatchingCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(StopWatchingCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private StopWatchingCmd result;

        private StopWatchingCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            StopWatchingCmd original = result;
            result = new StopWatchingCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override StopWatchingCmd MessageBeingBuilt {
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

        public override StopWatchingCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.StopWatchingCmd.DefaultInstance; }
        }

        public override StopWatchingCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is StopWatchingCmd) {
            return MergeFrom((StopWatchingCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(StopWatchingCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.StopWatchingCmd.DefaultInstance) return this;
          PrepareBuilder();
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
              int field_ordinal = global::System.Array.BinarySearch(_stopWatchingCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _stopWatchingCmdFieldTags[field_ordinal];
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
    public sealed partial class KickWatcherCmd : pb::GeneratedMessageLite<KickWatcherCmd, KickWatcherCmd.Builder> {
      private KickWatcherCmd() { }
      private static readonly KickWatcherCmd defaultInstance = new KickWatcherCmd().MakeReadOnly();
      private static readonly string[] _kickWatcherCmdFieldNames = new string[] { "nickname" };
      private static readonly uint[] _kickWatcherCmdFieldTags = new uint[] { 10 };
      public const string _messageId = "07b1a034-8964-42df-a042-1138bb6217d1";
      static KickWatcherCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.Descriptor, null);
      }
      public static KickWatcherCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override KickWatcherCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override KickWatcherCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int NicknameFieldNumber = 1;
      private bool hasNickname;
      private string nickname_ = "";
      public bool HasNickname {
        get { return hasNickname; }
      }
      public string Nickname {
        get { return nickname_; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _kickWatcherCmdFieldNames;
        if (hasNickname) {
          output.WriteString(1, field_names[0], Nickname);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasNickname) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Nickname);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasNickname) hash ^= nickname_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        KickWatcherCmd other = obj as KickWatcherCmd;
        if (other == null) return false;
        if (hasNickname != other.hasNickname || (hasNickname && !nickname_.Equals(other.nickname_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("nickname", hasNickname, nickname_, writer);
      }

      public static KickWatcherCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static KickWatcherCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static KickWatcherCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static KickWatcherCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static KickWatcherCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static KickWatcherCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static KickWatcherCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static KickWatcherCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static KickWatcherCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static KickWatcherCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private KickWatcherCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(KickWatcherCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<KickWatcherCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(KickWatcherCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private KickWatcherCmd result;

        private KickWatcherCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            KickWatcherCmd original = result;
            result = new KickWatcherCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override KickWatcherCmd MessageBeingBuilt {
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

        public override KickWatcherCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.KickWatcherCmd.DefaultInstance; }
        }

        public override KickWatcherCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is KickWatcherCmd) {
            return MergeFrom((KickWatcherCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(KickWatcherCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.KickWatcherCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasNickname) {
            Nickname = other.Nickname;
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
              int field_ordinal = global::System.Array.BinarySearch(_kickWatcherCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _kickWatcherCmdFieldTags[field_ordinal];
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
                result.hasNickname = input.ReadString(ref result.nickname_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasNickname {
          get { return result.hasNickname; }
        }
        public string Nickname {
          get { return result.Nickname; }
          set { SetNickname(value); }
        }
        public Builder SetNickname(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasNickname = true;
          result.nickname_ = value;
          return this;
        }
        public Builder ClearNickname() {
          PrepareBuilder();
          result.hasNickname = false;
          result.nickname_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class KickAllWatcherCmd : pb::GeneratedMessageLite<KickAllWatcherCmd, KickAllWatcherCmd.Builder> {
      private KickAllWatcherCmd() { }
      private static readonly KickAllWatcherCmd defaultInstance = new KickAllWatcherCmd().MakeReadOnly();
      private static readonly string[] _kickAllWatcherCmdFieldNames = new string[] {  };
      private static readonly uint[] _kickAllWatcherCmdFieldTags = new uint[] {  };
      public const string _messageId = "b33f707d-90e9-4246-9313-ca060a290282";
      static KickAllWatcherCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.Descriptor, null);
      }
      public static KickAllWatcherCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override KickAllWatcherCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override KickAllWatcherCmd ThisMessage {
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

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _kickAllWatcherCmdFieldNames;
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

      public override bool Equals(object obj) {
        KickAllWatcherCmd other = obj as KickAllWatcherCmd;
        if (other == null) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      public static KickAllWatcherCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static KickAllWatcherCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static KickAllWatcherCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static KickAllWatcherCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static KickAllWatcherCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static KickAllWatcherCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static KickAllWatcherCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static KickAllWatcherCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static KickAllWatcherCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static KickAllWatcherCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private KickAllWatcherCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(KickAllWatcherCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<KickAllWatcherCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(KickAllWatcherCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private KickAllWatcherCmd result;

        private KickAllWatcherCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            KickAllWatcherCmd original = result;
            result = new KickAllWatcherCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override KickAllWatcherCmd MessageBeingBuilt {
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

        public override KickAllWatcherCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.KickAllWatcherCmd.DefaultInstance; }
        }

        public override KickAllWatcherCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is KickAllWatcherCmd) {
            return MergeFrom((KickAllWatcherCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(KickAllWatcherCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.KickAllWatcherCmd.DefaultInstance) return this;
          PrepareBuilder();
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
              int field_ordinal = global::System.Array.BinarySearch(_kickAllWatcherCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _kickAllWatcherCmdFieldTags[field_ordinal];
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
    public sealed partial class KickedFromWatchEvent : pb::GeneratedMessageLite<KickedFromWatchEvent, KickedFromWatchEvent.Builder> {
      private KickedFromWatchEvent() { }
      private static readonly KickedFromWatchEvent defaultInstance = new KickedFromWatchEvent().MakeReadOnly();
      private static readonly string[] _kickedFromWatchEventFieldNames = new string[] {  };
      private static readonly uint[] _kickedFromWatchEventFieldTags = new uint[] {  };
      public const string _messageId = "258aea52-31b5-4303-85e6-eae0cc11ebb6";
      static KickedFromWatchEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.Descriptor, null);
      }
      public static KickedFromWatchEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override KickedFromWatchEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override KickedFromWatchEvent ThisMessage {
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

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _kickedFromWatchEventFieldNames;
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

      public override bool Equals(object obj) {
        KickedFromWatchEvent other = obj as KickedFromWatchEvent;
        if (other == null) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      public static KickedFromWatchEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static KickedFromWatchEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static KickedFromWatchEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static KickedFromWatchEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static KickedFromWatchEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static KickedFromWatchEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static KickedFromWatchEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static KickedFromWatchEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static KickedFromWatchEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static KickedFromWatchEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private KickedFromWatchEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(KickedFromWatchEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<KickedFromWatchEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(KickedFromWatchEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private KickedFromWatchEvent result;

        private KickedFromWatchEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            KickedFromWatchEvent original = result;
            result = new KickedFromWatchEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override KickedFromWatchEvent MessageBeingBuilt {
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

        public override KickedFromWatchEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.KickedFromWatchEvent.DefaultInstance; }
        }

        public override KickedFromWatchEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is KickedFromWatchEvent) {
            return MergeFrom((KickedFromWatchEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(KickedFromWatchEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.KickedFromWatchEvent.DefaultInstance) return this;
          PrepareBuilder();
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
              int field_ordinal = global::System.Array.BinarySearch(_kickedFromWatchEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _kickedFromWatchEventFieldTags[field_ordinal];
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
    public sealed partial class WatchStopedByEvent : pb::GeneratedMessageLite<WatchStopedByEvent, WatchStopedByEvent.Builder> {
      private WatchStopedByEvent() { }
      private static readonly WatchStopedByEvent defaultInstance = new WatchStopedByEvent().MakeReadOnly();
      private static readonly string[] _watchStopedByEventFieldNames = new string[] { "nickname" };
      private static readonly uint[] _watchStopedByEventFieldTags = new uint[] { 10 };
      public const string _messageId = "2a7a6f34-4fc7-4d73-952e-b02db6c98b57";
      static WatchStopedByEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.Descriptor, null);
      }
      public static WatchStopedByEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override WatchStopedByEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override WatchStopedByEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int NicknameFieldNumber = 1;
      private bool hasNickname;
      private string nickname_ = "";
      public bool HasNickname {
        get { return hasNickname; }
      }
      public string Nickname {
        get { return nickname_; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _watchStopedByEventFieldNames;
        if (hasNickname) {
          output.WriteString(1, field_names[0], Nickname);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasNickname) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Nickname);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasNickname) hash ^= nickname_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        WatchStopedByEvent other = obj as WatchStopedByEvent;
        if (other == null) return false;
        if (hasNickname != other.hasNickname || (hasNickname && !nickname_.Equals(other.nickname_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("nickname", hasNickname, nickname_, writer);
      }

      public static WatchStopedByEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static WatchStopedByEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WatchStopedByEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static WatchStopedByEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WatchStopedByEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static WatchStopedByEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static WatchStopedByEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static WatchStopedByEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static WatchStopedByEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static WatchStopedByEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private WatchStopedByEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(WatchStopedByEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<WatchStopedByEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(WatchStopedByEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private WatchStopedByEvent result;

        private WatchStopedByEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            WatchStopedByEvent original = result;
            result = new WatchStopedByEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override WatchStopedByEvent MessageBeingBuilt {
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

        public override WatchStopedByEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.WatchStopedByEvent.DefaultInstance; }
        }

        public override WatchStopedByEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is WatchStopedByEvent) {
            return MergeFrom((WatchStopedByEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(WatchStopedByEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesSpectatorPublicProtocol.WatchStopedByEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasNickname) {
            Nickname = other.Nickname;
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
              int field_ordinal = global::System.Array.BinarySearch(_watchStopedByEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _watchStopedByEventFieldTags[field_ordinal];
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
                result.hasNickname = input.ReadString(ref result.nickname_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasNickname {
          get { return result.hasNickname; }
        }
        public string Nickname {
          get { return result.Nickname; }
          set { SetNickname(value); }
        }
        public Builder SetNickname(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasNickname = true;
          result.nickname_ = value;
          return this;
        }
        public Builder ClearNickname() {
          PrepareBuilder();
          result.hasNickname = false;
          result.nickname_ = "";
          return this;
        }
      }
    }

    #endregion

  }
}

#endregion Designer generated code
