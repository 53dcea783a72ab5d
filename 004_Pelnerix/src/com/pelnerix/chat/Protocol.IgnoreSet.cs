/*
 * Holds a message with two optional fields, a user string and an ignore flag, and the builder that
 * fills it in. Every ParseFrom overload makes a fresh Builder, MergeFrom reads tags from the input
 * into the builder's working message, and BuildParsed hands that message out. The builder shares
 * its message until the first change and then copies it in PrepareBuilder, so a message already
 * handed out is not altered by later builder calls. Each field keeps a has-flag beside its value,
 * and writing, sizing, equality, hashing and printing all skip a field whose flag is false.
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
    public sealed partial class IgnoreSet : pb::GeneratedMessageLite<IgnoreSet, IgnoreSet.Builder> {
      private IgnoreSet() { }
      /// <summary>
      /// Shared empty instance with both has-flags false. New builders start from it, and MergeFrom
      /// returns at once when it is the source.
      /// </summary>
      private static readonly IgnoreSet defaultInstance = new IgnoreSet().MakeReadOnly();
      /// <summary>
      /// Names are kept in ordinal sort order so that MergeFrom can binary-search them.
      /// _ignoreSetFieldTags gives the wire tag for the name at the same index, so the two arrays
      /// must be reordered together.
      /// </summary>
      private static readonly string[] _ignoreSetFieldNames = new string[] { "ignore", "user" };
      /// <summary>
      /// Wire tag is field number shifted left by three, ORed with the wire type: "ignore" is field
      /// 2 as a varint, (2&lt;&lt;3)|0 = 16, and "user" is field 1 length-delimited, (1&lt;&lt;3)|2
      /// = 10.
      /// </summary>
      private static readonly uint[] _ignoreSetFieldTags = new uint[] { 16, 10 };
      public const string _messageId = "df7f027a-5cdd-4102-b474-8150758348da";
      static IgnoreSet() {
        // Reads Protocol.Descriptor and discards the comparison, only so that the outer class's
        // static initialization runs before this type is used.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public static IgnoreSet DefaultInstance {
        get { return defaultInstance; }
      }
      public override IgnoreSet DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      protected override IgnoreSet ThisMessage {
        get { return this; }
      }
      public override string MessageId {
        get { return _messageId; }
      }
      public const int UserFieldNumber = 1;
      private bool hasUser;
      private string user_ = "";
      public bool HasUser {
        get { return hasUser; }
      }
      public string User {
        get { return user_; }
      }
      public const int IgnoreFieldNumber = 2;
      private bool hasIgnore;
      private bool ignore_;
      public bool HasIgnore {
        get { return hasIgnore; }
      }
      public bool Ignore {
        get { return ignore_; }
      }
      /// <summary>
      /// No field is required, so an instance is initialized whatever its has-flags hold.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize here fills memoizedSerializedSize before any bytes are written.
        int size = SerializedSize;
        string[] field_names = _ignoreSetFieldNames;
        if (hasUser) {
          // Fields go out in field-number order. field_names is sorted by name, so index 1 is
          // "user" and index 0 is "ignore".
          output.WriteString(1, field_names[1], User);
        }
        if (hasIgnore) {
          output.WriteBool(2, field_names[0], Ignore);
        }
      }
      /// <summary>
      /// -1 marks the size as not yet computed. The cached value is never cleared, so it depends on
      /// the message not changing after its first size computation.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasUser) {
            // Worked size: User "bob" costs one tag byte, one length byte and three data bytes, 5
            // in all. Setting Ignore adds a tag byte and a one-byte bool, so the total is 7.
            size += pb::CodedOutputStream.ComputeStringSize(1, User);
          }
          if (hasIgnore) {
            size += pb::CodedOutputStream.ComputeBoolSize(2, Ignore);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Only present fields are folded in, matching Equals, so messages that compare equal also
        // hash the same.
        if (hasUser) hash ^= user_.GetHashCode();
        if (hasIgnore) hash ^= ignore_.GetHashCode();
        return hash;
      }
      public override bool Equals(object obj) {
        IgnoreSet other = obj as IgnoreSet;
        if (other == null) return false;
        // Presence must match as well as value, so a user explicitly set to the default value is
        // not equal to one left unset.
        if (hasUser != other.hasUser || (hasUser && !user_.Equals(other.user_))) return false;
        if (hasIgnore != other.hasIgnore || (hasIgnore && !ignore_.Equals(other.ignore_))) return false;
        return true;
      }
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("user", hasUser, user_, writer);
        PrintField("ignore", hasIgnore, ignore_, writer);
      }
      public static IgnoreSet ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static IgnoreSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static IgnoreSet ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static IgnoreSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static IgnoreSet ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static IgnoreSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static IgnoreSet ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static IgnoreSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static IgnoreSet ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static IgnoreSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// No collections to freeze, so nothing more is needed than returning the instance.
      /// </summary>
      private IgnoreSet MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(IgnoreSet prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<IgnoreSet, Builder> {
        /// <summary>
        /// True while result may be shared (the default instance, a prototype or a message already
        /// built). Every write must go through PrepareBuilder first while this is true.
        /// </summary>
        private bool resultIsReadOnly;
        private IgnoreSet result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(IgnoreSet cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Copy-on-write. For example, new Builder().SetUser("a") finds result read-only, creates a
        /// fresh IgnoreSet, merges the default instance into it (which returns at once) and only
        /// then sets the user.
        /// </summary>
        private IgnoreSet PrepareBuilder() {
          if (resultIsReadOnly) {
            IgnoreSet original = result;
            result = new IgnoreSet();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override IgnoreSet MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        public override Builder Clone() {
          // A read-only result cannot change, so the clone can share it. Otherwise the clone gets
          // its own copy through MergeFrom.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        
        public override IgnoreSet DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.IgnoreSet.DefaultInstance; }
        }
        
          public override IgnoreSet BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          // Marks the result shared again, so a builder change after this copies first and does
          // not affect the message just returned.
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is IgnoreSet) {
            return MergeFrom((IgnoreSet) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(IgnoreSet other) {
          // Merging the empty default adds nothing, so the copy in PrepareBuilder is skipped.
          if (other == global::com.pelnerix.chat.Protocol.IgnoreSet.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasUser) {
            // Uses the property setter, so a field overwrites the builder's value only when other
            // has it set.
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
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Tag 0 with a field name comes from inputs that name their fields. The name is mapped
            // to its wire tag through the sorted name array, and unknown names are passed to
            // ParseUnknownField.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_ignoreSetFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _ignoreSetFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Tag 0 without a name is not a valid field, so parsing stops with an exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is read as a nested group, and
                // control returns to the caller. Other unknown tags are handed to
                // ParseUnknownField.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // ReadString fills user_ through the ref and returns whether a value was read.
                // That result becomes the has-flag, and a repeated tag replaces the earlier value.
                result.hasUser = input.ReadString(ref result.user_);
                break;
              }
              case 16: {
                result.hasIgnore = input.ReadBool(ref result.ignore_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        #region user_
        public bool HasUser {
          get { return result.hasUser; }
        }
        public string User {
          get { return result.User; }
          set { SetUser(value); }
        }
        public Builder SetUser(string value) {
          // Null is rejected. ClearUser is the way to unset the field.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasUser = true;
          result.user_ = value;
          return this;
        }
        public Builder ClearUser() {
          PrepareBuilder();
          result.hasUser = false;
          // Restores both flag and value to their defaults, so Equals and GetHashCode treat the
          // field as never set.
          result.user_ = "";
          return this;
        }
        #endregion
        
        #region ignore_
        public bool HasIgnore {
          get { return result.hasIgnore; }
        }
        public bool Ignore {
          get { return result.Ignore; }
          set { SetIgnore(value); }
        }
        public Builder SetIgnore(bool value) {
          PrepareBuilder();
          // SetIgnore(false) still marks the field present, which Equals and WriteTo distinguish
          // from an unset field.
          result.hasIgnore = true;
          result.ignore_ = value;
          return this;
        }
        public Builder ClearIgnore() {
          PrepareBuilder();
          result.hasIgnore = false;
          result.ignore_ = false;
          return this;
        }
        #endregion
        
      }
    }
    
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
