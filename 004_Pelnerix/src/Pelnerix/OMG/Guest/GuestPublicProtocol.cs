/*
 * Defines three protocol buffer messages nested in GuestPublicProtocol: an empty
 * ValidateGuestInitCmd, a ValidateGuestEncryptionEvent with a flag, certificate bytes and a salt,
 * and a ValidateGuestCmd with language, login, nickname, password, email and an encrypted flag. No
 * message has public setters, so values are set through its nested Builder. Each Builder shares
 * its current message until the first write, then copies it into a private instance. Parsing runs
 * through Builder.MergeFrom, which maps wire tags to fields. Tags can also come from field names
 * looked up in a sorted table. Serialization writes only the fields marked present, in
 * field-number order, and caches the computed size on the message. Each message's static
 * constructor reads Descriptor so that the outer class's static constructor runs first.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;

namespace Pelnerix.OMG.Guest {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class GuestPublicProtocol {
    #region Static variables
    /// <summary>
    /// Descriptor is only ever null here. Its one use in this code is to be read by each message's
    /// static constructor, which forces GuestPublicProtocol's own static initialization to happen
    /// first.
    /// </summary>
    internal static readonly object Descriptor;
    /// <summary>
    /// An explicit static constructor makes the runtime initialize this class exactly on first
    /// member access, such as the Descriptor reads in the message static constructors, rather than
    /// at an earlier point of its choosing.
    /// </summary>
    static GuestPublicProtocol() {
      Descriptor = null;
    }
    
    #endregion
    /// <summary>
    /// Leaves the registry untouched, since none of the messages declared here define extensions.
    /// </summary>
    public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
    }
    #region Messages
        /* Line 274, CSharpGenerator.cs */
    /// <summary>
    /// *
    ///  * @class ValidateGuestInitCmd
    ///  * @brief b0ed97c3
    ///  *
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ValidateGuestInitCmd : global::Google.ProtocolBuffers.GeneratedMessageLite<ValidateGuestInitCmd, ValidateGuestInitCmd.Builder> {
      /// <summary>
      /// The shared empty instance is built once. MakeReadOnly returns the same object, so
      /// DefaultInstance is this exact reference, which Builder.MergeFrom compares against to skip
      /// merging.
      /// </summary>
      private static readonly ValidateGuestInitCmd defaultInstance = new ValidateGuestInitCmd().MakeReadOnly();
      /// <summary>
      /// With no fields the name table is empty, so every named field in the input fails the binary
      /// search and goes to ParseUnknownField.
      /// </summary>
      private static readonly string[] _validateGuestInitCmdFieldNames = new string[] {  };
      private static readonly uint[] _validateGuestInitCmdFieldTags = new uint[] {  };
      /// <summary>
      /// Constant identifier returned by MessageId. Being const, it is identical for every instance
      /// of this message.
      /// </summary>
      public const string _messageId = "2ab45bf4-7b7b-4230-bcec-604267ca9961";
      
      /// <summary>
      /// -1 marks the size as not yet computed. Real sizes are zero or more, so the sentinel cannot
      /// be mistaken for a cached value.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      /// <summary>
      /// Private, so instances come only from the default instance or from a Builder.
      /// </summary>
      private ValidateGuestInitCmd() { }
      /// <summary>
      /// The comparison result is discarded. The read of GuestPublicProtocol.Descriptor exists only
      /// to run the outer class's static constructor before this type is used.
      /// </summary>
      static ValidateGuestInitCmd() {
        object.ReferenceEquals(GuestPublicProtocol.Descriptor, null);
      }

      public static ValidateGuestInitCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override ValidateGuestInitCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override ValidateGuestInitCmd ThisMessage {
        get { return this; }
      }
      
        /* Line 322, CSharpGenerator.cs */
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// There are no fields, so nothing can be missing and every instance counts as complete.
      /// </summary>
      public override bool IsInitialized {
        get {return true;}
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
      }
      
      /// <summary>
      /// After the first call the cache holds 0, because an empty message contributes no bytes on
      /// the wire.
      /// </summary>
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
      /// No field values are mixed in, so all instances hash alike, which agrees with Equals
      /// treating all instances as equal.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Any two instances of this type are equal. Null or an object of another type gives false
      /// through the failed `as` cast.
      /// </summary>
      public override bool Equals(object obj) {
        ValidateGuestInitCmd other = obj as ValidateGuestInitCmd;
        if (other == null) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      #region MessageDataAccessors
        #region MessageParsingMethods
      /// <summary>
      /// Every ParseFrom overload creates a fresh builder, merges the input into it and finishes
      /// with the base class BuildParsed. The overloads taking a registry pass it on to MergeFrom
      /// for unknown-field handling.
      /// </summary>
      public static ValidateGuestInitCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ValidateGuestInitCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ValidateGuestInitCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ValidateGuestInitCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ValidateGuestInitCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ValidateGuestInitCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited forms expect a length prefix before the message bytes, so several messages
      /// can sit back to back in one stream.
      /// </summary>
      public static ValidateGuestInitCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static ValidateGuestInitCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static ValidateGuestInitCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ValidateGuestInitCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
        #endregion
      /// <summary>
      /// Returns the same object, with no copy and no freeze. Read-only state is tracked only by
      /// the builder's resultIsReadOnly flag.
      /// </summary>
      private ValidateGuestInitCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// ToBuilder lets the new builder share this instance until its first write, when
      /// PrepareBuilder copies it.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ValidateGuestInitCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<ValidateGuestInitCmd, Builder> {
        /// <summary>
        /// True while result may be shared: the default instance, a prototype, or a message already
        /// returned by BuildPartial. Every write path calls PrepareBuilder first, which swaps in a
        /// private copy.
        /// </summary>
        private bool resultIsReadOnly;
        private ValidateGuestInitCmd result;
        
        /// <summary>
        /// Starts on the shared default instance, so a builder that is never written to allocates
        /// no message.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// The prototype is not copied here. Copying waits until the first write.
        /// </summary>
        internal Builder(ValidateGuestInitCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Copy-on-write step. The flag is cleared before MergeFrom(original) because MergeFrom
        /// calls PrepareBuilder itself; with the flag still set, that call would re-enter this
        /// branch without end. Merging from the default instance returns at once, so a fresh
        /// builder simply gets an empty message.
        /// </summary>
        private ValidateGuestInitCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            ValidateGuestInitCmd original = result;
            result = new ValidateGuestInitCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ValidateGuestInitCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Points back at the shared default instead of clearing fields, so an object handed out
        /// earlier by BuildPartial is never modified.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared result can safely be shared again. A private one is merged into a new builder,
        /// so the two builders never write to the same object.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override ValidateGuestInitCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Guest.GuestPublicProtocol.ValidateGuestInitCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks result shared before returning it, so the next write on this builder copies first
        /// and the returned message stays unchanged. Repeated calls with no write in between return
        /// the same instance.
        /// </summary>
        public override ValidateGuestInitCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Only a message of this exact type is merged field by field. Any other message goes to
        /// the base class handling.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ValidateGuestInitCmd) {
            return MergeFrom((ValidateGuestInitCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// The reference check against the default instance skips work. Otherwise PrepareBuilder
        /// still makes result private, even though there are no fields to copy.
        /// </summary>
        public override Builder MergeFrom(ValidateGuestInitCmd other) {
          if (other == global::Pelnerix.OMG.Guest.GuestPublicProtocol.ValidateGuestInitCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until ReadTag reports the end of input. A tag of 0 with a field name means
        /// the input names its fields: the name is binary searched, using ordinal comparison, in
        /// the sorted name table and mapped to its tag, and unknown names are skipped. A 0 tag
        /// still left after that is rejected. An end-group tag ends this message inside an
        /// enclosing group. Here no tag is a known field, so every other tag is passed to
        /// ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          #pragma warning disable 0612
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_validateGuestInitCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _validateGuestInitCmdFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // C# matches cases by value, so placing default before the field cases does not change
            // which branch a tag takes.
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
          #pragma warning restore 0612
          
          return this;
        }
      }
      #endregion
      
        /* Line 382, CSharpGenerator.cs */
      // @@protoc_insertion_point(class_scope:Pelnerix.OMG.Guest.ValidateGuestInitCmd)
    }
    
        /* Line 274, CSharpGenerator.cs */
    /// <summary>
    /// *
    ///  * @class ValidateGuestEncryptionEvent
    ///  * @brief a08440db
    ///  *
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ValidateGuestEncryptionEvent : global::Google.ProtocolBuffers.GeneratedMessageLite<ValidateGuestEncryptionEvent, ValidateGuestEncryptionEvent.Builder> {
      /// <summary>
      /// Shared empty instance with all three presence flags false. It therefore fails
      /// IsInitialized, and every new builder starts from it.
      /// </summary>
      private static readonly ValidateGuestEncryptionEvent defaultInstance = new ValidateGuestEncryptionEvent().MakeReadOnly();
      /// <summary>
      /// Names are in ordinal sorted order, not field-number order, because MergeFrom binary
      /// searches this array. Each name's index also selects its tag from the parallel array below
      /// and its name string in WriteTo.
      /// </summary>
      private static readonly string[] _validateGuestEncryptionEventFieldNames = new string[] { "cert", "required", "salt" };
      /// <summary>
      /// Each tag is the field number shifted left by 3, ORed with the wire type. Required (1,
      /// varint) gives 8; cert (2, length-delimited) gives 2*8+2 = 18; salt (3, 64-bit) gives 3*8+1
      /// = 25. They are listed in the sorted-name order: cert, required, salt.
      /// </summary>
      private static readonly uint[] _validateGuestEncryptionEventFieldTags = new uint[] { 18, 8, 25 };
      public const string _messageId = "195d58df-d0ce-414f-999a-d0e30ae093ce";
      
      /// <summary>
      /// These field numbers feed the tag arithmetic and the WriteTo and SerializedSize calls
      /// below.
      /// </summary>
      public const int RequiredFieldNumber = 1;
      /// <summary>
      /// Each has flag records presence apart from the value, so an explicitly set false or 0 can
      /// be told apart from a field that was never set.
      /// </summary>
      private bool hasRequired;
      private bool required_;
      public const int CertFieldNumber = 2;
      private bool hasCert;
      /// <summary>
      /// Starts as the empty byte string rather than null, so Cert never returns null.
      /// </summary>
      private pb::ByteString cert_ = pb::ByteString.Empty;
      public const int SaltFieldNumber = 3;
      private bool hasSalt;
      /// <summary>
      /// Signed 64-bit value, encoded on the wire as a fixed eight-byte field whatever its
      /// magnitude.
      /// </summary>
      private long salt_;
      
      private int memoizedSerializedSize = -1;
      
      private ValidateGuestEncryptionEvent() { }
      static ValidateGuestEncryptionEvent() {
        object.ReferenceEquals(GuestPublicProtocol.Descriptor, null);
      }

      public static ValidateGuestEncryptionEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override ValidateGuestEncryptionEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override ValidateGuestEncryptionEvent ThisMessage {
        get { return this; }
      }
      
        /* Line 322, CSharpGenerator.cs */
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// Required returns false both when unset and when set to false, so HasRequired is the only
      /// way to tell the two apart.
      /// </summary>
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
      /// All three fields must be present, whatever their values. For example, Required set to
      /// false together with Cert and Salt still counts as complete.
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
      /// Writes only present fields, in field-number order 1, 2, 3. The index into field_names is
      /// the name's sorted position (required 1, cert 0, salt 2), not the field number.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _validateGuestEncryptionEventFieldNames;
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
      
      /// <summary>
      /// Computed once, then cached. Example: Required set, a 10-byte Cert and Salt set give 2 (tag
      /// plus one bool byte) + 12 (tag, length byte, 10 data bytes) + 9 (tag plus eight bytes) =
      /// 23.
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
      /// Starts from the type's hash and XORs in only the present fields, so two messages that
      /// Equals treats as equal hash alike.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasRequired) hash ^= required_.GetHashCode();
        if (hasCert) hash ^= cert_.GetHashCode();
        if (hasSalt) hash ^= salt_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Presence must match field by field, and values are compared only where a field is present.
      /// A message with Salt set to 0 is therefore unequal to one with Salt unset.
      /// </summary>
      public override bool Equals(object obj) {
        ValidateGuestEncryptionEvent other = obj as ValidateGuestEncryptionEvent;
        if (other == null) return false;
        if (hasRequired != other.hasRequired || (hasRequired && !required_.Equals(other.required_))) return false;
        if (hasCert != other.hasCert || (hasCert && !cert_.Equals(other.cert_))) return false;
        if (hasSalt != other.hasSalt || (hasSalt && !salt_.Equals(other.salt_))) return false;
        return true;
      }
      
      /// <summary>
      /// Fields are printed in field-number order, with each presence flag passed along with its
      /// name and value.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("required", hasRequired, required_, writer);
        PrintField("cert", hasCert, cert_, writer);
        PrintField("salt", hasSalt, salt_, writer);
      }
      #region MessageDataAccessors
          /* Line 435, CSharpGenerator.cs */
        #region MessageParsingMethods
      public static ValidateGuestEncryptionEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ValidateGuestEncryptionEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ValidateGuestEncryptionEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ValidateGuestEncryptionEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ValidateGuestEncryptionEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ValidateGuestEncryptionEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads a length prefix and then exactly that many bytes, so the stream is left positioned
      /// at the next message.
      /// </summary>
      public static ValidateGuestEncryptionEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static ValidateGuestEncryptionEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static ValidateGuestEncryptionEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ValidateGuestEncryptionEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
        #endregion
      /// <summary>
      /// Hands back this same instance; the builder's flag, not this method, prevents later writes
      /// to it.
      /// </summary>
      private ValidateGuestEncryptionEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// No copy happens here; the builder copies the message only if it is written to.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ValidateGuestEncryptionEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<ValidateGuestEncryptionEvent, Builder> {
        /// <summary>
        /// Shared-or-private marker for result; see PrepareBuilder for how writes consult it.
        /// </summary>
        private bool resultIsReadOnly;
        private ValidateGuestEncryptionEvent result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ValidateGuestEncryptionEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Example: with a prototype holding Required=true and Salt=7, the first write creates an
        /// empty message, clears the flag and merges. The copy then holds Required=true and Salt=7,
        /// while hasCert stays false.
        /// </summary>
        private ValidateGuestEncryptionEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            ValidateGuestEncryptionEvent original = result;
            result = new ValidateGuestEncryptionEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ValidateGuestEncryptionEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// The message this builder returned before stays intact, because only the reference is
        /// reset.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// The clone of a private result gets its own copy through MergeFrom, so edits on either
        /// builder do not show in the other.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override ValidateGuestEncryptionEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Guest.GuestPublicProtocol.ValidateGuestEncryptionEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// After this call the builder still works, but its next setter copies result rather than
        /// changing the message just returned.
        /// </summary>
        public override ValidateGuestEncryptionEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ValidateGuestEncryptionEvent) {
            return MergeFrom((ValidateGuestEncryptionEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Only fields present in other overwrite this builder. Example: if the builder has Salt=5
        /// and other has only Required=true, the result is Required=true with Salt still 5. The
        /// setters used here call PrepareBuilder again, which does nothing because result is
        /// already private.
        /// </summary>
        public override Builder MergeFrom(ValidateGuestEncryptionEvent other) {
          if (other == global::Pelnerix.OMG.Guest.GuestPublicProtocol.ValidateGuestEncryptionEvent.DefaultInstance) return this;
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
        /// PrepareBuilder runs first, so the case branches below may write straight into result's
        /// fields through ref. When a field appears more than once in the input, each read
        /// overwrites the last, so the final occurrence wins.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          #pragma warning disable 0612
            // Example: the name "salt" is found at index 2 and mapped to tag 25, then read exactly
            // like a binary-encoded salt field.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_validateGuestEncryptionEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _validateGuestEncryptionEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // Field number 0 is not valid in the wire format, so a 0 tag left after the name
              // lookup is treated as corrupt input.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag returns without reading further, leaving the rest of the input
                // to the enclosing parser.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 8: ReadBool fills required_ through the ref and its return value becomes the
              // presence flag.
              case 8: {
                result.hasRequired = input.ReadBool(ref result.required_);
                break;
              }
              // Tag 18: a length prefix followed by that many bytes, stored as the certificate.
              case 18: {
                result.hasCert = input.ReadBytes(ref result.cert_);
                break;
              }
              // Tag 25: reads exactly eight bytes as a signed 64-bit salt.
              case 25: {
                result.hasSalt = input.ReadSFixed64(ref result.salt_);
                break;
              }
            }
          }
          #pragma warning restore 0612
          
          return this;
        }
        #region MessageAccessors
            /* Line 479, CSharpGenerator.cs */
        public bool HasRequired {
          // Reads result directly, without PrepareBuilder, so querying a builder never triggers a
          // copy.
          get { return result.hasRequired; }
        }
        public bool Required {
          get { return result.Required; }
          set { SetRequired(value); }
        }
        /// <summary>
        /// Setting false still marks the field present, which satisfies IsInitialized.
        /// </summary>
        public Builder SetRequired(bool value) {
          PrepareBuilder();
          result.hasRequired = true;
          result.required_ = value;
          return this;
        }
        /// <summary>
        /// Restores both presence and value to their initial defaults, so the message again counts
        /// as incomplete.
        /// </summary>
        public Builder ClearRequired() {
          PrepareBuilder();
          result.hasRequired = false;
          result.required_ = false;
          return this;
        }
        
            /* Line 487, CSharpGenerator.cs */
        public bool HasCert {
          get { return result.hasCert; }
        }
        public pb::ByteString Cert {
          get { return result.Cert; }
          set { SetCert(value); }
        }
        public Builder SetCert(pb::ByteString value) {
          // The null check runs before PrepareBuilder, so a null argument throws without copying
          // or changing the builder.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasCert = true;
          result.cert_ = value;
          return this;
        }
        public Builder ClearCert() {
          PrepareBuilder();
          result.hasCert = false;
          // Restores the empty byte string so that Cert keeps never returning null after a clear.
          result.cert_ = pb::ByteString.Empty;
          return this;
        }
        
            /* Line 487, CSharpGenerator.cs */
        public bool HasSalt {
          get { return result.hasSalt; }
        }
        public long Salt {
          get { return result.Salt; }
          set { SetSalt(value); }
        }
        /// <summary>
        /// Any long is accepted, including negatives, and each is written as exactly eight bytes.
        /// </summary>
        public Builder SetSalt(long value) {
          PrepareBuilder();
          result.hasSalt = true;
          result.salt_ = value;
          return this;
        }
        /// <summary>
        /// Resets to 0 and marks the field absent; a later Equals sees this as different from an
        /// explicitly set 0.
        /// </summary>
        public Builder ClearSalt() {
          PrepareBuilder();
          result.hasSalt = false;
          result.salt_ = 0L;
          return this;
        }
        #endregion
      }
      #endregion
      
        /* Line 382, CSharpGenerator.cs */
      // @@protoc_insertion_point(class_scope:Pelnerix.OMG.Guest.ValidateGuestEncryptionEvent)
    }
    
        /* Line 274, CSharpGenerator.cs */
    /// <summary>
    /// *
    ///  * @class ValidateGuestCmd
    ///  * @brief 4d831c0b
    ///  *
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ValidateGuestCmd : global::Google.ProtocolBuffers.GeneratedMessageLite<ValidateGuestCmd, ValidateGuestCmd.Builder> {
      /// <summary>
      /// Empty shared instance; all six presence flags start false.
      /// </summary>
      private static readonly ValidateGuestCmd defaultInstance = new ValidateGuestCmd().MakeReadOnly();
      /// <summary>
      /// Ordinal sorted order (email, encrypted, lang, login, nickname, password) is required by
      /// the binary search in MergeFrom. A new field's name must be inserted in sorted position,
      /// with its tag at the same index in the next array.
      /// </summary>
      private static readonly string[] _validateGuestCmdFieldNames = new string[] { "email", "encrypted", "lang", "login", "nickname", "password" };
      /// <summary>
      /// Field numbers 1 to 5 are length-delimited (wire type 2), giving 10, 18, 26, 34 and 42;
      /// field 6 is a varint, giving 6*8 = 48. They are listed in sorted-name order.
      /// </summary>
      private static readonly uint[] _validateGuestCmdFieldTags = new uint[] { 42, 48, 10, 18, 26, 34 };
      public const string _messageId = "9181bd1b-9a62-42ac-af58-16efecfcda14";
      
      public const int LangFieldNumber = 1;
      private bool hasLang;
      /// <summary>
      /// String fields start as "" rather than null, so their getters never return null.
      /// </summary>
      private string lang_ = "";
      public const int LoginFieldNumber = 2;
      private bool hasLogin;
      /// <summary>
      /// Login and Password are held as raw bytes and written as given. Lang, Nickname and Email
      /// are strings and are encoded when written.
      /// </summary>
      private pb::ByteString login_ = pb::ByteString.Empty;
      public const int NicknameFieldNumber = 3;
      private bool hasNickname;
      private string nickname_ = "";
      public const int PasswordFieldNumber = 4;
      private bool hasPassword;
      private pb::ByteString password_ = pb::ByteString.Empty;
      public const int EmailFieldNumber = 5;
      private bool hasEmail;
      private string email_ = "";
      public const int EncryptedFieldNumber = 6;
      private bool hasEncrypted;
      private bool encrypted_;
      
      private int memoizedSerializedSize = -1;
      
      private ValidateGuestCmd() { }
      static ValidateGuestCmd() {
        object.ReferenceEquals(GuestPublicProtocol.Descriptor, null);
      }

      public static ValidateGuestCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override ValidateGuestCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override ValidateGuestCmd ThisMessage {
        get { return this; }
      }
      
        /* Line 322, CSharpGenerator.cs */
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasLang {
        get { return hasLang; }
      }
      public string Lang {
        get { return lang_; }
      }
      
      public bool HasLogin {
        get { return hasLogin; }
      }
      public pb::ByteString Login {
        get { return login_; }
      }
      
      public bool HasNickname {
        get { return hasNickname; }
      }
      public string Nickname {
        get { return nickname_; }
      }
      
      public bool HasPassword {
        get { return hasPassword; }
      }
      public pb::ByteString Password {
        get { return password_; }
      }
      
      public bool HasEmail {
        get { return hasEmail; }
      }
      public string Email {
        get { return email_; }
      }
      
      public bool HasEncrypted {
        get { return hasEncrypted; }
      }
      public bool Encrypted {
        get { return encrypted_; }
      }
      
      /// <summary>
      /// Every one of the six fields must be present for the message to be complete. A set
      /// Encrypted=false still counts.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasLang) return false;
          if (!hasLogin) return false;
          if (!hasNickname) return false;
          if (!hasPassword) return false;
          if (!hasEmail) return false;
          if (!hasEncrypted) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes fields 1 to 6 in number order. The field_names indices follow sorted positions:
      /// lang 2, login 3, nickname 4, password 5, email 0, encrypted 1.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _validateGuestCmdFieldNames;
        if (hasLang) {
          output.WriteString(1, field_names[2], Lang);
        }
        if (hasLogin) {
          output.WriteBytes(2, field_names[3], Login);
        }
        if (hasNickname) {
          output.WriteString(3, field_names[4], Nickname);
        }
        if (hasPassword) {
          output.WriteBytes(4, field_names[5], Password);
        }
        if (hasEmail) {
          output.WriteString(5, field_names[0], Email);
        }
        if (hasEncrypted) {
          output.WriteBool(6, field_names[1], Encrypted);
        }
      }
      
      /// <summary>
      /// String sizes use the encoded byte length. Example: Lang "en" costs 1 tag byte + 1 length
      /// byte + 2 bytes = 4, and Encrypted costs 2.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasLang) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Lang);
          }
          if (hasLogin) {
            size += pb::CodedOutputStream.ComputeBytesSize(2, Login);
          }
          if (hasNickname) {
            size += pb::CodedOutputStream.ComputeStringSize(3, Nickname);
          }
          if (hasPassword) {
            size += pb::CodedOutputStream.ComputeBytesSize(4, Password);
          }
          if (hasEmail) {
            size += pb::CodedOutputStream.ComputeStringSize(5, Email);
          }
          if (hasEncrypted) {
            size += pb::CodedOutputStream.ComputeBoolSize(6, Encrypted);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// XORs in each present field over the type's hash. An unset string therefore contributes
      /// nothing, unlike a set empty string, whose hash still goes in.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasLang) hash ^= lang_.GetHashCode();
        if (hasLogin) hash ^= login_.GetHashCode();
        if (hasNickname) hash ^= nickname_.GetHashCode();
        if (hasPassword) hash ^= password_.GetHashCode();
        if (hasEmail) hash ^= email_.GetHashCode();
        if (hasEncrypted) hash ^= encrypted_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// String values are compared with string.Equals, which is ordinal and case-sensitive, so
      /// Lang "EN" and "en" differ.
      /// </summary>
      public override bool Equals(object obj) {
        ValidateGuestCmd other = obj as ValidateGuestCmd;
        if (other == null) return false;
        if (hasLang != other.hasLang || (hasLang && !lang_.Equals(other.lang_))) return false;
        if (hasLogin != other.hasLogin || (hasLogin && !login_.Equals(other.login_))) return false;
        if (hasNickname != other.hasNickname || (hasNickname && !nickname_.Equals(other.nickname_))) return false;
        if (hasPassword != other.hasPassword || (hasPassword && !password_.Equals(other.password_))) return false;
        if (hasEmail != other.hasEmail || (hasEmail && !email_.Equals(other.email_))) return false;
        if (hasEncrypted != other.hasEncrypted || (hasEncrypted && !encrypted_.Equals(other.encrypted_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("lang", hasLang, lang_, writer);
        PrintField("login", hasLogin, login_, writer);
        PrintField("nickname", hasNickname, nickname_, writer);
        PrintField("password", hasPassword, password_, writer);
        PrintField("email", hasEmail, email_, writer);
        PrintField("encrypted", hasEncrypted, encrypted_, writer);
      }
      #region MessageDataAccessors
          /* Line 435, CSharpGenerator.cs */
        #region MessageParsingMethods
      public static ValidateGuestCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ValidateGuestCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ValidateGuestCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ValidateGuestCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ValidateGuestCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ValidateGuestCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static ValidateGuestCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        // Each call reads one length-prefixed message, so the stream can carry a sequence of these
        // commands.
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static ValidateGuestCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static ValidateGuestCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ValidateGuestCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
        #endregion
      /// <summary>
      /// No copy is made; later protection relies on the builder's resultIsReadOnly flag.
      /// </summary>
      private ValidateGuestCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ValidateGuestCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<ValidateGuestCmd, Builder> {
        /// <summary>
        /// Tells PrepareBuilder whether result must be copied before the next write.
        /// </summary>
        private bool resultIsReadOnly;
        private ValidateGuestCmd result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ValidateGuestCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Copies the shared message into a fresh one; clearing the flag first keeps the nested
        /// MergeFrom call from re-entering this branch.
        /// </summary>
        private ValidateGuestCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            ValidateGuestCmd original = result;
            result = new ValidateGuestCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ValidateGuestCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// Gives the clone its own message whenever this builder owns a private one, so edits to
        /// one do not affect the other.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override ValidateGuestCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Guest.GuestPublicProtocol.ValidateGuestCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes the current result by flag only; further setters on this builder work on a copy.
        /// </summary>
        public override ValidateGuestCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ValidateGuestCmd) {
            return MergeFrom((ValidateGuestCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies only the fields present in other, in field-number order, through the setters. For
        /// example, merging a message that has only Email set changes Email and leaves the other
        /// five as they were.
        /// </summary>
        public override Builder MergeFrom(ValidateGuestCmd other) {
          if (other == global::Pelnerix.OMG.Guest.GuestPublicProtocol.ValidateGuestCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasLang) {
            Lang = other.Lang;
          }
          if (other.HasLogin) {
            Login = other.Login;
          }
          if (other.HasNickname) {
            Nickname = other.Nickname;
          }
          if (other.HasPassword) {
            Password = other.Password;
          }
          if (other.HasEmail) {
            Email = other.Email;
          }
          if (other.HasEncrypted) {
            Encrypted = other.Encrypted;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same tag loop as the other messages. Each known tag writes into result's field by ref,
        /// and the read's return value becomes the presence flag; a field that appears twice keeps
        /// its last value.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          #pragma warning disable 0612
            // Example: the name "email" is found at index 0 and mapped to tag 42, then handled by
            // the case 42 branch.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_validateGuestCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _validateGuestCmdFieldTags[field_ordinal];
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
              // Tag 10: length-prefixed text read into Lang.
              case 10: {
                result.hasLang = input.ReadString(ref result.lang_);
                break;
              }
              // Tags 18 and 34 are read as raw byte strings, with no text decoding.
              case 18: {
                result.hasLogin = input.ReadBytes(ref result.login_);
                break;
              }
              case 26: {
                result.hasNickname = input.ReadString(ref result.nickname_);
                break;
              }
              case 34: {
                result.hasPassword = input.ReadBytes(ref result.password_);
                break;
              }
              case 42: {
                result.hasEmail = input.ReadString(ref result.email_);
                break;
              }
              // Tag 48 is the only varint field in this message.
              case 48: {
                result.hasEncrypted = input.ReadBool(ref result.encrypted_);
                break;
              }
            }
          }
          #pragma warning restore 0612
          
          return this;
        }
        #region MessageAccessors
            /* Line 479, CSharpGenerator.cs */
        public bool HasLang {
          // Reads presence straight from result, so no copy is made.
          get { return result.hasLang; }
        }
        public string Lang {
          get { return result.Lang; }
          set { SetLang(value); }
        }
        /// <summary>
        /// Throws on null before PrepareBuilder, so a failed call leaves the builder untouched. An
        /// empty string is accepted and marks the field present.
        /// </summary>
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
          // Resets to "" to match the field's initial value.
          result.lang_ = "";
          return this;
        }
        
            /* Line 487, CSharpGenerator.cs */
        public bool HasLogin {
          get { return result.hasLogin; }
        }
        public pb::ByteString Login {
          get { return result.Login; }
          set { SetLogin(value); }
        }
        /// <summary>
        /// An empty byte string is accepted and marks Login present; only null is rejected.
        /// </summary>
        public Builder SetLogin(pb::ByteString value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasLogin = true;
          result.login_ = value;
          return this;
        }
        public Builder ClearLogin() {
          PrepareBuilder();
          result.hasLogin = false;
          result.login_ = pb::ByteString.Empty;
          return this;
        }
        
            /* Line 479, CSharpGenerator.cs */
        public bool HasNickname {
          get { return result.hasNickname; }
        }
        public string Nickname {
          get { return result.Nickname; }
          set { SetNickname(value); }
        }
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
        
            /* Line 487, CSharpGenerator.cs */
        public bool HasPassword {
          get { return result.hasPassword; }
        }
        public pb::ByteString Password {
          get { return result.Password; }
          set { SetPassword(value); }
        }
        /// <summary>
        /// Same null check and copy-on-write order as SetLogin.
        /// </summary>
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
        
            /* Line 479, CSharpGenerator.cs */
        public bool HasEmail {
          get { return result.hasEmail; }
        }
        public string Email {
          get { return result.Email; }
          set { SetEmail(value); }
        }
        /// <summary>
        /// An empty Email is accepted; no format check is made here.
        /// </summary>
        public Builder SetEmail(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasEmail = true;
          result.email_ = value;
          return this;
        }
        public Builder ClearEmail() {
          PrepareBuilder();
          result.hasEmail = false;
          result.email_ = "";
          return this;
        }
        
            /* Line 487, CSharpGenerator.cs */
        public bool HasEncrypted {
          get { return result.hasEncrypted; }
        }
        public bool Encrypted {
          get { return result.Encrypted; }
          set { SetEncrypted(value); }
        }
        /// <summary>
        /// No null check is needed for a bool; the call only copies the message if required, then
        /// sets the value and presence.
        /// </summary>
        public Builder SetEncrypted(bool value) {
          PrepareBuilder();
          result.hasEncrypted = true;
          result.encrypted_ = value;
          return this;
        }
        /// <summary>
        /// Resets to false and marks the field absent, so IsInitialized fails until Encrypted is
        /// set again.
        /// </summary>
        public Builder ClearEncrypted() {
          PrepareBuilder();
          result.hasEncrypted = false;
          result.encrypted_ = false;
          return this;
        }
        #endregion
      }
      #endregion
      
        /* Line 382, CSharpGenerator.cs */
      // @@protoc_insertion_point(class_scope:Pelnerix.OMG.Guest.ValidateGuestCmd)
    }
    
    #endregion
    #region Services
        /* Line 567, CSharpGenerator.cs */
        #endregion
  }
  
}

#endregion Designer generated code
