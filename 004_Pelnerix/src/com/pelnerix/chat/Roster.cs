/*
 * Holds the Roster message, with three repeated fields (group names, Friend entries and InviteSent
 * entries), and the Friend message, with three optional strings of which user is required, each
 * with its builder. A Roster builder appends to its lists whether the elements come from another
 * Roster through MergeFrom or from the tag loop over an input, where each Friend and InviteSent is
 * parsed against its type's default instance. As with the scalar messages, a builder shares its
 * message until the first change and copies it then. BuildPartial calls MakeReadOnly, which
 * freezes Roster's three lists. A Roster is initialized only when each Friend has a user and each
 * InviteSent reports itself initialized.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace com.pelnerix.chat {
  
  #region Messages

  public static partial class Protocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Roster : pb::GeneratedMessageLite<Roster, Roster.Builder> {
      private static readonly Roster defaultInstance = new Roster().MakeReadOnly();
      /// <summary>
      /// Sorted by ordinal order for the binary search in MergeFrom. The tag array is parallel:
      /// friends is field 2 length-delimited, (2&lt;&lt;3)|2 = 18; groups is field 1, 10; invites
      /// is field 3, 26.
      /// </summary>
      private static readonly string[] _rosterFieldNames = new string[] { "friends", "groups", "invites" };
      private static readonly uint[] _rosterFieldTags = new uint[] { 18, 10, 26 };
      
      /// <summary>Field number for the "groups" field.</summary>
      public const int GroupsFieldNumber = 1;
      /// <summary>
      /// PopsicleList can be frozen by MakeReadOnly. Each message owns its three lists, and the
      /// builder's PrepareBuilder copy gives it fresh ones.
      /// </summary>
      private pbc::PopsicleList<string> groups_ = new pbc::PopsicleList<string>();
      
      /// <summary>Field number for the "friends" field.</summary>
      public const int FriendsFieldNumber = 2;
      private pbc::PopsicleList<global::com.pelnerix.chat.Protocol.Friend> friends_ = new pbc::PopsicleList<global::com.pelnerix.chat.Protocol.Friend>();
      
      /// <summary>Field number for the "invites" field.</summary>
      public const int InvitesFieldNumber = 3;
      private pbc::PopsicleList<global::com.pelnerix.chat.Protocol.InviteSent> invites_ = new pbc::PopsicleList<global::com.pelnerix.chat.Protocol.InviteSent>();
      private int memoizedSerializedSize = -1;
      
      private Roster() { }
      
      public static Roster DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override Roster DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override Roster ThisMessage {
        get { return this; }
      }

      public const string _messageId = "746aa8d1-5532-4e31-ac81-e93c21e7e83a";
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// Group names are handed out behind a read-only wrapper.
      /// </summary>
      public scg::IList<string> GroupsList {
        get { return pbc::Lists.AsReadOnly(groups_); }
      }
      public int GroupsCount {
        get { return groups_.Count; }
      }
      public string GetGroups(int index) {
        return groups_[index];
      }
      
      public scg::IList<global::com.pelnerix.chat.Protocol.Friend> FriendsList {
        // Unlike GroupsList, this returns the backing list itself and not a wrapper. The list is
        // frozen by MakeReadOnly when the message is built.
        get { return friends_; }
      }
      public int FriendsCount {
        get { return friends_.Count; }
      }
      public global::com.pelnerix.chat.Protocol.Friend GetFriends(int index) {
        return friends_[index];
      }
      
      public scg::IList<global::com.pelnerix.chat.Protocol.InviteSent> InvitesList {
        get { return invites_; }
      }
      public int InvitesCount {
        get { return invites_.Count; }
      }
      public global::com.pelnerix.chat.Protocol.InviteSent GetInvites(int index) {
        return invites_[index];
      }
      
      /// <summary>
      /// Group strings have no requirement, so only friends and invites are checked element by
      /// element. An empty roster counts as initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          foreach (global::com.pelnerix.chat.Protocol.Friend element in FriendsList) {
            if (!element.IsInitialized) return false;
          }
          foreach (global::com.pelnerix.chat.Protocol.InviteSent element in InvitesList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Computing SerializedSize first fills the size cache before writing.
        int size = SerializedSize;
        string[] field_names = _rosterFieldNames;
        if (groups_.Count > 0) {
          // field_names is sorted by name, so index 1 is "groups", index 0 "friends" and index 2
          // "invites". Empty lists write nothing.
          output.WriteStringArray(1, field_names[1], groups_);
        }
        if (friends_.Count > 0) {
          output.WriteMessageArray(2, field_names[0], friends_);
        }
        if (invites_.Count > 0) {
          output.WriteMessageArray(3, field_names[2], invites_);
        }
      }
      
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          {
            // Worked size: groups ["ab", "c"] gives 1+2 and 1+1 length-plus-data bytes, so
            // dataSize is 5. The tag bytes then bring the total to 7.
            int dataSize = 0;
            foreach (string element in GroupsList) {
              dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
            }
            size += dataSize;
            // Tag 10 is below 128 and so takes one byte as a varint. That is why each element adds
            // exactly one tag byte.
            size += 1 * groups_.Count;
          }
          foreach (global::com.pelnerix.chat.Protocol.Friend element in FriendsList) {
            // ComputeMessageSize counts the tag, the length prefix and the element's own
            // SerializedSize.
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
          foreach (global::com.pelnerix.chat.Protocol.InviteSent element in InvitesList) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Elements are XORed in, so the hash ignores element order, while Equals checks element by
        // element. Equal rosters still hash the same.
        foreach(string i in groups_)
          hash ^= i.GetHashCode();
        foreach(global::com.pelnerix.chat.Protocol.Friend i in friends_)
          hash ^= i.GetHashCode();
        foreach(global::com.pelnerix.chat.Protocol.InviteSent i in invites_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        Roster other = obj as Roster;
        if (other == null) return false;
        // Counts are compared before the element loops, so the indexed access to other's lists
        // stays in range.
        if (groups_.Count != other.groups_.Count) return false;
        for (int ix = 0; ix < groups_.Count; ix++)
          if (!groups_[ix].Equals(other.groups_[ix])) return false;
        if (friends_.Count != other.friends_.Count) return false;
        for (int ix = 0; ix < friends_.Count; ix++)
          if (!friends_[ix].Equals(other.friends_[ix])) return false;
        if (invites_.Count != other.invites_.Count) return false;
        for (int ix = 0; ix < invites_.Count; ix++)
          if (!invites_[ix].Equals(other.invites_[ix])) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("groups", groups_, writer);
        PrintField("friends", friends_, writer);
        PrintField("invites", invites_, writer);
      }
      #region MessageLite Members
      public static Roster ParseFrom(pb::ByteString data) {
        // Each overload parses into a new builder and finishes with BuildParsed. A Roster received
        // this way has had its lists frozen.
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static Roster ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static Roster ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static Roster ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static Roster ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static Roster ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static Roster ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static Roster ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static Roster ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static Roster ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      #endregion
      
      /// <summary>
      /// Freezes all three lists and returns this, so the static default instance and BuildPartial
      /// can use it in one expression.
      /// </summary>
      private Roster MakeReadOnly() {
        groups_.MakeReadOnly();
        friends_.MakeReadOnly();
        invites_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Roster prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<Roster, Builder> {
        /// <summary>
        /// True while result may be shared with other holders. Any write must first go through
        /// PrepareBuilder.
        /// </summary>
        private bool resultIsReadOnly;
        private Roster result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(Roster cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Copy-on-write. The new Roster starts with empty lists and MergeFrom appends the
        /// original's elements. For example, a builder made from a prototype with 2 friends copies
        /// them on AddFriends(x) and ends with 3, while the prototype keeps 2.
        /// </summary>
        private Roster PrepareBuilder() {
          if (resultIsReadOnly) {
            Roster original = result;
            result = new Roster();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override Roster MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          // Points back at the shared empty instance, so no lists are allocated until the next
          // write.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        public override Builder Clone() {
          // A read-only result is shared as is. A builder holding its own copy is cloned by
          // merging that copy into a new builder.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        
        public override Roster DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.Roster.DefaultInstance; }
        }
        
          public override Roster BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          // Freezes the lists and marks the result shared. The next builder write copies first, so
          // the returned Roster keeps its contents.
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          // Messages of other types go to the base class merge.
          if (other is Roster) {
            return MergeFrom((Roster) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(Roster other) {
          if (other == global::com.pelnerix.chat.Protocol.Roster.DefaultInstance) return this;
          PrepareBuilder();
          // Merging appends and does not replace. A builder holding groups ["a"], merged with a
          // roster holding ["b", "c"], ends with ["a", "b", "c"]. The same holds for friends and
          // invites.
          if (other.groups_.Count != 0) {
            result.groups_.Add(other.groups_);
          }
          if (other.friends_.Count != 0) {
            result.friends_.Add(other.friends_);
          }
          if (other.invites_.Count != 0) {
            result.invites_.Add(other.invites_);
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
            // Named input is mapped to its wire tag through the sorted name array, and names not
            // in it are skipped through ParseUnknownField.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_rosterFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _rosterFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Tag 0 without a name cannot be a field, so parsing is aborted with an exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag returns control to the caller that is reading this message as a
                // group.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // Each occurrence of tag 10 adds names to groups_ and does not overwrite earlier
                // ones.
                input.ReadStringArray(tag, field_name, result.groups_);
                break;
              }
              case 18: {
                // Each friend is parsed with Friend.DefaultInstance as its prototype and with the
                // same extension registry, then appended.
                input.ReadMessageArray(tag, field_name, result.friends_, global::com.pelnerix.chat.Protocol.Friend.DefaultInstance, extensionRegistry);
                break;
              }
              case 26: {
                input.ReadMessageArray(tag, field_name, result.invites_, global::com.pelnerix.chat.Protocol.InviteSent.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        #region groups
        /// <summary>
        /// Calls PrepareBuilder, so the caller gets the builder's own unfrozen list and may change
        /// it directly. Adding through this list does not go through the null check that AddGroups
        /// applies.
        /// </summary>
        public pbc::IPopsicleList<string> GroupsList {
          get { return PrepareBuilder().groups_; }
        }
        public int GroupsCount {
          // Reads through result without copying, so plain reads leave a shared message shared.
          get { return result.GroupsCount; }
        }
        public string GetGroups(int index) {
          return result.GetGroups(index);
        }
        public Builder SetGroups(int index, string value) {
          // Null is rejected before the copy is made. The index must lie within the current count
          // of groups.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.groups_[index] = value;
          return this;
        }
        public Builder AddGroups(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.groups_.Add(value);
          return this;
        }
        public Builder AddRangeGroups(scg::IEnumerable<string> values) {
          PrepareBuilder();
          // Appends every item of values. Unlike AddGroups, this method does not check the items
          // for null itself.
          result.groups_.Add(values);
          return this;
        }
        public Builder ClearGroups() {
          PrepareBuilder();
          result.groups_.Clear();
          return this;
        }
        #endregion
        
        #region friends
        public pbc::IPopsicleList<global::com.pelnerix.chat.Protocol.Friend> FriendsList {
          get { return PrepareBuilder().friends_; }
        }
        public int FriendsCount {
          get { return result.FriendsCount; }
        }
        public global::com.pelnerix.chat.Protocol.Friend GetFriends(int index) {
          return result.GetFriends(index);
        }
        public Builder SetFriends(int index, global::com.pelnerix.chat.Protocol.Friend value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.friends_[index] = value;
          return this;
        }
        /// <summary>
        /// Build runs here, so the stored friend is fixed at the builder's current state. A later
        /// change to builderForValue copies first and does not reach this list.
        /// </summary>
        public Builder SetFriends(int index, global::com.pelnerix.chat.Protocol.Friend.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.friends_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddFriends(global::com.pelnerix.chat.Protocol.Friend value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.friends_.Add(value);
          return this;
        }
        public Builder AddFriends(global::com.pelnerix.chat.Protocol.Friend.Builder builderForValue) {
          // Build is called now, so later edits to builderForValue leave the added friend
          // unchanged.
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.friends_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends in enumeration order after any existing friends.
        /// </summary>
        public Builder AddRangeFriends(scg::IEnumerable<global::com.pelnerix.chat.Protocol.Friend> values) {
          PrepareBuilder();
          result.friends_.Add(values);
          return this;
        }
        public Builder ClearFriends() {
          PrepareBuilder();
          result.friends_.Clear();
          return this;
        }
        #endregion
        
        #region invites
        /// <summary>
        /// As with the other list accessors, this makes the builder's copy first and returns that
        /// mutable list.
        /// </summary>
        public pbc::IPopsicleList<global::com.pelnerix.chat.Protocol.InviteSent> InvitesList {
          get { return PrepareBuilder().invites_; }
        }
        public int InvitesCount {
          get { return result.InvitesCount; }
        }
        public global::com.pelnerix.chat.Protocol.InviteSent GetInvites(int index) {
          return result.GetInvites(index);
        }
        /// <summary>
        /// Replaces one invite in place. index must be below InvitesCount.
        /// </summary>
        public Builder SetInvites(int index, global::com.pelnerix.chat.Protocol.InviteSent value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.invites_[index] = value;
          return this;
        }
        /// <summary>
        /// Builds the element now, so later changes to builderForValue leave the stored invite
        /// unchanged.
        /// </summary>
        public Builder SetInvites(int index, global::com.pelnerix.chat.Protocol.InviteSent.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.invites_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddInvites(global::com.pelnerix.chat.Protocol.InviteSent value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.invites_.Add(value);
          return this;
        }
        public Builder AddInvites(global::com.pelnerix.chat.Protocol.InviteSent.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.invites_.Add(builderForValue.Build());
          return this;
        }
        public Builder AddRangeInvites(scg::IEnumerable<global::com.pelnerix.chat.Protocol.InviteSent> values) {
          PrepareBuilder();
          result.invites_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties only the builder's own copy, which PrepareBuilder has just made if needed.
        /// Messages already built keep their invites.
        /// </summary>
        public Builder ClearInvites() {
          PrepareBuilder();
          result.invites_.Clear();
          return this;
        }
        #endregion
        
      }
      static Roster() {
        // Reads Protocol.Descriptor only to make the outer class's static initialization run
        // first. The result is discarded.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
    }
    
    #endregion
    
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Friend : pb::GeneratedMessageLite<Friend, Friend.Builder> {
      private static readonly Friend defaultInstance = new Friend().MakeReadOnly();
      /// <summary>
      /// Sorted names with parallel tags: alias is field 3 length-delimited, 26; group is field 2,
      /// 18; user is field 1, 10.
      /// </summary>
      private static readonly string[] _friendFieldNames = new string[] { "alias", "group", "user" };
      private static readonly uint[] _friendFieldTags = new uint[] { 26, 18, 10 };
      
      /// <summary>Field number for the "user" field.</summary>
      public const int UserFieldNumber = 1;
      private bool hasUser;
      private string user_ = "";
      
      /// <summary>Field number for the "group" field.</summary>
      public const int GroupFieldNumber = 2;
      private bool hasGroup;
      private string group_ = "";
      
      /// <summary>Field number for the "alias" field.</summary>
      public const int AliasFieldNumber = 3;
      private bool hasAlias;
      private string alias_ = "";
      private int memoizedSerializedSize = -1;
      
      private Friend() { }
      
      public static Friend DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override Friend DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override Friend ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        // Returns null, whereas IgnoreSet and Roster return a fixed identifier string.
        get { return default(string); }
      }
      
      public bool HasUser {
        get { return hasUser; }
      }
      public string User {
        get { return user_; }
      }
      
      public bool HasGroup {
        get { return hasGroup; }
      }
      public string Group {
        get { return group_; }
      }
      
      public bool HasAlias {
        get { return hasAlias; }
      }
      public string Alias {
        get { return alias_; }
      }
      
      public override bool IsInitialized {
        get {
          // user is the only required field. group and alias may be absent.
          if (!hasUser) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _friendFieldNames;
        if (hasUser) {
          // Written in field-number order. The sorted names put "user" at index 2, "group" at 1
          // and "alias" at 0.
          output.WriteString(1, field_names[2], User);
        }
        if (hasGroup) {
          output.WriteString(2, field_names[1], Group);
        }
        if (hasAlias) {
          output.WriteString(3, field_names[0], Alias);
        }
      }
      
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          // Worked size: user "ann" costs 1 tag + 1 length + 3 bytes = 5, and group "x" adds 3,
          // giving 8. Unset fields add nothing.
          if (hasUser) {
            size += pb::CodedOutputStream.ComputeStringSize(1, User);
          }
          if (hasGroup) {
            size += pb::CodedOutputStream.ComputeStringSize(2, Group);
          }
          if (hasAlias) {
            size += pb::CodedOutputStream.ComputeStringSize(3, Alias);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      static Friend() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Only present fields are folded in, which keeps the hash consistent with Equals.
        if (hasUser) hash ^= user_.GetHashCode();
        if (hasGroup) hash ^= group_.GetHashCode();
        if (hasAlias) hash ^= alias_.GetHashCode();
        return hash;
      }
      public override bool Equals(object obj) {
        Friend other = obj as Friend;
        if (other == null) return false;
        // A field explicitly set to the default value is not equal to an unset one, because the
        // has-flags must match.
        if (hasUser != other.hasUser || (hasUser && !user_.Equals(other.user_))) return false;
        if (hasGroup != other.hasGroup || (hasGroup && !group_.Equals(other.group_))) return false;
        if (hasAlias != other.hasAlias || (hasAlias && !alias_.Equals(other.alias_))) return false;
        return true;
      }
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("user", hasUser, user_, writer);
        PrintField("group", hasGroup, group_, writer);
        PrintField("alias", hasAlias, alias_, writer);
      }
      public static Friend ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Friend ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Friend ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Friend ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Friend ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Friend ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static Friend ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static Friend ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static Friend ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Friend ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Friend holds only strings, so there is nothing to freeze.
      /// </summary>
      private Friend MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Friend prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<Friend, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(Friend cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// resultIsReadOnly is true while result is the default instance, a prototype or a message
        /// already built. Writes must go through PrepareBuilder first.
        /// </summary>
        private bool resultIsReadOnly;
        private Friend result;

        /// <summary>
        /// Copies a shared result into a fresh Friend before the first write. Merging the default
        /// instance returns at once, so a new builder's first write costs one allocation.
        /// </summary>
        private Friend PrepareBuilder() {
          if (resultIsReadOnly) {
            Friend original = result;
            result = new Friend();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override Friend MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // A read-only result can be shared by the clone. An unshared one is copied by merging.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override Friend DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.Friend.DefaultInstance; }
        }

        /// <summary>
        /// No required-field check happens here, so a Friend without a user can still be returned
        /// and then reports IsInitialized false.
        /// </summary>
        public override Friend BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Friend) {
            return MergeFrom((Friend) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Only fields set on other are copied. A builder holding user "a" and alias "b", merged
        /// with a Friend holding only alias "c", ends with user "a" and alias "c".
        /// </summary>
        public override Builder MergeFrom(Friend other) {
          if (other == global::com.pelnerix.chat.Protocol.Friend.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasUser) {
            User = other.User;
          }
          if (other.HasGroup) {
            Group = other.Group;
          }
          if (other.HasAlias) {
            Alias = other.Alias;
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
            // Named input is resolved to a wire tag through the sorted names. Unknown names are
            // skipped with ParseUnknownField.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_friendFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _friendFieldTags[field_ordinal];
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
                // Returns to the caller when this message ends as a group. Other unrecognized tags
                // are skipped.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // Each ReadString returns whether a value was read, and that becomes the has-flag.
                // A repeated tag keeps the last value.
                result.hasUser = input.ReadString(ref result.user_);
                break;
              }
              case 18: {
                result.hasGroup = input.ReadString(ref result.group_);
                break;
              }
              case 26: {
                result.hasAlias = input.ReadString(ref result.alias_);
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
          // Null is rejected, and setting the user is what makes the Friend count as initialized.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasUser = true;
          result.user_ = value;
          return this;
        }
        public Builder ClearUser() {
          PrepareBuilder();
          // Unsetting user makes the Friend uninitialized again, so a Roster holding it will also
          // report IsInitialized false.
          result.hasUser = false;
          result.user_ = "";
          return this;
        }

        public bool HasGroup {
          get { return result.hasGroup; }
        }
        public string Group {
          get { return result.Group; }
          set { SetGroup(value); }
        }
        public Builder SetGroup(string value) {
          // Null is rejected. ClearGroup is the way to remove the value.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasGroup = true;
          result.group_ = value;
          return this;
        }
        public Builder ClearGroup() {
          PrepareBuilder();
          result.hasGroup = false;
          // Restores the default flag and value, so Equals sees the field as unset.
          result.group_ = "";
          return this;
        }

        public bool HasAlias {
          get { return result.hasAlias; }
        }
        public string Alias {
          get { return result.Alias; }
          set { SetAlias(value); }
        }
        public Builder SetAlias(string value) {
          // Null is rejected. The value replaces any earlier alias on this builder's own copy.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasAlias = true;
          result.alias_ = value;
          return this;
        }
        public Builder ClearAlias() {
          PrepareBuilder();
          result.hasAlias = false;
          // Clearing resets both flag and value, so WriteTo and SerializedSize skip the alias
          // again.
          result.alias_ = "";
          return this;
        }
      }
    }
    
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
