/*
 * Defines the messages of an authentication exchange as lite protocol buffer types. There is a
 * field-less request and an encryption-details reply, three credential forms (login and password,
 * key, token) that can carry a nested client description, a field-less nickname request with a
 * nickname response and result, and an authentication success reply. Each message is immutable and
 * pairs with a nested Builder that copies its message on the first write, so a message handed out
 * by a build is not changed by later edits through the same builder. Parsing runs from the static
 * ParseFrom overloads into a fresh Builder, through its stream MergeFrom loop, which maps wire
 * tags to fields, and out through BuildParsed. Writing runs through SerializedSize, which caches
 * the encoded length, and WriteTo, which emits only fields whose has-flag is set.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.Spin.Sessions {
  /// <summary>
  /// Container for every message type of the protocol as nested classes. It has no instances and
  /// adds only the shared Descriptor field and an extension hook of its own.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PelnerixAuthProtocol {
    #region Static variables
    /// <summary>
    /// Can only ever hold null, set once in the static constructor below. Each message type's
    /// static constructor reads it, and that read makes the runtime run this class's static
    /// constructor before the message type is first used.
    /// </summary>
    internal static readonly object Descriptor;
    static PelnerixAuthProtocol() { 
      Descriptor = null;
    }
    #endregion
    /// <summary>
    /// No extensions are declared for these messages, so nothing is added and the registry passed
    /// in comes back unchanged. The MergeFrom overloads in this file pass ExtensionRegistry.Empty
    /// when the caller gives no registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #region Messages
    /// <summary>
    /// A message with no fields. Its encoded form is zero bytes, every instance equals every other,
    /// and parsing only has to step over whatever fields the input happens to carry. It follows the
    /// same immutable-message-plus-builder scheme as the richer types below, which makes it the
    /// simplest place to read that scheme.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class EncryptionDetailsRequest : pb::GeneratedMessageLite<EncryptionDetailsRequest, EncryptionDetailsRequest.Builder> {
      private EncryptionDetailsRequest() {}
      /// <summary>
      /// The one shared instance with nothing set. It is built through MakeReadOnly, new builders
      /// start from it, and each typed MergeFrom treats a reference to it as "nothing to merge" and
      /// returns early.
      /// </summary>
      private static readonly EncryptionDetailsRequest defaultInstance = new EncryptionDetailsRequest().MakeReadOnly();
      /// <summary>
      /// Parallel lookup arrays used when a reader names fields instead of numbering them: names
      /// sorted in ordinal order for BinarySearch, and wire tags at the same index. Both are empty
      /// here, so every name lookup misses and the field goes to ParseUnknownField.
      /// </summary>
      private static readonly string[] _encryptionDetailsRequestFieldNames = new string[] {  };
      private static readonly uint[] _encryptionDetailsRequestFieldTags = new uint[] {  };
      
      /// <summary>
      /// Fixed identifier returned by MessageId for this type. It is a plain string constant and
      /// plays no part in the bytes WriteTo produces.
      /// </summary>
      public const string _messageId = "3020b583-abe3-441e-86fb-4116e32610a2";
      
      /// <summary>
      /// Because the message has no fields, every parsed or built instance is equal to this one
      /// under Equals, even though each parse allocates a new object.
      /// </summary>
      public static EncryptionDetailsRequest DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override EncryptionDetailsRequest DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override EncryptionDetailsRequest ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// No required fields exist, so any instance counts as complete and BuildParsed never rejects
      /// this type for missing data.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// There is nothing to write. Reading SerializedSize still fills the size cache with 0, which
      /// keeps this method in step with the other message types that rely on the cache before
      /// writing.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
      }
      
      /// <summary>
      /// -1 means "not yet computed". Any real size is zero or more, so the 0 of this empty message
      /// is cached and returned on later reads just like a nonzero size would be.
      /// </summary>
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
      
      /// <summary>
      /// Depends only on the runtime type, which is consistent with Equals treating all instances
      /// of this type as equal: equal objects must hash the same.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Any non-null EncryptionDetailsRequest equals any other, since there are no fields to
      /// compare. Null and objects of other types give false through the "as" cast.
      /// </summary>
      public override bool Equals(object obj) {
        EncryptionDetailsRequest other = obj as EncryptionDetailsRequest;
        if (other == null) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      /// <summary>
      /// Every ParseFrom and ParseDelimitedFrom overload takes the same path: a fresh Builder, one
      /// of its MergeFrom overloads to read the input, then BuildParsed, which rejects a message
      /// that fails IsInitialized. The delimited forms expect a varint length before the body, so
      /// several messages can be read one after another from a single stream.
      /// </summary>
      public static EncryptionDetailsRequest ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static EncryptionDetailsRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static EncryptionDetailsRequest ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static EncryptionDetailsRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static EncryptionDetailsRequest ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static EncryptionDetailsRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static EncryptionDetailsRequest ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static EncryptionDetailsRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static EncryptionDetailsRequest ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static EncryptionDetailsRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// There is nothing mutable to freeze, so the same instance is returned. Both the default
      /// instance and BuildPartial route through here, so a type that does hold a mutable list
      /// freezes it at this point.
      /// </summary>
      private EncryptionDetailsRequest MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// CreateBuilder() starts from the default instance; ToBuilder and CreateBuilder(prototype)
      /// start from an existing message, which is shared rather than copied until the builder is
      /// first written to.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(EncryptionDetailsRequest prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Copy-on-write builder: result starts as a shared read-only message, and PrepareBuilder
      /// swaps in a private copy before the first change. The same scheme is repeated in every
      /// builder in this file.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<EncryptionDetailsRequest, Builder> {
        /// <summary>
        /// True while result may be shared with someone else (the default instance, a prototype, or
        /// a message already returned by BuildPartial). Every mutating path must call
        /// PrepareBuilder first so that shared message is never written.
        /// </summary>
        private bool resultIsReadOnly;
        private EncryptionDetailsRequest result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares cloneFrom without copying. The copy is deferred to PrepareBuilder, so a builder
        /// that is only read from never allocates.
        /// </summary>
        internal Builder(EncryptionDetailsRequest cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Replaces a shared result with a new private instance and copies the old values in. The
        /// flag is cleared before MergeFrom runs because MergeFrom calls PrepareBuilder itself;
        /// with the flag still true that call would copy again and recurse without end. When the
        /// original is the default instance, MergeFrom returns at once and the copy stays empty.
        /// </summary>
        private EncryptionDetailsRequest PrepareBuilder() {
          if (resultIsReadOnly) {
            EncryptionDetailsRequest original = result;
            result = new EncryptionDetailsRequest();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// Reads result directly without forcing a copy, so checking whether a shared prototype is
        /// complete allocates nothing.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Goes through PrepareBuilder, so the base builder only ever receives a private, writable
        /// message and cannot alter a shared one.
        /// </summary>
        protected override EncryptionDetailsRequest MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops the current values by pointing back at the shared default instance instead of
        /// resetting fields one by one. The next write copies it again through PrepareBuilder.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by both builders. A writable one cannot, or edits
        /// through one builder would appear in the other, so its values are copied into a new
        /// builder with MergeFrom.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override EncryptionDetailsRequest DefaultInstanceForType {
          get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.EncryptionDetailsRequest.DefaultInstance; }
        }
        
        /// <summary>
        /// Skips the completeness check that Build and BuildParsed add. Marking result read-only
        /// before returning it means a later write through this builder copies first, so the
        /// returned message keeps its values; two calls with no write between them return the same
        /// object.
        /// </summary>
        public override EncryptionDetailsRequest BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// A message of this same type takes the typed field-by-field path below; any other message
        /// type falls through to the base builder's general merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is EncryptionDetailsRequest) {
            return MergeFrom((EncryptionDetailsRequest) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// With no fields there is nothing to copy. Merging the default instance returns before
        /// PrepareBuilder, so it does not even force a private copy.
        /// </summary>
        public override Builder MergeFrom(EncryptionDetailsRequest other) {
          if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.EncryptionDetailsRequest.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        /// <summary>
        /// Uses the empty extension registry, since no extensions exist for this protocol.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until the input reports none left or an end-group tag closes an enclosing
        /// group. A tag is the field number shifted left three bits, OR-ed with the wire type. This
        /// message knows no tags, so every field that arrives goes to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that identify fields by name. The name is
          // searched in the sorted names array and, when found, replaced by the tag at the same
          // index; an unmatched name goes to ParseUnknownField and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_encryptionDetailsRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _encryptionDetailsRequestFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Field numbers start at 1, so a plain zero tag that did not come through the name
            // lookup cannot be a real field and is reported as an invalid tag.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes a group that encloses this message, so parsing stops here
              // and control returns to whoever is reading that group; any other unrecognised tag
              // is passed to ParseUnknownField.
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
      /// <summary>
      /// Reading the outer class's Descriptor makes PelnerixAuthProtocol's static constructor run
      /// before this type is used. The comparison's result is discarded; only the read matters.
      /// </summary>
      static EncryptionDetailsRequest() {
        object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
      }
    }
    
    /// <summary>
    /// Three required fields: a flag (field 1), a byte string (field 2) and a signed 64-bit value
    /// (field 3). Each value has its own has-flag, so an unset field and a field set to its default
    /// (false, empty, 0) are told apart in encoding, equality and hashing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class EncryptionDetails : pb::GeneratedMessageLite<EncryptionDetails, EncryptionDetails.Builder> {
      private EncryptionDetails() {}
      private static readonly EncryptionDetails defaultInstance = new EncryptionDetails().MakeReadOnly();
      /// <summary>
      /// Sorted names with tags at the same index: cert is field 2 length-delimited, (2&lt;&lt;3)|2
      /// = 18; required is field 1 varint, (1&lt;&lt;3)|0 = 8; salt is field 3 fixed 64-bit,
      /// (3&lt;&lt;3)|1 = 25. These must match the case labels in the parse loop.
      /// </summary>
      private static readonly string[] _encryptionDetailsFieldNames = new string[] { "cert", "required", "salt" };
      private static readonly uint[] _encryptionDetailsFieldTags = new uint[] { 18, 8, 25 };
      
      public const string _messageId = "4f5301d0-1414-4093-9ce8-7fe6b9561696";
      
      /// <summary>
      /// The field number constants are the values shifted into the tags: 1 becomes 8, 2 becomes 18
      /// and 3 becomes 25 once the wire type is added.
      /// </summary>
      public const int RequiredFieldNumber = 1;
      /// <summary>
      /// Set by the builder's SetRequired or by parsing tag 8. It, not required_, decides whether
      /// field 1 is written, hashed and compared.
      /// </summary>
      private bool hasRequired;
      private bool required_;
      
      public const int CertFieldNumber = 2;
      private bool hasCert;
      /// <summary>
      /// Starts as the empty byte string rather than null, so Cert returns an empty value when the
      /// field was never sent.
      /// </summary>
      private pb::ByteString cert_ = pb::ByteString.Empty;
      
      public const int SaltFieldNumber = 3;
      private bool hasSalt;
      /// <summary>
      /// Written as eight fixed bytes, so negative values cost no more than positive ones; when
      /// unset it reads 0.
      /// </summary>
      private long salt_;
      
      public static EncryptionDetails DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override EncryptionDetails DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override EncryptionDetails ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasRequired {
        get { return hasRequired; }
      }
      public bool Required {
        get { return required_; }
      }
      
      public bool HasCert {
        get { return hasCert; }
      }
      public pb::ByteString Cert {
        get { return cert_; }
      }
      
      public bool HasSalt {
        get { return hasSalt; }
      }
      public long Salt {
        get { return salt_; }
      }
      
      /// <summary>
      /// Complete only when all three fields have been set. Example: a message with required and
      /// cert but no salt returns false, even though Salt would read 0.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasRequired) return false;
          if (!hasCert) return false;
          if (!hasSalt) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Reading SerializedSize first fills the size cache. Fields go out in number order 1, 2, 3,
      /// while the names array is indexed by sorted position: required uses index 1, cert index 0,
      /// salt index 2. Reordering the names array would shift these indexes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _encryptionDetailsFieldNames;
        if (hasRequired) {
          output.WriteBool(1, field_names[1], Required);
        }
        if (hasCert) {
          output.WriteBytes(2, field_names[0], Cert);
        }
        if (hasSalt) {
          output.WriteSFixed64(3, field_names[2], Salt);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Sums the encoded size of each set field and caches it. Example with all three set and a
      /// 100-byte cert: bool 1+1 = 2, bytes 1 tag + 1 length byte + 100 = 102, fixed64 1+8 = 9,
      /// total 113. The cache is not reset, which holds because a built message is not changed
      /// afterwards.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasRequired) {
            size += pb::CodedOutputStream.ComputeBoolSize(1, Required);
          }
          if (hasCert) {
            size += pb::CodedOutputStream.ComputeBytesSize(2, Cert);
          }
          if (hasSalt) {
            size += pb::CodedOutputStream.ComputeSFixed64Size(3, Salt);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// XORs the type's hash with the hash of each set field. Unset fields add nothing, which
      /// agrees with Equals ignoring the values of unset fields.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasRequired) hash ^= required_.GetHashCode();
        if (hasCert) hash ^= cert_.GetHashCode();
        if (hasSalt) hash ^= salt_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Equal only when every has-flag matches and each set value matches. Example: one message
      /// with required explicitly false and another with required unset are not equal, although
      /// Required reads false on both.
      /// </summary>
      public override bool Equals(object obj) {
        EncryptionDetails other = obj as EncryptionDetails;
        if (other == null) return false;
        if (hasRequired != other.hasRequired || (hasRequired && !required_.Equals(other.required_))) return false;
        if (hasCert != other.hasCert || (hasCert && !cert_.Equals(other.cert_))) return false;
        if (hasSalt != other.hasSalt || (hasSalt && !salt_.Equals(other.salt_))) return false;
        return true;
      }
      
      /// <summary>
      /// Hands each field's name, has-flag and value to the base class's PrintField, in
      /// field-number order.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("required", hasRequired, required_, writer);
        PrintField("cert", hasCert, cert_, writer);
        PrintField("salt", hasSalt, salt_, writer);
      }
      public static EncryptionDetails ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static EncryptionDetails ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static EncryptionDetails ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static EncryptionDetails ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static EncryptionDetails ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static EncryptionDetails ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static EncryptionDetails ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static EncryptionDetails ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static EncryptionDetails ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static EncryptionDetails ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// No list fields here, so there is nothing to freeze and the same instance is returned.
      /// </summary>
      private EncryptionDetails MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(EncryptionDetails prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Same copy-on-write builder scheme as above; the setters below all call PrepareBuilder
      /// before touching result.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<EncryptionDetails, Builder> {
        private bool resultIsReadOnly;
        private EncryptionDetails result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(EncryptionDetails cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copying the old result goes through MergeFrom(EncryptionDetails), which copies only
        /// fields whose has-flag is set, so unset fields stay unset in the copy.
        /// </summary>
        private EncryptionDetails PrepareBuilder() {
          if (resultIsReadOnly) {
            EncryptionDetails original = result;
            result = new EncryptionDetails();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override EncryptionDetails MessageBeingBuilt {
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
        
        public override EncryptionDetails DefaultInstanceForType {
          get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.EncryptionDetails.DefaultInstance; }
        }
        
        /// <summary>
        /// Does not check the three required fields; Build and BuildParsed do that. A partially
        /// filled message can still be taken here, for example to print it.
        /// </summary>
        public override EncryptionDetails BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is EncryptionDetails) {
            return MergeFrom((EncryptionDetails) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Each field set in other overwrites this builder's value through the property setter,
        /// which also sets the has-flag; fields unset in other leave existing values alone.
        /// Example: merging {salt: 5} into {required: true, salt: 9} gives {required: true, salt:
        /// 5}.
        /// </summary>
        public override Builder MergeFrom(EncryptionDetails other) {
          if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.EncryptionDetails.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasRequired) {
            Required = other.Required;
          }
          if (other.HasCert) {
            Cert = other.Cert;
          }
          if (other.HasSalt) {
            Salt = other.Salt;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// After PrepareBuilder makes result private, known tags write straight into its fields by
        /// reference, and the Read call's return value becomes the has-flag. A field that appears
        /// twice keeps the later value.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_encryptionDetailsFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _encryptionDetailsFieldTags[field_ordinal];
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
            // Tag 8 is field 1 as a varint; ReadBool fills required_ in place.
            case 8: {
              result.hasRequired = input.ReadBool(ref result.required_);
              break;
            }
            // Tag 18 is field 2 with a length prefix; ReadBytes reads that many bytes into cert_.
            case 18: {
              result.hasCert = input.ReadBytes(ref result.cert_);
              break;
            }
            // Tag 25 is field 3 as eight fixed bytes, read as a signed 64-bit value into salt_.
            case 25: {
              result.hasSalt = input.ReadSFixed64(ref result.salt_);
              break;
            }
          }
          }
          
          
          return this;
        }
        
        
        public bool HasRequired {
          get { return result.hasRequired; }
        }
        public bool Required {
          get { return result.Required; }
          set { SetRequired(value); }
        }
        /// <summary>
        /// bool has no null case, so the setter needs no check; it copies result if shared, then
        /// sets value and flag together.
        /// </summary>
        public Builder SetRequired(bool value) {
          PrepareBuilder();
          result.hasRequired = true;
          result.required_ = value;
          return this;
        }
        /// <summary>
        /// Resets the flag and the value to false, so field 1 is no longer written and
        /// IsInitialized turns false again.
        /// </summary>
        public Builder ClearRequired() {
          PrepareBuilder();
          result.hasRequired = false;
          result.required_ = false;
          return this;
        }
        
        public bool HasCert {
          get { return result.hasCert; }
        }
        public pb::ByteString Cert {
          get { return result.Cert; }
          set { SetCert(value); }
        }
        /// <summary>
        /// Rejects null before PrepareBuilder runs, so a failed call leaves the builder unchanged
        /// and still sharing its prototype if it was.
        /// </summary>
        public Builder SetCert(pb::ByteString value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasCert = true;
          result.cert_ = value;
          return this;
        }
        /// <summary>
        /// Goes back to the empty byte string, keeping Cert non-null after a clear.
        /// </summary>
        public Builder ClearCert() {
          PrepareBuilder();
          result.hasCert = false;
          result.cert_ = pb::ByteString.Empty;
          return this;
        }
        
        public bool HasSalt {
          get { return result.hasSalt; }
        }
        public long Salt {
          get { return result.Salt; }
          set { SetSalt(value); }
        }
        /// <summary>
        /// Any long is accepted, negative values included; the fixed eight-byte encoding has the
        /// same size for all of them.
        /// </summary>
        public Builder SetSalt(long value) {
          PrepareBuilder();
          result.hasSalt = true;
          result.salt_ = value;
          return this;
        }
        /// <summary>
        /// 0L matches the field's starting value, so a cleared builder reads the same as a fresh
        /// one.
        /// </summary>
        public Builder ClearSalt() {
          PrepareBuilder();
          result.hasSalt = false;
          result.salt_ = 0L;
          return this;
        }
      }
      /// <summary>
      /// Touches the outer Descriptor so the outer class's static constructor runs before this type
      /// is first used.
      /// </summary>
      static EncryptionDetails() {
        object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
      }
    }
    
    /// <summary>
    /// Login and password as byte strings plus a flag, all three required, with an optional nested
    /// ClientSpecs message in field 4. The nested message is merged rather than replaced when two
    /// sources both supply it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Credentials : pb::GeneratedMessageLite<Credentials, Credentials.Builder> {
      private Credentials() {}
      private static readonly Credentials defaultInstance = new Credentials().MakeReadOnly();
      /// <summary>
      /// Sorted names with parallel tags: client (4&lt;&lt;3)|2 = 34, encrypted (3&lt;&lt;3)|0 =
      /// 24, login (1&lt;&lt;3)|2 = 10, password (2&lt;&lt;3)|2 = 18. Three length-delimited fields
      /// and one varint.
      /// </summary>
      private static readonly string[] _credentialsFieldNames = new string[] { "client", "encrypted", "login", "password" };
      private static readonly uint[] _credentialsFieldTags = new uint[] { 34, 24, 10, 18 };
      
      public const string _messageId = "ea1588af-95f5-42f3-a142-72d98acabddd";
      
      public const int LoginFieldNumber = 1;
      private bool hasLogin;
      /// <summary>
      /// Byte strings rather than text, so any byte content passes through unchanged; unset, they
      /// read as empty.
      /// </summary>
      private pb::ByteString login_ = pb::ByteString.Empty;
      
      public const int PasswordFieldNumber = 2;
      private bool hasPassword;
      private pb::ByteString password_ = pb::ByteString.Empty;
      
      public const int EncryptedFieldNumber = 3;
      private bool hasEncrypted;
      private bool encrypted_;
      
      public const int ClientFieldNumber = 4;
      private bool hasClient;
      /// <summary>
      /// Null until set. The Client getter substitutes ClientSpecs.DefaultInstance, so readers get
      /// a value either way; HasClient, not a null test, tells whether the field was present.
      /// </summary>
      private global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs client_;
      
      public static Credentials DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override Credentials DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override Credentials ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasLogin {
        get { return hasLogin; }
      }
      public pb::ByteString Login {
        get { return login_; }
      }
      
      public bool HasPassword {
        get { return hasPassword; }
      }
      public pb::ByteString Password {
        get { return password_; }
      }
      
      public bool HasEncrypted {
        get { return hasEncrypted; }
      }
      public bool Encrypted {
        get { return encrypted_; }
      }
      
      public bool HasClient {
        get { return hasClient; }
      }
      public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs Client {
        // Falls back to the shared default ClientSpecs when client_ is null, so callers can read
        // Os or Device without a null check.
        get { return client_ ?? global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.DefaultInstance; }
      }
      
      /// <summary>
      /// Only login, password and encrypted are checked. The nested client is optional and
      /// ClientSpecs has no required fields, so it cannot make this message incomplete.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasLogin) return false;
          if (!hasPassword) return false;
          if (!hasEncrypted) return false;
          return true;
        }
      }
      
      /// <summary>
      /// WriteMessage writes Client with a length prefix ahead of its fields. Field-name indexes
      /// follow the sorted array: login 2, password 3, encrypted 1, client 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _credentialsFieldNames;
        if (hasLogin) {
          output.WriteBytes(1, field_names[2], Login);
        }
        if (hasPassword) {
          output.WriteBytes(2, field_names[3], Password);
        }
        if (hasEncrypted) {
          output.WriteBool(3, field_names[1], Encrypted);
        }
        if (hasClient) {
          output.WriteMessage(4, field_names[0], Client);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Example: a 5-byte login, an 8-byte password and encrypted set, no client: (1+1+5) +
      /// (1+1+8) + (1+1) = 19. ComputeMessageSize for a client adds a tag byte, a length varint and
      /// the client's own cached size.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasLogin) {
            size += pb::CodedOutputStream.ComputeBytesSize(1, Login);
          }
          if (hasPassword) {
            size += pb::CodedOutputStream.ComputeBytesSize(2, Password);
          }
          if (hasEncrypted) {
            size += pb::CodedOutputStream.ComputeBoolSize(3, Encrypted);
          }
          if (hasClient) {
            size += pb::CodedOutputStream.ComputeMessageSize(4, Client);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// client_ is dereferenced only when hasClient is true; every path in the builder sets
      /// hasClient together with a non-null client_, and ClearClient resets both.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasLogin) hash ^= login_.GetHashCode();
        if (hasPassword) hash ^= password_.GetHashCode();
        if (hasEncrypted) hash ^= encrypted_.GetHashCode();
        if (hasClient) hash ^= client_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// The nested client is compared with ClientSpecs.Equals, so two Credentials whose clients
      /// hold the same fields are equal even when the client objects differ.
      /// </summary>
      public override bool Equals(object obj) {
        Credentials other = obj as Credentials;
        if (other == null) return false;
        if (hasLogin != other.hasLogin || (hasLogin && !login_.Equals(other.login_))) return false;
        if (hasPassword != other.hasPassword || (hasPassword && !password_.Equals(other.password_))) return false;
        if (hasEncrypted != other.hasEncrypted || (hasEncrypted && !encrypted_.Equals(other.encrypted_))) return false;
        if (hasClient != other.hasClient || (hasClient && !client_.Equals(other.client_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("login", hasLogin, login_, writer);
        PrintField("password", hasPassword, password_, writer);
        PrintField("encrypted", hasEncrypted, encrypted_, writer);
        PrintField("client", hasClient, client_, writer);
      }
      public static Credentials ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Credentials ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Credentials ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Credentials ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Credentials ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Credentials ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static Credentials ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static Credentials ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static Credentials ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Credentials ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing to freeze: the nested ClientSpecs is itself immutable once built.
      /// </summary>
      private Credentials MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Credentials prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Same copy-on-write builder; the nested client adds SetClient with a builder argument and
      /// MergeClient for combining two clients.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<Credentials, Builder> {
        private bool resultIsReadOnly;
        private Credentials result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(Credentials cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        private Credentials PrepareBuilder() {
          if (resultIsReadOnly) {
            Credentials original = result;
            result = new Credentials();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override Credentials MessageBeingBuilt {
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
        
        public override Credentials DefaultInstanceForType {
          get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Credentials.DefaultInstance; }
        }
        
        public override Credentials BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Credentials) {
            return MergeFrom((Credentials) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Scalar and byte-string fields are replaced; the nested client is merged field by field
        /// through MergeClient instead. Example: merging a client {os: IOS} into a builder holding
        /// client {device: MOBILE} leaves {os: IOS, device: MOBILE}.
        /// </summary>
        public override Builder MergeFrom(Credentials other) {
          if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Credentials.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasLogin) {
            Login = other.Login;
          }
          if (other.HasPassword) {
            Password = other.Password;
          }
          if (other.HasEncrypted) {
            Encrypted = other.Encrypted;
          }
          if (other.HasClient) {
            MergeClient(other.Client);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same loop shape as the other messages, with one extra step for the nested message in tag
        /// 34.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_credentialsFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _credentialsFieldTags[field_ordinal];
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
            // Tag 10 is field 1 as a byte string.
            case 10: {
              result.hasLogin = input.ReadBytes(ref result.login_);
              break;
            }
            case 18: {
              result.hasPassword = input.ReadBytes(ref result.password_);
              break;
            }
            // Tag 24 is field 3 as a varint, read as a bool.
            case 24: {
              result.hasEncrypted = input.ReadBool(ref result.encrypted_);
              break;
            }
            // The nested message is read into a fresh ClientSpecs builder seeded with any client
            // already parsed, so a field 4 that occurs more than once merges rather than
            // overwrites. ReadMessage takes the length prefix and the nested fields; BuildPartial
            // skips the nested completeness check, and the Client setter stores the result and
            // sets hasClient.
            case 34: {
              global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Builder subBuilder = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.CreateBuilder();
              if (result.hasClient) {
                subBuilder.MergeFrom(Client);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Client = subBuilder.BuildPartial();
              break;
            }
          }
          }
          
          
          return this;
        }
        
        
        public bool HasLogin {
          get { return result.hasLogin; }
        }
        public pb::ByteString Login {
          get { return result.Login; }
          set { SetLogin(value); }
        }
        /// <summary>
        /// Checks for null before making the private copy, so a rejected value changes nothing.
        /// </summary>
        public Builder SetLogin(pb::ByteString value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasLogin = true;
          result.login_ = value;
          return this;
        }
        /// <summary>
        /// Returns login to the empty byte string and clears the flag; IsInitialized is false until
        /// it is set again.
        /// </summary>
        public Builder ClearLogin() {
          PrepareBuilder();
          result.hasLogin = false;
          result.login_ = pb::ByteString.Empty;
          return this;
        }
        
        public bool HasPassword {
          get { return result.hasPassword; }
        }
        public pb::ByteString Password {
          get { return result.Password; }
          set { SetPassword(value); }
        }
        public Builder SetPassword(pb::ByteString value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasPassword = true;
          result.password_ = value;
          return this;
        }
        public Builder ClearPassword() {
          PrepareBuilder();
          result.hasPassword = false;
          result.password_ = pb::ByteString.Empty;
          return this;
        }
        
        public bool HasEncrypted {
          get { return result.hasEncrypted; }
        }
        public bool Encrypted {
          get { return result.Encrypted; }
          set { SetEncrypted(value); }
        }
        /// <summary>
        /// Setting false still marks the field present, so false is written on the wire and counts
        /// toward IsInitialized.
        /// </summary>
        public Builder SetEncrypted(bool value) {
          PrepareBuilder();
          result.hasEncrypted = true;
          result.encrypted_ = value;
          return this;
        }
        public Builder ClearEncrypted() {
          PrepareBuilder();
          result.hasEncrypted = false;
          result.encrypted_ = false;
          return this;
        }
        
        public bool HasClient {
          get { return result.hasClient; }
        }
        public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs Client {
          get { return result.Client; }
          set { SetClient(value); }
        }
        /// <summary>
        /// Stores value itself, replacing any held client outright; use MergeClient to keep fields
        /// of the current client.
        /// </summary>
        public Builder SetClient(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasClient = true;
          result.client_ = value;
          return this;
        }
        /// <summary>
        /// Builds the nested message at the moment of the call. Later edits to builderForValue do
        /// not reach this message, because Build marks that builder's result read-only and its next
        /// write copies.
        /// </summary>
        public Builder SetClient(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasClient = true;
          result.client_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// When no client is held, or the held one is the shared default instance, value is stored
        /// as is. Otherwise a ClientSpecs builder seeded from the current client merges value on
        /// top, so fields set in value win and the rest are kept; hasClient is set either way.
        /// </summary>
        public Builder MergeClient(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasClient && result.client_ != global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.DefaultInstance) {
            result.client_ = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.CreateBuilder(result.client_).MergeFrom(value).BuildPartial();
          } else {
            result.client_ = value;
          }
          result.hasClient = true;
          return this;
        }
        /// <summary>
        /// Sets client_ to null; the Client getter then returns the default ClientSpecs again and
        /// WriteTo leaves field 4 out.
        /// </summary>
        public Builder ClearClient() {
          PrepareBuilder();
          result.hasClient = false;
          result.client_ = null;
          return this;
        }
      }
      /// <summary>
      /// Touches the outer Descriptor so the outer class is initialised first.
      /// </summary>
      static Credentials() {
        object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
      }
    }
    
    /// <summary>
    /// A required byte string in field 1, a required flag in field 2 and an optional ClientSpecs in
    /// field 3. Its layout, tags and merge rules match Token below field for field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ApiKey : pb::GeneratedMessageLite<ApiKey, ApiKey.Builder> {
      private ApiKey() {}
      private static readonly ApiKey defaultInstance = new ApiKey().MakeReadOnly();
      /// <summary>
      /// Sorted names with parallel tags: client (3&lt;&lt;3)|2 = 26, encrypted (2&lt;&lt;3)|0 =
      /// 16, key (1&lt;&lt;3)|2 = 10.
      /// </summary>
      private static readonly string[] _apiKeyFieldNames = new string[] { "client", "encrypted", "key" };
      private static readonly uint[] _apiKeyFieldTags = new uint[] { 26, 16, 10 };
      
      public const string _messageId = "6125b545-f725-4746-aa7c-d80fd36913e8";
      
      public const int KeyFieldNumber = 1;
      private bool hasKey;
      private pb::ByteString key_ = pb::ByteString.Empty;
      
      public const int EncryptedFieldNumber = 2;
      private bool hasEncrypted;
      private bool encrypted_;
      
      public const int ClientFieldNumber = 3;
      private bool hasClient;
      /// <summary>
      /// Null until a client is set or parsed; Client covers the null case with the default
      /// instance.
      /// </summary>
      private global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs client_;
      
      public static ApiKey DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ApiKey DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ApiKey ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasKey {
        get { return hasKey; }
      }
      public pb::ByteString Key {
        get { return key_; }
      }
      
      public bool HasEncrypted {
        get { return hasEncrypted; }
      }
      public bool Encrypted {
        get { return encrypted_; }
      }
      
      public bool HasClient {
        get { return hasClient; }
      }
      public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs Client {
        get { return client_ ?? global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.DefaultInstance; }
      }
      
      /// <summary>
      /// Key and encrypted must both be set; the client is not required.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasKey) return false;
          if (!hasEncrypted) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes in field order key, encrypted, client, using sorted name indexes 2, 1 and 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _apiKeyFieldNames;
        if (hasKey) {
          output.WriteBytes(1, field_names[2], Key);
        }
        if (hasEncrypted) {
          output.WriteBool(2, field_names[1], Encrypted);
        }
        if (hasClient) {
          output.WriteMessage(3, field_names[0], Client);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Example: a 32-byte key, encrypted set and a client with only os set. Key (1+1+32) = 34,
      /// flag 2, client 1 tag + 1 length + 2 body = 4, total 40.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasKey) {
            size += pb::CodedOutputStream.ComputeBytesSize(1, Key);
          }
          if (hasEncrypted) {
            size += pb::CodedOutputStream.ComputeBoolSize(2, Encrypted);
          }
          if (hasClient) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, Client);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// XOR of the type hash and each present field's hash; the nested client contributes its own
      /// hash, built the same way.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasKey) hash ^= key_.GetHashCode();
        if (hasEncrypted) hash ^= encrypted_.GetHashCode();
        if (hasClient) hash ^= client_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Compares has-flags first, then values; the client comparison uses ClientSpecs.Equals.
      /// </summary>
      public override bool Equals(object obj) {
        ApiKey other = obj as ApiKey;
        if (other == null) return false;
        if (hasKey != other.hasKey || (hasKey && !key_.Equals(other.key_))) return false;
        if (hasEncrypted != other.hasEncrypted || (hasEncrypted && !encrypted_.Equals(other.encrypted_))) return false;
        if (hasClient != other.hasClient || (hasClient && !client_.Equals(other.client_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("key", hasKey, key_, writer);
        PrintField("encrypted", hasEncrypted, encrypted_, writer);
        PrintField("client", hasClient, client_, writer);
      }
      public static ApiKey ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ApiKey ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ApiKey ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ApiKey ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ApiKey ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ApiKey ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ApiKey ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ApiKey ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ApiKey ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ApiKey ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private ApiKey MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ApiKey prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Same copy-on-write builder as the other messages; the nested client follows the rules
      /// described for Credentials.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<ApiKey, Builder> {
        private bool resultIsReadOnly;
        private ApiKey result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ApiKey cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        private ApiKey PrepareBuilder() {
          if (resultIsReadOnly) {
            ApiKey original = result;
            result = new ApiKey();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ApiKey MessageBeingBuilt {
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
        
        public override ApiKey DefaultInstanceForType {
          get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ApiKey.DefaultInstance; }
        }
        
        public override ApiKey BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ApiKey) {
            return MergeFrom((ApiKey) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Replaces key and encrypted when other has them and merges the client through
        /// MergeClient; merging the default instance returns without copying anything.
        /// </summary>
        public override Builder MergeFrom(ApiKey other) {
          if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ApiKey.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasKey) {
            Key = other.Key;
          }
          if (other.HasEncrypted) {
            Encrypted = other.Encrypted;
          }
          if (other.HasClient) {
            MergeClient(other.Client);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Tags 10, 16 and 26 are the three known fields; everything else follows the shared
        /// unknown-field and end-group handling.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_apiKeyFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _apiKeyFieldTags[field_ordinal];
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
              result.hasKey = input.ReadBytes(ref result.key_);
              break;
            }
            case 16: {
              result.hasEncrypted = input.ReadBool(ref result.encrypted_);
              break;
            }
            // Seeds the nested builder with the existing client when one was already read, then
            // reads the new body on top, so repeated occurrences combine.
            case 26: {
              global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Builder subBuilder = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.CreateBuilder();
              if (result.hasClient) {
                subBuilder.MergeFrom(Client);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Client = subBuilder.BuildPartial();
              break;
            }
          }
          }
          
          
          return this;
        }
        
        
        public bool HasKey {
          get { return result.hasKey; }
        }
        public pb::ByteString Key {
          get { return result.Key; }
          set { SetKey(value); }
        }
        /// <summary>
        /// Rejects null before copying; any byte content, including empty, is accepted and marks
        /// the key present.
        /// </summary>
        public Builder SetKey(pb::ByteString value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasKey = true;
          result.key_ = value;
          return this;
        }
        public Builder ClearKey() {
          PrepareBuilder();
          result.hasKey = false;
          result.key_ = pb::ByteString.Empty;
          return this;
        }
        
        public bool HasEncrypted {
          get { return result.hasEncrypted; }
        }
        public bool Encrypted {
          get { return result.Encrypted; }
          set { SetEncrypted(value); }
        }
        public Builder SetEncrypted(bool value) {
          PrepareBuilder();
          result.hasEncrypted = true;
          result.encrypted_ = value;
          return this;
        }
        public Builder ClearEncrypted() {
          PrepareBuilder();
          result.hasEncrypted = false;
          result.encrypted_ = false;
          return this;
        }
        
        public bool HasClient {
          get { return result.hasClient; }
        }
        public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs Client {
          get { return result.Client; }
          set { SetClient(value); }
        }
        public Builder SetClient(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasClient = true;
          result.client_ = value;
          return this;
        }
        /// <summary>
        /// Calls Build on the nested builder, so the client it holds at this moment is frozen into
        /// this message.
        /// </summary>
        public Builder SetClient(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasClient = true;
          result.client_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Merges into the current client only when one is held and it is not the shared default
        /// instance; otherwise value replaces it. The has-flag is set in both branches.
        /// </summary>
        public Builder MergeClient(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasClient && result.client_ != global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.DefaultInstance) {
            result.client_ = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.CreateBuilder(result.client_).MergeFrom(value).BuildPartial();
          } else {
            result.client_ = value;
          }
          result.hasClient = true;
          return this;
        }
        /// <summary>
        /// Clears flag and reference together, keeping the rule that hasClient true means client_
        /// is non-null.
        /// </summary>
        public Builder ClearClient() {
          PrepareBuilder();
          result.hasClient = false;
          result.client_ = null;
          return this;
        }
      }
      static ApiKey() {
        object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
      }
    }
    
    /// <summary>
    /// Same shape as ApiKey: a required byte string in field 1, a required flag in field 2 and an
    /// optional nested ClientSpecs in field 3. The byte-string members carry a trailing underscore,
    /// Token_ and HasToken_, and the builder methods follow suit.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Token : pb::GeneratedMessageLite<Token, Token.Builder> {
      private Token() {}
      private static readonly Token defaultInstance = new Token().MakeReadOnly();
      /// <summary>
      /// Sorted names with parallel tags: client 26, encrypted 16, token 10. The name "token" maps
      /// to the Token_ members.
      /// </summary>
      private static readonly string[] _tokenFieldNames = new string[] { "client", "encrypted", "token" };
      private static readonly uint[] _tokenFieldTags = new uint[] { 26, 16, 10 };
      
      public const string _messageId = "1faadef0-d1d6-419e-917f-525b032360f9";
      
      /// <summary>
      /// Field number 1 of the byte-string field; with the length-delimited wire type it becomes
      /// tag 10.
      /// </summary>
      public const int Token_FieldNumber = 1;
      private bool hasToken_;
      private pb::ByteString token_ = pb::ByteString.Empty;
      
      public const int EncryptedFieldNumber = 2;
      private bool hasEncrypted;
      private bool encrypted_;
      
      public const int ClientFieldNumber = 3;
      private bool hasClient;
      private global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs client_;
      
      public static Token DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override Token DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override Token ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasToken_ {
        get { return hasToken_; }
      }
      public pb::ByteString Token_ {
        get { return token_; }
      }
      
      public bool HasEncrypted {
        get { return hasEncrypted; }
      }
      public bool Encrypted {
        get { return encrypted_; }
      }
      
      public bool HasClient {
        get { return hasClient; }
      }
      public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs Client {
        get { return client_ ?? global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.DefaultInstance; }
      }
      
      /// <summary>
      /// Token_ and encrypted are required; a message with only the client set fails the check.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasToken_) return false;
          if (!hasEncrypted) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Field order token, encrypted, client, with sorted name indexes 2, 1 and 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _tokenFieldNames;
        if (hasToken_) {
          output.WriteBytes(1, field_names[2], Token_);
        }
        if (hasEncrypted) {
          output.WriteBool(2, field_names[1], Encrypted);
        }
        if (hasClient) {
          output.WriteMessage(3, field_names[0], Client);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Example: a 200-byte token needs a two-byte length varint because 200 is at least 128, so 1
      /// + 2 + 200 = 203; with encrypted set the total is 205.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasToken_) {
            size += pb::CodedOutputStream.ComputeBytesSize(1, Token_);
          }
          if (hasEncrypted) {
            size += pb::CodedOutputStream.ComputeBoolSize(2, Encrypted);
          }
          if (hasClient) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, Client);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// The same XOR scheme as the other messages; fields not present contribute nothing.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasToken_) hash ^= token_.GetHashCode();
        if (hasEncrypted) hash ^= encrypted_.GetHashCode();
        if (hasClient) hash ^= client_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// A missing token and an empty token are different: the has-flags differ, so Equals returns
      /// false.
      /// </summary>
      public override bool Equals(object obj) {
        Token other = obj as Token;
        if (other == null) return false;
        if (hasToken_ != other.hasToken_ || (hasToken_ && !token_.Equals(other.token_))) return false;
        if (hasEncrypted != other.hasEncrypted || (hasEncrypted && !encrypted_.Equals(other.encrypted_))) return false;
        if (hasClient != other.hasClient || (hasClient && !client_.Equals(other.client_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("token", hasToken_, token_, writer);
        PrintField("encrypted", hasEncrypted, encrypted_, writer);
        PrintField("client", hasClient, client_, writer);
      }
      public static Token ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Token ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Token ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Token ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Token ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Token ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static Token ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static Token ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static Token ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Token ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private Token MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Token prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Same copy-on-write builder; see Credentials for the nested client rules.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<Token, Builder> {
        private bool resultIsReadOnly;
        private Token result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(Token cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        private Token PrepareBuilder() {
          if (resultIsReadOnly) {
            Token original = result;
            result = new Token();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override Token MessageBeingBuilt {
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
        
        public override Token DefaultInstanceForType {
          get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Token.DefaultInstance; }
        }
        
        public override Token BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Token) {
            return MergeFrom((Token) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Replaces Token_ and Encrypted when other has them and merges the nested client field by
        /// field.
        /// </summary>
        public override Builder MergeFrom(Token other) {
          if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Token.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasToken_) {
            Token_ = other.Token_;
          }
          if (other.HasEncrypted) {
            Encrypted = other.Encrypted;
          }
          if (other.HasClient) {
            MergeClient(other.Client);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Known tags write into result's fields by reference; later duplicates of a scalar field
        /// win.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tokenFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tokenFieldTags[field_ordinal];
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
              result.hasToken_ = input.ReadBytes(ref result.token_);
              break;
            }
            case 16: {
              result.hasEncrypted = input.ReadBool(ref result.encrypted_);
              break;
            }
            // The nested client is read into a builder seeded from any client already present,
            // then stored through the Client setter, which sets hasClient.
            case 26: {
              global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Builder subBuilder = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.CreateBuilder();
              if (result.hasClient) {
                subBuilder.MergeFrom(Client);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Client = subBuilder.BuildPartial();
              break;
            }
          }
          }
          
          
          return this;
        }
        
        
        public bool HasToken_ {
          get { return result.hasToken_; }
        }
        public pb::ByteString Token_ {
          get { return result.Token_; }
          set { SetToken_(value); }
        }
        /// <summary>
        /// Rejects null before PrepareBuilder, so the builder stays unchanged on failure.
        /// </summary>
        public Builder SetToken_(pb::ByteString value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasToken_ = true;
          result.token_ = value;
          return this;
        }
        public Builder ClearToken_() {
          PrepareBuilder();
          result.hasToken_ = false;
          result.token_ = pb::ByteString.Empty;
          return this;
        }
        
        public bool HasEncrypted {
          get { return result.hasEncrypted; }
        }
        public bool Encrypted {
          get { return result.Encrypted; }
          set { SetEncrypted(value); }
        }
        public Builder SetEncrypted(bool value) {
          PrepareBuilder();
          result.hasEncrypted = true;
          result.encrypted_ = value;
          return this;
        }
        public Builder ClearEncrypted() {
          PrepareBuilder();
          result.hasEncrypted = false;
          result.encrypted_ = false;
          return this;
        }
        
        public bool HasClient {
          get { return result.hasClient; }
        }
        public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs Client {
          get { return result.Client; }
          set { SetClient(value); }
        }
        public Builder SetClient(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasClient = true;
          result.client_ = value;
          return this;
        }
        /// <summary>
        /// Build freezes the nested builder's current result, so further edits to that builder do
        /// not change this token's client.
        /// </summary>
        public Builder SetClient(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasClient = true;
          result.client_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Field-wise merge when a non-default client is already held; otherwise a plain store.
        /// Either way the field is marked present.
        /// </summary>
        public Builder MergeClient(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasClient && result.client_ != global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.DefaultInstance) {
            result.client_ = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.CreateBuilder(result.client_).MergeFrom(value).BuildPartial();
          } else {
            result.client_ = value;
          }
          result.hasClient = true;
          return this;
        }
        /// <summary>
        /// After clearing, Client reads the default instance and field 3 is not written.
        /// </summary>
        public Builder ClearClient() {
          PrepareBuilder();
          result.hasClient = false;
          result.client_ = null;
          return this;
        }
      }
      static Token() {
        object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
      }
    }
    
    /// <summary>
    /// Another message with no fields: it encodes to zero bytes and all instances are equal. It
    /// carries its own _messageId, so it can still be told apart from the other field-less type by
    /// identifier.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class NicknameRequest : pb::GeneratedMessageLite<NicknameRequest, NicknameRequest.Builder> {
      private NicknameRequest() {}
      private static readonly NicknameRequest defaultInstance = new NicknameRequest().MakeReadOnly();
      /// <summary>
      /// Empty lookup arrays: every named field misses and is handed to ParseUnknownField.
      /// </summary>
      private static readonly string[] _nicknameRequestFieldNames = new string[] {  };
      private static readonly uint[] _nicknameRequestFieldTags = new uint[] {  };
      
      public const string _messageId = "ed8d5454-148d-406e-bba7-adad6d8c6878";
      
      public static NicknameRequest DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override NicknameRequest DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override NicknameRequest ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// Nothing is required, so every instance is complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Nothing to write beyond priming the size cache with 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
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
      
      /// <summary>
      /// Every non-null NicknameRequest equals every other; GetHashCode matches by hashing only the
      /// type.
      /// </summary>
      public override bool Equals(object obj) {
        NicknameRequest other = obj as NicknameRequest;
        if (other == null) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      public static NicknameRequest ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static NicknameRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static NicknameRequest ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static NicknameRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static NicknameRequest ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static NicknameRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static NicknameRequest ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static NicknameRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static NicknameRequest ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static NicknameRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private NicknameRequest MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(NicknameRequest prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<NicknameRequest, Builder> {
        private bool resultIsReadOnly;
        private NicknameRequest result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(NicknameRequest cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copying the default instance yields an empty private message, since MergeFrom returns
        /// early for the default.
        /// </summary>
        private NicknameRequest PrepareBuilder() {
          if (resultIsReadOnly) {
            NicknameRequest original = result;
            result = new NicknameRequest();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override NicknameRequest MessageBeingBuilt {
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
        
        public override NicknameRequest DefaultInstanceForType {
          get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameRequest.DefaultInstance; }
        }
        
        public override NicknameRequest BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is NicknameRequest) {
            return MergeFrom((NicknameRequest) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Nothing to copy; the default-instance check avoids a needless private copy.
        /// </summary>
        public override Builder MergeFrom(NicknameRequest other) {
          if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameRequest.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// With no known tags, the loop only skips fields, throws on a bare zero tag and stops at
        /// an end-group tag.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_nicknameRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _nicknameRequestFieldTags[field_ordinal];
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
      static NicknameRequest() {
        object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
      }
    }
    
    /// <summary>
    /// Two required text fields: field 1 and field 2, both strings.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class NicknameResponse : pb::GeneratedMessageLite<NicknameResponse, NicknameResponse.Builder> {
      private NicknameResponse() {}
      private static readonly NicknameResponse defaultInstance = new NicknameResponse().MakeReadOnly();
      /// <summary>
      /// Sorted names with parallel tags: lang (2&lt;&lt;3)|2 = 18, nickname (1&lt;&lt;3)|2 = 10.
      /// </summary>
      private static readonly string[] _nicknameResponseFieldNames = new string[] { "lang", "nickname" };
      private static readonly uint[] _nicknameResponseFieldTags = new uint[] { 18, 10 };
      
      public const string _messageId = "756733e8-70a2-4fd6-a614-cfd491fa1674";
      
      public const int NicknameFieldNumber = 1;
      private bool hasNickname;
      private string nickname_ = "";
      
      public const int LangFieldNumber = 2;
      private bool hasLang;
      private string lang_ = "";
      
      public static NicknameResponse DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override NicknameResponse DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override NicknameResponse ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasNickname {
        get { return hasNickname; }
      }
      public string Nickname {
        get { return nickname_; }
      }
      
      public bool HasLang {
        get { return hasLang; }
      }
      public string Lang {
        get { return lang_; }
      }
      
      /// <summary>
      /// Both strings must be set; a message carrying only the nickname is incomplete.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasNickname) return false;
          if (!hasLang) return false;
          return true;
        }
      }
      
      /// <summary>
      /// WriteString sends each string as a length-prefixed UTF-8 sequence; name indexes follow the
      /// sorted array, nickname 1 and lang 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _nicknameResponseFieldNames;
        if (hasNickname) {
          output.WriteString(1, field_names[1], Nickname);
        }
        if (hasLang) {
          output.WriteString(2, field_names[0], Lang);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Sizes count UTF-8 bytes, not characters. Example: nickname "abc" and lang "en" give
      /// (1+1+3) + (1+1+2) = 9.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasNickname) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Nickname);
          }
          if (hasLang) {
            size += pb::CodedOutputStream.ComputeStringSize(2, Lang);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasNickname) hash ^= nickname_.GetHashCode();
        if (hasLang) hash ^= lang_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// String comparison is ordinal and case-sensitive, so values differing only in letter case
      /// are not equal.
      /// </summary>
      public override bool Equals(object obj) {
        NicknameResponse other = obj as NicknameResponse;
        if (other == null) return false;
        if (hasNickname != other.hasNickname || (hasNickname && !nickname_.Equals(other.nickname_))) return false;
        if (hasLang != other.hasLang || (hasLang && !lang_.Equals(other.lang_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("nickname", hasNickname, nickname_, writer);
        PrintField("lang", hasLang, lang_, writer);
      }
      public static NicknameResponse ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static NicknameResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static NicknameResponse ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static NicknameResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static NicknameResponse ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static NicknameResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static NicknameResponse ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static NicknameResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static NicknameResponse ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static NicknameResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private NicknameResponse MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(NicknameResponse prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<NicknameResponse, Builder> {
        private bool resultIsReadOnly;
        private NicknameResponse result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(NicknameResponse cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        private NicknameResponse PrepareBuilder() {
          if (resultIsReadOnly) {
            NicknameResponse original = result;
            result = new NicknameResponse();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override NicknameResponse MessageBeingBuilt {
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
        
        public override NicknameResponse DefaultInstanceForType {
          get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResponse.DefaultInstance; }
        }
        
        public override NicknameResponse BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is NicknameResponse) {
            return MergeFrom((NicknameResponse) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Replaces each string that other has set; unset strings in other leave this builder's
        /// values in place.
        /// </summary>
        public override Builder MergeFrom(NicknameResponse other) {
          if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResponse.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasNickname) {
            Nickname = other.Nickname;
          }
          if (other.HasLang) {
            Lang = other.Lang;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// ReadString decodes the length-prefixed bytes as UTF-8 into the field by reference.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_nicknameResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _nicknameResponseFieldTags[field_ordinal];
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
            case 18: {
              result.hasLang = input.ReadString(ref result.lang_);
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
        /// <summary>
        /// Null is rejected before any change; an empty string is accepted and marks the field
        /// present.
        /// </summary>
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
        
        public bool HasLang {
          get { return result.hasLang; }
        }
        public string Lang {
          get { return result.Lang; }
          set { SetLang(value); }
        }
        public Builder SetLang(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasLang = true;
          result.lang_ = value;
          return this;
        }
        /// <summary>
        /// Resets lang and clears its flag, so the message is incomplete again until SetLang is
        /// called.
        /// </summary>
        public Builder ClearLang() {
          PrepareBuilder();
          result.hasLang = false;
          result.lang_ = "";
          return this;
        }
      }
      static NicknameResponse() {
        object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
      }
    }
    
    /// <summary>
    /// A required flag in field 1, a repeated list of strings in field 2, and two optional strings
    /// in fields 3 and 4. The list has no has-flag: an empty list is the same as absent and writes
    /// nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class NicknameResult : pb::GeneratedMessageLite<NicknameResult, NicknameResult.Builder> {
      private NicknameResult() {}
      private static readonly NicknameResult defaultInstance = new NicknameResult().MakeReadOnly();
      /// <summary>
      /// Sorted names with parallel tags: key (3&lt;&lt;3)|2 = 26, success (1&lt;&lt;3)|0 = 8,
      /// suggests (2&lt;&lt;3)|2 = 18, text (4&lt;&lt;3)|2 = 34.
      /// </summary>
      private static readonly string[] _nicknameResultFieldNames = new string[] { "key", "success", "suggests", "text" };
      private static readonly uint[] _nicknameResultFieldTags = new uint[] { 26, 8, 18, 34 };
      
      public const string _messageId = "e553d4d2-663c-43ec-959d-ecd91e311b9b";
      
      public const int SuccessFieldNumber = 1;
      private bool hasSuccess;
      private bool success_;
      
      public const int SuggestsFieldNumber = 2;
      /// <summary>
      /// A list that can be frozen. MakeReadOnly freezes it when the message is built, after which
      /// the builder must copy into a new instance before adding.
      /// </summary>
      private pbc::PopsicleList<string> suggests_ = new pbc::PopsicleList<string>();
      
      public const int KeyFieldNumber = 3;
      private bool hasKey;
      private string key_ = "";
      
      public const int TextFieldNumber = 4;
      private bool hasText;
      private string text_ = "";
      
      public static NicknameResult DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override NicknameResult DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override NicknameResult ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasSuccess {
        get { return hasSuccess; }
      }
      public bool Success {
        get { return success_; }
      }
      
      /// <summary>
      /// Wraps the list in a read-only view, so holders of a built message cannot change its
      /// contents through this property.
      /// </summary>
      public scg::IList<string> SuggestsList {
        get { return pbc::Lists.AsReadOnly(suggests_); }
      }
      public int SuggestsCount {
        get { return suggests_.Count; }
      }
      /// <summary>
      /// Index must lie in 0 to SuggestsCount - 1; anything else fails in the list's indexer.
      /// </summary>
      public string GetSuggests(int index) {
        return suggests_[index];
      }
      
      public bool HasKey {
        get { return hasKey; }
      }
      public string Key {
        get { return key_; }
      }
      
      public bool HasText {
        get { return hasText; }
      }
      public string Text {
        get { return text_; }
      }
      
      /// <summary>
      /// Only the flag is required; the list and both strings may be missing.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasSuccess) return false;
          return true;
        }
      }
      
      /// <summary>
      /// WriteStringArray writes one tag and string per element, in list order; strings cannot be
      /// packed, so each element repeats tag 18. An empty list writes nothing.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _nicknameResultFieldNames;
        if (hasSuccess) {
          output.WriteBool(1, field_names[1], Success);
        }
        if (suggests_.Count > 0) {
          output.WriteStringArray(2, field_names[2], suggests_);
        }
        if (hasKey) {
          output.WriteString(3, field_names[0], Key);
        }
        if (hasText) {
          output.WriteString(4, field_names[3], Text);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasSuccess) {
            size += pb::CodedOutputStream.ComputeBoolSize(1, Success);
          }
          {
            // Each element costs its length prefix plus UTF-8 bytes, from ComputeStringSizeNoTag.
            // Example: suggests ["ab", "c"] gives (1+2) + (1+1) = 5 data bytes.
            int dataSize = 0;
            foreach (string element in SuggestsList) {
              dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
            }
            size += dataSize;
            // One tag byte per element, because tag 18 fits in a single varint byte; the example
            // above adds 2 for a total of 7.
            size += 1 * suggests_.Count;
          }
          if (hasKey) {
            size += pb::CodedOutputStream.ComputeStringSize(3, Key);
          }
          if (hasText) {
            size += pb::CodedOutputStream.ComputeStringSize(4, Text);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// XOR over the elements ignores their order, so ["a", "b"] and ["b", "a"] hash the same
      /// while Equals, which compares by position, finds them different.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasSuccess) hash ^= success_.GetHashCode();
        foreach(object o in suggests_)
          hash ^= o.GetHashCode();
        if (hasKey) hash ^= key_.GetHashCode();
        if (hasText) hash ^= text_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// The lists must have the same count and equal elements at each position; order matters.
      /// </summary>
      public override bool Equals(object obj) {
        NicknameResult other = obj as NicknameResult;
        if (other == null) return false;
        if (hasSuccess != other.hasSuccess || (hasSuccess && !success_.Equals(other.success_))) return false;
        if(suggests_.Count != other.suggests_.Count) return false;
        for(int ix=0; ix<suggests_.Count; ix++)
          if(!suggests_[ix].Equals(other.suggests_[ix])) return false;
        if (hasKey != other.hasKey || (hasKey && !key_.Equals(other.key_))) return false;
        if (hasText != other.hasText || (hasText && !text_.Equals(other.text_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("success", hasSuccess, success_, writer);
        PrintField("suggests", suggests_, writer);
        PrintField("key", hasKey, key_, writer);
        PrintField("text", hasText, text_, writer);
      }
      public static NicknameResult ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static NicknameResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static NicknameResult ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static NicknameResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static NicknameResult ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static NicknameResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static NicknameResult ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static NicknameResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static NicknameResult ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static NicknameResult ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes the list, so any later write must go through a builder that copies first; the
      /// default instance is frozen the same way.
      /// </summary>
      private NicknameResult MakeReadOnly() {
        suggests_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(NicknameResult prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<NicknameResult, Builder> {
        private bool resultIsReadOnly;
        private NicknameResult result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(NicknameResult cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// MergeFrom copies the old list's elements into the new instance's own list, so the frozen
        /// list of the built message is never written to.
        /// </summary>
        private NicknameResult PrepareBuilder() {
          if (resultIsReadOnly) {
            NicknameResult original = result;
            result = new NicknameResult();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override NicknameResult MessageBeingBuilt {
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
        
        public override NicknameResult DefaultInstanceForType {
          get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResult.DefaultInstance; }
        }
        
        public override NicknameResult BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is NicknameResult) {
            return MergeFrom((NicknameResult) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// The list is appended, not replaced: merging ["c"] into ["a", "b"] gives ["a", "b", "c"].
        /// Scalars and strings that other has set overwrite.
        /// </summary>
        public override Builder MergeFrom(NicknameResult other) {
          if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResult.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasSuccess) {
            Success = other.Success;
          }
          if (other.suggests_.Count != 0) {
            result.suggests_.Add(other.suggests_);
          }
          if (other.HasKey) {
            Key = other.Key;
          }
          if (other.HasText) {
            Text = other.Text;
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
            int field_ordinal = global::System.Array.BinarySearch(_nicknameResultFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _nicknameResultFieldTags[field_ordinal];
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
            case 8: {
              result.hasSuccess = input.ReadBool(ref result.success_);
              break;
            }
            // ReadStringArray appends the elements it reads to the list; elements already there
            // from earlier input or a merge stay in front.
            case 18: {
              input.ReadStringArray(tag, field_name, result.suggests_);
              break;
            }
            case 26: {
              result.hasKey = input.ReadString(ref result.key_);
              break;
            }
            case 34: {
              result.hasText = input.ReadString(ref result.text_);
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
        
        
        /// <summary>
        /// Returns the live list after PrepareBuilder, so edits through it go into this builder's
        /// private copy. The next BuildPartial freezes that list, so fetch it again after building
        /// rather than keeping the old reference.
        /// </summary>
        public pbc::IPopsicleList<string> SuggestsList {
          get { return PrepareBuilder().suggests_; }
        }
        public int SuggestsCount {
          get { return result.SuggestsCount; }
        }
        public string GetSuggests(int index) {
          return result.GetSuggests(index);
        }
        /// <summary>
        /// Replaces an existing element; the index must already be in range, and null values are
        /// rejected first.
        /// </summary>
        public Builder SetSuggests(int index, string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.suggests_[index] = value;
          return this;
        }
        public Builder AddSuggests(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.suggests_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends every element of values in order after the existing ones.
        /// </summary>
        public Builder AddRangeSuggests(scg::IEnumerable<string> values) {
          PrepareBuilder();
          result.suggests_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the list; with no has-flag, field 2 is then treated as absent and not written.
        /// </summary>
        public Builder ClearSuggests() {
          PrepareBuilder();
          result.suggests_.Clear();
          return this;
        }
        
        public bool HasKey {
          get { return result.hasKey; }
        }
        public string Key {
          get { return result.Key; }
          set { SetKey(value); }
        }
        public Builder SetKey(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasKey = true;
          result.key_ = value;
          return this;
        }
        public Builder ClearKey() {
          PrepareBuilder();
          result.hasKey = false;
          result.key_ = "";
          return this;
        }
        
        public bool HasText {
          get { return result.hasText; }
        }
        public string Text {
          get { return result.Text; }
          set { SetText(value); }
        }
        public Builder SetText(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasText = true;
          result.text_ = value;
          return this;
        }
        public Builder ClearText() {
          PrepareBuilder();
          result.hasText = false;
          result.text_ = "";
          return this;
        }
      }
      static NicknameResult() {
        object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
      }
    }
    
    /// <summary>
    /// Three strings in fields 1 to 3. Lang and community are required; nickName may be left out.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class AuthSuccess : pb::GeneratedMessageLite<AuthSuccess, AuthSuccess.Builder> {
      private AuthSuccess() {}
      private static readonly AuthSuccess defaultInstance = new AuthSuccess().MakeReadOnly();
      /// <summary>
      /// Sorted ordinally by first letter c, l, n, with parallel tags: community (3&lt;&lt;3)|2 =
      /// 26, lang (2&lt;&lt;3)|2 = 18, nickName (1&lt;&lt;3)|2 = 10.
      /// </summary>
      private static readonly string[] _authSuccessFieldNames = new string[] { "community", "lang", "nickName" };
      private static readonly uint[] _authSuccessFieldTags = new uint[] { 26, 18, 10 };
      
      public const string _messageId = "65ca1894-82ab-4c1f-b48a-cb1b327f5221";
      
      public const int NickNameFieldNumber = 1;
      private bool hasNickName;
      private string nickName_ = "";
      
      public const int LangFieldNumber = 2;
      private bool hasLang;
      private string lang_ = "";
      
      public const int CommunityFieldNumber = 3;
      private bool hasCommunity;
      private string community_ = "";
      
      public static AuthSuccess DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override AuthSuccess DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override AuthSuccess ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasNickName {
        get { return hasNickName; }
      }
      public string NickName {
        get { return nickName_; }
      }
      
      public bool HasLang {
        get { return hasLang; }
      }
      public string Lang {
        get { return lang_; }
      }
      
      public bool HasCommunity {
        get { return hasCommunity; }
      }
      public string Community {
        get { return community_; }
      }
      
      /// <summary>
      /// nickName is not checked. Example: {lang, community} is complete; {nickName, lang} is not.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasLang) return false;
          if (!hasCommunity) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Field order nickName, lang, community, with sorted name indexes 2, 1 and 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _authSuccessFieldNames;
        if (hasNickName) {
          output.WriteString(1, field_names[2], NickName);
        }
        if (hasLang) {
          output.WriteString(2, field_names[1], Lang);
        }
        if (hasCommunity) {
          output.WriteString(3, field_names[0], Community);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Each present string costs one tag byte, a length varint and its UTF-8 bytes; absent
      /// strings cost nothing.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasNickName) {
            size += pb::CodedOutputStream.ComputeStringSize(1, NickName);
          }
          if (hasLang) {
            size += pb::CodedOutputStream.ComputeStringSize(2, Lang);
          }
          if (hasCommunity) {
            size += pb::CodedOutputStream.ComputeStringSize(3, Community);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasNickName) hash ^= nickName_.GetHashCode();
        if (hasLang) hash ^= lang_.GetHashCode();
        if (hasCommunity) hash ^= community_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Has-flags are compared before values, so a set empty string and an unset field are not
      /// equal.
      /// </summary>
      public override bool Equals(object obj) {
        AuthSuccess other = obj as AuthSuccess;
        if (other == null) return false;
        if (hasNickName != other.hasNickName || (hasNickName && !nickName_.Equals(other.nickName_))) return false;
        if (hasLang != other.hasLang || (hasLang && !lang_.Equals(other.lang_))) return false;
        if (hasCommunity != other.hasCommunity || (hasCommunity && !community_.Equals(other.community_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("nickName", hasNickName, nickName_, writer);
        PrintField("lang", hasLang, lang_, writer);
        PrintField("community", hasCommunity, community_, writer);
      }
      public static AuthSuccess ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static AuthSuccess ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static AuthSuccess ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static AuthSuccess ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static AuthSuccess ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static AuthSuccess ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static AuthSuccess ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static AuthSuccess ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static AuthSuccess ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static AuthSuccess ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private AuthSuccess MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(AuthSuccess prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<AuthSuccess, Builder> {
        private bool resultIsReadOnly;
        private AuthSuccess result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(AuthSuccess cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        private AuthSuccess PrepareBuilder() {
          if (resultIsReadOnly) {
            AuthSuccess original = result;
            result = new AuthSuccess();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override AuthSuccess MessageBeingBuilt {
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
        
        public override AuthSuccess DefaultInstanceForType {
          get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.AuthSuccess.DefaultInstance; }
        }
        
        public override AuthSuccess BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is AuthSuccess) {
            return MergeFrom((AuthSuccess) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies each string other has set; unset ones in other leave this builder's values
        /// untouched.
        /// </summary>
        public override Builder MergeFrom(AuthSuccess other) {
          if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.AuthSuccess.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasNickName) {
            NickName = other.NickName;
          }
          if (other.HasLang) {
            Lang = other.Lang;
          }
          if (other.HasCommunity) {
            Community = other.Community;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Tags 10, 18 and 26 are the three string fields, each read in place with ReadString.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_authSuccessFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _authSuccessFieldTags[field_ordinal];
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
              result.hasNickName = input.ReadString(ref result.nickName_);
              break;
            }
            case 18: {
              result.hasLang = input.ReadString(ref result.lang_);
              break;
            }
            case 26: {
              result.hasCommunity = input.ReadString(ref result.community_);
              break;
            }
          }
          }
          
          
          return this;
        }
        
        
        public bool HasNickName {
          get { return result.hasNickName; }
        }
        public string NickName {
          get { return result.NickName; }
          set { SetNickName(value); }
        }
        /// <summary>
        /// Rejects null before making the private copy.
        /// </summary>
        public Builder SetNickName(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasNickName = true;
          result.nickName_ = value;
          return this;
        }
        public Builder ClearNickName() {
          PrepareBuilder();
          result.hasNickName = false;
          result.nickName_ = "";
          return this;
        }
        
        public bool HasLang {
          get { return result.hasLang; }
        }
        public string Lang {
          get { return result.Lang; }
          set { SetLang(value); }
        }
        public Builder SetLang(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasLang = true;
          result.lang_ = value;
          return this;
        }
        public Builder ClearLang() {
          PrepareBuilder();
          result.hasLang = false;
          result.lang_ = "";
          return this;
        }
        
        public bool HasCommunity {
          get { return result.hasCommunity; }
        }
        public string Community {
          get { return result.Community; }
          set { SetCommunity(value); }
        }
        public Builder SetCommunity(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasCommunity = true;
          result.community_ = value;
          return this;
        }
        /// <summary>
        /// Clears community and its flag, which makes IsInitialized false again.
        /// </summary>
        public Builder ClearCommunity() {
          PrepareBuilder();
          result.hasCommunity = false;
          result.community_ = "";
          return this;
        }
      }
      static AuthSuccess() {
        object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
      }
    }
    
    /// <summary>
    /// Three optional enum fields in fields 1 to 3. Every field has a default, so IsInitialized
    /// always returns true, and an unset field still reads as that default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ClientSpecs : pb::GeneratedMessageLite<ClientSpecs, ClientSpecs.Builder> {
      private ClientSpecs() {}
      private static readonly ClientSpecs defaultInstance = new ClientSpecs().MakeReadOnly();
      /// <summary>
      /// Sorted names with parallel tags, all varints because enums encode as varints: clientType
      /// (1&lt;&lt;3)|0 = 8, device (3&lt;&lt;3)|0 = 24, os (2&lt;&lt;3)|0 = 16.
      /// </summary>
      private static readonly string[] _clientSpecsFieldNames = new string[] { "clientType", "device", "os" };
      private static readonly uint[] _clientSpecsFieldTags = new uint[] { 8, 24, 16 };
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        /// <summary>
        /// The numeric values are what WriteEnum sends and what ReadEnum maps back, so each member
        /// must keep its number for both sides to agree.
        /// </summary>
        public enum ClientType {
          STANDALONE = 0,
          WEB = 1,
        }
        
        public enum OS {
          ANDROID = 0,
          WINDOWS = 1,
          MACOS = 2,
          IOS = 3,
          LINUX = 4,
          WINDOWSPHONE = 5,
        }
        
        public enum Device {
          MOBILE = 0,
          TABLET = 1,
          PC = 2,
        }
        
      }
      #endregion
      
      private bool hasClientType;
      /// <summary>
      /// No initializer, so it starts at the enum's zero member, STANDALONE.
      /// </summary>
      private global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.ClientType clientType_ ;
      
      public const int ClientTypeFieldNumber = 1;
      
      public const int OsFieldNumber = 2;
      private bool hasOs;
      /// <summary>
      /// Starts at WINDOWS rather than the enum's zero member; an unset Os reads WINDOWS.
      /// </summary>
      private global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS os_ = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS.WINDOWS;
      
      public const int DeviceFieldNumber = 3;
      private bool hasDevice;
      /// <summary>
      /// Starts at PC rather than the zero member; an unset Device reads PC.
      /// </summary>
      private global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device device_ = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device.PC;
      
      public static ClientSpecs DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ClientSpecs DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ClientSpecs ThisMessage {
        get { return this; }
      }
      
      /// <summary>
      /// Returns null instead of an identifier constant; every other message type in this file
      /// returns its own _messageId.
      /// </summary>
      public override string MessageId {
        get { return null; }
      }
      
      public bool HasClientType {
        get { return hasClientType; }
      }
      public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.ClientType ClientType {
        get { return clientType_; }
      }
      
      public bool HasOs {
        get { return hasOs; }
      }
      public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS Os {
        get { return os_; }
      }
      
      public bool HasDevice {
        get { return hasDevice; }
      }
      public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device Device {
        get { return device_; }
      }
      
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// WriteEnum gets both the number and the enum value. Field order is clientType, os, device,
      /// with sorted name indexes 0, 2 and 1.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _clientSpecsFieldNames;
        if (hasClientType) {
          output.WriteEnum(1, field_names[0], (int) ClientType, ClientType);
        }
        if (hasOs) {
          output.WriteEnum(2, field_names[2], (int) Os, Os);
        }
        if (hasDevice) {
          output.WriteEnum(3, field_names[1], (int) Device, Device);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Each set field costs a tag byte plus a one-byte varint for values 0 to 5, so all three set
      /// gives 6 bytes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasClientType) {
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ClientType);
          }
          if (hasOs) {
            size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Os);
          }
          if (hasDevice) {
            size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Device);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasClientType) hash ^= clientType_.GetHashCode();
        if (hasOs) hash ^= os_.GetHashCode();
        if (hasDevice) hash ^= device_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// An unset Os and an Os explicitly set to WINDOWS read the same but are not equal, because
      /// their has-flags differ.
      /// </summary>
      public override bool Equals(object obj) {
        ClientSpecs other = obj as ClientSpecs;
        if (other == null) return false;
        if (hasClientType != other.hasClientType || (hasClientType && !clientType_.Equals(other.clientType_))) return false;
        if (hasOs != other.hasOs || (hasOs && !os_.Equals(other.os_))) return false;
        if (hasDevice != other.hasDevice || (hasDevice && !device_.Equals(other.device_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("clientType", hasClientType, clientType_, writer);
        PrintField("os", hasOs, os_, writer);
        PrintField("device", hasDevice, device_, writer);
      }
      public static ClientSpecs ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ClientSpecs ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ClientSpecs ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ClientSpecs ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ClientSpecs ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ClientSpecs ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ClientSpecs ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ClientSpecs ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ClientSpecs ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ClientSpecs ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private ClientSpecs MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ClientSpecs prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<ClientSpecs, Builder> {
        private bool resultIsReadOnly;
        private ClientSpecs result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ClientSpecs cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        private ClientSpecs PrepareBuilder() {
          if (resultIsReadOnly) {
            ClientSpecs original = result;
            result = new ClientSpecs();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ClientSpecs MessageBeingBuilt {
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
        
        public override ClientSpecs DefaultInstanceForType {
          get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.DefaultInstance; }
        }
        
        public override ClientSpecs BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ClientSpecs) {
            return MergeFrom((ClientSpecs) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies each enum field that other has set; merging the default instance returns without
        /// copying.
        /// </summary>
        public override Builder MergeFrom(ClientSpecs other) {
          if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasClientType) {
            ClientType = other.ClientType;
          }
          if (other.HasOs) {
            Os = other.Os;
          }
          if (other.HasDevice) {
            Device = other.Device;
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
            int field_ordinal = global::System.Array.BinarySearch(_clientSpecsFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _clientSpecsFieldTags[field_ordinal];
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
            // ReadEnum checks the number against the ClientType mapping; only a recognised number
            // sets the field and its has-flag. When it reports false, field and flag keep their
            // earlier state, so in a fresh message an unrecognised number reads as not sent.
            case 8: {
              pb::IEnumLite unknownClientTypeValue = null;
              object unknown;
              pb::EnumLiteMap<global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.ClientType> mappedValues = new pb::EnumLiteMap<global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.ClientType>();
              if (input.ReadEnum(ref unknownClientTypeValue, out unknown, mappedValues)) {
                result.clientType_ = (global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.ClientType) unknownClientTypeValue.Number;
                result.hasClientType = true;
              } else if(unknown is int) {
              }
              break;
            }
            // Same handling for OS: an unrecognised number leaves os_ at its current value
            // (WINDOWS if never set) and hasOs unchanged.
            case 16: {
              pb::IEnumLite unknownOsValue = null;
              object unknown;
              pb::EnumLiteMap<global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS> mappedValues = new pb::EnumLiteMap<global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS>();
              if (input.ReadEnum(ref unknownOsValue, out unknown, mappedValues)) {
                result.os_ = (global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS) unknownOsValue.Number;
                result.hasOs = true;
              } else if(unknown is int) {
              }
              break;
            }
            // Same handling for Device: an unrecognised number leaves device_ and hasDevice as
            // they were.
            case 24: {
              pb::IEnumLite unknownDeviceValue = null;
              object unknown;
              pb::EnumLiteMap<global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device> mappedValues = new pb::EnumLiteMap<global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device>();
              if (input.ReadEnum(ref unknownDeviceValue, out unknown, mappedValues)) {
                result.device_ = (global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device) unknownDeviceValue.Number;
                result.hasDevice = true;
              } else if(unknown is int) {
              }
              break;
            }
          }
          }
          
          
          return this;
        }
        
        
        public bool HasClientType {
          get { return result.hasClientType; }
        }
        public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.ClientType ClientType {
          get { return result.ClientType; }
          set { SetClientType(value); }
        }
        /// <summary>
        /// Enum values are not range-checked, so a value cast from any int is stored and written as
        /// is.
        /// </summary>
        public Builder SetClientType(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.ClientType value) {
          PrepareBuilder();
          result.hasClientType = true;
          result.clientType_ = value;
          return this;
        }
        /// <summary>
        /// Resets to STANDALONE, the field's starting value, and clears the flag.
        /// </summary>
        public Builder ClearClientType() {
          PrepareBuilder();
          result.hasClientType = false;
          result.clientType_ = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.ClientType.STANDALONE;
          return this;
        }
        
        public bool HasOs {
          get { return result.hasOs; }
        }
        public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS Os {
          get { return result.Os; }
          set { SetOs(value); }
        }
        public Builder SetOs(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS value) {
          PrepareBuilder();
          result.hasOs = true;
          result.os_ = value;
          return this;
        }
        /// <summary>
        /// Resets to WINDOWS to match the initializer, not to the enum's zero member ANDROID.
        /// </summary>
        public Builder ClearOs() {
          PrepareBuilder();
          result.hasOs = false;
          result.os_ = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS.WINDOWS;
          return this;
        }
        
        public bool HasDevice {
          get { return result.hasDevice; }
        }
        public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device Device {
          get { return result.Device; }
          set { SetDevice(value); }
        }
        public Builder SetDevice(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device value) {
          PrepareBuilder();
          result.hasDevice = true;
          result.device_ = value;
          return this;
        }
        /// <summary>
        /// Resets to PC to match the initializer, not to the zero member MOBILE.
        /// </summary>
        public Builder ClearDevice() {
          PrepareBuilder();
          result.hasDevice = false;
          result.device_ = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device.PC;
          return this;
        }
      }
      /// <summary>
      /// Reading the outer Descriptor runs the outer class's static constructor before this type is
      /// used.
      /// </summary>
      static ClientSpecs() {
        object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
      }
    }
    #endregion
    
  }
}

#endregion Designer generated code
