/*
 * Defines the messages exchanged with the Spin proxy as immutable message classes, each paired
 * with a Builder that edits a private copy and hands back a finished instance. ClientToProxy and
 * ProxyToClient are envelopes: each holds one serialized message as bytes, the Uuid of that
 * message's type and the ServiceId it is routed to or from. Ping, Pong, VersionsUsed,
 * Disconnection and SessionCreationResult are the messages the proxy itself understands. Received
 * frames enter through ProxyToClient.ParseFrom in CodecChannelHandler.HandleData, which runs a
 * builder's MergeFrom over the frame's tags and finishes with BuildParsed. Each routed type's
 * _messageId is returned by MessageId, and Protobuf.UuidOf turns it into the envelope's Uuid.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.Spin {
  /// <summary>
  /// Messages between the client and the Spin proxy: the frame envelopes, keep-alive, versions and session results.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ProxyProtocol {
    #region Static variables
    /// <summary>
    /// Always null once the static constructor below has run. The message classes read it only so
    /// that this class's static constructor has run before they are used; nothing takes a value
    /// from it.
    /// </summary>
    internal static readonly object Descriptor;
    static ProxyProtocol() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    /// <summary>
    /// Registers nothing, because these messages declare no extensions, so a registry passed in
    /// comes back unchanged. The parse overloads that take a registry behave the same as the ones
    /// without it.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Enums
    /// <summary>
    /// The members run from 1 to 7 and none is 0, so default(DisconnectionReason) is not a named
    /// member. For that reason Disconnection starts reason_ at Closed, and a message without the
    /// field reads Closed rather than an unnamed 0.
    /// </summary>
    public enum DisconnectionReason {
      Closed = 1,
      ServerClosed = 2,
      Inactivity = 3,
      ExtraSession = 4,
      SoftReconnection = 5,
      VersionRequired = 6,
      UnsupportedSpin = 7,
    }

    /// <summary>
    /// The members run from 1 to 11. SessionCreationResult starts error_ at BadCredentials, so
    /// reading Error alone cannot tell a real BadCredentials from an absent field. Callers must
    /// test HasError first.
    /// </summary>
    public enum AuthenticationError {
      BadCredentials = 1,
      AlreadyLoggedIn = 2,
      HasAlreadyOmgSession = 3,
      IsNotSubscribed = 4,
      IsNotAdmin = 5,
      IsBanned = 6,
      IsCryoBanned = 7,
      IsRefused = 8,
      IsBlacklisted = 9,
      IsNotBetaTester = 10,
      OptRequired = 11,
    }

    #endregion

    #region Messages
    /// <summary>
    /// One frame from the client: a serialized message, the uuid of its type and the service it goes to.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ClientToProxy : pb::GeneratedMessageLite<ClientToProxy, ClientToProxy.Builder> {
      /// <summary>
      /// A shared empty instance. Every new Builder starts from it, Clear goes back to it, and
      /// MergeFrom compares against it by reference so that merging an empty message copies
      /// nothing.
      /// </summary>
      private static readonly ClientToProxy defaultInstance = new ClientToProxy().MakeReadOnly();
      /// <summary>
      /// The names are in ordinal order because MergeFrom looks them up with Array.BinarySearch,
      /// and the tags below follow the same order. For example, "serviceId" is found at index 2,
      /// which selects tag 18. The order is alphabetical, so an index does not match a field
      /// number, and WriteTo picks each name by its sorted index.
      /// </summary>
      private static readonly string[] _clientToProxyFieldNames = new string[] { "data", "messageUuid", "serviceId" };
      /// <summary>
      /// Each tag is (field number &lt;&lt; 3) | wire type, and wire type 2 marks a
      /// length-delimited value. That gives messageUuid (field 1) tag 10, serviceId (field 2) tag
      /// 18 and data (field 3) tag 26. These are the same numbers the case labels in MergeFrom
      /// match.
      /// </summary>
      private static readonly uint[] _clientToProxyFieldTags = new uint[] { 26, 10, 18 };
      /// <summary>
      /// Returned by MessageId. Protobuf.UuidOf parses it as a Guid and splits its 32 hex digits
      /// into the high and low 64 bits of the Uuid that an envelope carries.
      /// </summary>
      public const string _messageId = "ee52c706-46e4-4f51-9f52-10a0659cd5f7";

      private ClientToProxy() { }
      static ClientToProxy() {
        // The comparison's result is thrown away. It is there because reading
        // ProxyProtocol.Descriptor makes ProxyProtocol's static constructor run before any
        // ClientToProxy static member is used.
        object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
      }
      public static ClientToProxy DefaultInstance {
        get { return defaultInstance; }
      }

      public override ClientToProxy DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override ClientToProxy ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int MessageUuidFieldNumber = 1;
      private bool hasMessageUuid;
      private global::Pelnerix.Spin.CommonMessages.Uuid messageUuid_;
      public bool HasMessageUuid {
        get { return hasMessageUuid; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid MessageUuid {
        // Never returns null. When the field is absent it falls back to Uuid.DefaultInstance, so
        // callers must use HasMessageUuid to tell an absent uuid from an empty one.
        get { return messageUuid_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }

      public const int ServiceIdFieldNumber = 2;
      private bool hasServiceId;
      private global::Pelnerix.Spin.CommonMessages.ServiceId serviceId_;
      public bool HasServiceId {
        get { return hasServiceId; }
      }
      public global::Pelnerix.Spin.CommonMessages.ServiceId ServiceId {
        get { return serviceId_ ?? global::Pelnerix.Spin.CommonMessages.ServiceId.DefaultInstance; }
      }

      public const int DataFieldNumber = 3;
      private bool hasData;
      /// <summary>
      /// Starts as ByteString.Empty, and ClearData resets it to that, so Data is never null. As
      /// with the other fields, hasData and not the length decides whether the field is present.
      /// </summary>
      private pb::ByteString data_ = pb::ByteString.Empty;
      public bool HasData {
        get { return hasData; }
      }
      public pb::ByteString Data {
        get { return data_; }
      }

      /// <summary>
      /// The value -1 means the size has not been computed yet. SerializedSize fills the cache on
      /// first use and returns the cached value after that.
      /// </summary>
      private int memoizedSerializedSize = -1;

      public override bool IsInitialized {
        get {
          // All three fields must be present. Nested uuid and service id must also pass their own
          // IsInitialized, so ClientToProxy is stricter than ProxyToClient, which does not require
          // a service id.
          if (!hasMessageUuid) return false;
          if (!hasServiceId) return false;
          if (!hasData) return false;
          if (HasMessageUuid) {
            if (!MessageUuid.IsInitialized) return false;
          }
          if (HasServiceId) {
            if (!ServiceId.IsInitialized) return false;
          }
          return true;
        }
      }

      /// <summary>
      /// Writes the fields in field-number order 1, 2, 3 and skips absent ones. The names come from
      /// the sorted array: messageUuid is at index 1, serviceId at index 2 and data at index 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _clientToProxyFieldNames;
        if (hasMessageUuid) {
          output.WriteMessage(1, field_names[1], MessageUuid);
        }
        if (hasServiceId) {
          output.WriteMessage(2, field_names[2], ServiceId);
        }
        if (hasData) {
          output.WriteBytes(3, field_names[0], Data);
        }
      }

      /// <summary>
      /// The size is the sum of each present field's tag, length prefix and body, as computed by
      /// CodedOutputStream. The cache stays valid because a builder copies its result before
      /// changing it once that result has been handed out, so a built message never changes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasMessageUuid) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, MessageUuid);
          }
          if (hasServiceId) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, ServiceId);
          }
          if (hasData) {
            size += pb::CodedOutputStream.ComputeBytesSize(3, Data);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// Starts from the type's hash and XORs in the hash of each present field. Messages that
      /// Equals treats as equal therefore hash alike, because absent fields add nothing.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasMessageUuid) hash ^= messageUuid_.GetHashCode();
        if (hasServiceId) hash ^= serviceId_.GetHashCode();
        if (hasData) hash ^= data_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Each field is compared on its presence flag first, and on its value only when it is
      /// present on both sides. A message of another type, or null, is never equal.
      /// </summary>
      public override bool Equals(object obj) {
        ClientToProxy other = obj as ClientToProxy;
        if (other == null) return false;
        if (hasMessageUuid != other.hasMessageUuid || (hasMessageUuid && !messageUuid_.Equals(other.messageUuid_))) return false;
        if (hasServiceId != other.hasServiceId || (hasServiceId && !serviceId_.Equals(other.serviceId_))) return false;
        if (hasData != other.hasData || (hasData && !data_.Equals(other.data_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("messageUuid", hasMessageUuid, messageUuid_, writer);
        PrintField("serviceId", hasServiceId, serviceId_, writer);
        PrintField("data", hasData, data_, writer);
      }

      /// <summary>
      /// Every ParseFrom overload builds a fresh builder, merges the input into it and finishes
      /// with BuildParsed. No state is shared between calls.
      /// </summary>
      public static ClientToProxy ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ClientToProxy ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ClientToProxy ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ClientToProxy ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ClientToProxy ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ClientToProxy ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix followed by that many message bytes, which is the protobuf
      /// delimited form. The connector's own framing instead uses the fixed-size length field of
      /// LengthFieldFrame.
      /// </summary>
      public static ClientToProxy ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ClientToProxy ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ClientToProxy ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ClientToProxy ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Changes nothing and returns the same instance, because ClientToProxy holds no list to
      /// freeze. Its immutability rests on builders copying their result before any write after
      /// BuildPartial.
      /// </summary>
      private ClientToProxy MakeReadOnly() {
        return this;
      }

      /// <summary>
      /// ToBuilder and CreateBuilder(prototype) start a builder that shares the prototype as a
      /// read-only result, so nothing is copied until the first setter or merge.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ClientToProxy prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<ClientToProxy, Builder> {
        /// <summary>
        /// True while result is shared: it is the default instance, a prototype, or a message
        /// already returned by BuildPartial. PrepareBuilder checks this flag before every change.
        /// </summary>
        private bool resultIsReadOnly;
        private ClientToProxy result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ClientToProxy cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// This is copy-on-write. On the first change the shared result is swapped for a new empty
        /// instance, the flag is cleared, and the original's fields are merged in. For example,
        /// after CreateBuilder(m).SetData(d), m still holds its old data and the builder holds a
        /// copy with d.
        /// </summary>
        private ClientToProxy PrepareBuilder() {
          if (resultIsReadOnly) {
            ClientToProxy original = result;
            result = new ClientToProxy();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override ClientToProxy MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Points back at the shared default and does not touch any message built earlier. The next
        /// change makes a fresh copy through PrepareBuilder.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result can be shared by both builders, because either one copies before
        /// writing. A result still being edited is merged into a new builder so that the two do not
        /// share one mutable instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override ClientToProxy DefaultInstanceForType {
          get { return global::Pelnerix.Spin.ProxyProtocol.ClientToProxy.DefaultInstance; }
        }

        /// <summary>
        /// Does not check IsInitialized, so it can return a message that lacks required fields.
        /// Marking the result read-only means a later setter on this builder works on a new copy,
        /// and the returned message never changes.
        /// </summary>
        public override ClientToProxy BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Only a ClientToProxy is merged field by field. Any other message type goes to the base
        /// class's MergeFrom.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ClientToProxy) {
            return MergeFrom((ClientToProxy) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Present nested fields are merged into the ones already held, while Data is replaced.
        /// Fields absent from other leave this builder's values as they are.
        /// </summary>
        public override Builder MergeFrom(ClientToProxy other) {
          if (other == global::Pelnerix.Spin.ProxyProtocol.ClientToProxy.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasMessageUuid) {
            MergeMessageUuid(other.MessageUuid);
          }
          if (other.HasServiceId) {
            MergeServiceId(other.ServiceId);
          }
          if (other.HasData) {
            Data = other.Data;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until ReadTag returns false and routes each one through the switch below. An
        /// end-group tag stops the loop early and returns this builder.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Handles input that names a field instead of giving its tag. The name is looked up in
            // the sorted array and mapped to its tag, and an unknown name goes to
            // ParseUnknownField without reaching the switch.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_clientToProxyFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _clientToProxyFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // C# does not tie the order of case labels to evaluation order, so default is reached
            // only when no numbered case matches. Tag 0 is never a valid protobuf tag and stops
            // the parse with InvalidTag.
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was read as a group inside an enclosing one,
                // so control returns to that reader. Any other unmatched tag is passed to
                // ParseUnknownField instead of failing the parse.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // When the uuid has already been read, the new occurrence is merged on top of it
              // rather than replacing it, which follows the protobuf rule for repeated occurrences
              // of an embedded message. BuildPartial is used so that the nested message is not
              // checked for completeness at this point.
              case 10: {
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                if (result.hasMessageUuid) {
                  subBuilder.MergeFrom(MessageUuid);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                MessageUuid = subBuilder.BuildPartial();
                break;
              }
              case 18: {
                global::Pelnerix.Spin.CommonMessages.ServiceId.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.ServiceId.CreateBuilder();
                if (result.hasServiceId) {
                  subBuilder.MergeFrom(ServiceId);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                ServiceId = subBuilder.BuildPartial();
                break;
              }
              case 26: {
                // ReadBytes fills data_ and returns whether a value was read. If the field occurs
                // twice, the last occurrence wins.
                result.hasData = input.ReadBytes(ref result.data_);
                break;
              }
            }
          }

          return this;
        }


        public bool HasMessageUuid {
          get { return result.hasMessageUuid; }
        }
        public global::Pelnerix.Spin.CommonMessages.Uuid MessageUuid {
          get { return result.MessageUuid; }
          set { SetMessageUuid(value); }
        }
        /// <summary>
        /// ThrowHelper rejects null. The uuid is replaced as a whole, whereas MergeMessageUuid
        /// combines it with the current one.
        /// </summary>
        public Builder SetMessageUuid(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasMessageUuid = true;
          result.messageUuid_ = value;
          return this;
        }
        /// <summary>
        /// Stores the result of builderForValue.Build() taken at the time of this call, and marks
        /// the field present.
        /// </summary>
        public Builder SetMessageUuid(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasMessageUuid = true;
          result.messageUuid_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// If a uuid other than the shared default is already set, the two are combined through a
        /// Uuid builder, with present fields of value overriding. Otherwise value is stored as it
        /// is. Either way the field becomes present.
        /// </summary>
        public Builder MergeMessageUuid(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasMessageUuid &&
              result.messageUuid_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
            result.messageUuid_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.messageUuid_).MergeFrom(value).BuildPartial();
          } else {
            result.messageUuid_ = value;
          }
          result.hasMessageUuid = true;
          return this;
        }
        /// <summary>
        /// After this the getter returns Uuid.DefaultInstance again, and the IsInitialized of the
        /// built envelope is false until a uuid is set.
        /// </summary>
        public Builder ClearMessageUuid() {
          PrepareBuilder();
          result.hasMessageUuid = false;
          result.messageUuid_ = null;
          return this;
        }

        public bool HasServiceId {
          get { return result.hasServiceId; }
        }
        public global::Pelnerix.Spin.CommonMessages.ServiceId ServiceId {
          get { return result.ServiceId; }
          set { SetServiceId(value); }
        }
        public Builder SetServiceId(global::Pelnerix.Spin.CommonMessages.ServiceId value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasServiceId = true;
          result.serviceId_ = value;
          return this;
        }
        public Builder SetServiceId(global::Pelnerix.Spin.CommonMessages.ServiceId.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasServiceId = true;
          result.serviceId_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Follows the same rule as MergeMessageUuid: it combines with a non-default service id
        /// already held, and otherwise takes value as it is.
        /// </summary>
        public Builder MergeServiceId(global::Pelnerix.Spin.CommonMessages.ServiceId value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasServiceId &&
              result.serviceId_ != global::Pelnerix.Spin.CommonMessages.ServiceId.DefaultInstance) {
            result.serviceId_ = global::Pelnerix.Spin.CommonMessages.ServiceId.CreateBuilder(result.serviceId_).MergeFrom(value).BuildPartial();
          } else {
            result.serviceId_ = value;
          }
          result.hasServiceId = true;
          return this;
        }
        public Builder ClearServiceId() {
          PrepareBuilder();
          result.hasServiceId = false;
          result.serviceId_ = null;
          return this;
        }

        public bool HasData {
          get { return result.hasData; }
        }
        public pb::ByteString Data {
          get { return result.Data; }
          set { SetData(value); }
        }
        /// <summary>
        /// Stores the ByteString instance given and marks data present. Null is rejected before
        /// PrepareBuilder runs, so a failed call leaves the builder unchanged.
        /// </summary>
        public Builder SetData(pb::ByteString value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasData = true;
          result.data_ = value;
          return this;
        }
        /// <summary>
        /// Resets to ByteString.Empty rather than null, so the Data getter keeps returning a usable
        /// value.
        /// </summary>
        public Builder ClearData() {
          PrepareBuilder();
          result.hasData = false;
          result.data_ = pb::ByteString.Empty;
          return this;
        }
      }
    }
    /// <summary>
    /// One frame from the server: a serialized message, the uuid of its type and the service it comes from.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ProxyToClient : pb::GeneratedMessageLite<ProxyToClient, ProxyToClient.Builder> {
      /// <summary>
      /// Has the same layout and tags as ClientToProxy. Each frame received from the proxy is
      /// parsed into one of these by CodecChannelHandler.HandleData before the codec's Decode turns
      /// it into the carried message.
      /// </summary>
      private static readonly ProxyToClient defaultInstance = new ProxyToClient().MakeReadOnly();
      private static readonly string[] _proxyToClientFieldNames = new string[] { "data", "messageUuid", "serviceId" };
      private static readonly uint[] _proxyToClientFieldTags = new uint[] { 26, 10, 18 };
      /// <summary>
      /// Returned by MessageId, which lets Protobuf.UuidOf give this envelope type a Uuid just like
      /// the messages it carries.
      /// </summary>
      public const string _messageId = "1305eb95-789e-41d7-8b8b-9d8f6719ef8c";

      private ProxyToClient() { }
      static ProxyToClient() {
        object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
      }
      public static ProxyToClient DefaultInstance {
        get { return defaultInstance; }
      }

      public override ProxyToClient DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override ProxyToClient ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int MessageUuidFieldNumber = 1;
      private bool hasMessageUuid;
      private global::Pelnerix.Spin.CommonMessages.Uuid messageUuid_;
      public bool HasMessageUuid {
        get { return hasMessageUuid; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid MessageUuid {
        get { return messageUuid_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }

      public const int ServiceIdFieldNumber = 2;
      private bool hasServiceId;
      private global::Pelnerix.Spin.CommonMessages.ServiceId serviceId_;
      public bool HasServiceId {
        get { return hasServiceId; }
      }
      public global::Pelnerix.Spin.CommonMessages.ServiceId ServiceId {
        get { return serviceId_ ?? global::Pelnerix.Spin.CommonMessages.ServiceId.DefaultInstance; }
      }

      public const int DataFieldNumber = 3;
      private bool hasData;
      private pb::ByteString data_ = pb::ByteString.Empty;
      public bool HasData {
        get { return hasData; }
      }
      public pb::ByteString Data {
        get { return data_; }
      }

      private int memoizedSerializedSize = -1;

      /// <summary>
      /// Only the uuid and the data are required. A frame without a service id still passes, unlike
      /// ClientToProxy.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasMessageUuid) return false;
          if (!hasData) return false;
          if (HasMessageUuid) {
            if (!MessageUuid.IsInitialized) return false;
          }
          // A service id is optional, but when one is present it must itself pass IsInitialized.
          if (HasServiceId) {
            if (!ServiceId.IsInitialized) return false;
          }
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _proxyToClientFieldNames;
        if (hasMessageUuid) {
          output.WriteMessage(1, field_names[1], MessageUuid);
        }
        if (hasServiceId) {
          output.WriteMessage(2, field_names[2], ServiceId);
        }
        if (hasData) {
          output.WriteBytes(3, field_names[0], Data);
        }
      }

      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasMessageUuid) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, MessageUuid);
          }
          if (hasServiceId) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, ServiceId);
          }
          if (hasData) {
            size += pb::CodedOutputStream.ComputeBytesSize(3, Data);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasMessageUuid) hash ^= messageUuid_.GetHashCode();
        if (hasServiceId) hash ^= serviceId_.GetHashCode();
        if (hasData) hash ^= data_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        ProxyToClient other = obj as ProxyToClient;
        if (other == null) return false;
        if (hasMessageUuid != other.hasMessageUuid || (hasMessageUuid && !messageUuid_.Equals(other.messageUuid_))) return false;
        if (hasServiceId != other.hasServiceId || (hasServiceId && !serviceId_.Equals(other.serviceId_))) return false;
        if (hasData != other.hasData || (hasData && !data_.Equals(other.data_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("messageUuid", hasMessageUuid, messageUuid_, writer);
        PrintField("serviceId", hasServiceId, serviceId_, writer);
        PrintField("data", hasData, data_, writer);
      }

      public static ProxyToClient ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ProxyToClient ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// This is the overload that CodecChannelHandler.HandleData calls on each frame's bytes. An
      /// exception thrown here during that call is caught by ChannelBase and raised through OnError
      /// instead of reaching the transport's reader.
      /// </summary>
      public static ProxyToClient ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ProxyToClient ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ProxyToClient ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ProxyToClient ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ProxyToClient ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ProxyToClient ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ProxyToClient ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ProxyToClient ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private ProxyToClient MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ProxyToClient prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<ProxyToClient, Builder> {
        private bool resultIsReadOnly;
        private ProxyToClient result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ProxyToClient cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// On the first change after creation or BuildPartial, this builds a new ProxyToClient and
        /// merges the shared one into it, so ProxyToClient.DefaultInstance and messages already
        /// handed out keep their values.
        /// </summary>
        private ProxyToClient PrepareBuilder() {
          if (resultIsReadOnly) {
            ProxyToClient original = result;
            result = new ProxyToClient();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override ProxyToClient MessageBeingBuilt {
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

        public override ProxyToClient DefaultInstanceForType {
          get { return global::Pelnerix.Spin.ProxyProtocol.ProxyToClient.DefaultInstance; }
        }

        /// <summary>
        /// Returns the message without checking required fields. The ParseFrom overloads finish
        /// with BuildParsed instead.
        /// </summary>
        public override ProxyToClient BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ProxyToClient) {
            return MergeFrom((ProxyToClient) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Returns at once when other is the shared default, by reference. Otherwise nested uuid
        /// and service id are merged and Data is overwritten when present.
        /// </summary>
        public override Builder MergeFrom(ProxyToClient other) {
          if (other == global::Pelnerix.Spin.ProxyProtocol.ProxyToClient.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasMessageUuid) {
            MergeMessageUuid(other.MessageUuid);
          }
          if (other.HasServiceId) {
            MergeServiceId(other.ServiceId);
          }
          if (other.HasData) {
            Data = other.Data;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// A tag the switch does not know is passed to ParseUnknownField, so a frame carrying more
        /// fields than these three can still be read.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_proxyToClientFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _proxyToClientFieldTags[field_ordinal];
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
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                if (result.hasMessageUuid) {
                  subBuilder.MergeFrom(MessageUuid);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                MessageUuid = subBuilder.BuildPartial();
                break;
              }
              // Merges a repeated serviceId occurrence onto the one already read before storing it
              // again through the ServiceId setter, which also marks the field present.
              case 18: {
                global::Pelnerix.Spin.CommonMessages.ServiceId.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.ServiceId.CreateBuilder();
                if (result.hasServiceId) {
                  subBuilder.MergeFrom(ServiceId);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                ServiceId = subBuilder.BuildPartial();
                break;
              }
              // The length-delimited bytes go straight into data_. Their content is not parsed
              // here; the codec decodes it later by type uuid.
              case 26: {
                result.hasData = input.ReadBytes(ref result.data_);
                break;
              }
            }
          }

          return this;
        }


        public bool HasMessageUuid {
          get { return result.hasMessageUuid; }
        }
        public global::Pelnerix.Spin.CommonMessages.Uuid MessageUuid {
          get { return result.MessageUuid; }
          set { SetMessageUuid(value); }
        }
        public Builder SetMessageUuid(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasMessageUuid = true;
          result.messageUuid_ = value;
          return this;
        }
        public Builder SetMessageUuid(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasMessageUuid = true;
          result.messageUuid_ = builderForValue.Build();
          return this;
        }
        public Builder MergeMessageUuid(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasMessageUuid &&
              result.messageUuid_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
            result.messageUuid_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.messageUuid_).MergeFrom(value).BuildPartial();
          } else {
            result.messageUuid_ = value;
          }
          result.hasMessageUuid = true;
          return this;
        }
        public Builder ClearMessageUuid() {
          PrepareBuilder();
          result.hasMessageUuid = false;
          result.messageUuid_ = null;
          return this;
        }

        public bool HasServiceId {
          get { return result.hasServiceId; }
        }
        public global::Pelnerix.Spin.CommonMessages.ServiceId ServiceId {
          get { return result.ServiceId; }
          set { SetServiceId(value); }
        }
        public Builder SetServiceId(global::Pelnerix.Spin.CommonMessages.ServiceId value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasServiceId = true;
          result.serviceId_ = value;
          return this;
        }
        public Builder SetServiceId(global::Pelnerix.Spin.CommonMessages.ServiceId.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasServiceId = true;
          result.serviceId_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Combines with the service id already held unless that is the shared default instance, in
        /// which case value replaces it outright.
        /// </summary>
        public Builder MergeServiceId(global::Pelnerix.Spin.CommonMessages.ServiceId value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasServiceId &&
              result.serviceId_ != global::Pelnerix.Spin.CommonMessages.ServiceId.DefaultInstance) {
            result.serviceId_ = global::Pelnerix.Spin.CommonMessages.ServiceId.CreateBuilder(result.serviceId_).MergeFrom(value).BuildPartial();
          } else {
            result.serviceId_ = value;
          }
          result.hasServiceId = true;
          return this;
        }
        public Builder ClearServiceId() {
          PrepareBuilder();
          result.hasServiceId = false;
          result.serviceId_ = null;
          return this;
        }

        public bool HasData {
          get { return result.hasData; }
        }
        public pb::ByteString Data {
          get { return result.Data; }
          set { SetData(value); }
        }
        public Builder SetData(pb::ByteString value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasData = true;
          result.data_ = value;
          return this;
        }
        /// <summary>
        /// Clears the presence flag, so IsInitialized is false until data are set again.
        /// </summary>
        public Builder ClearData() {
          PrepareBuilder();
          result.hasData = false;
          result.data_ = pb::ByteString.Empty;
          return this;
        }
      }
    }
    /// <summary>
    /// Has no fields, so its body serializes to zero bytes. Inside an envelope only its type uuid
    /// tells it apart from Pong. CoreSpinServices routes pings to the proxy service.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Ping : pb::GeneratedMessageLite<Ping, Ping.Builder> {
      private static readonly Ping defaultInstance = new Ping().MakeReadOnly();
      private static readonly string[] _pingFieldNames = new string[] {  };
      private static readonly uint[] _pingFieldTags = new uint[] {  };
      /// <summary>
      /// Turned into the envelope's type Uuid by Protobuf.UuidOf. Since the body is empty, this id
      /// is the only thing that identifies a ping on the wire.
      /// </summary>
      public const string _messageId = "8095918d-f8da-40b4-90be-76af72e24b98";

      private Ping() { }
      static Ping() {
        object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
      }
      public static Ping DefaultInstance {
        get { return defaultInstance; }
      }

      public override Ping DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override Ping ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      private int memoizedSerializedSize = -1;

      /// <summary>
      /// Always true, because there is no required field to check.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Writes nothing. Taking SerializedSize only fills the size cache, which stays at 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _pingFieldNames;
      }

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
      /// Depends only on the type, so every Ping hashes alike, consistent with Equals.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }

      /// <summary>
      /// Any two Ping instances are equal, because there is no field to compare.
      /// </summary>
      public override bool Equals(object obj) {
        Ping other = obj as Ping;
        if (other == null) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      public static Ping ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Ping ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Ping ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Ping ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Ping ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Ping ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static Ping ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static Ping ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static Ping ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Ping ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private Ping MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Ping prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<Ping, Builder> {
        private bool resultIsReadOnly;
        private Ping result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(Ping cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }

        private Ping PrepareBuilder() {
          if (resultIsReadOnly) {
            Ping original = result;
            result = new Ping();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override Ping MessageBeingBuilt {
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

        public override Ping DefaultInstanceForType {
          get { return global::Pelnerix.Spin.ProxyProtocol.Ping.DefaultInstance; }
        }

        public override Ping BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Ping) {
            return MergeFrom((Ping) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// There is nothing to copy, but PrepareBuilder still runs, so the builder's result becomes
        /// a fresh Ping unless other is the default instance.
        /// </summary>
        public override Builder MergeFrom(Ping other) {
          if (other == global::Pelnerix.Spin.ProxyProtocol.Ping.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Every tag other than 0 and end-group reaches ParseUnknownField, because Ping declares no
        /// fields.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // Searching the empty names array always gives a negative index, so a named field is
              // always treated as unknown.
              int field_ordinal = global::System.Array.BinarySearch(_pingFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _pingFieldTags[field_ordinal];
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
    /// The empty message that pairs with Ping. Like Ping, it carries no fields, and only its type
    /// uuid in the envelope identifies it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Pong : pb::GeneratedMessageLite<Pong, Pong.Builder> {
      private static readonly Pong defaultInstance = new Pong().MakeReadOnly();
      private static readonly string[] _pongFieldNames = new string[] {  };
      private static readonly uint[] _pongFieldTags = new uint[] {  };
      /// <summary>
      /// Read through MessageId, with the same use as Ping's id: Protobuf.UuidOf turns it into the
      /// envelope's type Uuid.
      /// </summary>
      public const string _messageId = "0a8e4cc1-8144-434f-a56b-ff0da0d2e1f9";

      private Pong() { }
      static Pong() {
        object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
      }
      public static Pong DefaultInstance {
        get { return defaultInstance; }
      }

      public override Pong DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override Pong ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      private int memoizedSerializedSize = -1;

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _pongFieldNames;
      }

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
      /// Every Pong equals every other Pong, and nothing else.
      /// </summary>
      public override bool Equals(object obj) {
        Pong other = obj as Pong;
        if (other == null) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      public static Pong ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Pong ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Pong ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Pong ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Pong ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Pong ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static Pong ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static Pong ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static Pong ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Pong ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private Pong MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Pong prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<Pong, Builder> {
        private bool resultIsReadOnly;
        private Pong result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(Pong cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }

        private Pong PrepareBuilder() {
          if (resultIsReadOnly) {
            Pong original = result;
            result = new Pong();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override Pong MessageBeingBuilt {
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

        public override Pong DefaultInstanceForType {
          get { return global::Pelnerix.Spin.ProxyProtocol.Pong.DefaultInstance; }
        }

        public override Pong BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Pong) {
            return MergeFrom((Pong) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Only reference equality with the default short-cuts this call. In all other cases the
        /// builder ends up owning a fresh empty Pong.
        /// </summary>
        public override Builder MergeFrom(Pong other) {
          if (other == global::Pelnerix.Spin.ProxyProtocol.Pong.DefaultInstance) return this;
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
              // The names array is empty, so field-name input can never match and always ends in
              // ParseUnknownField.
              int field_ordinal = global::System.Array.BinarySearch(_pongFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _pongFieldTags[field_ordinal];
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
    /// Carries two Version values: spin, the protocol version, and app. Both are required, and each
    /// must have at least its major number.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class VersionsUsed : pb::GeneratedMessageLite<VersionsUsed, VersionsUsed.Builder> {
      private static readonly VersionsUsed defaultInstance = new VersionsUsed().MakeReadOnly();
      /// <summary>
      /// In sorted order "app" comes before "spin", so index 0 maps to tag 18 (field 2) and index 1
      /// to tag 10 (field 1).
      /// </summary>
      private static readonly string[] _versionsUsedFieldNames = new string[] { "app", "spin" };
      private static readonly uint[] _versionsUsedFieldTags = new uint[] { 18, 10 };
      public const string _messageId = "4ab497d1-f81d-4a89-bee2-595ed73c19bf";

      private VersionsUsed() { }
      static VersionsUsed() {
        object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
      }
      public static VersionsUsed DefaultInstance {
        get { return defaultInstance; }
      }

      public override VersionsUsed DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override VersionsUsed ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      #region Nested types
      /// <summary>
      /// Holds the message types used only inside VersionsUsed.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        /// <summary>
        /// A version number of up to four unsigned parts plus a text qualifier. Only major is
        /// required, and the other parts are present only when their flags are set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Version : pb::GeneratedMessageLite<Version, Version.Builder> {
          private static readonly Version defaultInstance = new Version().MakeReadOnly();
          /// <summary>
          /// Each numeric field is a varint (wire type 0), so its tag is the field number times 8:
          /// major 8, minor 16, patch 24 and build 32. The qualifier is a length-delimited string:
          /// 5 × 8 + 2 = 42.
          /// </summary>
          private static readonly string[] _versionFieldNames = new string[] { "build", "major", "minor", "patch", "qualifier" };
          private static readonly uint[] _versionFieldTags = new uint[] { 32, 8, 16, 24, 42 };

          private Version() { }
          static Version() {
            object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
          }
          public static Version DefaultInstance {
            get { return defaultInstance; }
          }

          public override Version DefaultInstanceForType {
            get { return DefaultInstance; }
          }

          protected override Version ThisMessage {
            get { return this; }
          }

          /// <summary>
          /// Protobuf.UuidOf returns an empty sequence for a message whose MessageId is null, so a
          /// Version yields no uuid.
          /// </summary>
          public override string MessageId {
            // Only carried inside its enclosing message, so it has no routing id of its own.
            get { return null; }
          }

          public const int MajorFieldNumber = 1;
          private bool hasMajor;
          private uint major_;
          public bool HasMajor {
            get { return hasMajor; }
          }
          /// <summary>
          /// uint is not CLS-compliant, so each uint member is marked so that the rest of the
          /// assembly can keep its CLS checks.
          /// </summary>
          [global::System.CLSCompliant(false)]
          public uint Major {
            get { return major_; }
          }

          public const int MinorFieldNumber = 2;
          private bool hasMinor;
          private uint minor_;
          public bool HasMinor {
            get { return hasMinor; }
          }
          [global::System.CLSCompliant(false)]
          public uint Minor {
            get { return minor_; }
          }

          public const int PatchFieldNumber = 3;
          private bool hasPatch;
          private uint patch_;
          public bool HasPatch {
            get { return hasPatch; }
          }
          [global::System.CLSCompliant(false)]
          public uint Patch {
            get { return patch_; }
          }

          public const int BuildFieldNumber = 4;
          private bool hasBuild;
          private uint build_;
          public bool HasBuild {
            get { return hasBuild; }
          }
          [global::System.CLSCompliant(false)]
          public uint Build_ {
            get { return build_; }
          }

          public const int QualifierFieldNumber = 5;
          private bool hasQualifier;
          /// <summary>
          /// Starts as the empty string and ClearQualifier goes back to it, so Qualifier is never
          /// null. HasQualifier tells an absent qualifier from an empty one that was sent.
          /// </summary>
          private string qualifier_ = "";
          public bool HasQualifier {
            get { return hasQualifier; }
          }
          public string Qualifier {
            get { return qualifier_; }
          }

          private int memoizedSerializedSize = -1;

          /// <summary>
          /// A Version with only major set is complete. Minor, patch, build and qualifier may each
          /// be absent.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasMajor) return false;
              return true;
            }
          }

          /// <summary>
          /// Writes fields 1 to 5 in number order. The sorted names put build at index 0 and
          /// qualifier at index 4, which is why the indexes used here do not follow the field
          /// numbers.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _versionFieldNames;
            if (hasMajor) {
              output.WriteUInt32(1, field_names[1], Major);
            }
            if (hasMinor) {
              output.WriteUInt32(2, field_names[2], Minor);
            }
            if (hasPatch) {
              output.WriteUInt32(3, field_names[3], Patch);
            }
            if (hasBuild) {
              output.WriteUInt32(4, field_names[0], Build_);
            }
            if (hasQualifier) {
              output.WriteString(5, field_names[4], Qualifier);
            }
          }

          /// <summary>
          /// Each present uint costs one tag byte plus its varint. For example, 1.2.3 with no build
          /// or qualifier is three fields of two bytes each, 6 bytes, which is cached after the
          /// first call.
          /// </summary>
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;

              size = 0;
              if (hasMajor) {
                size += pb::CodedOutputStream.ComputeUInt32Size(1, Major);
              }
              if (hasMinor) {
                size += pb::CodedOutputStream.ComputeUInt32Size(2, Minor);
              }
              if (hasPatch) {
                size += pb::CodedOutputStream.ComputeUInt32Size(3, Patch);
              }
              if (hasBuild) {
                size += pb::CodedOutputStream.ComputeUInt32Size(4, Build_);
              }
              if (hasQualifier) {
                size += pb::CodedOutputStream.ComputeStringSize(5, Qualifier);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }

          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasMajor) hash ^= major_.GetHashCode();
            if (hasMinor) hash ^= minor_.GetHashCode();
            if (hasPatch) hash ^= patch_.GetHashCode();
            if (hasBuild) hash ^= build_.GetHashCode();
            if (hasQualifier) hash ^= qualifier_.GetHashCode();
            return hash;
          }

          /// <summary>
          /// Two versions are equal only if the same parts are present with the same values. For
          /// instance, 1.2 with patch absent differs from 1.2.0.
          /// </summary>
          public override bool Equals(object obj) {
            Version other = obj as Version;
            if (other == null) return false;
            if (hasMajor != other.hasMajor || (hasMajor && !major_.Equals(other.major_))) return false;
            if (hasMinor != other.hasMinor || (hasMinor && !minor_.Equals(other.minor_))) return false;
            if (hasPatch != other.hasPatch || (hasPatch && !patch_.Equals(other.patch_))) return false;
            if (hasBuild != other.hasBuild || (hasBuild && !build_.Equals(other.build_))) return false;
            if (hasQualifier != other.hasQualifier || (hasQualifier && !qualifier_.Equals(other.qualifier_))) return false;
            return true;
          }

          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("major", hasMajor, major_, writer);
            PrintField("minor", hasMinor, minor_, writer);
            PrintField("patch", hasPatch, patch_, writer);
            PrintField("build", hasBuild, build_, writer);
            PrintField("qualifier", hasQualifier, qualifier_, writer);
          }

          public static Version ParseFrom(pb::ByteString data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static Version ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static Version ParseFrom(byte[] data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static Version ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static Version ParseFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static Version ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          public static Version ParseDelimitedFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
          }
          public static Version ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
          }
          public static Version ParseFrom(pb::ICodedInputStream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static Version ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          private Version MakeReadOnly() {
            return this;
          }

          public static Builder CreateBuilder() { return new Builder(); }
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(Version prototype) {
            return new Builder(prototype);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed class Builder : pb::GeneratedBuilderLite<Version, Builder> {
            private bool resultIsReadOnly;
            private Version result;

            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            internal Builder(Version cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }

            protected override Builder ThisBuilder {
              get { return this; }
            }

            private Version PrepareBuilder() {
              if (resultIsReadOnly) {
                Version original = result;
                result = new Version();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }

            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }

            protected override Version MessageBeingBuilt {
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

            public override Version DefaultInstanceForType {
              get { return global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.DefaultInstance; }
            }

            public override Version BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }

            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is Version) {
                return MergeFrom((Version) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }

            /// <summary>
            /// Copies only the parts present in other through the setters, which also set their
            /// flags. Parts absent from other keep this builder's values.
            /// </summary>
            public override Builder MergeFrom(Version other) {
              if (other == global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasMajor) {
                Major = other.Major;
              }
              if (other.HasMinor) {
                Minor = other.Minor;
              }
              if (other.HasPatch) {
                Patch = other.Patch;
              }
              if (other.HasBuild) {
                Build_ = other.Build_;
              }
              if (other.HasQualifier) {
                Qualifier = other.Qualifier;
              }
              return this;
            }

            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }

            /// <summary>
            /// The last occurrence of a numeric part or of the qualifier replaces any earlier one.
            /// An unknown tag goes to ParseUnknownField.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_versionFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _versionFieldTags[field_ordinal];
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
                  // ReadUInt32 fills major_ and returns whether a value was read, and that result
                  // becomes the presence flag.
                  case 8: {
                    result.hasMajor = input.ReadUInt32(ref result.major_);
                    break;
                  }
                  case 16: {
                    result.hasMinor = input.ReadUInt32(ref result.minor_);
                    break;
                  }
                  case 24: {
                    result.hasPatch = input.ReadUInt32(ref result.patch_);
                    break;
                  }
                  case 32: {
                    result.hasBuild = input.ReadUInt32(ref result.build_);
                    break;
                  }
                  // ReadString fills qualifier_. The flag records whether a string was read, so an
                  // empty string sent on the wire still counts as present.
                  case 42: {
                    result.hasQualifier = input.ReadString(ref result.qualifier_);
                    break;
                  }
                }
              }

              return this;
            }


            public bool HasMajor {
              get { return result.hasMajor; }
            }
            [global::System.CLSCompliant(false)]
            public uint Major {
              get { return result.Major; }
              set { SetMajor(value); }
            }
            /// <summary>
            /// Takes a value type, so there is no null check. Any uint, 0 included, sets the field
            /// and marks it present.
            /// </summary>
            [global::System.CLSCompliant(false)]
            public Builder SetMajor(uint value) {
              PrepareBuilder();
              result.hasMajor = true;
              result.major_ = value;
              return this;
            }
            public Builder ClearMajor() {
              PrepareBuilder();
              result.hasMajor = false;
              result.major_ = 0;
              return this;
            }

            public bool HasMinor {
              get { return result.hasMinor; }
            }
            [global::System.CLSCompliant(false)]
            public uint Minor {
              get { return result.Minor; }
              set { SetMinor(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetMinor(uint value) {
              PrepareBuilder();
              result.hasMinor = true;
              result.minor_ = value;
              return this;
            }
            public Builder ClearMinor() {
              PrepareBuilder();
              result.hasMinor = false;
              result.minor_ = 0;
              return this;
            }

            public bool HasPatch {
              get { return result.hasPatch; }
            }
            [global::System.CLSCompliant(false)]
            public uint Patch {
              get { return result.Patch; }
              set { SetPatch(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetPatch(uint value) {
              PrepareBuilder();
              result.hasPatch = true;
              result.patch_ = value;
              return this;
            }
            public Builder ClearPatch() {
              PrepareBuilder();
              result.hasPatch = false;
              result.patch_ = 0;
              return this;
            }

            public bool HasBuild {
              get { return result.hasBuild; }
            }
            [global::System.CLSCompliant(false)]
            public uint Build_ {
              get { return result.Build_; }
              set { SetBuild(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetBuild(uint value) {
              PrepareBuilder();
              result.hasBuild = true;
              result.build_ = value;
              return this;
            }
            public Builder ClearBuild() {
              PrepareBuilder();
              result.hasBuild = false;
              result.build_ = 0;
              return this;
            }

            public bool HasQualifier {
              get { return result.hasQualifier; }
            }
            public string Qualifier {
              get { return result.Qualifier; }
              set { SetQualifier(value); }
            }
            /// <summary>
            /// The only setter of Version that can receive null, and it rejects null before
            /// touching the builder.
            /// </summary>
            public Builder SetQualifier(string value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.hasQualifier = true;
              result.qualifier_ = value;
              return this;
            }
            /// <summary>
            /// Clears the flag and resets the text to "", matching the field's starting state.
            /// </summary>
            public Builder ClearQualifier() {
              PrepareBuilder();
              result.hasQualifier = false;
              result.qualifier_ = "";
              return this;
            }
          }
        }
      }
      #endregion

      /// <summary>
      /// Field 1, tag 10. The getter below falls back to the shared empty Version, so Spin is never
      /// null even when it is absent.
      /// </summary>
      public const int SpinFieldNumber = 1;
      private bool hasSpin;
      private global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version spin_;
      public bool HasSpin {
        get { return hasSpin; }
      }
      public global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version Spin {
        // The shared default Version has no major, so reading Spin on an incomplete message gives
        // a value whose IsInitialized is false.
        get { return spin_ ?? global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.DefaultInstance; }
      }

      public const int AppFieldNumber = 2;
      private bool hasApp;
      private global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version app_;
      public bool HasApp {
        get { return hasApp; }
      }
      public global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version App {
        get { return app_ ?? global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.DefaultInstance; }
      }

      private int memoizedSerializedSize = -1;

      /// <summary>
      /// Both versions must be present and each must pass Version.IsInitialized. That means a
      /// VersionsUsed is complete only if both spin and app carry a major number.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasSpin) return false;
          if (!hasApp) return false;
          if (HasSpin) {
            if (!Spin.IsInitialized) return false;
          }
          if (HasApp) {
            if (!App.IsInitialized) return false;
          }
          return true;
        }
      }

      /// <summary>
      /// Writes spin (field 1, sorted index 1) and then app (field 2, sorted index 0). Each is a
      /// nested message with its own length prefix.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _versionsUsedFieldNames;
        if (hasSpin) {
          output.WriteMessage(1, field_names[1], Spin);
        }
        if (hasApp) {
          output.WriteMessage(2, field_names[0], App);
        }
      }

      /// <summary>
      /// Each nested Version costs its tag byte, a varint of its size, and its body. With spin =
      /// 1.2.3 (6 bytes) and app = 4 (2 bytes), that gives 1+1+6 + 1+1+2 = 12 bytes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasSpin) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, Spin);
          }
          if (hasApp) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, App);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasSpin) hash ^= spin_.GetHashCode();
        if (hasApp) hash ^= app_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        VersionsUsed other = obj as VersionsUsed;
        if (other == null) return false;
        if (hasSpin != other.hasSpin || (hasSpin && !spin_.Equals(other.spin_))) return false;
        if (hasApp != other.hasApp || (hasApp && !app_.Equals(other.app_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("spin", hasSpin, spin_, writer);
        PrintField("app", hasApp, app_, writer);
      }

      public static VersionsUsed ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static VersionsUsed ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static VersionsUsed ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static VersionsUsed ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static VersionsUsed ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static VersionsUsed ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static VersionsUsed ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static VersionsUsed ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static VersionsUsed ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static VersionsUsed ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private VersionsUsed MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(VersionsUsed prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<VersionsUsed, Builder> {
        private bool resultIsReadOnly;
        private VersionsUsed result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(VersionsUsed cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }

        private VersionsUsed PrepareBuilder() {
          if (resultIsReadOnly) {
            VersionsUsed original = result;
            result = new VersionsUsed();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override VersionsUsed MessageBeingBuilt {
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

        public override VersionsUsed DefaultInstanceForType {
          get { return global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.DefaultInstance; }
        }

        public override VersionsUsed BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is VersionsUsed) {
            return MergeFrom((VersionsUsed) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Each present version in other is merged part by part into the one held, so the parts
        /// other lacks survive. For example, merging app 2 into app 1.5 gives 2.5.
        /// </summary>
        public override Builder MergeFrom(VersionsUsed other) {
          if (other == global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasSpin) {
            MergeSpin(other.Spin);
          }
          if (other.HasApp) {
            MergeApp(other.App);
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
              int field_ordinal = global::System.Array.BinarySearch(_versionsUsedFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _versionsUsedFieldTags[field_ordinal];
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
              // If spin was already read, the new occurrence is merged onto it before being
              // stored. BuildPartial is used so that a spin without major does not fail at this
              // step.
              case 10: {
                global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.Builder subBuilder = global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.CreateBuilder();
                if (result.hasSpin) {
                  subBuilder.MergeFrom(Spin);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                Spin = subBuilder.BuildPartial();
                break;
              }
              case 18: {
                global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.Builder subBuilder = global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.CreateBuilder();
                if (result.hasApp) {
                  subBuilder.MergeFrom(App);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                App = subBuilder.BuildPartial();
                break;
              }
            }
          }

          return this;
        }


        public bool HasSpin {
          get { return result.hasSpin; }
        }
        public global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version Spin {
          get { return result.Spin; }
          set { SetSpin(value); }
        }
        public Builder SetSpin(global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasSpin = true;
          result.spin_ = value;
          return this;
        }
        public Builder SetSpin(global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasSpin = true;
          result.spin_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Combines with a spin already held unless that is the shared default instance, in which
        /// case value is taken as it is. The field is marked present in both cases.
        /// </summary>
        public Builder MergeSpin(global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasSpin &&
              result.spin_ != global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.DefaultInstance) {
            result.spin_ = global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.CreateBuilder(result.spin_).MergeFrom(value).BuildPartial();
          } else {
            result.spin_ = value;
          }
          result.hasSpin = true;
          return this;
        }
        public Builder ClearSpin() {
          PrepareBuilder();
          result.hasSpin = false;
          result.spin_ = null;
          return this;
        }

        public bool HasApp {
          get { return result.hasApp; }
        }
        public global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version App {
          get { return result.App; }
          set { SetApp(value); }
        }
        public Builder SetApp(global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasApp = true;
          result.app_ = value;
          return this;
        }
        public Builder SetApp(global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasApp = true;
          result.app_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Follows the same rule as MergeSpin, applied to the app version.
        /// </summary>
        public Builder MergeApp(global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasApp &&
              result.app_ != global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.DefaultInstance) {
            result.app_ = global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.CreateBuilder(result.app_).MergeFrom(value).BuildPartial();
          } else {
            result.app_ = value;
          }
          result.hasApp = true;
          return this;
        }
        public Builder ClearApp() {
          PrepareBuilder();
          result.hasApp = false;
          result.app_ = null;
          return this;
        }
      }
    }
    /// <summary>
    /// Carries the reason for a disconnection as a DisconnectionReason. The message is complete
    /// only when the reason is present.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Disconnection : pb::GeneratedMessageLite<Disconnection, Disconnection.Builder> {
      private static readonly Disconnection defaultInstance = new Disconnection().MakeReadOnly();
      private static readonly string[] _disconnectionFieldNames = new string[] { "reason" };
      /// <summary>
      /// Field 1 is a varint enum, so its tag is 1 × 8 + 0 = 8.
      /// </summary>
      private static readonly uint[] _disconnectionFieldTags = new uint[] { 8 };
      public const string _messageId = "5f90bc54-9de5-41a8-a037-18c8eed5ad15";

      private Disconnection() { }
      static Disconnection() {
        object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
      }
      public static Disconnection DefaultInstance {
        get { return defaultInstance; }
      }

      public override Disconnection DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override Disconnection ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int ReasonFieldNumber = 1;
      private bool hasReason;
      /// <summary>
      /// Starts at Closed because the enum has no member 0, so Reason reads Closed when the field
      /// is absent.
      /// </summary>
      private global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason reason_ = global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason.Closed;
      public bool HasReason {
        get { return hasReason; }
      }
      public global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason Reason {
        get { return reason_; }
      }

      private int memoizedSerializedSize = -1;

      /// <summary>
      /// A Disconnection without a reason is incomplete, and BuildParsed in the ParseFrom overloads
      /// checks this.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasReason) return false;
          return true;
        }
      }

      /// <summary>
      /// The reason is written as its enum number. For example, Inactivity is written as 3.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _disconnectionFieldNames;
        if (hasReason) {
          output.WriteEnum(1, field_names[0], (int) Reason, Reason);
        }
      }

      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          // An enum costs its tag byte plus a varint of its number, so any of the seven reasons,
          // numbered 1 to 7, takes 2 bytes.
          if (hasReason) {
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Reason);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasReason) hash ^= reason_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        Disconnection other = obj as Disconnection;
        if (other == null) return false;
        if (hasReason != other.hasReason || (hasReason && !reason_.Equals(other.reason_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("reason", hasReason, reason_, writer);
      }

      public static Disconnection ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Disconnection ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Disconnection ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Disconnection ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Disconnection ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Disconnection ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static Disconnection ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static Disconnection ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static Disconnection ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Disconnection ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private Disconnection MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Disconnection prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<Disconnection, Builder> {
        private bool resultIsReadOnly;
        private Disconnection result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(Disconnection cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }

        private Disconnection PrepareBuilder() {
          if (resultIsReadOnly) {
            Disconnection original = result;
            result = new Disconnection();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override Disconnection MessageBeingBuilt {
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

        public override Disconnection DefaultInstanceForType {
          get { return global::Pelnerix.Spin.ProxyProtocol.Disconnection.DefaultInstance; }
        }

        public override Disconnection BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Disconnection) {
            return MergeFrom((Disconnection) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(Disconnection other) {
          if (other == global::Pelnerix.Spin.ProxyProtocol.Disconnection.DefaultInstance) return this;
          PrepareBuilder();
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
              int field_ordinal = global::System.Array.BinarySearch(_disconnectionFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _disconnectionFieldTags[field_ordinal];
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
              // reason_ and the flag are set only when ReadEnum returns true, checking the number
              // against the DisconnectionReason map. Otherwise the earlier reason, if any, stays
              // in place.
              case 8: {
                object unknown;
                pb::IEnumLite enumValue = null;
                pb::EnumLiteMap<global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason> enumMap = new pb::EnumLiteMap<global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason>();
                if(input.ReadEnum(ref enumValue, out unknown, enumMap)) {
                  result.reason_ = (global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason) enumValue.Number;
                  result.hasReason = true;
                }
                break;
              }
            }
          }

          return this;
        }


        public bool HasReason {
          get { return result.hasReason; }
        }
        public global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason Reason {
          get { return result.Reason; }
          set { SetReason(value); }
        }
        /// <summary>
        /// The value is stored without being checked against the defined members, and it is written
        /// out later as its integer number.
        /// </summary>
        public Builder SetReason(global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason value) {
          PrepareBuilder();
          result.hasReason = true;
          result.reason_ = value;
          return this;
        }
        /// <summary>
        /// Puts the field back at Closed with its flag cleared, so IsInitialized fails until a
        /// reason is set again.
        /// </summary>
        public Builder ClearReason() {
          PrepareBuilder();
          result.hasReason = false;
          result.reason_ = global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason.Closed;
          return this;
        }
      }
    }
    /// <summary>
    /// The proxy's answer to a session request: whether it succeeded, an optional
    /// AuthenticationError, an optional reconnection flag and a list of reconnection tags. Only
    /// success is required.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class SessionCreationResult : pb::GeneratedMessageLite<SessionCreationResult, SessionCreationResult.Builder> {
      private static readonly SessionCreationResult defaultInstance = new SessionCreationResult().MakeReadOnly();
      /// <summary>
      /// The names are sorted for BinarySearch and the tags follow them: error 16, reconnection 24,
      /// reconnectionTags 34 (field 4, length-delimited) and success 8.
      /// </summary>
      private static readonly string[] _sessionCreationResultFieldNames = new string[] { "error", "reconnection", "reconnectionTags", "success" };
      private static readonly uint[] _sessionCreationResultFieldTags = new uint[] { 16, 24, 34, 8 };
      public const string _messageId = "1ed2bb08-6f88-491c-8002-685510a6a8a4";

      private SessionCreationResult() { }
      static SessionCreationResult() {
        object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
      }
      public static SessionCreationResult DefaultInstance {
        get { return defaultInstance; }
      }

      public override SessionCreationResult DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override SessionCreationResult ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int SuccessFieldNumber = 1;
      private bool hasSuccess;
      private bool success_;
      public bool HasSuccess {
        get { return hasSuccess; }
      }
      public bool Success {
        get { return success_; }
      }

      public const int ErrorFieldNumber = 2;
      private bool hasError;
      /// <summary>
      /// When the field is absent, Error still reads BadCredentials, so HasError must be tested
      /// before the value is trusted.
      /// </summary>
      private global::Pelnerix.Spin.ProxyProtocol.AuthenticationError error_ = global::Pelnerix.Spin.ProxyProtocol.AuthenticationError.BadCredentials;
      public bool HasError {
        get { return hasError; }
      }
      public global::Pelnerix.Spin.ProxyProtocol.AuthenticationError Error {
        get { return error_; }
      }

      public const int ReconnectionFieldNumber = 3;
      private bool hasReconnection;
      private bool reconnection_;
      public bool HasReconnection {
        get { return hasReconnection; }
      }
      public bool Reconnection {
        get { return reconnection_; }
      }

      public const int ReconnectionTagsFieldNumber = 4;
      /// <summary>
      /// A repeated field. An empty list means no tags were sent, and there is no presence flag for
      /// it.
      /// </summary>
      private pbc::PopsicleList<string> reconnectionTags_ = new pbc::PopsicleList<string>();
      /// <summary>
      /// Callers get a read-only view of the list, so a built message's tags cannot be changed
      /// through this property.
      /// </summary>
      public scg::IList<string> ReconnectionTagsList {
        get { return pbc::Lists.AsReadOnly(reconnectionTags_); }
      }
      public int ReconnectionTagsCount {
        get { return reconnectionTags_.Count; }
      }
      public string GetReconnectionTags(int index) {
        return reconnectionTags_[index];
      }

      private int memoizedSerializedSize = -1;

      /// <summary>
      /// Only success is required. A failed result may come without an error, and a successful one
      /// without tags.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasSuccess) return false;
          return true;
        }
      }

      /// <summary>
      /// Writes success, error, reconnection and then the tags, in field-number order. Each name is
      /// taken at its sorted index: success 3, error 0, reconnection 1, tags 2.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _sessionCreationResultFieldNames;
        if (hasSuccess) {
          output.WriteBool(1, field_names[3], Success);
        }
        if (hasError) {
          output.WriteEnum(2, field_names[0], (int) Error, Error);
        }
        if (hasReconnection) {
          output.WriteBool(3, field_names[1], Reconnection);
        }
        // An empty list writes nothing, so a message without tags and one with an empty list
        // serialize the same way.
        if (reconnectionTags_.Count > 0) {
          output.WriteStringArray(4, field_names[2], reconnectionTags_);
        }
      }

      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasSuccess) {
            size += pb::CodedOutputStream.ComputeBoolSize(1, Success);
          }
          if (hasError) {
            size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Error);
          }
          if (hasReconnection) {
            size += pb::CodedOutputStream.ComputeBoolSize(3, Reconnection);
          }
          {
            // Sums each string's length prefix and bytes, without the tag. For example, tags "ab"
            // and "c" give 3 + 2 = 5 bytes.
            int dataSize = 0;
            foreach (string element in ReconnectionTagsList) {
              dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
            }
            size += dataSize;
            // Tag 34 fits in one varint byte, so each element adds exactly one tag byte. With the
            // two tags above, that makes 5 + 2 = 7 bytes for the field.
            size += 1 * reconnectionTags_.Count;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// The tags are XORed in, so their order does not change the hash, and two equal tags cancel
      /// each other out. Equals, which compares position by position, makes the final decision.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasSuccess) hash ^= success_.GetHashCode();
        if (hasError) hash ^= error_.GetHashCode();
        if (hasReconnection) hash ^= reconnection_.GetHashCode();
        foreach(string i in reconnectionTags_)
          hash ^= i.GetHashCode();
        return hash;
      }

      /// <summary>
      /// The tag lists must have the same length and the same strings at each index. ["a","b"] and
      /// ["b","a"] are different results.
      /// </summary>
      public override bool Equals(object obj) {
        SessionCreationResult other = obj as SessionCreationResult;
        if (other == null) return false;
        if (hasSuccess != other.hasSuccess || (hasSuccess && !success_.Equals(other.success_))) return false;
        if (hasError != other.hasError || (hasError && !error_.Equals(other.error_))) return false;
        if (hasReconnection != other.hasReconnection || (hasReconnection && !reconnection_.Equals(other.reconnection_))) return false;
        if(reconnectionTags_.Count != other.reconnectionTags_.Count) return false;
        for(int ix=0; ix < reconnectionTags_.Count; ix++)
          if(!reconnectionTags_[ix].Equals(other.reconnectionTags_[ix])) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("success", hasSuccess, success_, writer);
        PrintField("error", hasError, error_, writer);
        PrintField("reconnection", hasReconnection, reconnection_, writer);
        PrintField("reconnectionTags", reconnectionTags_, writer);
      }

      public static SessionCreationResult ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SessionCreationResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SessionCreationResult ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SessionCreationResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SessionCreationResult ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SessionCreationResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static SessionCreationResult ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static SessionCreationResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static SessionCreationResult ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SessionCreationResult ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes the tag list, so once a result has been handed out by BuildPartial no later Add
      /// can reach it. The builder's next change goes through PrepareBuilder and a new list.
      /// </summary>
      private SessionCreationResult MakeReadOnly() {
        reconnectionTags_.MakeReadOnly();
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(SessionCreationResult prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<SessionCreationResult, Builder> {
        private bool resultIsReadOnly;
        private SessionCreationResult result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(SessionCreationResult cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }

        private SessionCreationResult PrepareBuilder() {
          if (resultIsReadOnly) {
            SessionCreationResult original = result;
            result = new SessionCreationResult();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override SessionCreationResult MessageBeingBuilt {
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

        public override SessionCreationResult DefaultInstanceForType {
          get { return global::Pelnerix.Spin.ProxyProtocol.SessionCreationResult.DefaultInstance; }
        }

        public override SessionCreationResult BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SessionCreationResult) {
            return MergeFrom((SessionCreationResult) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Scalars present in other overwrite this builder's values, while other's tags are
        /// appended after the ones already held rather than replacing them.
        /// </summary>
        public override Builder MergeFrom(SessionCreationResult other) {
          if (other == global::Pelnerix.Spin.ProxyProtocol.SessionCreationResult.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasSuccess) {
            Success = other.Success;
          }
          if (other.HasError) {
            Error = other.Error;
          }
          if (other.HasReconnection) {
            Reconnection = other.Reconnection;
          }
          if (other.reconnectionTags_.Count != 0) {
            // Adds the whole of other's list in order to the builder's own list, which
            // PrepareBuilder has already made private.
            result.reconnectionTags_.Add(other.reconnectionTags_);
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
              int field_ordinal = global::System.Array.BinarySearch(_sessionCreationResultFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _sessionCreationResultFieldTags[field_ordinal];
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
              // ReadBool fills success_, and whether a value was read becomes hasSuccess.
              case 8: {
                result.hasSuccess = input.ReadBool(ref result.success_);
                break;
              }
              // The error is set only when ReadEnum returns true, checking it against the
              // AuthenticationError map. Otherwise any earlier error and its flag stay as they
              // were.
              case 16: {
                object unknown;
                pb::IEnumLite enumValue = null;
                pb::EnumLiteMap<global::Pelnerix.Spin.ProxyProtocol.AuthenticationError> enumMap = new pb::EnumLiteMap<global::Pelnerix.Spin.ProxyProtocol.AuthenticationError>();
                if(input.ReadEnum(ref enumValue, out unknown, enumMap)) {
                  result.error_ = (global::Pelnerix.Spin.ProxyProtocol.AuthenticationError) enumValue.Number;
                  result.hasError = true;
                }
                break;
              }
              case 24: {
                result.hasReconnection = input.ReadBool(ref result.reconnection_);
                break;
              }
              // Each tags occurrence read is appended to the list, so tags sent across several
              // occurrences are all kept, in the order received.
              case 34: {
                input.ReadStringArray(tag, field_name, result.reconnectionTags_);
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
        public Builder SetSuccess(bool value) {
          PrepareBuilder();
          result.hasSuccess = true;
          result.success_ = value;
          return this;
        }
        public Builder ClearSuccess() {
          PrepareBuilder();
          result.hasSuccess = false;
          result.success_ = false;
          return this;
        }

        public bool HasError {
          get { return result.hasError; }
        }
        public global::Pelnerix.Spin.ProxyProtocol.AuthenticationError Error {
          get { return result.Error; }
          set { SetError(value); }
        }
        public Builder SetError(global::Pelnerix.Spin.ProxyProtocol.AuthenticationError value) {
          PrepareBuilder();
          result.hasError = true;
          result.error_ = value;
          return this;
        }
        public Builder ClearError() {
          PrepareBuilder();
          result.hasError = false;
          result.error_ = global::Pelnerix.Spin.ProxyProtocol.AuthenticationError.BadCredentials;
          return this;
        }

        public bool HasReconnection {
          get { return result.hasReconnection; }
        }
        public bool Reconnection {
          get { return result.Reconnection; }
          set { SetReconnection(value); }
        }
        public Builder SetReconnection(bool value) {
          PrepareBuilder();
          result.hasReconnection = true;
          result.reconnection_ = value;
          return this;
        }
        public Builder ClearReconnection() {
          PrepareBuilder();
          result.hasReconnection = false;
          result.reconnection_ = false;
          return this;
        }

        /// <summary>
        /// Unlike the message's read-only view, this returns the builder's live list after
        /// PrepareBuilder. Edits made through it change the message being built.
        /// </summary>
        public pbc::IPopsicleList<string> ReconnectionTagsList {
          get { return PrepareBuilder().reconnectionTags_; }
        }
        public int ReconnectionTagsCount {
          get { return result.ReconnectionTagsCount; }
        }
        public string GetReconnectionTags(int index) {
          return result.GetReconnectionTags(index);
        }
        /// <summary>
        /// The index must already exist in the list, and null is rejected before the builder is
        /// touched.
        /// </summary>
        public Builder SetReconnectionTags(int index, string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.reconnectionTags_[index] = value;
          return this;
        }
        public Builder AddReconnectionTags(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.reconnectionTags_.Add(value);
          return this;
        }
        /// <summary>
        /// Unlike AddReconnectionTags, this checks neither values nor its elements for null. The
        /// strings are appended in enumeration order.
        /// </summary>
        public Builder AddRangeReconnectionTags(scg::IEnumerable<string> values) {
          PrepareBuilder();
          result.reconnectionTags_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the builder's own list after PrepareBuilder, so messages built earlier keep
        /// their tags.
        /// </summary>
        public Builder ClearReconnectionTags() {
          PrepareBuilder();
          result.reconnectionTags_.Clear();
          return this;
        }
      }
    }
    #endregion

  }
}

#endregion Designer generated code
