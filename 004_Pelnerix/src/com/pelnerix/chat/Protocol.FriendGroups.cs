/*
 * Defines four protocol-buffer "lite" messages. Each holds one or two string fields, and each
 * field carries a separate has-flag. Every message is an immutable value that can serialize
 * itself, report its size, compare, hash and print. A nested Builder produces it, using
 * copy-on-write: the builder shares a read-only instance (the default instance or a prototype)
 * until the first edit, then copies it into a private instance it mutates. Parsing always goes
 * through a fresh builder's MergeFrom and then BuildParsed. Building a value goes Set… then Build
 * or BuildPartial, and BuildPartial marks the instance read-only again so later edits cannot reach
 * the returned message.
 */
using pb = global::Google.ProtocolBuffers;

namespace com.pelnerix.chat {
  public static partial class Protocol {
    public sealed partial class FriendRemoved : pb::GeneratedMessageLite<FriendRemoved, FriendRemoved.Builder> {
      private FriendRemoved() { }
      /// <summary>
      /// Shared empty instance that new and cleared builders point at. Builders copy it before
      /// writing, so its fields stay unset.
      /// </summary>
      private static readonly FriendRemoved defaultInstance = new FriendRemoved().MakeReadOnly();
      /// <summary>
      /// Names must stay in ordinal sorted order, and the tags array must stay aligned index for
      /// index, because the parser binary-searches this array and then uses the found index to pick
      /// the tag.
      /// </summary>
      private static readonly string[] _friendRemovedFieldNames = new string[] { "friend" };
      /// <summary>
      /// Tag 10 is field number 1 shifted left three bits with wire type 2 (length-delimited): (1
      /// &lt;&lt; 3) | 2 = 10.
      /// </summary>
      private static readonly uint[] _friendRemovedFieldTags = new uint[] { 10 };
      public const string _messageId = "1b9e947d-f947-423e-bf8e-bd900cae7a69";
      /// <summary>
      /// Reading Protocol.Descriptor forces the enclosing Protocol class to finish its static
      /// initialization before this message is used. The comparison result itself is discarded.
      /// </summary>
      static FriendRemoved() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public static FriendRemoved DefaultInstance {
        get { return defaultInstance; }
      }
      public override FriendRemoved DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      protected override FriendRemoved ThisMessage {
        get { return this; }
      }
      public override string MessageId {
        get { return _messageId; }
      }
      public const int FriendFieldNumber = 1;
      /// <summary>
      /// The has-flag is kept apart from the value so that an explicitly set empty string differs
      /// from an unset field. Both hold "" in friend_.
      /// </summary>
      private bool hasFriend;
      private string friend_ = "";
      public bool HasFriend {
        get { return hasFriend; }
      }
      public string Friend {
        get { return friend_; }
      }
      /// <summary>
      /// No field is required here, so every instance, including the empty default, counts as
      /// initialized, and BuildParsed accepts any input.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      /// <summary>
      /// Writes field 1 only when it was set. An unset message writes zero bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _friendRemovedFieldNames;
        if (hasFriend) {
          output.WriteString(1, field_names[0], Friend);
        }
      }
      /// <summary>
      /// -1 marks "not yet computed". Zero is a real size (the empty message), so it cannot serve
      /// as the marker.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasFriend) {
            // A string field costs one tag byte, a varint length and its UTF-8 bytes. For Friend =
            // "bob" that is 1 + 1 + 3 = 5 bytes.
            size += pb::CodedOutputStream.ComputeStringSize(1, Friend);
          }
          // The cached size is reused on every later call. This relies on the fields not changing
          // after the first computation, which holds once the builder has marked the instance
          // read-only.
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Starts from the type's hash, so different message types with equal field values usually
      /// hash differently. Unset fields add nothing.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriend) hash ^= friend_.GetHashCode();
        return hash;
      }
      public override bool Equals(object obj) {
        FriendRemoved other = obj as FriendRemoved;
        if (other == null) return false;
        // The has-flags must match first. Only when both sides have the field set are the strings
        // compared, so "set to empty" and "unset" are unequal.
        if (hasFriend != other.hasFriend || (hasFriend && !friend_.Equals(other.friend_))) return false;
        return true;
      }
      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Passes the has-flag along so the printer can tell an unset field from one set to the
        // empty string.
        PrintField("friend", hasFriend, friend_, writer);
      }
      /// <summary>
      /// Every ParseFrom overload follows the same path: a new builder, MergeFrom on the input,
      /// then BuildParsed, which checks IsInitialized.
      /// </summary>
      public static FriendRemoved ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FriendRemoved ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendRemoved ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FriendRemoved ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendRemoved ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FriendRemoved ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited form reads a varint length prefix first. This lets several messages be read
      /// back to back from one stream.
      /// </summary>
      public static FriendRemoved ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static FriendRemoved ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static FriendRemoved ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FriendRemoved ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same object unchanged. What actually stops edits is the builder's
      /// resultIsReadOnly flag, not anything stored in the message.
      /// </summary>
      private FriendRemoved MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      /// <summary>
      /// The builder starts out sharing the prototype and only copies it on the first edit, so the
      /// prototype itself is never modified.
      /// </summary>
      public static Builder CreateBuilder(FriendRemoved prototype) {
        return new Builder(prototype);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<FriendRemoved, Builder> {

        /// <summary>
        /// Merges field by field when the other message has the same type. Any other message type
        /// is handed to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is FriendRemoved) {
            return MergeFrom((FriendRemoved) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(FriendRemoved other) {
          // The default instance has no fields set, so there is nothing to copy and no private
          // copy is made.
          if (other == global::com.pelnerix.chat.Protocol.FriendRemoved.DefaultInstance) return this;
          PrepareBuilder();
          // Only fields set on the other message overwrite this builder. Fields it leaves unset
          // keep their current value.
          if (other.HasFriend) {
            Friend = other.Friend;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // Parses with no extensions registered.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until the input ends or an end-group tag appears. If a field appears several
        /// times, each occurrence overwrites the last, so the last value wins.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 together with a field name means the stream identified the field by name.
          // The name is mapped to its binary tag through the sorted name table.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_friendRemovedFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _friendRemovedFieldTags[field_ordinal];
            else {
              // Names not in the table are handed to ParseUnknownField and skipped without
              // touching any known field.
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Reached only when the tag is 0 and no field name was given, which is not a valid
              // field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes an enclosing group, so parsing of this message stops there
              // and leaves the rest of the stream to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadString's return value becomes the has-flag, and the string is written straight
              // into the private instance that PrepareBuilder created above.
              result.hasFriend = input.ReadString(ref result.friend_);
              break;
            }
          }
          }
          return this;
        }
        
        
        /// <summary>
        /// Reads from the current instance without copying, so checking fields never causes an
        /// allocation.
        /// </summary>
        public bool HasFriend {
          get { return result.hasFriend; }
        }
        public string Friend {
          get { return result.Friend; }
          set { SetFriend(value); }
        }
        public Builder SetFriend(string value) {
          // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder's
          // state and its shared instance untouched.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriend = true;
          result.friend_ = value;
          return this;
        }
        /// <summary>
        /// Resets both the has-flag and the value, leaving the field exactly as in a fresh message.
        /// </summary>
        public Builder ClearFriend() {
          PrepareBuilder();
          result.hasFriend = false;
          result.friend_ = "";
          return this;
        }
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts on the shared default instance. The first edit triggers the copy.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(FriendRemoved cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        private bool resultIsReadOnly;
        private FriendRemoved result;
        /// <summary>
        /// Copy-on-write step. While the current instance is shared it is replaced by a new private
        /// one, and the old values are merged into it.
        /// </summary>
        private FriendRemoved PrepareBuilder() {
          if (resultIsReadOnly) {
            FriendRemoved original = result;
            result = new FriendRemoved();
            // The flag is cleared before MergeFrom. MergeFrom calls PrepareBuilder again, and with
            // the flag still true that call would copy once more instead of writing into the new
            // instance.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        protected override FriendRemoved MessageBeingBuilt {
          // The base builder reaches the instance through here, so any edit it makes also goes
          // through the copy-on-write step.
          get { return PrepareBuilder(); }
        }
        /// <summary>
        /// Resetting only points back at the default instance. Nothing is allocated and no earlier
        /// built message is touched.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A shared instance can simply be shared by the clone too. A private, mutable one must be
        /// copied into a fresh builder, or edits to either builder would leak into the other.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        public override FriendRemoved DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.FriendRemoved.DefaultInstance; }
        }
        /// <summary>
        /// Returns the instance without checking required fields. Marking it read-only makes the
        /// next edit on this builder copy first, so the returned message keeps its values.
        /// </summary>
        public override FriendRemoved BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
      }
    }
    #region Messages
    /// <summary>
    /// Carries a required string in field 1 and an optional string in field 2. Apart from the extra
    /// field and the required check, it follows the same copy-on-write builder and parsing pattern
    /// as the message above.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class FriendGroupSet : pb::GeneratedMessageLite<FriendGroupSet, FriendGroupSet.Builder> {
      private FriendGroupSet() { }
      private static readonly FriendGroupSet defaultInstance = new FriendGroupSet().MakeReadOnly();
      /// <summary>
      /// "friend" sorts before "group" in ordinal order, which the binary search in MergeFrom
      /// requires. Tag 18 is (2 &lt;&lt; 3) | 2 for field 2.
      /// </summary>
      private static readonly string[] _friendGroupSetFieldNames = new string[] { "friend", "group" };
      private static readonly uint[] _friendGroupSetFieldTags = new uint[] { 10, 18 };
      #region _messageId
      public const string _messageId = "d2d1933b-c4ce-40a4-b2e5-a7aeae09ef55";
      #endregion
      
      /// <summary>
      /// Same trigger for the enclosing Protocol class's static setup as in the other messages.
      /// </summary>
      static FriendGroupSet() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
    
      public static FriendGroupSet DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override FriendGroupSet DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override FriendGroupSet ThisMessage {
        get { return this; }
      }
    
    public override string MessageId { 
      get { return _messageId; }
    }
    
    /// <summary>
    /// Each field keeps its own has-flag and value. The flags drive writing, sizing, hashing,
    /// equality, printing and merging independently.
    /// </summary>
    public const int FriendFieldNumber = 1;
    private bool hasFriend;
    public bool HasFriend {
      get { return hasFriend; }
    }
    private string friend_ = "";
    public string Friend {
      get { return friend_; }
    }
    
    public const int GroupFieldNumber = 2;
    private bool hasGroup;
    public bool HasGroup {
      get { return hasGroup; }
    }
    private string group_ = "";
    public string Group {
      get { return group_; }
    }
    
    
    /// <summary>
    /// Only the friend field is required. A message with just Group set is not initialized, so
    /// BuildParsed and Build reject it, while one with just Friend passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasFriend) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Field 1 is written before field 2 when both are set. Unset fields produce no bytes at all.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _friendGroupSetFieldNames;
      if (hasFriend) {
        output.WriteString(1, field_names[0], Friend);
      }
      if (hasGroup) {
        output.WriteString(2, field_names[1], Group);
      }
    }
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// The size is the sum over the set fields. For Friend = "al" and Group = "work" it is (1 + 1 +
    /// 2) + (1 + 1 + 4) = 10 bytes.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasFriend) {
          size += pb::CodedOutputStream.ComputeStringSize(1, Friend);
        }
        if (hasGroup) {
          size += pb::CodedOutputStream.ComputeStringSize(2, Group);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Combines the type hash with the hashes of the set fields only, using XOR.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasFriend) hash ^= Friend.GetHashCode();
      if (hasGroup) hash ^= Group.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Both fields must agree on their has-flag, and, when set, on their value. A single mismatch
    /// returns false.
    /// </summary>
    public override bool Equals(object obj) {
      FriendGroupSet other = obj as FriendGroupSet;
      if (other == null) return false;
      if (hasFriend != other.hasFriend || (hasFriend && !Friend.Equals(other.Friend))) return false;
      if (hasGroup != other.hasGroup || (hasGroup && !Group.Equals(other.Group))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("friend", hasFriend, Friend, writer);
      PrintField("group", hasGroup, Group, writer);
    }
    #region MergeFrom various methods
    /// <summary>
    /// The cast turns the base type returned by MergeFrom back into this Builder so that
    /// BuildParsed can be called. All overloads below share this shape.
    /// </summary>
    public static FriendGroupSet ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FriendGroupSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FriendGroupSet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FriendGroupSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FriendGroupSet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FriendGroupSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static FriendGroupSet ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static FriendGroupSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static FriendGroupSet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FriendGroupSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    
    private FriendGroupSet MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(FriendGroupSet prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<FriendGroupSet, Builder> {
      /// <summary>
      /// True while result is shared (the default instance or a prototype). Any edit must then go
      /// through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private FriendGroupSet result;
      
      // Used when parsing a new instance
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(FriendGroupSet cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// The first edit allocates a private instance and copies the shared values into it. Later
      /// edits reuse that instance.
      /// </summary>
      private FriendGroupSet PrepareBuilder() {
        if (resultIsReadOnly) {
          FriendGroupSet original = result;
          result = new FriendGroupSet();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override FriendGroupSet MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// Sharing is enough when the current instance is read-only. Otherwise a new builder receives
      /// a field-by-field copy.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override FriendGroupSet DefaultInstanceForType {
        get { return global::com.pelnerix.chat.Protocol.FriendGroupSet.DefaultInstance; }
      }
      
      /// <summary>
      /// Does not enforce the required friend field. Callers wanting that check use Build or
      /// BuildParsed.
      /// </summary>
      public override FriendGroupSet BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is FriendGroupSet) {
          return MergeFrom((FriendGroupSet) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Worked merge: this builder holds Friend = "a" and Group = "x", and other has only Group =
      /// "y". The result is Friend = "a", Group = "y".
      /// </summary>
      public override Builder MergeFrom(FriendGroupSet other) {
        if (other == global::com.pelnerix.chat.Protocol.FriendGroupSet.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFriend) {
          Friend = other.Friend;
        }
        if (other.HasGroup) {
          Group = other.Group;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Same parse loop as the other messages. Tags 10 and 18 are recognized, and names are mapped
      /// through the two-entry sorted table.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if (tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_friendGroupSetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (field_ordinal >= 0)
              tag = _friendGroupSetFieldTags[field_ordinal];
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
              result.hasFriend = input.ReadString(ref result.friend_);
              break;
            }
            case 18: {
              // Field 2 is decoded independently of field 1, so the two may arrive in either
              // order.
              result.hasGroup = input.ReadString(ref result.group_);
              break;
            }
          }
        }
        
        
        return this;
      }
      
      
      public bool HasFriend {
        get { return result.hasFriend; }
      }
      public string Friend {
        get { return result.Friend; }
        set { SetFriend(value); }
      }
      /// <summary>
      /// Setting goes through PrepareBuilder, so a builder created from a prototype never writes
      /// into that prototype.
      /// </summary>
      public Builder SetFriend(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFriend = true;
        result.friend_ = value;
        return this;
      }
      public Builder ClearFriend() {
        PrepareBuilder();
        result.hasFriend = false;
        result.friend_ = "";
        return this;
      }
      
      public bool HasGroup {
        get { return result.hasGroup; }
      }
      public string Group {
        get { return result.Group; }
        set { SetGroup(value); }
      }
      /// <summary>
      /// Rejects null before any state changes. It then sets the has-flag so that WriteTo and
      /// SerializedSize include field 2.
      /// </summary>
      public Builder SetGroup(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGroup = true;
        result.group_ = value;
        return this;
      }
      /// <summary>
      /// Clears field 2 only. Field 1 and its has-flag are left as they are.
      /// </summary>
      public Builder ClearGroup() {
        PrepareBuilder();
        result.hasGroup = false;
        result.group_ = "";
        return this;
      }
    }
    
    }
    #endregion
    
    /// <summary>
    /// Holds a single required string in field 1. It uses the same builder, copy-on-write and parse
    /// scheme as the messages above.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class GroupAdded : pb::GeneratedMessageLite<GroupAdded, GroupAdded.Builder> {
      private GroupAdded() { }
      private static readonly GroupAdded defaultInstance = new GroupAdded().MakeReadOnly();
      /// <summary>
      /// A single-entry name table is trivially sorted. The tag 10 is field 1, length-delimited.
      /// </summary>
      private static readonly string[] _groupAddedFieldNames = new string[] { "group" };
      private static readonly uint[] _groupAddedFieldTags = new uint[] { 10 };
      #region _messageId
      public const string _messageId = "41748f7d-76ee-4c99-90f8-99f29ffacb20";
      #endregion
      
      /// <summary>
      /// Ensures the Protocol class's static setup runs before this type is used.
      /// </summary>
      static GroupAdded() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
    
      public static GroupAdded DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override GroupAdded DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override GroupAdded ThisMessage {
        get { return this; }
      }
    
    public override string MessageId { 
      get { return _messageId; }
    }
    
    public const int GroupFieldNumber = 1;
    private bool hasGroup;
    public bool HasGroup {
      get { return hasGroup; }
    }
    private string group_ = "";
    public string Group {
      get { return group_; }
    }
    
    
    /// <summary>
    /// Group is required. The default instance and any message without Group set report false, so
    /// BuildParsed rejects input that lacks field 1.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasGroup) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes field 1 when set. Because Group is required, a valid message always writes at least
    /// its tag and length.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _groupAddedFieldNames;
      if (hasGroup) {
        output.WriteString(1, field_names[0], Group);
      }
    }
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// For Group = "" the size is 1 + 1 + 0 = 2 bytes: tag, zero length, no payload.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasGroup) {
          size += pb::CodedOutputStream.ComputeStringSize(1, Group);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Unset and default instances hash to the bare type hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasGroup) hash ^= Group.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// A message with Group set to "" is not equal to one where Group was never set.
    /// </summary>
    public override bool Equals(object obj) {
      GroupAdded other = obj as GroupAdded;
      if (other == null) return false;
      if (hasGroup != other.hasGroup || (hasGroup && !Group.Equals(other.Group))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("group", hasGroup, Group, writer);
    }
    #region MergeFrom various methods
    /// <summary>
    /// Parsing fails in BuildParsed when field 1 never appeared in the input, because IsInitialized
    /// is false then.
    /// </summary>
    public static GroupAdded ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GroupAdded ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static GroupAdded ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GroupAdded ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static GroupAdded ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static GroupAdded ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static GroupAdded ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static GroupAdded ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static GroupAdded ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static GroupAdded ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    
    private GroupAdded MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(GroupAdded prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Builder for GroupAdded. Like the others, it starts on a shared instance and copies it on the
    /// first edit.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<GroupAdded, Builder> {
      private bool resultIsReadOnly;
      private GroupAdded result;
      
      // Used when parsing a new instance
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(GroupAdded cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Clearing the flag before merging keeps the nested PrepareBuilder call inside MergeFrom
      /// from copying a second time.
      /// </summary>
      private GroupAdded PrepareBuilder() {
        if (resultIsReadOnly) {
          GroupAdded original = result;
          result = new GroupAdded();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override GroupAdded MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only instance may be shared by both builders because neither will write to it
      /// without copying first.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override GroupAdded DefaultInstanceForType {
        get { return global::com.pelnerix.chat.Protocol.GroupAdded.DefaultInstance; }
      }
      
      /// <summary>
      /// Skips the required-field check, so it can return a message with Group unset.
      /// </summary>
      public override GroupAdded BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is GroupAdded) {
          return MergeFrom((GroupAdded) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies Group only when the other message set it, so merging an unset message leaves this
      /// builder's value in place.
      /// </summary>
      public override Builder MergeFrom(GroupAdded other) {
        if (other == global::com.pelnerix.chat.Protocol.GroupAdded.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGroup) {
          Group = other.Group;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Unknown names or numbers are skipped, an end-group tag ends the read, and a bare zero tag
      /// throws.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if (tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_groupAddedFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (field_ordinal >= 0)
              tag = _groupAddedFieldTags[field_ordinal];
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
              // When field 1 appears more than once, the last occurrence wins.
              result.hasGroup = input.ReadString(ref result.group_);
              break;
            }
          }
        }
        
        
        return this;
      }
      
      
      public bool HasGroup {
        get { return result.hasGroup; }
      }
      public string Group {
        get { return result.Group; }
        set { SetGroup(value); }
      }
      /// <summary>
      /// Assigning the Group property routes here too, so property and method share the null check
      /// and the copy-on-write step.
      /// </summary>
      public Builder SetGroup(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGroup = true;
        result.group_ = value;
        return this;
      }
      /// <summary>
      /// After clearing, IsInitialized is false again until Group is set.
      /// </summary>
      public Builder ClearGroup() {
        PrepareBuilder();
        result.hasGroup = false;
        result.group_ = "";
        return this;
      }
    }
    
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class GroupDeleted : pb::GeneratedMessageLite<GroupDeleted, GroupDeleted.Builder> {
      /// <summary>
      /// Same shape as GroupAdded: one required string in field 1 with tag 10. It differs only in
      /// type and MessageId, so the two cannot be told apart by their bytes alone.
      /// </summary>
      private GroupDeleted() { }
      private static readonly GroupDeleted defaultInstance = new GroupDeleted().MakeReadOnly();
      private static readonly string[] _groupDeletedFieldNames = new string[] { "group" };
      /// <summary>
      /// The single name and tag must stay at the same index for the name-to-tag lookup in
      /// MergeFrom.
      /// </summary>
      private static readonly uint[] _groupDeletedFieldTags = new uint[] { 10 };
      #region _messageId
      public const string _messageId = "e1723a7b-e722-454f-8dbe-97e32a7ad5a5";
      #endregion
      
      /// <summary>
      /// Forces the Protocol class's static setup, discarding the comparison result.
      /// </summary>
      static GroupDeleted() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
    
      public static GroupDeleted DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override GroupDeleted DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override GroupDeleted ThisMessage {
        get { return this; }
      }
    
    public override string MessageId { 
      get { return _messageId; }
    }
    
    public const int GroupFieldNumber = 1;
    private bool hasGroup;
    public bool HasGroup {
      get { return hasGroup; }
    }
    private string group_ = "";
    public string Group {
      get { return group_; }
    }
    
    
    /// <summary>
    /// Only messages with Group set pass. The empty default instance does not.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasGroup) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Emits field 1 only when set. The required check happens elsewhere (IsInitialized), not here.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _groupDeletedFieldNames;
      if (hasGroup) {
        output.WriteString(1, field_names[0], Group);
      }
    }
    
    private int memoizedSerializedSize = -1;
      /// <summary>
      /// Memoized after the first call, which is valid because a built instance is not written to
      /// again.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasGroup) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Group);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Same hashing rule as the other messages: the type hash XOR the hash of each set field.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasGroup) hash ^= group_.GetHashCode();
        return hash;
      }
      /// <summary>
      /// Compares the has-flags before the values, so unset and empty are kept apart.
      /// </summary>
      public override bool Equals(object obj) {
        GroupDeleted other = obj as GroupDeleted;
        if (other == null) return false;
        if (hasGroup != other.hasGroup || (hasGroup && !group_.Equals(other.group_))) return false;
        return true;
      }
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("group", hasGroup, group_, writer);
      }
      /// <summary>
      /// Each parse creates a fresh builder. Concurrent parses therefore share only the read-only
      /// default instance.
      /// </summary>
      public static GroupDeleted ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static GroupDeleted ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GroupDeleted ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static GroupDeleted ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GroupDeleted ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GroupDeleted ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static GroupDeleted ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static GroupDeleted ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static GroupDeleted ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GroupDeleted ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the instance as is. Read-only status lives in the builder's flag.
      /// </summary>
      private GroupDeleted MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(GroupDeleted prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<GroupDeleted, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Begins on the shared default. IsInitialized is false until Group is set.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(GroupDeleted cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private GroupDeleted result;

        /// <summary>
        /// Copy-on-write: a shared instance is replaced by a private copy before any field is
        /// written.
        /// </summary>
        private GroupDeleted PrepareBuilder() {
          if (resultIsReadOnly) {
            GroupDeleted original = result;
            result = new GroupDeleted();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override GroupDeleted MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Going back to the shared default needs no copy, and messages built earlier keep their
        /// values.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Gives each builder its own instance to write to, or lets them share one that neither may
        /// modify.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override GroupDeleted DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.GroupDeleted.DefaultInstance; }
        }

        /// <summary>
        /// The instance becomes read-only here. The next edit on this builder starts a new copy
        /// instead of changing what was returned.
        /// </summary>
        public override GroupDeleted BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is GroupDeleted) {
            return MergeFrom((GroupDeleted) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// The default instance is skipped, and otherwise only a set Group is copied over.
        /// </summary>
        public override Builder MergeFrom(GroupDeleted other) {
          if (other == global::com.pelnerix.chat.Protocol.GroupDeleted.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasGroup) {
            Group = other.Group;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Follows the same tag-by-tag loop as the other messages, with only tag 10 known.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // The stream reported a field by name. It is translated to its tag, or skipped if the
            // name is unknown.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_groupDeletedFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _groupDeletedFieldTags[field_ordinal];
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
                // Stops at an end-group tag and leaves the stream positioned after it for the
                // enclosing reader.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // The read value and its has-flag go straight into the private instance prepared at
              // the start of the loop.
              case 10: {
                result.hasGroup = input.ReadString(ref result.group_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasGroup {
          get { return result.hasGroup; }
        }
        public string Group {
          get { return result.Group; }
          set { SetGroup(value); }
        }
        /// <summary>
        /// Null throws before anything changes. Otherwise Group and its has-flag are set on a
        /// private instance.
        /// </summary>
        public Builder SetGroup(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasGroup = true;
          result.group_ = value;
          return this;
        }
        /// <summary>
        /// Resets Group to unset and "", so IsInitialized reports false until Group is set again.
        /// </summary>
        public Builder ClearGroup() {
          PrepareBuilder();
          result.hasGroup = false;
          result.group_ = "";
          return this;
        }
      }
    }
  }
}
