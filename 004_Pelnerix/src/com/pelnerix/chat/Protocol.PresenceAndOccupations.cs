/*
 * Defines wire messages for user presence: a user's occupation, a single required user name, and a
 * user paired with a list of EndpointOccupation messages. Each message type is paired with a
 * builder that holds a result instance. The result starts as a shared read-only instance, and
 * PrepareBuilder copies it into a private mutable one on the first change. BuildPartial marks it
 * read-only again, so later builder calls copy again instead of altering a message already handed
 * out. Parsing runs through the static ParseFrom overloads, which create a builder, feed the input
 * to MergeFrom's tag loop and call BuildParsed, while WriteTo writes only the fields that are set.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace com.pelnerix.chat {
  public static partial class Protocol {
    #region Messages
    public sealed partial class UserPresence : pb::GeneratedMessageLite<UserPresence, UserPresence.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<UserPresence, Builder> {
        /// <summary>
        /// Reads fields into the builder's private result until ReadTag reports the end of input or
        /// an end-group tag is met. PrepareBuilder runs first so that no write lands on a shared
        /// read-only instance.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name comes from readers that identify fields by name. The name is
            // found by ordinal binary search in the sorted name table and replaced by the tag at
            // the same index of the tag table. Unknown names go to ParseUnknownField, and the loop
            // moves on.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_userPresenceFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _userPresenceFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A tag of zero is never a valid field key, so it is rejected rather than skipped.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes an enclosing group, so parsing stops and returns the
                // builder. Any other unrecognised tag goes to ParseUnknownField so that the
                // field's bytes are consumed.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 10 is field 1 with wire type 2 (1 << 3 | 2), a length-delimited string.
              // ReadString fills user_, and its return value sets the presence flag.
              case 10: {
                result.hasUser = input.ReadString(ref result.user_);
                break;
              }
              // Tag 16 is field 2 with wire type 0 (2 << 3 | 0), a varint enum. The occupation and
              // its flag are set only when ReadEnum maps the number to a known UserOccupation
              // value.
              case 16: {
                object unknown;
                pb::IEnumLite value = null;
                pb::EnumLiteMap<global::com.pelnerix.chat.Protocol.UserOccupation> mapping = new pb::EnumLiteMap<global::com.pelnerix.chat.Protocol.UserOccupation>();
                if (input.ReadEnum(ref value, out unknown, mapping)) {
                    result.occupation_ = (global::com.pelnerix.chat.Protocol.UserOccupation) value.Number;
                    result.hasOccupation = true;
                } else if (unknown is int) {
                }
                break;
              }
            }
          }
          
          return this;
        }
        
        public bool HasUser {
          get { return result.hasUser; }
        }
        public string User {
          get { return result.User; }
          set { SetUser(value); }
        }
        /// <summary>
        /// Null is rejected before PrepareBuilder runs, so a failed call leaves the builder's
        /// result untouched.
        /// </summary>
        public Builder SetUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasUser = true;
          result.user_ = value;
          return this;
        }
        /// <summary>
        /// The flag and the value are both reset, so the result matches a message where user was
        /// never set.
        /// </summary>
        public Builder ClearUser() {
          PrepareBuilder();
          result.hasUser = false;
          result.user_ = "";
          return this;
        }
        
        public bool HasOccupation {
           get { return result.hasOccupation; }
        }
        public global::com.pelnerix.chat.Protocol.UserOccupation Occupation {
          get { return result.Occupation; }
          set { SetOccupation(value); }
        }
        /// <summary>
        /// There is no null check, because the enum is a value type.
        /// </summary>
        public Builder SetOccupation(global::com.pelnerix.chat.Protocol.UserOccupation value) {
          PrepareBuilder();
          result.hasOccupation = true;
          result.occupation_ = value;
          return this;
        }
        public Builder ClearOccupation() {
          PrepareBuilder();
          result.hasOccupation = false;
          // Clearing puts the value back to ONLINE, which is what Occupation returns when the
          // field is not set.
          result.occupation_ = global::com.pelnerix.chat.Protocol.UserOccupation.ONLINE;
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class UserOffline : pb::GeneratedMessageLite<UserOffline, UserOffline.Builder> {
      /// <summary>
      /// This is the empty message that every new builder and every Clear starts from. Builders
      /// treat it as read-only and never write to it.
      /// </summary>
      private static readonly UserOffline defaultInstance = new UserOffline().MakeReadOnly();
      /// <summary>
      /// The names must stay in ordinal sorted order for the BinarySearch in MergeFrom. The tag
      /// array must hold each name's tag at the same index.
      /// </summary>
      private static readonly string[] _userOfflineFieldNames = new string[] { "user" };
      private static readonly uint[] _userOfflineFieldTags = new uint[] { 10 };
      
      /// <summary>
      /// MessageId returns this constant, so every instance reports the same identifier.
      /// </summary>
      public const string _messageId = "01478ce1-b3b0-4eb6-a32a-c4e8dde8cdc6";
      
      public const int UserFieldNumber = 1;
      private bool hasUser;
      private string user_ = "";
      
      /// <summary>
      /// -1 means the size has not been computed yet. SerializedSize stores its result here so that
      /// later calls skip the walk over the fields.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      private UserOffline() { }
      
      /// <summary>
      /// Reading Protocol.Descriptor makes Protocol's static initializer run before this type is
      /// first used. The comparison's result is discarded.
      /// </summary>
      static UserOffline() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      
      public static UserOffline DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override UserOffline DefaultInstanceForType { 
        get { return DefaultInstance; }
      }
      
      protected override UserOffline ThisMessage {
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
      
      /// <summary>
      /// The check looks only at the flag, so an empty string still counts as a set user.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasUser) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Only set fields are emitted, so a message with no user writes zero bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _userOfflineFieldNames;
        if (hasUser) {
          output.WriteString(1, field_names[0], User);
        }
      }
      
      /// <summary>
      /// Example: user "ab" costs 1 tag byte, 1 length byte and 2 UTF-8 bytes, a size of 4. An
      /// unset user gives 0.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasUser) {
            size += pb::CodedOutputStream.ComputeStringSize(1, User);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// The type's hash is mixed in. An unset user leaves only the type hash, so all such messages
      /// hash alike.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasUser) hash ^= user_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        UserOffline other = obj as UserOffline;
        if (other == null) return false;
        // The messages are equal only when both leave user unset, or both set it to strings that
        // match by ordinal comparison.
        if (hasUser != other.hasUser || (hasUser && !user_.Equals(other.user_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("user", hasUser, user_, writer);
      }
      
      /// <summary>
      /// Every ParseFrom overload parses through a fresh builder and BuildParsed. They differ only
      /// in the input source and in whether an extension registry is passed.
      /// </summary>
      public static UserOffline ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static UserOffline ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UserOffline ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static UserOffline ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UserOffline ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static UserOffline ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Delimited parsing reads a varint length prefix before the message bytes, so several
      /// messages can follow one another in one stream.
      /// </summary>
      public static UserOffline ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static UserOffline ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static UserOffline ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static UserOffline ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// There is no collection to freeze here. Read-only state is tracked only by the builder's
      /// flag.
      /// </summary>
      private UserOffline MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The builder wraps this instance without copying it. The copy happens on the builder's
      /// first change.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(UserOffline prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<UserOffline, Builder> {
        /// <summary>
        /// This is true while result may be shared: the default instance, a prototype passed in, or
        /// a message already returned by BuildPartial. Any write must first go through
        /// PrepareBuilder.
        /// </summary>
        private bool resultIsReadOnly;
        private UserOffline result;
        
        public Builder() {
          result = global::com.pelnerix.chat.Protocol.UserOffline.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(UserOffline cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// The flag is cleared before MergeFrom(original), so MergeFrom's own PrepareBuilder call
        /// sees a mutable result and does not recurse. If the original is the default instance,
        /// MergeFrom returns at once and the new message stays empty.
        /// </summary>
        private UserOffline PrepareBuilder() {
          if (resultIsReadOnly) {
            UserOffline original = result;
            result = new UserOffline();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override UserOffline MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Clear points back at the shared default instead of resetting fields in place, so a
        /// message returned earlier by BuildPartial is never changed.
        /// </summary>
        public override Builder Clear() {
          result = global::com.pelnerix.chat.Protocol.UserOffline.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by both builders. A mutable one is copied through
        /// MergeFrom so that the two builders never edit the same instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override UserOffline DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.UserOffline.DefaultInstance; }
        }
        
        /// <summary>
        /// The result is marked read-only before it is returned, so the next change through this
        /// builder makes a new copy. IsInitialized is not checked here.
        /// </summary>
        public override UserOffline BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Messages of any other type go to the base class's merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is UserOffline) {
            return MergeFrom((UserOffline) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// A set user in other overwrites this builder's value, and an unset one leaves it alone.
        /// The reference check skips even the copy when other is the empty default.
        /// </summary>
        public override Builder MergeFrom(UserOffline other) {
          if (other == global::com.pelnerix.chat.Protocol.UserOffline.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasUser) {
            User = other.User;
          }
          return this;
        }
        
        /// <summary>
        /// The empty registry is passed, so no extensions are recognised.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// This uses the same tag loop as UserPresence, with field 1 as the only known field. If
        /// user appears twice in the input, the later value wins, because ReadString overwrites
        /// user_.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_userOfflineFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _userOfflineFieldTags[field_ordinal];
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
            }
          }
          
          return this;
        }
        
        
        public bool HasUser {
          get { return result.hasUser; }
        }
        public string User {
          get { return result.User; }
          set { SetUser(value); }
        }
        /// <summary>
        /// Null is rejected before any copy is made.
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
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class EndpointOccupations : pb::GeneratedMessageLite<EndpointOccupations, EndpointOccupations.Builder> {
      /// <summary>
      /// The message pairs a required user string with a repeated list of EndpointOccupation
      /// messages. The default instance's list is frozen by MakeReadOnly.
      /// </summary>
      private static readonly EndpointOccupations defaultInstance = new EndpointOccupations().MakeReadOnly();
      /// <summary>
      /// In ordinal order "occupations" sorts before "user". So index 0 is field 2 (tag 18) and
      /// index 1 is field 1 (tag 10), and WriteTo picks names by these indexes.
      /// </summary>
      private static readonly string[] _endpointOccupationsFieldNames = new string[] { "occupations", "user" };
      private static readonly uint[] _endpointOccupationsFieldTags = new uint[] { 18, 10 };
      
      public const string _messageId = "9a4f2f76-4e6f-48aa-9e8c-02c3a50a29da";
      
      public const int UserFieldNumber = 1;
      private bool hasUser;
      private string user_ = "";
      public const int OccupationsFieldNumber = 2;
      /// <summary>
      /// MakeReadOnly freezes this PopsicleList on a built message, while a builder's private copy
      /// stays editable until BuildPartial.
      /// </summary>
      private pbc::PopsicleList<global::com.pelnerix.chat.Protocol.EndpointOccupation> occupations_ = new pbc::PopsicleList<global::com.pelnerix.chat.Protocol.EndpointOccupation>();
      
      private int memoizedSerializedSize = -1;
      
      private EndpointOccupations() { }
      
      static EndpointOccupations() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      
      public static EndpointOccupations DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override EndpointOccupations DefaultInstanceForType { 
        get { return DefaultInstance; }
      }
      
      protected override EndpointOccupations ThisMessage {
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
      
      /// <summary>
      /// This returns the message's own list, not a copy.
      /// </summary>
      public scg::IList<global::com.pelnerix.chat.Protocol.EndpointOccupation> OccupationsList {
        get { return occupations_; }
      }
      public int OccupationsCount {
        get { return occupations_.Count; }
      }
      public global::com.pelnerix.chat.Protocol.EndpointOccupation GetOccupations(int index) {
        return occupations_[index];
      }
      
      /// <summary>
      /// The required user must be set, and every nested occupation must itself be initialized. An
      /// empty list passes.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasUser) return false;
          foreach (global::com.pelnerix.chat.Protocol.EndpointOccupation element in OccupationsList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      /// <summary>
      /// User (field 1) is written before the occupations (field 2). Each element goes out as its
      /// own tag 18 entry, and an empty list writes nothing.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _endpointOccupationsFieldNames;
        if (hasUser) {
          output.WriteString(1, field_names[1], User);
        }
        if (occupations_.Count > 0) {
          output.WriteMessageArray(2, field_names[0], occupations_);
        }
      }
      
      /// <summary>
      /// Each element adds its tag byte, its length prefix and its body. Example: user "ab" plus
      /// two 3-byte elements gives 4 + 2 × (1 + 1 + 3) = 14.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasUser) {
            size += pb::CodedOutputStream.ComputeStringSize(1, User);
          }
          foreach (global::com.pelnerix.chat.Protocol.EndpointOccupation element in OccupationsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// XOR of the element hashes ignores order, so reordered lists hash the same even though
      /// Equals compares position by position.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasUser) hash ^= user_.GetHashCode();
        foreach(global::com.pelnerix.chat.Protocol.EndpointOccupation i in occupations_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        EndpointOccupations other = obj as EndpointOccupations;
        if (other == null) return false;
        if (hasUser != other.hasUser || (hasUser && !user_.Equals(other.user_))) return false;
        // The lists must have the same length and equal elements at each index.
        if(occupations_.Count != other.occupations_.Count) { return false; }
        for (int ix=0; ix < occupations_.Count; ix++) {
          if(!occupations_[ix].Equals(other.occupations_[ix])) return false;
        }
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("user", hasUser, user_, writer);
        PrintField("occupations", occupations_, writer);
      }
      
      public static EndpointOccupations ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static EndpointOccupations ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static EndpointOccupations ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static EndpointOccupations ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static EndpointOccupations ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static EndpointOccupations ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static EndpointOccupations ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static EndpointOccupations ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static EndpointOccupations ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static EndpointOccupations ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The occupations list is frozen, so later additions have to go through a builder's own
      /// copy.
      /// </summary>
      private EndpointOccupations MakeReadOnly() {
        occupations_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(EndpointOccupations prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<EndpointOccupations, Builder> {
        private bool resultIsReadOnly;
        private EndpointOccupations result;
        
        public Builder() {
          result = global::com.pelnerix.chat.Protocol.EndpointOccupations.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(EndpointOccupations cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// This is the same copy-on-write step as in UserOffline. Merging the original into the new
        /// empty message copies its occupations into a fresh list that can be edited.
        /// </summary>
        private EndpointOccupations PrepareBuilder() {
          if (resultIsReadOnly) {
            EndpointOccupations original = result;
            result = new EndpointOccupations();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override EndpointOccupations MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = global::com.pelnerix.chat.Protocol.EndpointOccupations.DefaultInstance;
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
        
        public override EndpointOccupations DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.EndpointOccupations.DefaultInstance; }
        }
        
        /// <summary>
        /// MakeReadOnly freezes the list of the message being returned. A later change through this
        /// builder then works on a new copy made by PrepareBuilder.
        /// </summary>
        public override EndpointOccupations BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is EndpointOccupations) {
            return MergeFrom((EndpointOccupations) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// User is overwritten when set in other, but occupations are appended after the existing
        /// ones, not replaced. Merging the same message twice therefore doubles the list.
        /// </summary>
        public override Builder MergeFrom(EndpointOccupations other) {
          if (other == global::com.pelnerix.chat.Protocol.EndpointOccupations.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasUser) {
            User = other.User;
          }
          if (other.occupations_.Count != 0) {
            result.occupations_.Add(other.occupations_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // The loop follows the UserPresence pattern. Tag 10 fills user, and tag 18 (field 2,
          // wire type 2) appends the parsed EndpointOccupation messages to the list.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_endpointOccupationsFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _endpointOccupationsFieldTags[field_ordinal];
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
              case 18: {
                // The default instance serves as the prototype for each element parsed, and the
                // extension registry is passed on to the nested parse.
                input.ReadMessageArray(tag, field_name, result.occupations_, global::com.pelnerix.chat.Protocol.EndpointOccupation.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasUser {
          get { return result.hasUser; }
        }
        public string User {
          get { return result.User; }
          set { SetUser(value); }
        }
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
        
        /// <summary>
        /// The list comes through PrepareBuilder, so callers always get the builder's mutable copy
        /// and never a list shared with a built message.
        /// </summary>
        public pbc::IPopsicleList<global::com.pelnerix.chat.Protocol.EndpointOccupation> OccupationsList {
          get { return PrepareBuilder().occupations_; }
        }
        /// <summary>
        /// The count reads result directly without preparing it, so counting never triggers a copy.
        /// </summary>
        public int OccupationsCount {
          get { return result.OccupationsCount; }
        }
        public global::com.pelnerix.chat.Protocol.EndpointOccupation GetOccupations(int index) {
          return result.GetOccupations(index);
        }
        /// <summary>
        /// The index must already exist. This replaces an element and does not grow the list.
        /// </summary>
        public Builder SetOccupations(int index, global::com.pelnerix.chat.Protocol.EndpointOccupation value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.occupations_[index] = value;
          return this;
        }
        /// <summary>
        /// builderForValue is built at call time, so later changes to it do not reach this list.
        /// </summary>
        public Builder SetOccupations(int index, global::com.pelnerix.chat.Protocol.EndpointOccupation.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.occupations_[index] = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// The value is added at the end, after any elements already present or merged in.
        /// </summary>
        public Builder AddOccupations(global::com.pelnerix.chat.Protocol.EndpointOccupation value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.occupations_.Add(value);
          return this;
        }
      }
    }
    
    #endregion
    
  }
}

#endregion Designer generated code
