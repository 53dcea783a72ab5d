/*
 * Defines four protocol-buffer lite messages for the chat protocol: a friend alias update, an
 * ignore flag for a user, a roster query with no fields, and an invite naming a sender and a
 * recipient. Each message exposes only getters, and for SetFriendAlias, SetIgnore and QueryRoster
 * values are filled through a nested Builder. That builder holds the message under construction
 * and copies it on the first write whenever the current instance is shared, so the default
 * instance and messages already handed out are not changed by later builder calls. Parsing goes
 * through static ParseFrom overloads that create a builder, merge binary or named-field input into
 * it, and finish with BuildParsed. Writing emits only fields whose presence flag is set, in
 * field-number order, and each message caches its computed size after the first read.
 */
using pb = global::Google.ProtocolBuffers;

namespace com.pelnerix.chat {
  public static partial class Protocol {
    #region Messages
    public sealed partial class SetFriendAlias : pb::GeneratedMessageLite<SetFriendAlias, SetFriendAlias.Builder> {
      /// <summary>
      /// Private so outside code gets instances only through DefaultInstance, a builder or
      /// ParseFrom; the builder's PrepareBuilder uses it to create a fresh writable copy.
      /// </summary>
      private SetFriendAlias() { }
      /// <summary>
      /// Shared instance with no field present; new builders start from it as read-only, and
      /// MergeFrom recognises it by reference and skips it.
      /// </summary>
      private static readonly SetFriendAlias defaultInstance = new SetFriendAlias().MakeReadOnly();
      /// <summary>
      /// Names are kept in ordinal sorted order because MergeFrom finds them with
      /// Array.BinarySearch, and the tag array is indexed in parallel, so "alias" maps to 18 and
      /// "friend" to 10; both arrays must be reordered together if a field is added.
      /// </summary>
      private static readonly string[] _setFriendAliasFieldNames = new string[] { "alias", "friend" };
      /// <summary>
      /// Each tag is the field number shifted left three bits plus the wire type: friend is field 1
      /// with length-delimited type 2, giving 1*8+2 = 10, and alias is field 2, giving 2*8+2 = 18.
      /// </summary>
      private static readonly uint[] _setFriendAliasFieldTags = new uint[] { 18, 10 };
      /// <summary>
      /// Fixed identifier returned by MessageId for every instance of this message type.
      /// </summary>
      public const string _messageId = "08264097-e4da-4936-b6c9-9061c4c03b16";
      static SetFriendAlias() {
        // Reading Protocol.Descriptor makes the runtime run Protocol's static initialization
        // before this type is used; the comparison result itself is discarded.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public static SetFriendAlias DefaultInstance {
        get { return defaultInstance; }
      }
      public override SetFriendAlias DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      protected override SetFriendAlias ThisMessage {
        get { return this; }
      }
      public override string MessageId {
        get { return _messageId; }
      }
      public const int FriendFieldNumber = 1;
      /// <summary>
      /// The presence flag is kept apart from the value, so an explicitly set empty string can be
      /// told from an absent field; the value starts as an empty string rather than null.
      /// </summary>
      private bool hasFriend;
      private string friend_ = "";
      public bool HasFriend {
        get { return hasFriend; }
      }
      public string Friend {
        get { return friend_; }
      }
      public const int AliasFieldNumber = 2;
      private bool hasAlias;
      private string alias_ = "";
      public bool HasAlias {
        get { return hasAlias; }
      }
      public string Alias {
        get { return alias_; }
      }
      /// <summary>
      /// No field is required, so every SetFriendAlias, including the empty default, counts as
      /// initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      /// <summary>
      /// Writes present fields in field-number order. The field_names index follows the sorted name
      /// array, not the field number, which is why friend uses index 1 and alias index 0. Reading
      /// SerializedSize first fills the size cache.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _setFriendAliasFieldNames;
        if (hasFriend) {
          output.WriteString(1, field_names[1], Friend);
        }
        if (hasAlias) {
          output.WriteString(2, field_names[0], Alias);
        }
      }
      /// <summary>
      /// Cache for SerializedSize; -1 means not yet computed, since a real size is never negative
      /// and 0 is a valid size when no field is present.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Sums the encoded size of each present field: for a string, one tag byte, a varint length
      /// and the UTF-8 bytes, so Friend "bob" costs 1 + 1 + 3 = 5 bytes. The total is stored and
      /// returned directly on later reads.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasFriend) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Friend);
          }
          if (hasAlias) {
            size += pb::CodedOutputStream.ComputeStringSize(2, Alias);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Starts from the type's hash and XORs in only present fields, so two messages that Equals
      /// treats as equal hash the same; an absent field contributes nothing whatever its stored
      /// value.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriend) hash ^= friend_.GetHashCode();
        if (hasAlias) hash ^= alias_.GetHashCode();
        return hash;
      }
      /// <summary>
      /// Equal only when both presence flags match and, where present, the strings are equal by
      /// ordinal comparison; null or any other type gives false.
      /// </summary>
      public override bool Equals(object obj) {
        SetFriendAlias other = obj as SetFriendAlias;
        if (other == null) return false;
        if (hasFriend != other.hasFriend || (hasFriend && !friend_.Equals(other.friend_))) return false;
        if (hasAlias != other.hasAlias || (hasAlias && !alias_.Equals(other.alias_))) return false;
        return true;
      }
      /// <summary>
      /// Passes each presence flag along with the value to the base PrintField helper.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("friend", hasFriend, friend_, writer);
        PrintField("alias", hasAlias, alias_, writer);
      }
      /// <summary>
      /// Every ParseFrom overload follows the same path: a fresh builder, a merge from the given
      /// source, and BuildParsed to produce the finished message.
      /// </summary>
      public static SetFriendAlias ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SetFriendAlias ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SetFriendAlias ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SetFriendAlias ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SetFriendAlias ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SetFriendAlias ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Delimited variants read a length prefix before the message, so several messages can be
      /// read one after another from the same stream.
      /// </summary>
      public static SetFriendAlias ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static SetFriendAlias ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Without a registry this ends in the builder's MergeFrom that substitutes
      /// ExtensionRegistry.Empty.
      /// </summary>
      public static SetFriendAlias ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SetFriendAlias ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance; whether it may still change is tracked by the builder's
      /// resultIsReadOnly flag, not by the message.
      /// </summary>
      private SetFriendAlias MakeReadOnly() {
        return this;
      }
      /// <summary>
      /// CreateBuilder() starts from the shared default; CreateBuilder(prototype) and ToBuilder
      /// start from an existing message without copying it until the first change.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(SetFriendAlias prototype) {
        return new Builder(prototype);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<SetFriendAlias, Builder> {
        
        #region Reader interface
        public override SetFriendAlias DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.SetFriendAlias.DefaultInstance; }
        }
        #endregion
        
        #region Builder interface
        /// <summary>
        /// Hands out the current result and sets resultIsReadOnly, so a later setter on this
        /// builder copies first instead of changing the message already returned; calling it twice
        /// in a row returns the same instance.
        /// </summary>
        public override SetFriendAlias BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Routes a SetFriendAlias to the typed merge and leaves every other message type to the
        /// base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SetFriendAlias) {
            return MergeFrom((SetFriendAlias) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies only fields present in other, overwriting this builder's values for them and
        /// keeping the rest; merging a message that has only Alias set leaves Friend unchanged. The
        /// reference check skips the default instance, which has nothing present.
        /// </summary>
        public override Builder MergeFrom(SetFriendAlias other) {
          if (other == global::com.pelnerix.chat.Protocol.SetFriendAlias.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFriend) {
            // Goes through the setter, which also calls PrepareBuilder and sets the presence flag.
            this.Friend = other.Friend;
          }
          if (other.HasAlias) {
            Alias = other.Alias;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until the input reports none left and stores each known field into result
        /// directly. Named input, signalled by tag 0 with a field name, is first mapped to its tag
        /// through the sorted name table.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Required before the loop because fields are written into result directly, bypassing
          // the setters that would otherwise copy a shared instance.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // Ordinal binary search over the sorted names; a negative result means the name is not
            // a field of this message, e.g. "nickname", and it is handed to ParseUnknownField.
            int field_ordinal = global::System.Array.BinarySearch(_setFriendAliasFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _setFriendAliasFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
              // A tag still 0 after the name lookup is not a valid field, so parsing stops with
              // InvalidTag.
              case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes the group this message was read from, so the merge stops
              // there and keeps the fields read so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Tags for field numbers this message does not define go to ParseUnknownField
              // instead of failing the parse.
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
              case 10: {
                // ReadString fills the field by reference and its return value becomes the
                // presence flag; if friend appears twice, the later value overwrites the earlier
                // one.
                result.hasFriend = input.ReadString(ref result.friend_);
                break;
              }
              case 18: {
                result.hasAlias = input.ReadString(ref result.alias_);
                break;
              }
            }
          }
          return this;
        }
        #endregion
        
        #region friend
        /// <summary>
        /// Builder getters read straight from result without PrepareBuilder, so reading never
        /// copies a shared instance.
        /// </summary>
        public bool HasFriend {
          get { return result.hasFriend; }
        }
        public string Friend {
          get { return result.Friend; }
          set { SetFriend(value); }
        }
        /// <summary>
        /// Rejects null before touching result, so a failed call leaves the builder unchanged; an
        /// empty string is accepted and still marks the field present.
        /// </summary>
        public Builder SetFriend(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriend = true;
          result.friend_ = value;
          return this;
        }
        /// <summary>
        /// Resets flag and value together, so the field drops out of WriteTo, SerializedSize,
        /// Equals and GetHashCode.
        /// </summary>
        public Builder ClearFriend() {
          PrepareBuilder();
          result.hasFriend = false;
          result.friend_ = "";
          return this;
        }
        #endregion
        
        #region alias
        public bool HasAlias {
          get { return result.hasAlias; }
        }
        public string Alias {
          get { return result.Alias; }
          set { SetAlias(value); }
        }
        /// <summary>
        /// Same rules as SetFriend: null throws, empty is accepted and counts as present.
        /// </summary>
        public Builder SetAlias(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasAlias = true;
          result.alias_ = value;
          return this;
        }
        public Builder ClearAlias() {
          PrepareBuilder();
          result.hasAlias = false;
          result.alias_ = "";
          return this;
        }
        #endregion
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Points at the shared DefaultInstance and marks it read-only, so nothing is allocated
        /// until the first write.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares cloneFrom without copying; the read-only flag makes the first change copy it,
        /// leaving the prototype as it was.
        /// </summary>
        internal Builder(SetFriendAlias cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        private bool resultIsReadOnly;
        private SetFriendAlias result;
        /// <summary>
        /// Copy-on-write: when result is shared, a new instance replaces it and the old one is
        /// merged in. The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder
        /// again; if the original is DefaultInstance the merge returns at once and the fresh
        /// instance stays empty.
        /// </summary>
        private SetFriendAlias PrepareBuilder() {
          if (resultIsReadOnly) {
            SetFriendAlias original = result;
            result = new SetFriendAlias();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        /// <summary>
        /// Base-class code reaches the message through PrepareBuilder, so it gets a writable copy
        /// owned by this builder.
        /// </summary>
        protected override SetFriendAlias MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        /// <summary>
        /// Points back at the shared default, leaving any message already returned by BuildPartial
        /// as it was.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A read-only result can be shared by both builders; a writable one is copied through
        /// MergeFrom, so later changes on either builder do not reach the other.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
      }
    }

    /// <summary>
    /// Message carrying a user name and a boolean ignore flag; unlike SetFriendAlias, both fields
    /// are required for IsInitialized. The attribute tells debuggers to step over the class.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class SetIgnore : pb::GeneratedMessageLite<SetIgnore, SetIgnore.Builder> {
      private static readonly SetIgnore defaultInstance = new SetIgnore().MakeReadOnly();
      /// <summary>
      /// Sorted for the binary search in MergeFrom: "ignore" sorts before "user", so the parallel
      /// tag array lists 16 before 10.
      /// </summary>
      private static readonly string[] _setIgnoreFieldNames = new string[] { "ignore", "user" };
      /// <summary>
      /// Ignore is field 2 with varint wire type 0, giving 2*8+0 = 16; user is field 1,
      /// length-delimited, giving 1*8+2 = 10.
      /// </summary>
      private static readonly uint[] _setIgnoreFieldTags = new uint[] { 16, 10 };
      
      public const string _messageId = "a0d6a1af-1887-4b3f-b593-7c557f924817";

      public const int UserFieldNumber = 1;
      private bool hasUser;
      
      public const int IgnoreFieldNumber = 2;
      /// <summary>
      /// The flag is needed because false is both the default of ignore_ and a meaningful value;
      /// only hasIgnore tells an explicit false from an absent field.
      /// </summary>
      private bool hasIgnore;


      private string user_ = "";
      private bool ignore_;
      private int memoizedSerializedSize = -1;
      
      private SetIgnore() { }
      
      static SetIgnore() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }

      public static SetIgnore DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override SetIgnore DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override SetIgnore ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasUser {
        get { return hasUser; }
      }
      public string User {
        get { return user_; }
      }
      
      public bool HasIgnore {
        get { return hasIgnore; }
      }
      public bool Ignore {
        get { return ignore_; }
      }
      
      /// <summary>
      /// Both fields are required: a message that sets User but never calls SetIgnore reports
      /// false, and so does the default instance.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasUser) return false;
          if (!hasIgnore) return false;
          return true;
        }
      }
      
      /// <summary>
      /// User uses index 1 and Ignore index 0 of the sorted name array. An Ignore of false that is
      /// present is still written, because presence, not value, decides.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _setIgnoreFieldNames;
        if (hasUser) {
          output.WriteString(1, field_names[1], User);
        }
        if (hasIgnore) {
          output.WriteBool(2, field_names[0], Ignore);
        }
      }
      
      /// <summary>
      /// A bool costs one tag byte plus one value byte, so User "ann" with Ignore set gives (1 + 1
      /// + 3) + 2 = 7 bytes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) {
            return size;
          }

          size = 0;
          if (hasUser) {
            size += pb::CodedOutputStream.ComputeStringSize(1, User);
          }
          if (hasIgnore) {
            size += pb::CodedOutputStream.ComputeBoolSize(2, Ignore);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// false hashes to 0 in .NET, so an explicit false Ignore leaves the hash as if the field
      /// were absent; Equals still tells the two apart.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasUser) hash ^= user_.GetHashCode();
        if (hasIgnore) hash ^= ignore_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Presence flags are compared before values, so an absent Ignore never equals an explicit
      /// false.
      /// </summary>
      public override bool Equals(object obj) {
        SetIgnore other = obj as SetIgnore;
        if (other == null) return false;
        if (hasUser != other.hasUser || (hasUser && !user_.Equals(other.user_))) return false;
        if (hasIgnore != other.hasIgnore || (hasIgnore && !ignore_.Equals(other.ignore_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("user", hasUser, user_, writer);
        PrintField("ignore", hasIgnore, ignore_, writer);
      }
      
      /// <summary>
      /// Same builder, merge and BuildParsed path as SetFriendAlias; input lacking user or ignore
      /// yields a message whose IsInitialized is false.
      /// </summary>
      public static SetIgnore ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SetIgnore ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SetIgnore ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SetIgnore ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SetIgnore ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SetIgnore ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static SetIgnore ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static SetIgnore ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static SetIgnore ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SetIgnore ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private SetIgnore MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(SetIgnore prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Same copy-on-write builder as in SetFriendAlias: result stays shared until the first
      /// write, when PrepareBuilder swaps in a private copy.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<SetIgnore, Builder> {
        private bool resultIsReadOnly;
        private SetIgnore result;

        public Builder() {
          result = global::com.pelnerix.chat.Protocol.SetIgnore.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(SetIgnore cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        private SetIgnore PrepareBuilder() {
          if (resultIsReadOnly) {
            SetIgnore original = result;
            result = new SetIgnore();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override SetIgnore MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = global::com.pelnerix.chat.Protocol.SetIgnore.DefaultInstance;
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
        
        public override SetIgnore DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.SetIgnore.DefaultInstance; }
        }
        
        /// <summary>
        /// Does not check IsInitialized itself, so it can return a SetIgnore with a field still
        /// missing.
        /// </summary>
        public override SetIgnore BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }


        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SetIgnore) {
            return MergeFrom((SetIgnore) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Only present fields of other are copied, so merging an instance whose Ignore is present
        /// and false overwrites a true value here.
        /// </summary>
        public override Builder MergeFrom(SetIgnore other) {
          if (other == global::com.pelnerix.chat.Protocol.SetIgnore.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasUser) {
            User = other.User;
          }
          if (other.HasIgnore) {
            Ignore = other.Ignore;
          }
          return this;
        }
        
                
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Fields are stored into result directly, so the private copy must exist first.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // A name not in the table, including a misspelled one, goes to ParseUnknownField
            // instead of failing.
            int field_ordinal = global::System.Array.BinarySearch(_setIgnoreFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _setIgnoreFieldTags[field_ordinal];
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
                result.hasUser = input.ReadString(ref result.user_);
                break;
              }
              case 16: {
                // Tag 16 is read as a varint bool; ReadBool's return value sets the presence flag.
                result.hasIgnore = input.ReadBool(ref result.ignore_);
                break;
              }
            }
          }
          return this;
        }
        
        
        #region user
        public bool HasUser {
          get { return result.hasUser; }
        }
        public string User {
          get { return result.User; }
          set { SetUser(value); }
        }
        /// <summary>
        /// Null is rejected before result is touched; an empty user name is accepted and marks the
        /// field present.
        /// </summary>
        public Builder SetUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasUser = true;
          result.user_ = value;
          return this;
        }
        public Builder ClearUser() {
          PrepareBuilder();
          result.hasUser = false;
          result.user_ = "";
          return this;
        }
        #endregion
        
        #region ignore
        public bool HasIgnore {
          get { return result.hasIgnore; }
        }
        public bool Ignore {
          get { return result.Ignore; }
          set { SetIgnore(value); }
        }
        /// <summary>
        /// Any call marks the field present, even with false, which is what satisfies
        /// IsInitialized.
        /// </summary>
        public Builder SetIgnore(bool value) {
          PrepareBuilder();
          result.hasIgnore = true;
          result.ignore_ = value;
          return this;
        }
        /// <summary>
        /// Resets both flag and value, so IsInitialized reports false again until SetIgnore is
        /// called.
        /// </summary>
        public Builder ClearIgnore() {
          PrepareBuilder();
          result.hasIgnore = false;
          result.ignore_ = false;
          return this;
        }
        #endregion
        
      }
    }

    /// <summary>
    /// Message with no fields: each instance serializes to zero bytes, all instances share one hash
    /// and any two compare equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class QueryRoster : pb::GeneratedMessageLite<QueryRoster, QueryRoster.Builder> {
      private static readonly QueryRoster defaultInstance = new QueryRoster().MakeReadOnly();
      /// <summary>
      /// Empty tables keep the parse loop the same shape as the other messages; BinarySearch on an
      /// empty array returns a negative value, so every named field is treated as unknown.
      /// </summary>
      private static readonly string[] _queryRosterFieldNames = new string[] { };
      private static readonly uint[] _queryRosterFieldTags = new uint[] { };
      
      public const string _messageId = "6bf6b955-45bf-4da3-8d14-d0b423697ec1";
      private int memoizedSerializedSize = -1;
      
      private QueryRoster() { }
      
      static QueryRoster() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }

      public static QueryRoster DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override QueryRoster DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override QueryRoster ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// There is nothing to require, so every instance is initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Writes nothing, since there are no fields; an instance occupies zero bytes on the wire.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _queryRosterFieldNames;
      }
      
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) {
            return size;
          }

          // The size is always 0, still cached through the -1 sentinel as in the other messages.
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
      /// Any non-null QueryRoster is equal, matching the fixed type-based hash above.
      /// </summary>
      public override bool Equals(object obj) {
        QueryRoster other = obj as QueryRoster;
        if (other == null) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      
      public static QueryRoster ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static QueryRoster ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static QueryRoster ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static QueryRoster ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static QueryRoster ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static QueryRoster ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static QueryRoster ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static QueryRoster ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static QueryRoster ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static QueryRoster ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private QueryRoster MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(QueryRoster prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Same builder pattern; PrepareBuilder still copies the shared default before parsing,
      /// though no field is ever set.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<QueryRoster, Builder> {
        private bool resultIsReadOnly;
        private QueryRoster result;

        public Builder() {
          result = global::com.pelnerix.chat.Protocol.QueryRoster.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(QueryRoster cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        private QueryRoster PrepareBuilder() {
          if (resultIsReadOnly) {
            QueryRoster original = result;
            result = new QueryRoster();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override QueryRoster MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = global::com.pelnerix.chat.Protocol.QueryRoster.DefaultInstance;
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
        
        public override QueryRoster DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.QueryRoster.DefaultInstance; }
        }
        
        public override QueryRoster BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }


        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is QueryRoster) {
            return MergeFrom((QueryRoster) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Nothing to copy; when other is not the default, the call only makes result private to
        /// this builder.
        /// </summary>
        public override Builder MergeFrom(QueryRoster other) {
          if (other == global::com.pelnerix.chat.Protocol.QueryRoster.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
                
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Each tag read here is 0, which throws, an end-group tag, which stops the merge, or
        /// unknown, which goes to ParseUnknownField, because the message defines no fields.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_queryRosterFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _queryRosterFieldTags[field_ordinal];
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
    public sealed partial class InviteSent : pb::GeneratedMessageLite<InviteSent, InviteSent.Builder> {
      /// <summary>
      /// Shared empty InviteSent with neither user present; it reports uninitialized because both
      /// fields are required.
      /// </summary>
      private static readonly InviteSent defaultInstance = new InviteSent().MakeReadOnly();
      /// <summary>
      /// The sorted name order matches field-number order here, so fromUser is index 0 with tag
      /// 1*8+2 = 10 and toUser index 1 with tag 2*8+2 = 18.
      /// </summary>
      private static readonly string[] _inviteSentFieldNames = new string[] { "fromUser", "toUser" };
      private static readonly uint[] _inviteSentFieldTags = new uint[] { 10, 18 };
      
      public const string _messageId = "5bd9251c-7d19-4a9f-a4c0-e5ced50ff2e0";

      public const int FromUserFieldNumber = 1;
      private bool hasFromUser;
      
      public const int ToUserFieldNumber = 2;
      private bool hasToUser;


      /// <summary>
      /// Both names default to empty strings; whether they were set is tracked only by hasFromUser
      /// and hasToUser.
      /// </summary>
      private string fromUser_ = "";
      private string toUser_ = "";
      private int memoizedSerializedSize = -1;
      
      private InviteSent() { }
      
      static InviteSent() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }

      public static InviteSent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override InviteSent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override InviteSent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasFromUser {
        get { return hasFromUser; }
      }
      public string FromUser {
        get { return fromUser_; }
      }
      
      public bool HasToUser {
        get { return hasToUser; }
      }
      public string ToUser {
        get { return toUser_; }
      }
      
      /// <summary>
      /// Both users are required; a message with only FromUser set reports false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasFromUser) return false;
          if (!hasToUser) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes FromUser then ToUser when present, using name indexes 0 and 1 since the sorted
      /// names line up with field numbers.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _inviteSentFieldNames;
        if (hasFromUser) {
          output.WriteString(1, field_names[0], FromUser);
        }
        if (hasToUser) {
          output.WriteString(2, field_names[1], ToUser);
        }
      }
      
      /// <summary>
      /// Each present string adds one tag byte, a varint length and its UTF-8 bytes: FromUser "al"
      /// and ToUser "bo" give (1 + 1 + 2) * 2 = 8 bytes, cached after the first read.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) {
            return size;
          }

          size = 0;
          if (hasFromUser) {
            size += pb::CodedOutputStream.ComputeStringSize(1, FromUser);
          }
          if (hasToUser) {
            size += pb::CodedOutputStream.ComputeStringSize(2, ToUser);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
    }
    #endregion
    
  }
}
