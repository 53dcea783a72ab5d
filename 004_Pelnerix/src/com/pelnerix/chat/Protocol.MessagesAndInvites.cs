/*
 * Defines three read-only chat messages built on the Google Protocol Buffers lite runtime: a user
 * message with text and sender, an invite naming the invited user, and an invite acceptance naming
 * the sender, plus list helpers on the EndpointOccupations builder. Each message is made through
 * its nested Builder, which keeps a copy-on-write result. The result starts as a shared default or
 * prototype instance and is copied into a fresh instance the first time a setter, merge or parse
 * writes. The static ParseFrom overloads feed the builder's MergeFrom(ICodedInputStream), which
 * maps tags or field names to fields and then builds. WriteTo and the cached SerializedSize run
 * the other way; after BuildPartial hands out the result, the builder marks it read-only again, so
 * later edits copy instead of changing the built message.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace com.pelnerix.chat {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Protocol {
    #region Messages
    public sealed partial class EndpointOccupations : pb::GeneratedMessageLite<EndpointOccupations, EndpointOccupations.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<EndpointOccupations, Builder> {
        /// <summary>
        /// Builds the passed builder at once and stores that message, so later changes to
        /// builderForValue do not reach this list. A null argument throws before PrepareBuilder, so
        /// the builder is left untouched.
        /// </summary>
        public Builder AddOccupations(global::com.pelnerix.chat.Protocol.EndpointOccupation.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.occupations_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends the elements of values in order, after PrepareBuilder has made the result
        /// writable so a shared default or prototype list is never changed.
        /// </summary>
        public Builder AddRangeOccupations(scg::IEnumerable<global::com.pelnerix.chat.Protocol.EndpointOccupation> values) {
          PrepareBuilder();
          result.occupations_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the list on the writable copy only; the instance the builder was sharing before
        /// PrepareBuilder keeps its elements.
        /// </summary>
        public Builder ClearOccupations() {
          PrepareBuilder();
          result.occupations_.Clear();
          return this;
        }
      }
    }
    
    /// <summary>
    /// A chat line that carries the message text as field 1 and the sending user's name as field 2;
    /// both are strings and IsInitialized requires both.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class UserMessage : pb::GeneratedMessageLite<UserMessage, UserMessage.Builder> {
      private UserMessage() { }
      /// <summary>
      /// Shared instance with neither field set. New builders start from it, and MergeFrom skips it
      /// by reference.
      /// </summary>
      private static readonly UserMessage defaultInstance = new UserMessage().MakeReadOnly();
      
      /// <summary>
      /// Constant handed out by the MessageId override; each message class here has its own.
      /// </summary>
      public const string _messageId = "2ba70431-442d-4e40-af50-0f08ecb5ff8f";
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<UserMessage, Builder> {
        /// <summary>
        /// True while result may be shared (the default instance, a prototype, or a message already
        /// returned by BuildPartial); every write must first pass through PrepareBuilder.
        /// </summary>
        private bool resultIsReadOnly;
        private UserMessage result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Wraps an existing message without copying; the first write copies it, so the prototype
        /// given to CreateBuilder(prototype) or ToBuilder is never changed.
        /// </summary>
        internal Builder(UserMessage cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        

        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Copy-on-write step. The flag is cleared before MergeFrom(original) because that
        /// MergeFrom calls PrepareBuilder itself; with the flag still set it would copy again and
        /// recurse without end. When original is the default instance, MergeFrom returns at once
        /// and the fresh instance is already empty.
        /// </summary>
        private UserMessage PrepareBuilder() {
          if (resultIsReadOnly) {
            UserMessage original = result;
            result = new UserMessage();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        /// <summary>
        /// Goes through PrepareBuilder, so base-class code that reads the message being built
        /// always gets a writable copy, never the shared instance.
        /// </summary>
        protected override com.pelnerix.chat.Protocol.UserMessage MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Points back at the shared default instead of allocating; the next write allocates a
        /// fresh instance.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A read-only result can be shared by both builders, since each copies before writing. A
        /// writable one is copied with MergeFrom so the two builders never edit the same object.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override global::com.pelnerix.chat.Protocol.UserMessage DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.UserMessage.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns the current instance without copying and without checking required fields.
        /// Setting the flag makes any later setter copy first, so the returned message does not
        /// change afterwards, and a second call returns the same instance.
        /// </summary>
        public override global::com.pelnerix.chat.Protocol.UserMessage BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Only another UserMessage takes the field-by-field path below; any other message type
        /// goes to the base implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is UserMessage) {
            return MergeFrom((UserMessage) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Only fields that other has set overwrite this builder's fields. Merging {message "a"}
        /// into {message "b", fromUser "x"} gives {message "a", fromUser "x"}. The DefaultInstance
        /// test compares references and skips the copy when there is nothing to merge.
        /// </summary>
        public override Builder MergeFrom(UserMessage other) {
          if (other == global::com.pelnerix.chat.Protocol.UserMessage.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasMessage) {
            Message = other.Message;
          }
          if (other.HasFromUser) {
            FromUser = other.FromUser;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until ReadTag reports the end of input or an end-group tag is met; a repeated
        /// field overwrites the earlier value, so the last one wins.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Inputs that identify fields by name report tag 0 plus the name. The name is found by
            // ordinal binary search in _userMessageFieldNames, which must therefore stay sorted,
            // and mapped to the tag at the same index: "message" is index 1 and becomes tag 10.
            // Unknown names go to ParseUnknownField and are skipped.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_userMessageFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _userMessageFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // A zero tag without a name matches no field, so parsing fails with InvalidTag.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes this message when it is read as a nested group, so the
                // loop stops here without reading further.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other tag belongs to a field this type does not define and is handed to
                // ParseUnknownField.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 10 is field 1 shifted left by 3 and combined with wire type 2
              // (length-delimited), i.e. the message text; ReadString's return value becomes the
              // presence flag.
              case 10: {
                result.hasMessage = input.ReadString(ref result.message_);
                break;
              }
              // Tag 18 is (2 << 3) | 2: field 2, fromUser, length-delimited.
              case 18: {
                result.hasFromUser = input.ReadString(ref result.fromUser_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        #region UserMessage
        public bool HasMessage {
          get { return result.hasMessage; }
        }
        public string Message {
          get { return result.Message; }
          set { SetMessage(value); }
        }
        /// <summary>
        /// A null value throws before PrepareBuilder, so a failed call neither copies nor alters
        /// the result. An empty string is accepted and counts as set.
        /// </summary>
        public Builder SetMessage(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasMessage = true;
          result.message_ = value;
          return this;
        }
        /// <summary>
        /// Marks the field unset and restores the empty default, on a writable copy.
        /// </summary>
        public Builder ClearMessage() {
          PrepareBuilder();
          result.hasMessage = false;
          result.message_ = "";
          return this;
        }
        
        public bool HasFromUser {
          get { return result.hasFromUser; }
        }
        public string FromUser {
          get { return result.FromUser; }
          set { SetFromUser(value); }
        }
        public Builder SetFromUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFromUser = true;
          result.fromUser_ = value;
          return this;
        }
        public Builder ClearFromUser() {
          PrepareBuilder();
          result.hasFromUser = false;
          result.fromUser_ = "";
          return this;
        }
        #endregion
      }
      /// <summary>
      /// Reading Protocol.Descriptor runs Protocol's static initialization before this type is
      /// first used; the comparison result itself is discarded.
      /// </summary>
      static UserMessage() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      
      public const int MessageFieldNumber = 1;
      /// <summary>
      /// Kept apart from message_ so that an explicitly set empty string can be told apart from an
      /// absent field in Equals, hashing, printing and writing.
      /// </summary>
      private bool hasMessage;
      private string message_ = "";
      public bool HasMessage {
        get { return hasMessage; }
      }
      public string Message {
        get { return message_; }
      }
      
      public const int FromUserFieldNumber = 2;
      private bool hasFromUser;
      private string fromUser_ = "";
      public bool HasFromUser {
        get { return hasFromUser; }
      }
      public string FromUser {
        get { return fromUser_; }
      }
      #endregion
      
      /// <summary>
      /// An empty string still counts as present; only a field that was never set makes the message
      /// uninitialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasMessage) return false;
          if (!hasFromUser) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes only the set fields, in field-number order. field_names is sorted by name, not by
      /// number, so field 1 takes index 1 ("message") and field 2 takes index 0 ("fromUser");
      /// reordering the name table would mislabel named output.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _userMessageFieldNames;
        if (hasMessage) {
          output.WriteString(1, field_names[1], Message);
        }
        if (hasFromUser) {
          output.WriteString(2, field_names[0], FromUser);
        }
      }
      
      /// <summary>
      /// -1 means the size has not been computed yet; the first read of SerializedSize stores the
      /// result here.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          // Example: message "hi" and fromUser "bob" give 1 tag byte + 1 length byte + 2 = 4, plus
          // 1 + 1 + 3 = 5, total 9. Unset fields add nothing, so the default instance measures 0.
          size = 0;
          if (hasMessage) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Message);
          }
          if (hasFromUser) {
            size += pb::CodedOutputStream.ComputeStringSize(2, FromUser);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      

      /// <summary>
      /// Starts from the type's hash so that messages of different types holding equal strings tend
      /// to hash differently; only fields that are set are XORed in.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasMessage) hash ^= message_.GetHashCode();
        if (hasFromUser) hash ^= fromUser_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Equal only when both presence flags match and every set string is equal by ordinal
      /// comparison, so a message whose text was set to "" differs from one whose text is unset.
      /// </summary>
      public override bool Equals(object obj) {
        UserMessage other = obj as UserMessage;
        if (other == null) return false;
        if (hasMessage != other.hasMessage || (hasMessage && !message_.Equals(other.message_))) return false;
        if (hasFromUser != other.hasFromUser || (hasFromUser && !fromUser_.Equals(other.fromUser_))) return false;
        return true;
      }
      
      /// <summary>
      /// Passes each field with its presence flag; PrintField decides from that flag whether the
      /// field appears.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("message", hasMessage, message_, writer);
        PrintField("fromUser", hasFromUser, fromUser_, writer);
      }
      #region MessageLite methods
      #region Parsing Methods
      
      /// <summary>
      /// Each overload starts a new builder, merges the input and ends with BuildParsed, so every
      /// call returns a new message that shares nothing with earlier calls.
      /// </summary>
      public static UserMessage ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UserMessage ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UserMessage ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UserMessage ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UserMessage ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UserMessage ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited forms first read a varint length and then only that many bytes, so several
      /// messages can follow one another in one stream.
      /// </summary>
      public static UserMessage ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static UserMessage ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static UserMessage ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UserMessage ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      #endregion
      
      /// <summary>
      /// The instance is returned as is; a built message stays fixed because its builder sets
      /// resultIsReadOnly and copies before any later write.
      /// </summary>
      private UserMessage MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// Wraps this instance without copying; the new builder copies on its first write.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(UserMessage prototype) {
        return new Builder(prototype);
      }
      
      #endregion
      
      protected override UserMessage ThisMessage {
        get { return this; }
      }
      
      public static UserMessage DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override UserMessage DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Sorted ordinally for the BinarySearch in MergeFrom, with _userMessageFieldTags holding the
      /// tag for the same index: "fromUser" maps to 18 and "message" to 10. A new field must go
      /// into both arrays at the same sorted position.
      /// </summary>
      private static readonly string[] _userMessageFieldNames = new string[] { "fromUser", "message" };
      private static readonly uint[] _userMessageFieldTags = new uint[] { 18, 10 };
    }
    
    /// <summary>
    /// An invite to one user, named in field 1 (toUser), which IsInitialized requires.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class SendInvite : pb::GeneratedMessageLite<SendInvite, SendInvite.Builder> {
      private SendInvite() { }
      private static readonly SendInvite defaultInstance = new SendInvite().MakeReadOnly();
      
      public const string _messageId = "df6c4bf1-34c0-4e59-871c-2240ae0ba41d";
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<SendInvite, Builder> {
        private bool resultIsReadOnly;
        private SendInvite result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(SendInvite cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        

        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Same copy-on-write step as in UserMessage's builder; the flag is cleared before
        /// MergeFrom(original) for the same recursion reason.
        /// </summary>
        private SendInvite PrepareBuilder() {
          if (resultIsReadOnly) {
            SendInvite original = result;
            result = new SendInvite();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        protected override com.pelnerix.chat.Protocol.SendInvite MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// Shares a read-only result between both builders, but copies a writable one so that later
        /// edits in either builder stay separate.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override global::com.pelnerix.chat.Protocol.SendInvite DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.SendInvite.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns the instance without checking toUser; the flag then forces later setters to copy
        /// first.
        /// </summary>
        public override global::com.pelnerix.chat.Protocol.SendInvite BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SendInvite) {
            return MergeFrom((SendInvite) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies toUser only when other has it set; merging the default instance, matched by
        /// reference, does nothing.
        /// </summary>
        public override Builder MergeFrom(SendInvite other) {
          if (other == global::com.pelnerix.chat.Protocol.SendInvite.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasToUser) {
            ToUser = other.ToUser;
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
            // Named input is resolved through the one-entry table, where "toUser" maps to tag 10;
            // any other name is skipped as unknown.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_sendInviteFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _sendInviteFieldTags[field_ordinal];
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
              // Tag 10 is (1 << 3) | 2: field 1, toUser, length-delimited.
              case 10: {
                result.hasToUser = input.ReadString(ref result.toUser_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        #region SendInvite
        public bool HasToUser {
          get { return result.hasToUser; }
        }
        public string ToUser {
          get { return result.ToUser; }
          set { SetToUser(value); }
        }
        /// <summary>
        /// Null throws before any copy is made; an empty name is stored and counts as set.
        /// </summary>
        public Builder SetToUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasToUser = true;
          result.toUser_ = value;
          return this;
        }
        public Builder ClearToUser() {
          PrepareBuilder();
          result.hasToUser = false;
          result.toUser_ = "";
          return this;
        }
        #endregion
      }
      static SendInvite() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      
      public const int ToUserFieldNumber = 1;
      private bool hasToUser;
      private string toUser_ = "";
      public bool HasToUser {
        get { return hasToUser; }
      }
      public string ToUser {
        get { return toUser_; }
      }
      #endregion
      
      /// <summary>
      /// Only toUser is required; an empty string satisfies the check.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasToUser) return false;
          return true;
        }
      }
      
      /// <summary>
      /// field_names[0] is "toUser", the only entry, used for named output of field 1.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _sendInviteFieldNames;
        if (hasToUser) {
          output.WriteString(1, field_names[0], ToUser);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          // Example: toUser "ann" gives 1 tag byte + 1 length byte + 3 = 5; an unset field gives
          // 0.
          size = 0;
          if (hasToUser) {
            size += pb::CodedOutputStream.ComputeStringSize(1, ToUser);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      

      /// <summary>
      /// Type hash XOR the toUser hash, with the latter only when set.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasToUser) hash ^= toUser_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Equal only when presence matches and, if set, the names are equal ordinally.
      /// </summary>
      public override bool Equals(object obj) {
        SendInvite other = obj as SendInvite;
        if (other == null) return false;
        if (hasToUser != other.hasToUser || (hasToUser && !toUser_.Equals(other.toUser_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("toUser", hasToUser, toUser_, writer);
      }
      #region MessageLite methods
      #region Parsing Methods
      
      /// <summary>
      /// Every overload parses into a new builder and finishes with BuildParsed.
      /// </summary>
      public static SendInvite ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SendInvite ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SendInvite ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SendInvite ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SendInvite ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SendInvite ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static SendInvite ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static SendInvite ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static SendInvite ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SendInvite ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      #endregion
      
      private SendInvite MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(SendInvite prototype) {
        return new Builder(prototype);
      }
      
      #endregion
      
      protected override SendInvite ThisMessage {
        get { return this; }
      }
      
      public static SendInvite DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override SendInvite DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Must stay sorted and parallel to _sendInviteFieldTags for the name lookup in MergeFrom.
      /// </summary>
      private static readonly string[] _sendInviteFieldNames = new string[] { "toUser" };
      private static readonly uint[] _sendInviteFieldTags = new uint[] { 10 };
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class AcceptInvite : pb::GeneratedMessageLite<AcceptInvite, AcceptInvite.Builder> {
      /// <summary>
      /// The private constructor leaves the builder and the shared default instance as the only
      /// sources of AcceptInvite, which names the inviting user as fromUser in field 1. That is
      /// field 2 in UserMessage, so the same name is written under a different tag in the two
      /// types.
      /// </summary>
      private AcceptInvite() { }
      /// <summary>
      /// Shared empty instance; builders start from it and merges from it are skipped.
      /// </summary>
      private static readonly AcceptInvite defaultInstance = new AcceptInvite().MakeReadOnly();
      
      public const string _messageId = "37b6e15a-7b44-4c63-bc56-ea7653890ea1";
      /// <summary>
      /// Touches Protocol.Descriptor so Protocol's static initialization runs first; the result is
      /// discarded.
      /// </summary>
      static AcceptInvite() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      
      public const int FromUserFieldNumber = 1;
      private bool hasFromUser;
      private string fromUser_ = "";
      public bool HasFromUser {
        get { return hasFromUser; }
      }
      public string FromUser {
        get { return fromUser_; }
      }
      
      /// <summary>
      /// fromUser must be set, even if only to an empty string.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasFromUser) return false;
          return true;
        }
      }
      
      /// <summary>
      /// field_names[0] is "fromUser", written with field number 1.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _acceptInviteFieldNames;
        if (hasFromUser) {
          output.WriteString(1, field_names[0], FromUser);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          // Example: fromUser "bob" gives 1 + 1 + 3 = 5 bytes; the cached value is reused on later
          // reads.
          size = 0;
          if (hasFromUser) {
            size += pb::CodedOutputStream.ComputeStringSize(1, FromUser);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFromUser) hash ^= fromUser_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Equal only when presence matches and, if set, the names are equal ordinally.
      /// </summary>
      public override bool Equals(object obj) {
        AcceptInvite other = obj as AcceptInvite;
        if (other == null) return false;
        if (hasFromUser != other.hasFromUser || (hasFromUser && !fromUser_.Equals(other.fromUser_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("fromUser", hasFromUser, fromUser_, writer);
      }
      #region MessageLite methods
      #region Parsing Methods
      
      /// <summary>
      /// Each overload parses into a new builder and finishes with BuildParsed.
      /// </summary>
      public static AcceptInvite ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static AcceptInvite ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static AcceptInvite ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static AcceptInvite ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      #endregion
      
      private AcceptInvite MakeReadOnly() {
        return this;
      }
      
      #endregion
      
      protected override AcceptInvite ThisMessage {
        get { return this; }
      }
      
      public static AcceptInvite DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override AcceptInvite DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Sorted for BinarySearch and parallel to _acceptInviteFieldTags, so "fromUser" maps to tag
      /// 10.
      /// </summary>
      private static readonly string[] _acceptInviteFieldNames = new string[] { "fromUser" };
      private static readonly uint[] _acceptInviteFieldTags = new uint[] { 10 };
      public static AcceptInvite ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static AcceptInvite ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix, then exactly that many bytes of the message.
      /// </summary>
      public static AcceptInvite ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static AcceptInvite ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static AcceptInvite ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static AcceptInvite ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// Wraps this instance without copying; the builder copies on its first write.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(AcceptInvite prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<AcceptInvite, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts on the shared default with the flag set, so nothing is allocated until the first
        /// write.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(AcceptInvite cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True while result may be shared; PrepareBuilder copies before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private AcceptInvite result;

        /// <summary>
        /// Copy-on-write step. The flag is cleared before MergeFrom(original) because that
        /// MergeFrom calls PrepareBuilder again and would otherwise recurse without end.
        /// </summary>
        private AcceptInvite PrepareBuilder() {
          if (resultIsReadOnly) {
            AcceptInvite original = result;
            result = new AcceptInvite();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override AcceptInvite MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Shares a read-only result, but copies a writable one so that later edits in the two
        /// builders stay separate.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override AcceptInvite DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.AcceptInvite.DefaultInstance; }
        }

        /// <summary>
        /// Returns the instance without a required-field check; later setters copy first, so the
        /// returned message stays unchanged.
        /// </summary>
        public override AcceptInvite BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is AcceptInvite) {
            return MergeFrom((AcceptInvite) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies fromUser only when other has it set; the default instance, matched by reference,
        /// is skipped.
        /// </summary>
        public override Builder MergeFrom(AcceptInvite other) {
          if (other == global::com.pelnerix.chat.Protocol.AcceptInvite.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFromUser) {
            FromUser = other.FromUser;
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
            // A named field is resolved through the one-entry table ("fromUser" maps to 10); other
            // names go to ParseUnknownField.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_acceptInviteFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _acceptInviteFieldTags[field_ordinal];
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
              // Tag 10 is (1 << 3) | 2: field 1, fromUser, length-delimited; the last occurrence
              // wins.
              case 10: {
                result.hasFromUser = input.ReadString(ref result.fromUser_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasFromUser {
          get { return result.hasFromUser; }
        }
        public string FromUser {
          get { return result.FromUser; }
          set { SetFromUser(value); }
        }
        /// <summary>
        /// Null throws before PrepareBuilder, leaving the result untouched.
        /// </summary>
        public Builder SetFromUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFromUser = true;
          result.fromUser_ = value;
          return this;
        }
        /// <summary>
        /// Marks fromUser unset and empty on a writable copy, which makes IsInitialized false
        /// again.
        /// </summary>
        public Builder ClearFromUser() {
          PrepareBuilder();
          result.hasFromUser = false;
          result.fromUser_ = "";
          return this;
        }
      }
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
