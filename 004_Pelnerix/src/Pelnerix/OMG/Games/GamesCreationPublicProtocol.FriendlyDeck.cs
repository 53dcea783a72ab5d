/*
 * Defines two protocol-buffer lite messages with their builders: one holds only a friend's
 * nickname, the other holds a nickname, a deck Uuid and a repeated list of customisation slots. A
 * built message is not changed afterwards. Each Builder keeps a result pointer and a
 * resultIsReadOnly flag, and PrepareBuilder copies a shared instance into a fresh one before the
 * first change, so DefaultInstance and any prototype stay untouched. Incoming bytes go through
 * ParseFrom, which creates a builder, runs the tag loop in MergeFrom and ends with BuildParsed.
 * Outgoing bytes come from WriteTo, whose layout matches the sum computed by SerializedSize.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  public static partial class GamesCreationPublicProtocol {
    public sealed partial class GetFriendlyDeckEvent : pb::GeneratedMessageLite<GetFriendlyDeckEvent, GetFriendlyDeckEvent.Builder> {
      /// <summary>
      /// Private, so new instances come only from the static default and from
      /// Builder.PrepareBuilder, which keeps every mutable instance inside a builder.
      /// </summary>
      private GetFriendlyDeckEvent() { }
      /// <summary>
      /// Shared empty message: no nickname flag set and the value "". New and cleared builders
      /// point at it, and Builder.MergeFrom compares against it by reference to skip work.
      /// </summary>
      private static readonly GetFriendlyDeckEvent defaultInstance = new GetFriendlyDeckEvent().MakeReadOnly();
      /// <summary>
      /// Parallel to the tag array below, and kept in ordinal sort order so MergeFrom can
      /// binary-search a field name and use the same index to find its tag.
      /// </summary>
      private static readonly string[] _getFriendlyDeckEventFieldNames = new string[] { "friendNickname" };
      /// <summary>
      /// Tag 10 is field number 1 shifted left by three bits with wire type 2 (length-delimited):
      /// (1 &lt;&lt; 3) | 2 = 10.
      /// </summary>
      private static readonly uint[] _getFriendlyDeckEventFieldTags = new uint[] { 10 };
      public const string _messageId = "b0491eb5-f90f-4167-8144-59c7533cb082";
      /// <summary>
      /// The ReferenceEquals result is discarded. Reading Descriptor only makes the outer class
      /// finish its static initialisation before this type is used.
      /// </summary>
      static GetFriendlyDeckEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      public static GetFriendlyDeckEvent DefaultInstance {
        get { return defaultInstance; }
      }
      public override GetFriendlyDeckEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      protected override GetFriendlyDeckEvent ThisMessage {
        get { return this; }
      }
      public override string MessageId {
        get { return _messageId; }
      }
      public const int FriendNicknameFieldNumber = 1;
      /// <summary>
      /// A separate presence flag is needed because the default value "" cannot tell an unset
      /// nickname from one that was set empty.
      /// </summary>
      private bool hasFriendNickname;
      private string friendNickname_ = "";
      public bool HasFriendNickname {
        get { return hasFriendNickname; }
      }
      public string FriendNickname {
        get { return friendNickname_; }
      }
      /// <summary>
      /// The message has no required fields, so any instance, including the default, counts as
      /// complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize here fills the memoized size before any bytes are written. The
        // local value itself is not used further.
        int size = SerializedSize;
        string[] field_names = _getFriendlyDeckEventFieldNames;
        // Only a present field is written, so a message with no nickname serialises to zero bytes.
        if (hasFriendNickname) {
          output.WriteString(1, field_names[0], FriendNickname);
        }
      }
      /// <summary>
      /// -1 marks "not yet computed". Zero cannot serve as the marker because an empty message
      /// really has size 0.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          // Example: a present nickname "abc" costs one tag byte, one length byte and three data
          // bytes, 5 in total, and that is what gets cached.
          size = 0;
          if (hasFriendNickname) {
            size += pb::CodedOutputStream.ComputeStringSize(1, FriendNickname);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Starts from the type's hash so that messages of different types with the same fields tend
      /// to differ. The field is mixed in only when present, which matches Equals.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriendNickname) hash ^= friendNickname_.GetHashCode();
        return hash;
      }
      public override bool Equals(object obj) {
        GetFriendlyDeckEvent other = obj as GetFriendlyDeckEvent;
        if (other == null) return false;
        // Presence flags must match first. The strings are compared only when both are present, so
        // two instances with no nickname are equal whatever their backing value.
        if (hasFriendNickname != other.hasFriendNickname || (hasFriendNickname && !friendNickname_.Equals(other.friendNickname_))) return false;
        return true;
      }
      public override void PrintTo(global::System.IO.TextWriter writer) {
        // PrintField receives the presence flag along with the value, so it can tell a missing
        // field from one that is set.
        PrintField("friendNickname", hasFriendNickname, friendNickname_, writer);
      }
      public static GetFriendlyDeckEvent ParseFrom(pb::ByteString data) {
        // Each ParseFrom overload makes a fresh builder, merges the input into it and finishes
        // with BuildParsed. The overloads differ only in the input source and in whether an
        // extension registry is passed.
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        // The delimited form reads a length prefix first, so several messages can follow one
        // another on the same stream.
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Has nothing to freeze because this message holds no collections. It returns the instance
      /// so the static initialiser and BuildPartial can chain the call.
      /// </summary>
      private GetFriendlyDeckEvent MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance and copies it only when first modified, so ToBuilder
      /// costs nothing until a setter runs.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(GetFriendlyDeckEvent prototype) {
        return new Builder(prototype);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<GetFriendlyDeckEvent, Builder> {
        protected override GetFriendlyDeckEvent MessageBeingBuilt {
          // Going through PrepareBuilder means the base class always receives a private, writable
          // instance and never the shared default.
          get { return PrepareBuilder(); }
        }
        public override Builder Clear() {
          // Returns to the shared default without allocating anything. The next change then copies
          // it through PrepareBuilder.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        public override Builder Clone() {
          // A read-only result can be shared by both builders, since each one copies before
          // writing. A writable result has to be merged into a new builder so the two do not share
          // a mutable instance.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        public override GetFriendlyDeckEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GetFriendlyDeckEvent.DefaultInstance; }
        }
        public override GetFriendlyDeckEvent BuildPartial() {
          // Calling this again without changes in between returns the same instance. After a
          // build, the next setter copies rather than changing the returned message.
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        public override Builder MergeFrom(pb::IMessageLite other) {
          // A message of this exact type takes the field-by-field merge below. Any other message
          // goes to the base class implementation.
          if (other is GetFriendlyDeckEvent) {
            return MergeFrom((GetFriendlyDeckEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        public override Builder MergeFrom(GetFriendlyDeckEvent other) {
          // Merging the shared default adds nothing, so this returns early without calling
          // PrepareBuilder and without allocating.
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GetFriendlyDeckEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFriendNickname) {
            // Goes through the property setter, which calls SetFriendNickname, so the null check
            // and the presence flag are handled in one place.
            FriendNickname = other.FriendNickname;
          }
          return this;
        }
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Fields are read straight into result, so the builder must own a writable copy before
          // the loop starts.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a field name means the input reports fields by name. The name is
            // binary-searched in the sorted name array and replaced by its tag, so
            // "friendNickname" becomes 10. An unknown name is skipped as an unknown field.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_getFriendlyDeckEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _getFriendlyDeckEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Zero is never a legal wire tag, so the input is treated as corrupt.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was nested as a group, and control returns
                // to the caller that opened it.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // ReadString fills the field by reference and returns whether a value was read.
                // Its result becomes the presence flag.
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
          // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder
          // unchanged. To unset the field, use ClearFriendNickname.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriendNickname = true;
          result.friendNickname_ = value;
          return this;
        }
        public Builder ClearFriendNickname() {
          PrepareBuilder();
          // Restores both the flag and the "" default, so HasFriendNickname and FriendNickname
          // read the same as on a fresh builder.
          result.hasFriendNickname = false;
          result.friendNickname_ = "";
          return this;
        }
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts read-only on the shared default, so building without any change returns
          // DefaultInstance itself.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(GetFriendlyDeckEvent cloneFrom) {
          // Used by ToBuilder and Clone. The prototype is shared until the first change, so it is
          // not altered.
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        private bool resultIsReadOnly;
        private GetFriendlyDeckEvent result;
        private GetFriendlyDeckEvent PrepareBuilder() {
          // Copy-on-write: the shared instance is kept in original, a fresh instance takes its
          // place, the flag is cleared, and then original is merged in. The flag has to be cleared
          // before merging, because MergeFrom calls PrepareBuilder again and would otherwise
          // recurse.
          if (resultIsReadOnly) {
            GetFriendlyDeckEvent original = result;
            result = new GetFriendlyDeckEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
      }
    }
    
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class FriendlyDeckUsedCmd : pb::GeneratedMessageLite<FriendlyDeckUsedCmd, FriendlyDeckUsedCmd.Builder> {
      /// <summary>
      /// Shared empty command. MakeReadOnly freezes its empty custom list, so the list cannot be
      /// filled through the default.
      /// </summary>
      private static readonly FriendlyDeckUsedCmd defaultInstance = new FriendlyDeckUsedCmd().MakeReadOnly();
      /// <summary>
      /// Sorted ordinally for the binary search in MergeFrom. The tag array lines up by index:
      /// custom is field 3 with (3 &lt;&lt; 3) | 2 = 26, deckId is field 2 with 18, friendNickname
      /// is field 1 with 10.
      /// </summary>
      private static readonly string[] _friendlyDeckUsedCmdFieldNames = new string[] { "custom", "deckId", "friendNickname" };
      private static readonly uint[] _friendlyDeckUsedCmdFieldTags = new uint[] { 26, 18, 10 };
      
      public const string _messageId = "95604663-ad00-4bbe-a6fc-28cd64b22c93";
      
      public const int FriendNicknameFieldNumber = 1;
      private bool hasFriendNickname;
      private string friendNickname_ = "";
      
      public const int DeckIdFieldNumber = 2;
      private bool hasDeckId;
      /// <summary>
      /// Stays null until set. The DeckId property replaces null with Uuid.DefaultInstance for
      /// readers.
      /// </summary>
      private global::Pelnerix.Spin.CommonMessages.Uuid deckId_;
      
      public const int CustomFieldNumber = 3;
      /// <summary>
      /// A list that can be frozen. It accepts changes while its owner is inside a builder, and
      /// MakeReadOnly freezes it once the message is built.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> custom_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot>();
      private int memoizedSerializedSize = -1;
      
      private FriendlyDeckUsedCmd() { }
      static FriendlyDeckUsedCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      
      public static FriendlyDeckUsedCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override FriendlyDeckUsedCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override FriendlyDeckUsedCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      #region Getters / Setters
      
      public bool HasFriendNickname {
        get { return hasFriendNickname; }
      }
      public string FriendNickname {
        get { return friendNickname_; }
      }
      
      public bool HasDeckId {
        get { return hasDeckId; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid DeckId {
        // Never returns null: an unset or cleared id reads as the Uuid default instance, so use
        // HasDeckId to check presence.
        get { return deckId_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }
      
      public scg::IList<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> CustomList {
        // Returns the message's own list rather than a copy. After a build that list is frozen.
        get { return custom_; }
      }
      public int CustomCount {
        get { return custom_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot GetCustom(int index) {
        return custom_[index];
      }
      #endregion
      
      public override bool IsInitialized {
        get {
          // Nickname and deck id are required. Every nested Uuid and slot must itself be complete,
          // so a single incomplete slot makes the whole command incomplete.
          if (!hasFriendNickname) return false;
          if (!hasDeckId) return false;
          if (!DeckId.IsInitialized) return false;
          foreach (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot element in CustomList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        // Indexes follow the sorted name array, not the field numbers: 2 is friendNickname, 1 is
        // deckId, 0 is custom. The fields are written in field-number order 1, 2, 3.
        string[] field_names = _friendlyDeckUsedCmdFieldNames;
        if (hasFriendNickname) {
          output.WriteString(1, field_names[2], FriendNickname);
        }
        if (hasDeckId) {
          output.WriteMessage(2, field_names[1], DeckId);
        }
        // An empty list writes nothing, so for the custom field an absent list and an empty one
        // look the same on the wire.
        if (custom_.Count > 0) {
          output.WriteMessageArray(3, field_names[0], custom_);
        }
      }
      
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasFriendNickname) {
            size += pb::CodedOutputStream.ComputeStringSize(1, FriendNickname);
          }
          if (hasDeckId) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, DeckId);
          }
          // Each slot is sized on its own because each one is written with its own tag and length
          // prefix.
          foreach (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot element in CustomList) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriendNickname) hash ^= friendNickname_.GetHashCode();
        if (hasDeckId) hash ^= deckId_.GetHashCode();
        // XOR makes the hash independent of list order. Equals compares by position, but equal
        // messages still get equal hashes.
        foreach(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot i in custom_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        FriendlyDeckUsedCmd other = obj as FriendlyDeckUsedCmd;
        if (other == null) return false;
        if (hasFriendNickname != other.hasFriendNickname || (hasFriendNickname && !friendNickname_.Equals(other.friendNickname_))) return false;
        if (hasDeckId != other.hasDeckId || (hasDeckId && !deckId_.Equals(other.deckId_))) return false;
        // Slots are compared pairwise by index, so lists holding the same slots in a different
        // order are not equal.
        if(custom_.Count != other.custom_.Count) return false;
        for(int ix=0; ix < custom_.Count; ix++)
          if(!custom_[ix].Equals(other.custom_[ix])) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      	PrintField("friendNickname", hasFriendNickname, friendNickname_, writer);
      	PrintField("deckId", hasDeckId, deckId_, writer);
      	PrintField("custom", custom_, writer);
      }
      #region MessageLite Methods
      
      public static FriendlyDeckUsedCmd ParseFrom(pb::ByteString data) {
        // The cast brings the base class's return type back to this Builder so that BuildParsed
        // returns a FriendlyDeckUsedCmd.
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static FriendlyDeckUsedCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static FriendlyDeckUsedCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static FriendlyDeckUsedCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static FriendlyDeckUsedCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static FriendlyDeckUsedCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static FriendlyDeckUsedCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static FriendlyDeckUsedCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static FriendlyDeckUsedCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static FriendlyDeckUsedCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      private FriendlyDeckUsedCmd MakeReadOnly() {
        // Freezes the custom list so that a built message's CustomList rejects Add and set. This
        // runs for the static default and on every BuildPartial that hands over a writable result.
        custom_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(FriendlyDeckUsedCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<FriendlyDeckUsedCmd, Builder> {
        private bool resultIsReadOnly;
        private FriendlyDeckUsedCmd result;
        
        public Builder() {
          result = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyDeckUsedCmd.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(FriendlyDeckUsedCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        private FriendlyDeckUsedCmd PrepareBuilder() {
          // Same copy-on-write step as the other builder. Merging the original appends its frozen
          // custom entries into the fresh instance's list, which can still be changed.
          if (resultIsReadOnly) {
            FriendlyDeckUsedCmd original = result;
            result = new FriendlyDeckUsedCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override FriendlyDeckUsedCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyDeckUsedCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        public override Builder Clone() {
          // A shared read-only result is copied later by whichever builder changes first. A
          // writable one is copied right away through MergeFrom.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override FriendlyDeckUsedCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyDeckUsedCmd.DefaultInstance; }
        }
        
        public override FriendlyDeckUsedCmd BuildPartial() {
          // BuildPartial does not check IsInitialized, so it can return a command that is missing
          // its required fields.
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is FriendlyDeckUsedCmd) {
            return MergeFrom((FriendlyDeckUsedCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(FriendlyDeckUsedCmd other) {
          // Checks reference identity only. A separate instance that also has no fields set still
          // goes through the field merges below.
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyDeckUsedCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFriendNickname) {
            FriendNickname = other.FriendNickname;
          }
          if (other.HasDeckId) {
            // The deck id is merged into any existing one rather than replaced, following
            // MergeDeckId.
            MergeDeckId(other.DeckId);
          }
          if (other.custom_.Count != 0) {
            // Slots are appended, not replaced. Merging a command with two slots into a builder
            // that already has one leaves three.
            result.custom_.Add(other.custom_);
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
            // Named-field input: for example "deckId" is found at index 1 and becomes tag 18,
            // which the switch then handles.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_friendlyDeckUsedCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _friendlyDeckUsedCmdFieldTags[field_ordinal];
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
              case 18: {
                // If an id is already present, it is loaded into the sub-builder first, so a
                // repeated deck-id field on the wire is merged into the earlier one.
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                if (result.hasDeckId) {
                  subBuilder.MergeFrom(DeckId);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // Assigning through the property calls SetDeckId, which also sets the presence
                // flag.
                DeckId = subBuilder.BuildPartial();
                break;
              }
              case 26: {
                // Each occurrence of tag 26 appends its slot to the list, so slots build up in the
                // order they are read.
                input.ReadMessageArray(tag, field_name, result.custom_, global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        #region Getters / Setters
        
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
        
        public bool HasDeckId {
          get { return result.hasDeckId; }
        }
        public global::Pelnerix.Spin.CommonMessages.Uuid DeckId {
          get { return result.DeckId; }
          set { SetDeckId(value); }
        }
        public Builder SetDeckId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          // Null is rejected before PrepareBuilder, so a failed call leaves the builder unchanged.
          // To unset, use ClearDeckId.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasDeckId = true;
          result.deckId_ = value;
          return this;
        }
        public Builder SetDeckId(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasDeckId = true;
          // Build is called on the given builder, so the id stored here comes from that builder's
          // current state, and later changes to that builder are not seen here.
          result.deckId_ = builderForValue.Build();
          return this;
        }
        public Builder MergeDeckId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // A default-valued existing id is replaced rather than merged, since merging into it
          // would give the same result. Otherwise the two ids are merged field by field into a new
          // Uuid.
          if (result.hasDeckId &&
              result.deckId_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
            result.deckId_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.deckId_).MergeFrom(value).BuildPartial();
          } else {
            result.deckId_ = value;
          }
          result.hasDeckId = true;
          return this;
        }
        public Builder ClearDeckId() {
          PrepareBuilder();
          result.hasDeckId = false;
          // The field goes back to null, so the DeckId getter falls back to the Uuid default
          // instance.
          result.deckId_ = null;
          return this;
        }
        
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> CustomList {
          // Calls PrepareBuilder first, so the caller gets the builder's own writable list and not
          // a frozen shared one.
          get { return PrepareBuilder().custom_; }
        }
        public int CustomCount {
          get { return result.CustomCount; }
        }
        public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot GetCustom(int index) {
          return result.GetCustom(index);
        }
        /// <summary>
        /// The index must name an existing slot. The value replaces that slot in place and does not
        /// insert a new one.
        /// </summary>
        public Builder SetCustom(int index, global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.custom_[index] = value;
          return this;
        }
        public Builder SetCustom(int index, global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          // Calls Build on the given slot builder and stores the message it returns, so later
          // changes to that builder do not reach this list.
          result.custom_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddCustom(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot value) {
          // The null check runs before PrepareBuilder and before appending, so a failed call
          // leaves the list unchanged.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.custom_.Add(value);
          return this;
        }
        #endregion
        
      }
      #endregion
    }
    
    #endregion
    
  }
}
