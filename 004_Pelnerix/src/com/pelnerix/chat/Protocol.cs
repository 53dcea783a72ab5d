/*
 * Defines the message types of a chat protocol on the Google.ProtocolBuffers lite runtime.
 * Connected and Disconnected carry no data, UserPresence pairs a user string with a UserOccupation
 * value, and EndpointOccupation pairs an int32 app id with a string. Messages expose only getters
 * and are reached through a shared DefaultInstance or built by a nested Builder, which shares its
 * starting message until the first change and then copies it. Every ParseFrom overload feeds a new
 * Builder, whose MergeFrom reads tags and either fills a known field or passes it to
 * ParseUnknownField. Writing, sizing, hashing and equality all test each field's has-flag, and
 * each message caches its size after the first computation.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace com.pelnerix.chat {
  #region Messages

  public static partial class Protocol {
    #region Static variables
    /// <summary>
    /// Stays null; it exists so that each message's static constructor can touch it, which makes
    /// the runtime run Protocol's static constructor before that message's.
    /// </summary>
    internal static readonly object Descriptor;
    /// <summary>
    /// Assigns null; nothing in the message types reads this field beyond a reference comparison
    /// whose result is discarded.
    /// </summary>
    static Protocol() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    /// <summary>
    /// Adds nothing to the registry, since none of the messages declares extensions; callers can
    /// still pass a registry to the ParseFrom overloads.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Messages
    /// <summary>
    /// Field-less message: every instance carries no data, so its size is 0, it writes no bytes and
    /// any two instances are equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Connected : pb::GeneratedMessageLite<Connected, Connected.Builder> {
      /// <summary>
      /// Created through MakeReadOnly, which returns the same object; the builder's
      /// resultIsReadOnly flag is what keeps this shared instance from being changed.
      /// </summary>
      private static readonly Connected defaultInstance = new Connected().MakeReadOnly();

      /// <summary>
      /// Both lookup arrays are empty, so a binary search for any field name returns a negative
      /// index and every named field read by MergeFrom is treated as unknown.
      /// </summary>
      private static readonly string[] _connectedFieldNames = new string[] { };
      private static readonly uint[] _connectedFieldTags = new uint[] { };

      // messageId
      public const string _messageId = "a22be7dc-8178-41fc-bbc2-219691308f05";

      /// <summary>
      /// -1 marks the size as not yet computed; SerializedSize replaces it with the real size on
      /// first use.
      /// </summary>
      private int memoizedSerializedSize = -1;

      /// <summary>
      /// Private, so outside code obtains instances only through DefaultInstance, the builders or
      /// the ParseFrom overloads.
      /// </summary>
      private Connected() { }

      static Connected() {
        // The comparison result is discarded; the call only reads Protocol.Descriptor, forcing
        // Protocol's static constructor to run first.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }

      public static Connected DefaultInstance {
        get { return defaultInstance; }
      }

      public override Connected DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override Connected ThisMessage {
        get { return this; }
      }

      /// <summary>
      /// Returns the constant declared above, shared by every Connected instance; WriteTo does not
      /// write it.
      /// </summary>
      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// With no fields there is nothing to be missing, so every instance reports itself complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Reads SerializedSize, which fills the size cache, and writes no field bytes; an empty
      /// message occupies zero bytes on the wire.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
      }

      public override int SerializedSize {
        get {
          // After the first call the cached value is returned without recomputing.
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          // No fields contribute bytes, so the computed size is always 0.
          size = 0;
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// Depends only on the runtime type, matching Equals, which treats all Connected instances as
      /// equal.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }

      /// <summary>
      /// Returns false for null or any other type, and true for any Connected, since there are no
      /// fields to compare.
      /// </summary>
      public override bool Equals(object obj) {
        Connected other = obj as Connected;
        if (other == null) return false;
        return true;
      }

      /// <summary>
      /// Prints nothing because the message has no fields.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      /// <summary>
      /// Each ParseFrom overload creates a fresh Builder, merges the input into it and returns
      /// BuildParsed's result, so the builder is never visible to the caller.
      /// </summary>
      public static Connected ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Connected ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Connected ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Connected ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Connected ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Connected ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited variants read a varint length prefix and then exactly that many bytes, so
      /// several messages can be read one after another from the same stream.
      /// </summary>
      public static Connected ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static Connected ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static Connected ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Connected ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance unchanged; read-only state is tracked by the builder's flag
      /// rather than by the message itself.
      /// </summary>
      private Connected MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// Starts a builder that shares this instance until the first change, so no copy is made if
      /// the builder is only built again.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Connected prototype) {
        return new Builder(prototype);
      }

      /// <summary>
      /// Copy-on-write builder: result points at an existing message while resultIsReadOnly is
      /// true, and PrepareBuilder swaps in a private copy before anything writes to it.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<Connected, Builder> {
        /// <summary>
        /// True whenever result may be shared with callers, such as the default instance, a
        /// prototype or a message already returned by BuildPartial.
        /// </summary>
        private bool resultIsReadOnly;
        private Connected result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Shares cloneFrom instead of copying it; the copy is deferred to PrepareBuilder.
        /// </summary>
        internal Builder(Connected cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// Must run before any change to result; a second call finds the flag cleared and returns
        /// the existing copy.
        /// </summary>
        private Connected PrepareBuilder() {
          if (resultIsReadOnly) {
            Connected original = result;
            result = new Connected();
            // The flag is cleared before MergeFrom so that MergeFrom's own call to PrepareBuilder
            // sees a private result and does not copy again.
            resultIsReadOnly = false;
            // Copies the original's set fields into the new instance; for the default instance
            // MergeFrom returns at once, so a fresh builder copies nothing.
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get {
            return result.IsInitialized;
          }
        }

        protected override Connected MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Drops any private copy and points back at the shared default instance; the next change
        /// allocates a new copy.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A shared result can be shared again by the clone; a private result is merged into a new
        /// builder so the two builders never write to one object.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override Connected DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.Connected.DefaultInstance; }
        }

        /// <summary>
        /// Marking result read-only again means later builder calls copy before writing, so the
        /// returned message never changes. Example: build, then change a field, and the first
        /// message keeps its old values.
        /// </summary>
        public override Connected BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Messages of another type go to the base class's MergeFrom.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Connected) {
            return MergeFrom((Connected) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(Connected other) {
          // Merging the default instance changes nothing, so it returns before forcing a copy.
          if (other == global::com.pelnerix.chat.Protocol.Connected.DefaultInstance) return this;
          // Forces a private copy even though there are no fields to merge.
          PrepareBuilder();
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until ReadTag returns false; each pass of the loop handles one field.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name means the field arrived by name; the name is looked up in the
            // sorted names array to recover its numeric tag.
            if(tag == 0 && field_name != null) {
              // Ordinal comparison must match the order of the names array, or BinarySearch can
              // miss names that are present.
              int field_ordinal = global::System.Array.BinarySearch(_connectedFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _connectedFieldTags[field_ordinal];
              else {
                // Unknown named fields are passed on with tag 0 and the loop moves to the next
                // field.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // A zero tag with no recoverable name is invalid, and parsing stops with an exception.
            if (tag == 0) {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            // An end-group tag closes the group this message was read from, so the merge returns
            // without reading further.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              return this;
            }
            // With no known fields, every remaining tag is read and handled as unknown.
            ParseUnknownField(input, extensionRegistry, tag, field_name);
          }
          
          return this;
        }
      }
    }
    
    /// <summary>
    /// Same field-less shape as Connected with its own message id constant; all Disconnected
    /// instances are equal and serialize to zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Disconnected : pb::GeneratedMessageLite<Disconnected, Disconnected.Builder> {
      /// <summary>
      /// Shared empty instance returned by DefaultInstance and used as the starting point of every
      /// new builder.
      /// </summary>
      private static readonly Disconnected defaultInstance = new Disconnected().MakeReadOnly();

      /// <summary>
      /// Empty, so every named field in parsed input is handled as unknown.
      /// </summary>
      private static readonly string[] _disconnectedFieldNames = new string[] { };
      private static readonly uint[] _disconnectedFieldTags = new uint[] { };

      // messageId
      public const string _messageId = "ec8eb64c-a5bd-4453-981d-4124d45d823e";

      /// <summary>
      /// Size cache, with -1 meaning not yet computed.
      /// </summary>
      private int memoizedSerializedSize = -1;

      private Disconnected() { }

      static Disconnected() {
        // Forces Protocol's static constructor to run before this type is used; the result is
        // ignored.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }

      public static Disconnected DefaultInstance {
        get { return defaultInstance; }
      }

      public override Disconnected DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override Disconnected ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Always true, as there are no fields to require.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Writes nothing; only the size cache is filled.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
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
      /// Any two Disconnected instances compare equal, consistent with the type-only hash.
      /// </summary>
      public override bool Equals(object obj) {
        Disconnected other = obj as Disconnected;
        if (other == null) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      public static Disconnected ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Disconnected ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Disconnected ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Disconnected ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Disconnected ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Disconnected ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length and then that many bytes of message data.
      /// </summary>
      public static Disconnected ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static Disconnected ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static Disconnected ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Disconnected ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private Disconnected MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Disconnected prototype) {
        return new Builder(prototype);
      }

      /// <summary>
      /// Same copy-on-write builder as Connected's: result is shared until PrepareBuilder replaces
      /// it with a private instance.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<Disconnected, Builder> {
        private bool resultIsReadOnly;
        private Disconnected result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }

        internal Builder(Disconnected cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }

        private Disconnected PrepareBuilder() {
          if (resultIsReadOnly) {
            Disconnected original = result;
            result = new Disconnected();
            // Cleared before merging so the nested PrepareBuilder inside MergeFrom does not copy
            // again.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get {
            return result.IsInitialized;
          }
        }

        protected override Disconnected MessageBeingBuilt {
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

        public override Disconnected DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.Disconnected.DefaultInstance; }
        }

        /// <summary>
        /// Later changes copy first, leaving the returned message untouched.
        /// </summary>
        public override Disconnected BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Disconnected) {
            return MergeFrom((Disconnected) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(Disconnected other) {
          // Skips the copy when merging the default instance.
          if (other == global::com.pelnerix.chat.Protocol.Disconnected.DefaultInstance) return this;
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
            // Named fields are mapped to tags through the sorted names array; with the array
            // empty, every name is unknown.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_disconnectedFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _disconnectedFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            if (tag == 0) {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            // Stops at the end of an enclosing group.
            if (pb::WireFormat.IsEndGroupTag(tag)) {
              return this;
            }
            ParseUnknownField(input, extensionRegistry, tag, field_name);
          }
          
          return this;
        }
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class UserPresence : pb::GeneratedMessageLite<UserPresence, UserPresence.Builder> {
      /// <summary>
      /// Shared instance with neither field set, so User reads "" and both has-flags are false,
      /// which makes IsInitialized false for it.
      /// </summary>
      private static readonly UserPresence defaultInstance = new UserPresence().MakeReadOnly();

      /// <summary>
      /// Names are kept in ordinal order for binary search, and each tag sits at the same index as
      /// its name: "occupation" maps to 16, field 2 with varint wire type (2 &lt;&lt; 3 | 0), and
      /// "user" maps to 10, field 1 length-delimited (1 &lt;&lt; 3 | 2).
      /// </summary>
      private static readonly string[] _userPresenceFieldNames = new string[] { "occupation", "user" };
      private static readonly uint[] _userPresenceFieldTags = new uint[] { 16, 10 };

      // messageId
      public const string _messageId = "5c91a9cb-8193-4dca-b3cd-1b37199f34f7";

      public const int UserFieldNumber = 1;
      /// <summary>
      /// Set only when a value was assigned or parsed; WriteTo, SerializedSize, Equals and
      /// GetHashCode all skip the field while it is false.
      /// </summary>
      private bool hasUser;
      /// <summary>
      /// Empty rather than null, so User never returns null even when unset.
      /// </summary>
      private string user_ = "";
      public bool HasUser {
        get { return hasUser; }
      }
      public string User {
        get { return user_; }
      }

      public const int OccupationFieldNumber = 2;
      private bool hasOccupation;
      /// <summary>
      /// ONLINE is only the value reported before the field is set. HasOccupation stays false
      /// and the field is not written.
      /// </summary>
      private global::com.pelnerix.chat.Protocol.UserOccupation occupation_ = global::com.pelnerix.chat.Protocol.UserOccupation.ONLINE;
      public bool HasOccupation {
        get { return hasOccupation; }
      }
      public global::com.pelnerix.chat.Protocol.UserOccupation Occupation {
        get { return occupation_; }
      }

      private int memoizedSerializedSize = -1;

      private UserPresence() { }

      static UserPresence() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }

      public static UserPresence DefaultInstance {
        get { return defaultInstance; }
      }

      public override UserPresence DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override UserPresence ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Both fields are required: a message missing either one reports false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasUser) return false;
          if (!hasOccupation) return false;
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        // Indexes into the names array follow its sorted order, so user is at index 1 and
        // occupation at index 0.
        string[] field_names = _userPresenceFieldNames;
        if (hasUser) {
          output.WriteString(1, field_names[1], User);
        }
        if (hasOccupation) {
          // The enum goes out as its integer value, so ONLINE is written as 1.
          output.WriteEnum(2, field_names[0], (int) Occupation, Occupation);
        }
      }

      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasUser) {
            // Tag byte, length varint and UTF-8 bytes: for user "ann" this is 1 + 1 + 3 = 5 bytes.
            size += pb::CodedOutputStream.ComputeStringSize(1, User);
          }
          if (hasOccupation) {
            // Tag byte plus the varint of the enum value: DND (3) adds 1 + 1 = 2, giving 7 bytes
            // with the user example above.
            size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Occupation);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// Unset fields are left out so that messages equal under Equals produce the same hash.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasUser) {
          hash ^= user_.GetHashCode();
        }
        if (hasOccupation) {
          hash ^= occupation_.GetHashCode();
        }
        return hash;
      }

      public override bool Equals(object obj) {
        UserPresence other = obj as UserPresence;
        if (other == null) return false;
        // Two messages differ if one has the user set and the other does not, even when both read
        // "".
        if (hasUser != other.hasUser || (hasUser && !user_.Equals(other.user_))) return false;
        if (hasOccupation != other.hasOccupation || (hasOccupation && !occupation_.Equals(other.occupation_))) return false;
        return true;
      }

      /// <summary>
      /// Passes each field's name, has-flag and value to the base class's PrintField.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("user", hasUser, user_, writer);
        PrintField("occupation", hasOccupation, occupation_, writer);
      }

      public static UserPresence ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UserPresence ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UserPresence ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UserPresence ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UserPresence ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UserPresence ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static UserPresence ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static UserPresence ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static UserPresence ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UserPresence ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private UserPresence MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(UserPresence prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<UserPresence, Builder> {
        /// <summary>
        /// Copy-on-write builder for UserPresence; result is shared until PrepareBuilder copies it.
        /// </summary>
        private bool resultIsReadOnly;
        private UserPresence result;

        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }

        internal Builder(UserPresence cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }

        private UserPresence PrepareBuilder() {
          if (resultIsReadOnly) {
            UserPresence original = result;
            result = new UserPresence();
            // Cleared before MergeFrom so the nested PrepareBuilder call leaves this new copy in
            // place.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get {
            return result.IsInitialized;
          }
        }

        protected override UserPresence MessageBeingBuilt {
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

        public override UserPresence DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.UserPresence.DefaultInstance; }
        }

        /// <summary>
        /// Returns the message even when required fields are missing; IsInitialized reports whether
        /// both are present.
        /// </summary>
        public override UserPresence BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is UserPresence) {
            return MergeFrom((UserPresence) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies only the fields set on other, so unset fields in other never overwrite values
        /// already in this builder.
        /// </summary>
        public override Builder MergeFrom(UserPresence other) {
          if (other == global::com.pelnerix.chat.Protocol.UserPresence.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasUser) {
            User = other.User;
          }
          if (other.HasOccupation) {
            Occupation = other.Occupation;
          }
          return this;
        }

        /// <summary>
        /// Delegates to the two-argument MergeFrom with the empty registry.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
      }
    }

    #endregion


  /// <summary>
  /// Values start at 1 and are written to the wire as these integers.
  /// </summary>
  public enum UserOccupation {
    ONLINE = 1,
    AWAY = 2,
    DND = 3,
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class EndpointOccupation : pb::GeneratedMessageLite<EndpointOccupation, EndpointOccupation.Builder> {
    /// <summary>
    /// Message with two optional fields, an int32 app id and a string, neither of them required.
    /// </summary>
    private EndpointOccupation() { }
    private static readonly EndpointOccupation defaultInstance = new EndpointOccupation().MakeReadOnly();
    /// <summary>
    /// Sorted names with matching tags: "appId" maps to 8, field 1 varint (1 &lt;&lt; 3 | 0), and
    /// "occupation" maps to 18, field 2 length-delimited (2 &lt;&lt; 3 | 2).
    /// </summary>
    private static readonly string[] _endpointOccupationFieldNames = new string[] { "appId", "occupation" };
    private static readonly uint[] _endpointOccupationFieldTags = new uint[] { 8, 18 };
    static EndpointOccupation() {
      object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
    }
    public static EndpointOccupation DefaultInstance {
      get { return defaultInstance; }
    }

    public override EndpointOccupation DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override EndpointOccupation ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Unlike the other messages, this one has no message id and returns null.
    /// </summary>
    public override string MessageId {
      get { return null; }
    }

    public const int AppIdFieldNumber = 1;
    private bool hasAppId;
    /// <summary>
    /// Reads 0 while unset; HasAppId is what separates an unset field from an explicit 0.
    /// </summary>
    private int appId_;
    public bool HasAppId {
      get { return hasAppId; }
    }
    public int AppId {
      get { return appId_; }
    }

    public const int OccupationFieldNumber = 2;
    private bool hasOccupation;
    private string occupation_ = "";
    public bool HasOccupation {
      get { return hasOccupation; }
    }
    public string Occupation {
      get { return occupation_; }
    }

    /// <summary>
    /// Always true, because neither field is required.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _endpointOccupationFieldNames;
      // Only set fields are written, in field-number order.
      if (hasAppId) {
        output.WriteInt32(1, field_names[0], AppId);
      }
      if (hasOccupation) {
        output.WriteString(2, field_names[1], Occupation);
      }
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (hasAppId) {
          // Small non-negative ids take 2 bytes, for example AppId 5 is tag 8 followed by 5.
          // Negative values are sign-extended to 10 varint bytes under protobuf's int32 encoding,
          // so AppId -1 costs 11.
          size += pb::CodedOutputStream.ComputeInt32Size(1, AppId);
        }
        if (hasOccupation) {
          size += pb::CodedOutputStream.ComputeStringSize(2, Occupation);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    /// <summary>
    /// XORs in only the set fields, in line with Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasAppId) hash ^= appId_.GetHashCode();
      if (hasOccupation) hash ^= occupation_.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      EndpointOccupation other = obj as EndpointOccupation;
      if (other == null) return false;
      // Presence is compared first, so an unset AppId and an explicit 0 are not equal.
      if (hasAppId != other.hasAppId || (hasAppId && !appId_.Equals(other.appId_))) return false;
      if (hasOccupation != other.hasOccupation || (hasOccupation && !occupation_.Equals(other.occupation_))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("appId", hasAppId, appId_, writer);
      PrintField("occupation", hasOccupation, occupation_, writer);
    }

    public static EndpointOccupation ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static EndpointOccupation ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static EndpointOccupation ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static EndpointOccupation ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static EndpointOccupation ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static EndpointOccupation ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static EndpointOccupation ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static EndpointOccupation ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static EndpointOccupation ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static EndpointOccupation ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    private EndpointOccupation MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(EndpointOccupation prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilderLite<EndpointOccupation, Builder> {
      /// <summary>
      /// Builder with public setters; every setter and clear method calls PrepareBuilder first so
      /// the shared starting message is never written.
      /// </summary>
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EndpointOccupation cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private EndpointOccupation result;

      /// <summary>
      /// Replaces a shared result with a new instance and copies the original's set fields into it.
      /// </summary>
      private EndpointOccupation PrepareBuilder() {
        if (resultIsReadOnly) {
          EndpointOccupation original = result;
          result = new EndpointOccupation();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override EndpointOccupation MessageBeingBuilt {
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

      public override EndpointOccupation DefaultInstanceForType {
        get { return global::com.pelnerix.chat.Protocol.EndpointOccupation.DefaultInstance; }
      }

      /// <summary>
      /// Marks result shared again so further setters copy before writing.
      /// </summary>
      public override EndpointOccupation BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is EndpointOccupation) {
          return MergeFrom((EndpointOccupation) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields set on other overwrite the builder's values; fields unset on other leave the
      /// builder's values as they are.
      /// </summary>
      public override Builder MergeFrom(EndpointOccupation other) {
        if (other == global::com.pelnerix.chat.Protocol.EndpointOccupation.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasAppId) {
          AppId = other.AppId;
        }
        if (other.HasOccupation) {
          Occupation = other.Occupation;
        }
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Parses fields straight into result; PrepareBuilder runs first so result is a private
      /// instance.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        // Named fields are turned into tags through the sorted names array; unknown names go to
        // ParseUnknownField and are skipped.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_endpointOccupationFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _endpointOccupationFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Tag 0 is rejected, the two known tags fill fields, and any other tag is either the end
          // of an enclosing group or an unknown field.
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
              // ReadInt32 writes through the reference into the field and its return value becomes
              // the has-flag. Example: bytes 0x08 0x05 give tag 8 and AppId 5.
              result.hasAppId = input.ReadInt32(ref result.appId_);
              break;
            }
            case 18: {
              // Same pattern for the string: 0x12, a length varint of 2 and two UTF-8 bytes give
              // tag 18 and a two-byte string.
              result.hasOccupation = input.ReadString(ref result.occupation_);
              break;
            }
          }
        }

        return this;
      }

      /// <summary>
      /// Reads result directly without PrepareBuilder, since reading does not need a private copy.
      /// </summary>
      public bool HasAppId {
        get { return result.hasAppId; }
      }
      public int AppId {
        get { return result.AppId; }
        set { SetAppId(value); }
      }
      /// <summary>
      /// Marks the field present, so even a value of 0 is written afterwards.
      /// </summary>
      public Builder SetAppId(int value) {
        PrepareBuilder();
        result.hasAppId = true;
        result.appId_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and clears the has-flag, so the field is no longer written.
      /// </summary>
      public Builder ClearAppId() {
        PrepareBuilder();
        result.hasAppId = false;
        result.appId_ = 0;
        return this;
      }

      public bool HasOccupation {
        get { return result.hasOccupation; }
      }
      public string Occupation {
        get { return result.Occupation; }
        set { SetOccupation(value); }
      }
      public Builder SetOccupation(string value) {
        // Null is rejected before the copy is made, leaving the builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOccupation = true;
        result.occupation_ = value;
        return this;
      }
      /// <summary>
      /// Restores the empty string and clears the has-flag, so the field is no longer written.
      /// </summary>
      public Builder ClearOccupation() {
        PrepareBuilder();
        result.hasOccupation = false;
        result.occupation_ = "";
        return this;
      }
    }
  }
  }
  #endregion
  
}

#endregion Designer generated code
