/*
 * Defines the chat protocol's request and notification messages as immutable protocol-buffer lite
 * types, each paired with a nested Builder that is the only way to set its fields. Every message
 * keeps each optional field as a value plus a has-flag, and also has a shared empty
 * DefaultInstance, a fixed MessageId string and a memoized serialized size used by WriteTo.
 * Building goes CreateBuilder or ToBuilder, then setters or MergeFrom, then Build or BuildPartial.
 * Parsing goes from a static ParseFrom into the builder's MergeFrom(ICodedInputStream) loop and
 * then BuildParsed. A builder shares its current result until the first write, when PrepareBuilder
 * copies it into a fresh private instance, so later builder calls do not change a message that was
 * already handed out. Only SetEndpointOccupation nests another message; the others carry strings,
 * an enum, or nothing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace com.pelnerix.chat {

  public static partial class Protocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Connect : pb::GeneratedMessageLite<Connect, Connect.Builder> {
      /// <summary>
      /// The constructor is private, so a Connect comes only from the static default instance or
      /// from its Builder. Outside code therefore never holds a Connect whose fields it can change.
      /// </summary>
      private Connect() { }
      /// <summary>
      /// This one empty instance is shared by every fresh builder and returned by DefaultInstance.
      /// MergeFrom compares incoming messages against it so it can skip work when there is nothing
      /// to copy.
      /// </summary>
      private static readonly Connect defaultInstance = new Connect().MakeReadOnly();
      /// <summary>
      /// The name table is empty because Connect has no fields. Any field that text-style input
      /// names by string misses the binary search in MergeFrom and goes to ParseUnknownField.
      /// </summary>
      private static readonly string[] _connectFieldNames = new string[] {  };
      /// <summary>
      /// The tag table runs parallel to the name table, index for index. It is empty for the same
      /// reason, so no name can ever be translated into a tag here.
      /// </summary>
      private static readonly uint[] _connectFieldTags = new uint[] {  };
      /// <summary>
      /// A fixed identifier that MessageId returns for every Connect. All instances, including the
      /// default, report the same string, so it identifies the message type and not one particular
      /// message.
      /// </summary>
      public const string _messageId = "491732fb-6381-43a1-8fb6-1aeafb4c3fe9";
      static Connect() {
        // The comparison result is discarded; what matters is that reading Protocol.Descriptor
        // runs the outer class's static initialization before any Connect member is used.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public static Connect DefaultInstance {
        get { return defaultInstance; }
      }

      /// <summary>
      /// Instance-level access to the shared default. Base-class code that only has a message
      /// reference can use it to reach the empty prototype of the same type.
      /// </summary>
      public override Connect DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override Connect ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// There are no fields at all, so nothing can be missing. The result is constant, and a
      /// builder holding a Connect always reports itself initialized as well.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Connect encodes to zero bytes, so nothing is written. Reading SerializedSize only fills
      /// the size cache, and the field_names local is never used.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _connectFieldNames;
      }

      /// <summary>
      /// -1 marks the size as not yet computed. Any real size, including 0, is cached after the
      /// first call to SerializedSize.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          // An empty message has size 0. That value is cached like any other result, because only
          // -1 is treated as "not computed", so later calls return at the early check.
          size = 0;
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// The hash depends only on the runtime type. This matches Equals, which treats every Connect
      /// as equal to every other Connect.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }

      /// <summary>
      /// Any Connect equals any other Connect, since there are no fields to compare. A null
      /// argument or an object of another type fails the as-cast and yields false.
      /// </summary>
      public override bool Equals(object obj) {
        Connect other = obj as Connect;
        if (other == null) return false;
        return true;
      }

      /// <summary>
      /// The body is empty because there are no fields to print, so a Connect prints as nothing.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      /// <summary>
      /// Every ParseFrom and ParseDelimitedFrom overload takes the same path: a fresh builder, a
      /// merge from the given source, then BuildParsed to finish. Passing no registry means no
      /// extensions are recognized.
      /// </summary>
      public static Connect ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Connect ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Connect ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Connect ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Connect ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Connect ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited form first reads a varint length prefix and then exactly that many bytes.
      /// This lets several messages be read one after another from a single stream.
      /// </summary>
      public static Connect ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static Connect ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// This overload reads directly from an already-open coded stream. It ends wherever the merge
      /// loop stops: at the end of input, or at an end-group tag.
      /// </summary>
      public static Connect ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Connect ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance unchanged; nothing is frozen inside the message. Protection
      /// against later changes comes from the builder's resultIsReadOnly flag, which forces a copy
      /// before any write.
      /// </summary>
      private Connect MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance and writes nothing to it. The first change made
      /// through the builder copies the instance first, so this message stays as it is.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      /// <summary>
      /// Used by ToBuilder and callable directly. The prototype is not copied at this point;
      /// copying happens lazily in PrepareBuilder.
      /// </summary>
      public static Builder CreateBuilder(Connect prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<Connect, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// A new builder points at the shared default instance and flags it read-only. The first
        /// mutating call then allocates a private Connect instead of writing into the default.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Wraps an existing message without copying it. The read-only flag makes PrepareBuilder
        /// copy before the first write, so cloneFrom itself is never modified through this builder.
        /// </summary>
        internal Builder(Connect cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True whenever result may also be referenced outside this builder: the default instance,
        /// a cloned prototype, or a message returned by BuildPartial.
        /// </summary>
        private bool resultIsReadOnly;
        private Connect result;

        /// <summary>
        /// Copy-on-write step that every mutating path runs first. The flag is cleared before
        /// MergeFrom(original) is called, so the nested call to PrepareBuilder returns at once
        /// instead of recursing forever.
        /// </summary>
        private Connect PrepareBuilder() {
          if (resultIsReadOnly) {
            Connect original = result;
            result = new Connect();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        /// <summary>
        /// Delegates to the current result without calling PrepareBuilder, so asking whether the
        /// builder is initialized never triggers a copy.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        /// <summary>
        /// Goes through PrepareBuilder so that base-class code which writes into the message always
        /// receives this builder's private instance and never a shared one.
        /// </summary>
        protected override Connect MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Resets to the shared default without allocating. The read-only flag makes the next write
        /// allocate a fresh instance.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A shared result is simply passed along, and both builders will copy it before writing. A
        /// private result is merged into a new builder, so the two builders never share an instance
        /// they could both change.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override Connect DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.Connect.DefaultInstance; }
        }

        /// <summary>
        /// Hands out the current result and marks it read-only, so any later change through this
        /// builder copies it first and leaves the returned message as it was.
        /// </summary>
        public override Connect BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Dispatches on the runtime type: a Connect goes to the typed overload, and any other
        /// message type goes to the base-class merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Connect) {
            return MergeFrom((Connect) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Connect carries nothing to copy. Merging the shared default returns immediately, while
        /// any other Connect still makes the builder take a private instance through
        /// PrepareBuilder.
        /// </summary>
        public override Builder MergeFrom(Connect other) {
          if (other == global::com.pelnerix.chat.Protocol.Connect.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }

        /// <summary>
        /// Merges without extension support by passing the empty registry to the main parse loop.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Main parse loop. Each tag is resolved, handled or skipped in turn until the input ends
        /// or an end-group tag closes this message.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          // ReadTag returns false when the input is exhausted, which ends the loop normally, with
          // the builder holding whatever was read so far.
          while (input.ReadTag(out tag, out field_name)) {
            // A tag of 0 together with a field name means the input identified the field by name,
            // as text-based formats do, instead of by a numeric wire tag.
            if(tag == 0 && field_name != null) {
              // BinarySearch only works if the names array is sorted by ordinal comparison. A miss
              // returns a negative index, which takes the unknown-field branch below.
              int field_ordinal = global::System.Array.BinarySearch(_connectFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _connectFieldTags[field_ordinal];
              else {
                // A name this type does not know is handed to ParseUnknownField with tag still 0.
                // The loop then continues without reaching the switch, so it does not throw as an
                // invalid tag.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A numeric tag of 0 cannot be valid, because wire field numbers start at 1. The
                // input is rejected with an exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was nested as a group inside a parent, so
                // parsing of this message stops here and the parent's loop takes over.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // For Connect every nonzero tag ends up here, because no field has a case of its
                // own; the field's bytes are read past by ParseUnknownField.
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
    public sealed partial class Disconnect : pb::GeneratedMessageLite<Disconnect, Disconnect.Builder> {
      /// <summary>
      /// As with Connect, only the static default and the nested Builder can create instances, so
      /// no outside code gets a Disconnect it can mutate.
      /// </summary>
      private Disconnect() { }
      /// <summary>
      /// The shared empty Disconnect. New builders start from it, and MergeFrom uses it to
      /// recognize an input that has nothing to copy.
      /// </summary>
      private static readonly Disconnect defaultInstance = new Disconnect().MakeReadOnly();
      /// <summary>
      /// There are no fields, so a named field in the input can never be found here and always goes
      /// to ParseUnknownField.
      /// </summary>
      private static readonly string[] _disconnectFieldNames = new string[] {  };
      private static readonly uint[] _disconnectFieldTags = new uint[] {  };
      /// <summary>
      /// The type-wide identifier reported by MessageId. Its value is the same for every Disconnect
      /// instance.
      /// </summary>
      public const string _messageId = "04ba9adb-ed6a-464c-9824-337de8466e3d";
      static Disconnect() {
        // The Descriptor read runs the outer Protocol type's static setup before Disconnect is
        // used; the boolean result is thrown away.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public static Disconnect DefaultInstance {
        get { return defaultInstance; }
      }

      public override Disconnect DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override Disconnect ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// There are no required fields, so the message and its builder are always considered
      /// initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// A Disconnect encodes to zero bytes. The size is read only so that it gets cached, and
      /// nothing is written to output.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _disconnectFieldNames;
      }

      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Caches the size on first use, with -1 as the "not yet computed" marker. For Disconnect the
      /// stored value is always 0.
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
      /// Uses only the type's hash, which stays consistent with an Equals that considers all
      /// Disconnect instances equal.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }

      /// <summary>
      /// Returns true for any Disconnect and false for null or for any other type.
      /// </summary>
      public override bool Equals(object obj) {
        Disconnect other = obj as Disconnect;
        if (other == null) return false;
        return true;
      }

      /// <summary>
      /// Prints nothing, since the message has no fields.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      /// <summary>
      /// Like every parse entry point in this class, this one builds through a new builder, merges
      /// the bytes and finishes with BuildParsed.
      /// </summary>
      public static Disconnect ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Disconnect ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Disconnect ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static Disconnect ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Disconnect ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Disconnect ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix and then the message body, which allows one stream to hold a
      /// series of length-delimited messages.
      /// </summary>
      public static Disconnect ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static Disconnect ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static Disconnect ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static Disconnect ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the instance itself. Immutability relies on builders copying before they write,
      /// not on any state stored in the message.
      /// </summary>
      private Disconnect MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The returned builder shares this Disconnect and copies it only when a write happens.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Disconnect prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<Disconnect, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts from the shared default flagged read-only, so building never writes into
        /// DefaultInstance.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(Disconnect cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private Disconnect result;

        /// <summary>
        /// Copies the shared result into a new private Disconnect on the first write. The flag is
        /// cleared first so the merge inside does not re-enter the copy.
        /// </summary>
        private Disconnect PrepareBuilder() {
          if (resultIsReadOnly) {
            Disconnect original = result;
            result = new Disconnect();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override Disconnect MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Drops whatever the builder had and points it back at the shared default without
        /// allocating anything.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Shares the result when it is read-only; otherwise it merges into a fresh builder, so
        /// each builder ends up owning its own instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override Disconnect DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.Disconnect.DefaultInstance; }
        }

        /// <summary>
        /// Returns the result and flips it to read-only, so the message that was handed out is not
        /// changed by later calls on this builder.
        /// </summary>
        public override Disconnect BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Disconnect) {
            return MergeFrom((Disconnect) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// With no fields, merging only makes the builder take a private instance, unless the
        /// argument is the shared default, which returns at once.
        /// </summary>
        public override Builder MergeFrom(Disconnect other) {
          if (other == global::com.pelnerix.chat.Protocol.Disconnect.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// The parse loop for a message with no fields: tag 0 throws, an end-group tag returns, and
        /// every other tag is skipped as unknown.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          // The loop runs until ReadTag reports the end of the input.
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_disconnectFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _disconnectFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Field numbers start at 1, so a numeric tag of 0 is malformed input and raises an
                // exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends a Disconnect that was read as a nested group, returning
                // control to the parent parser.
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
    public sealed partial class SetUserOccupation : pb::GeneratedMessageLite<SetUserOccupation, SetUserOccupation.Builder> {
      /// <summary>
      /// As with the other messages, construction stays private: instances come from the default or
      /// from the Builder.
      /// </summary>
      private SetUserOccupation() { }
      private static readonly SetUserOccupation defaultInstance = new SetUserOccupation().MakeReadOnly();
      /// <summary>
      /// A single name, so the binary search in MergeFrom compares against just this entry. Its
      /// index, 0, also selects the name that WriteTo passes along.
      /// </summary>
      private static readonly string[] _setUserOccupationFieldNames = new string[] { "occupation" };
      /// <summary>
      /// The wire tag for field 1 with varint wire type 0, computed as (1 &lt;&lt; 3) | 0 = 8. It
      /// is the case value the parse loop matches for occupation.
      /// </summary>
      private static readonly uint[] _setUserOccupationFieldTags = new uint[] { 8 };
      /// <summary>
      /// The type-wide identifier returned by MessageId. It does not vary with the occupation
      /// value.
      /// </summary>
      public const string _messageId = "5bf8d19a-d7a6-4285-ad45-7d9a66aef85f";
      static SetUserOccupation() {
        // Reading the outer Descriptor triggers Protocol's static initialization before any
        // SetUserOccupation member is used.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public static SetUserOccupation DefaultInstance {
        get { return defaultInstance; }
      }

      public override SetUserOccupation DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override SetUserOccupation ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// The field number for occupation. It matches the 1 passed to WriteEnum and ComputeEnumSize
      /// and the 1 inside tag 8.
      /// </summary>
      public const int OccupationFieldNumber = 1;
      /// <summary>
      /// Records whether occupation was set. It lets an explicitly set ONLINE be told apart from an
      /// unset field that only reads as ONLINE.
      /// </summary>
      private bool hasOccupation;
      /// <summary>
      /// The default enum value. Occupation returns it whenever HasOccupation is false, and
      /// ClearOccupation restores it.
      /// </summary>
      private global::com.pelnerix.chat.Protocol.UserOccupation occupation_ = global::com.pelnerix.chat.Protocol.UserOccupation.ONLINE;
      public bool HasOccupation {
        get { return hasOccupation; }
      }
      /// <summary>
      /// The value is returned as stored; callers check HasOccupation to tell an explicit value
      /// from the default.
      /// </summary>
      public global::com.pelnerix.chat.Protocol.UserOccupation Occupation {
        get { return occupation_; }
      }

      /// <summary>
      /// The enum field is optional and not a message, so nothing can make this message
      /// uninitialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Writes the field only when its flag is set, so an unset occupation adds no bytes to the
      /// output.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _setUserOccupationFieldNames;
        if (hasOccupation) {
          // The enum is written as its integer number, with the field name passed along for
          // writers that label fields by name.
          output.WriteEnum(1, field_names[0], (int) Occupation, Occupation);
        }
      }

      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Computes the encoded size once and caches it. -1 means not yet computed, and an unset
      /// field contributes 0 bytes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasOccupation) {
            // The size is the tag byte plus the varint of the enum number. For a number from 0 to
            // 127 that totals 2 bytes, because field 1's tag fits in one byte.
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Occupation);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // The type hash is XORed with the enum's hash only when the field is set, so an unset
        // field and the default ONLINE value hash differently.
        if (hasOccupation) hash ^= occupation_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        SetUserOccupation other = obj as SetUserOccupation;
        if (other == null) return false;
        // The has-flags must match. Only when both sides have the field set are the enum values
        // compared, so an unset field equals only another unset field.
        if (hasOccupation != other.hasOccupation || (hasOccupation && !occupation_.Equals(other.occupation_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints the field under its name. PrintField is given the has-flag, so it can tell
        // whether the value was set.
        PrintField("occupation", hasOccupation, occupation_, writer);
      }

      /// <summary>
      /// Each parse overload creates a builder, merges the input into it and finishes with
      /// BuildParsed. The given registry, if any, is passed through to the merge.
      /// </summary>
      public static SetUserOccupation ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SetUserOccupation ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SetUserOccupation ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SetUserOccupation ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SetUserOccupation ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SetUserOccupation ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited variant expects a varint length before the message bytes, which allows a
      /// stream of several SetUserOccupation messages.
      /// </summary>
      public static SetUserOccupation ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static SetUserOccupation ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static SetUserOccupation ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SetUserOccupation ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns itself; builders keep their read-only flag so they never write into a message they
      /// have handed out.
      /// </summary>
      private SetUserOccupation MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// Starts a builder that shares this message until the first change, which then works on a
      /// private copy.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(SetUserOccupation prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<SetUserOccupation, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// The builder starts on the shared default and marks it read-only, so its first setter
        /// call allocates a private instance.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(SetUserOccupation cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private SetUserOccupation result;

        /// <summary>
        /// Copy-on-write for the occupation builder. The original's value is brought over through
        /// MergeFrom, which only copies occupation when HasOccupation is true.
        /// </summary>
        private SetUserOccupation PrepareBuilder() {
          if (resultIsReadOnly) {
            SetUserOccupation original = result;
            result = new SetUserOccupation();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override SetUserOccupation MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Returns the builder to the shared default. HasOccupation reads false and Occupation
        /// reads ONLINE until something is set again.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result can be shared by the clone. An unfinished private result is merged
        /// into a new builder so that the two never change the same instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override SetUserOccupation DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.SetUserOccupation.DefaultInstance; }
        }

        /// <summary>
        /// Hands out the current instance and marks it read-only, so that further setter calls copy
        /// it instead of changing the returned message.
        /// </summary>
        public override SetUserOccupation BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Routes a SetUserOccupation to the typed merge and any other message type to the
        /// base-class handling.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SetUserOccupation) {
            return MergeFrom((SetUserOccupation) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies occupation only when the other message has it set, so merging an unset field
        /// never overwrites a value already in the builder.
        /// </summary>
        public override Builder MergeFrom(SetUserOccupation other) {
          if (other == global::com.pelnerix.chat.Protocol.SetUserOccupation.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasOccupation) {
            // Goes through the Occupation setter and therefore through SetOccupation, which sets
            // the has-flag together with the value.
            Occupation = other.Occupation;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// The parse loop: numeric tag 8 or the name "occupation" fills the field, tag 0 throws, an
        /// end-group tag returns, and anything else is skipped.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // With one entry, only the exact ordinal string "occupation" matches. It is then
              // translated to tag 8 so it reaches the same case as binary input.
              int field_ordinal = global::System.Array.BinarySearch(_setUserOccupationFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _setUserOccupationFieldTags[field_ordinal];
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
              // Field 1 read as a varint enum. Later occurrences of the field overwrite earlier
              // ones, because each success assigns the value again.
              case 8: {
                object unknown;
                pb::IEnumLite enumValue = null;
                // The map tells ReadEnum which numbers are defined UserOccupation values, so it
                // can accept or refuse the number it reads.
                pb::EnumLiteMap<global::com.pelnerix.chat.Protocol.UserOccupation> enumMap = new pb::EnumLiteMap<global::com.pelnerix.chat.Protocol.UserOccupation>();
                // When ReadEnum returns false, neither the field nor its flag changes. The raw
                // value in unknown is not used afterwards and is dropped.
                if(input.ReadEnum(ref enumValue, out unknown, enumMap)) {
                  // Stores the enum through its numeric Number, writing straight into result;
                  // PrepareBuilder at the top of the method has already made result private.
                  result.occupation_ = (global::com.pelnerix.chat.Protocol.UserOccupation) enumValue.Number;
                  result.hasOccupation = true;
                }
                break;
              }
            }
          }

          return this;
        }

        /// <summary>
        /// Reads the flag on the current result without copying, so checking the field never
        /// allocates.
        /// </summary>
        public bool HasOccupation {
          get { return result.hasOccupation; }
        }
        public global::com.pelnerix.chat.Protocol.UserOccupation Occupation {
          get { return result.Occupation; }
          // Assigning the property is the same as calling SetOccupation, so it also marks the
          // field as present.
          set { SetOccupation(value); }
        }
        /// <summary>
        /// No null check is needed for an enum value. The builder is made private first, then the
        /// flag and the value are set together.
        /// </summary>
        public Builder SetOccupation(global::com.pelnerix.chat.Protocol.UserOccupation value) {
          PrepareBuilder();
          result.hasOccupation = true;
          result.occupation_ = value;
          return this;
        }
        /// <summary>
        /// Clearing resets both the flag and the value to ONLINE, which makes the message read
        /// exactly like a fresh one.
        /// </summary>
        public Builder ClearOccupation() {
          PrepareBuilder();
          result.hasOccupation = false;
          result.occupation_ = global::com.pelnerix.chat.Protocol.UserOccupation.ONLINE;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class SetEndpointOccupation : pb::GeneratedMessageLite<SetEndpointOccupation, SetEndpointOccupation.Builder> {
      /// <summary>
      /// The constructor stays private; the Builder is the only place a new SetEndpointOccupation
      /// is created.
      /// </summary>
      private SetEndpointOccupation() { }
      /// <summary>
      /// The shared empty instance. Its occupation_ is null, so Occupation on it yields
      /// EndpointOccupation.DefaultInstance.
      /// </summary>
      private static readonly SetEndpointOccupation defaultInstance = new SetEndpointOccupation().MakeReadOnly();
      /// <summary>
      /// One name. A match translates to tag 10 so that named input lands in the same case as
      /// binary field 1.
      /// </summary>
      private static readonly string[] _setEndpointOccupationFieldNames = new string[] { "occupation" };
      /// <summary>
      /// Field 1 with wire type 2 (length-delimited): (1 &lt;&lt; 3) | 2 = 10. A nested message
      /// arrives under this tag.
      /// </summary>
      private static readonly uint[] _setEndpointOccupationFieldTags = new uint[] { 10 };
      /// <summary>
      /// The type-wide identifier returned by MessageId, shared by every instance of this message
      /// type.
      /// </summary>
      public const string _messageId = "000a30a2-925c-47c5-948c-efb885afc74b";
      static SetEndpointOccupation() {
        // The discarded reference check exists only to make the outer Protocol type run its static
        // initialization first.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public static SetEndpointOccupation DefaultInstance {
        get { return defaultInstance; }
      }

      public override SetEndpointOccupation DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override SetEndpointOccupation ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// The field number used by WriteMessage and ComputeMessageSize, and the 1 that makes up tag
      /// 10.
      /// </summary>
      public const int OccupationFieldNumber = 1;
      /// <summary>
      /// Whenever this flag is true, occupation_ is non-null, because every path that sets it
      /// stores a non-null message: the setters reject null and parsing stores a built message.
      /// </summary>
      private bool hasOccupation;
      /// <summary>
      /// The field stays null until a value is set; the public getter hides this from readers.
      /// </summary>
      private global::com.pelnerix.chat.Protocol.EndpointOccupation occupation_;
      public bool HasOccupation {
        get { return hasOccupation; }
      }
      public global::com.pelnerix.chat.Protocol.EndpointOccupation Occupation {
        // An unset field reads as EndpointOccupation's empty default instead of null, so callers
        // can read nested properties without checking for null.
        get { return occupation_ ?? global::com.pelnerix.chat.Protocol.EndpointOccupation.DefaultInstance; }
      }

      /// <summary>
      /// Unlike the flat messages, this one is only initialized when its nested occupation, if
      /// present, is initialized too. An unset occupation is never checked.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (HasOccupation) {
            if (!Occupation.IsInitialized) return false;
          }
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _setEndpointOccupationFieldNames;
        if (hasOccupation) {
          // Writes the tag, the nested message's length and then its bytes. Nothing is written
          // when the flag is false.
          output.WriteMessage(1, field_names[0], Occupation);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasOccupation) {
            // The size includes the tag, the length prefix and the nested size. For example, a
            // nested occupation of 5 bytes adds 1 + 1 + 5 = 7.
            size += pb::CodedOutputStream.ComputeMessageSize(1, Occupation);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Dereferencing occupation_ directly is fine here because it is non-null whenever
        // hasOccupation is true.
        if (hasOccupation) hash ^= occupation_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        SetEndpointOccupation other = obj as SetEndpointOccupation;
        if (other == null) return false;
        // When both sides have the field, the nested messages are compared with their own Equals;
        // otherwise only the flags need to match.
        if (hasOccupation != other.hasOccupation || (hasOccupation && !occupation_.Equals(other.occupation_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Passes the raw field and flag to PrintField, which can use the flag to tell whether the
        // nested message was set.
        PrintField("occupation", hasOccupation, occupation_, writer);
      }

      /// <summary>
      /// Every ParseFrom path runs the builder's merge loop, where a field 1 occurrence is parsed
      /// through a nested EndpointOccupation builder.
      /// </summary>
      public static SetEndpointOccupation ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SetEndpointOccupation ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SetEndpointOccupation ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SetEndpointOccupation ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SetEndpointOccupation ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SetEndpointOccupation ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length first. This outer length is separate from the length that prefixes
      /// the nested occupation inside the body.
      /// </summary>
      public static SetEndpointOccupation ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static SetEndpointOccupation ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static SetEndpointOccupation ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SetEndpointOccupation ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the instance unchanged. The nested occupation reference is shared with whichever
      /// builder produced it.
      /// </summary>
      private SetEndpointOccupation MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The builder shares this message, including its nested occupation, until the first change
      /// makes a private copy.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(SetEndpointOccupation prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<SetEndpointOccupation, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts on the shared default; the first setter or merge then allocates a private
        /// instance.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(SetEndpointOccupation cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private SetEndpointOccupation result;

        /// <summary>
        /// Copy-on-write. MergeFrom(original) brings the old occupation over through
        /// MergeOccupation, which puts it straight into the new instance because the fresh copy has
        /// no occupation yet.
        /// </summary>
        private SetEndpointOccupation PrepareBuilder() {
          if (resultIsReadOnly) {
            SetEndpointOccupation original = result;
            result = new SetEndpointOccupation();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override SetEndpointOccupation MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Points back at the shared default, so HasOccupation becomes false and Occupation reads
        /// the nested default.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result is shared; a private one is merged into a new builder so that the two
        /// builders stay independent.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override SetEndpointOccupation DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.SetEndpointOccupation.DefaultInstance; }
        }

        /// <summary>
        /// Freezes the current result as far as this builder is concerned: later changes copy
        /// first, so the returned message keeps its occupation.
        /// </summary>
        public override SetEndpointOccupation BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Sends a SetEndpointOccupation to the typed merge and anything else to the base
        /// implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SetEndpointOccupation) {
            return MergeFrom((SetEndpointOccupation) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// The nested field is merged rather than replaced, so the fields of the incoming
        /// occupation combine with any existing occupation in the builder.
        /// </summary>
        public override Builder MergeFrom(SetEndpointOccupation other) {
          if (other == global::com.pelnerix.chat.Protocol.SetEndpointOccupation.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasOccupation) {
            MergeOccupation(other.Occupation);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// The parse loop. Besides the usual handling of tags 0, end-group and unknown, it has one
        /// case that reads the nested message.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // Only the name "occupation" matches. It is mapped to tag 10 so that named input is
              // parsed as a nested message as well.
              int field_ordinal = global::System.Array.BinarySearch(_setEndpointOccupationFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _setEndpointOccupationFieldTags[field_ordinal];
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
              // Field 1 holding a nested EndpointOccupation. It can appear more than once, and
              // each occurrence merges into what earlier ones built.
              case 10: {
                global::com.pelnerix.chat.Protocol.EndpointOccupation.Builder subBuilder = global::com.pelnerix.chat.Protocol.EndpointOccupation.CreateBuilder();
                // If occupation was already read, the sub-builder starts from that value, so a
                // second occurrence in the input adds to the first instead of replacing it.
                if (result.hasOccupation) {
                  subBuilder.MergeFrom(Occupation);
                }
                // Reads the length-prefixed nested bytes into the sub-builder using the same
                // extension registry as the outer parse.
                input.ReadMessage(subBuilder, extensionRegistry);
                // BuildPartial skips any completeness check. The property setter routes to
                // SetOccupation, which sets the flag and rejects null.
                Occupation = subBuilder.BuildPartial();
                break;
              }
            }
          }

          return this;
        }

        /// <summary>
        /// Reads the flag on the current result without copying anything.
        /// </summary>
        public bool HasOccupation {
          get { return result.hasOccupation; }
        }
        /// <summary>
        /// The getter uses the message's getter, so it falls back to the default instance; the
        /// setter replaces the whole nested value.
        /// </summary>
        public global::com.pelnerix.chat.Protocol.EndpointOccupation Occupation {
          get { return result.Occupation; }
          set { SetOccupation(value); }
        }
        /// <summary>
        /// The null check runs before PrepareBuilder, so a rejected call leaves the builder
        /// unchanged and makes no copy.
        /// </summary>
        public Builder SetOccupation(global::com.pelnerix.chat.Protocol.EndpointOccupation value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasOccupation = true;
          result.occupation_ = value;
          return this;
        }
        /// <summary>
        /// Stores whatever builderForValue.Build() returns at this moment. The null check comes
        /// first, before the builder is made private.
        /// </summary>
        public Builder SetOccupation(global::com.pelnerix.chat.Protocol.EndpointOccupation.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasOccupation = true;
          result.occupation_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Combines value with the existing occupation, or takes value as is when there is nothing
        /// to combine with.
        /// </summary>
        public Builder MergeOccupation(global::com.pelnerix.chat.Protocol.EndpointOccupation value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // A merge happens only when an occupation is set and is not the shared default instance.
          // Merging into the default would add nothing, so value is stored directly instead.
          if (result.hasOccupation &&
              result.occupation_ != global::com.pelnerix.chat.Protocol.EndpointOccupation.DefaultInstance) {
              // Builds a combined copy starting from the current occupation, with value's set
              // fields laid on top. Neither input message is changed.
              result.occupation_ = global::com.pelnerix.chat.Protocol.EndpointOccupation.CreateBuilder(result.occupation_).MergeFrom(value).BuildPartial();
          } else {
            // When there is no existing occupation, the reference to value is stored directly,
            // without making a copy.
            result.occupation_ = value;
          }
          result.hasOccupation = true;
          return this;
        }
        /// <summary>
        /// Sets the stored reference to null, so the getter falls back to the default instance and
        /// WriteTo skips the field.
        /// </summary>
        public Builder ClearOccupation() {
          PrepareBuilder();
          result.hasOccupation = false;
          result.occupation_ = null;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class TellUser : pb::GeneratedMessageLite<TellUser, TellUser.Builder> {
      /// <summary>
      /// The constructor is private, so every TellUser comes from the default instance or from its
      /// Builder.
      /// </summary>
      private TellUser() { }
      private static readonly TellUser defaultInstance = new TellUser().MakeReadOnly();
      /// <summary>
      /// The names are in ordinal order, not field order: "message" sorts before "targetUser". The
      /// binary search in MergeFrom depends on this order.
      /// </summary>
      private static readonly string[] _tellUserFieldNames = new string[] { "message", "targetUser" };
      /// <summary>
      /// The tags run parallel to the sorted names. "message" is field 2, (2 &lt;&lt; 3) | 2 = 18,
      /// and "targetUser" is field 1, (1 &lt;&lt; 3) | 2 = 10.
      /// </summary>
      private static readonly uint[] _tellUserFieldTags = new uint[] { 18, 10 };
      /// <summary>
      /// The type-wide identifier returned by MessageId for every TellUser.
      /// </summary>
      public const string _messageId = "a025ef50-4f33-413a-aec8-cfc575a28c77";
      static TellUser() {
        // Forces the outer Protocol type to run its static initialization; the comparison result
        // is ignored.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public static TellUser DefaultInstance {
        get { return defaultInstance; }
      }

      public override TellUser DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override TellUser ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Field number 1, which pairs with tag 10 in the parse switch and with index 1 of the sorted
      /// name table.
      /// </summary>
      public const int TargetUserFieldNumber = 1;
      private bool hasTargetUser;
      /// <summary>
      /// Reads as an empty string while unset. HasTargetUser tells an unset field apart from one
      /// set to "".
      /// </summary>
      private string targetUser_ = "";
      public bool HasTargetUser {
        get { return hasTargetUser; }
      }
      public string TargetUser {
        get { return targetUser_; }
      }

      /// <summary>
      /// Field number 2, which pairs with tag 18 and with index 0 of the sorted name table.
      /// </summary>
      public const int MessageFieldNumber = 2;
      private bool hasMessage;
      /// <summary>
      /// Like targetUser, an unset message reads as "". Only the has-flag decides whether it is
      /// serialized.
      /// </summary>
      private string message_ = "";
      public bool HasMessage {
        get { return hasMessage; }
      }
      public string Message {
        get { return message_; }
      }

      /// <summary>
      /// Both fields are optional strings, so there is no required field and this is constant true.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Fields are written in field-number order, targetUser then message. The sorted name table
      /// supplies each field's name by its index.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _tellUserFieldNames;
        if (hasTargetUser) {
          // Uses index 1 because "targetUser" sorts after "message". The indices follow the sorted
          // table, not the field numbers.
          output.WriteString(1, field_names[1], TargetUser);
        }
        if (hasMessage) {
          // Index 0 holds "message", the first name in ordinal order.
          output.WriteString(2, field_names[0], Message);
        }
      }

      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Sums the sizes of the fields that are set and caches the total. -1 means not yet computed.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasTargetUser) {
            // Each string costs its tag, a varint length and its UTF-8 bytes. For example, "bob"
            // under field 1 takes 1 + 1 + 3 = 5 bytes.
            size += pb::CodedOutputStream.ComputeStringSize(1, TargetUser);
          }
          if (hasMessage) {
            size += pb::CodedOutputStream.ComputeStringSize(2, Message);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Each field that is set is XORed into the type hash. Unset fields contribute nothing,
        // whatever their stored default.
        if (hasTargetUser) hash ^= targetUser_.GetHashCode();
        if (hasMessage) hash ^= message_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        TellUser other = obj as TellUser;
        if (other == null) return false;
        // The flags must agree. Only when both sides set the field are the strings compared,
        // ordinally through string.Equals.
        if (hasTargetUser != other.hasTargetUser || (hasTargetUser && !targetUser_.Equals(other.targetUser_))) return false;
        if (hasMessage != other.hasMessage || (hasMessage && !message_.Equals(other.message_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints in field order, targetUser first, each with its has-flag.
        PrintField("targetUser", hasTargetUser, targetUser_, writer);
        PrintField("message", hasMessage, message_, writer);
      }

      /// <summary>
      /// Every overload parses through a new builder and finishes with BuildParsed, so both string
      /// fields are filled by the builder's tag loop.
      /// </summary>
      public static TellUser ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static TellUser ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static TellUser ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static TellUser ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static TellUser ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static TellUser ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Expects a varint length before the TellUser body, so a stream can hold several messages
      /// back to back.
      /// </summary>
      public static TellUser ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static TellUser ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static TellUser ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static TellUser ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns itself. Read-only status is tracked by the builder's flag, not inside the message.
      /// </summary>
      private TellUser MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The builder shares this TellUser and copies it on the first set or clear.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(TellUser prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<TellUser, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts on the shared empty TellUser with the read-only flag set, so the first write
        /// allocates a private copy.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(TellUser cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private TellUser result;

        /// <summary>
        /// Copy-on-write. The merge inside copies each string whose flag is set in the original, so
        /// set-but-empty strings survive the copy.
        /// </summary>
        private TellUser PrepareBuilder() {
          if (resultIsReadOnly) {
            TellUser original = result;
            result = new TellUser();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override TellUser MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Resets to the shared default. Both has-flags then read false and both strings read "".
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result is shared with the clone; a private result is merged into a fresh
        /// builder, so the two do not share a mutable instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override TellUser DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.TellUser.DefaultInstance; }
        }

        /// <summary>
        /// Returns the result and marks it read-only, so later setters copy it and leave the
        /// returned message as it is.
        /// </summary>
        public override TellUser BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Sends a TellUser to the typed merge and any other message type to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is TellUser) {
            return MergeFrom((TellUser) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Each field is copied only if the other message sets it, so merging a message that only
        /// has message keeps the builder's targetUser.
        /// </summary>
        public override Builder MergeFrom(TellUser other) {
          if (other == global::com.pelnerix.chat.Protocol.TellUser.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasTargetUser) {
            // Assigning through the property runs SetTargetUser, with its null check and its
            // has-flag update.
            TargetUser = other.TargetUser;
          }
          if (other.HasMessage) {
            Message = other.Message;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// The parse loop. Tag 10 fills targetUser, tag 18 fills message, and later occurrences of
        /// either overwrite earlier ones.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // A named field is looked up in the sorted table. For example, "targetUser" is found
              // at index 1 and becomes tag 10.
              int field_ordinal = global::System.Array.BinarySearch(_tellUserFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _tellUserFieldTags[field_ordinal];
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
              // Field 1 as a length-delimited string.
              case 10: {
                // ReadString writes into the field through the ref argument, and its return value
                // becomes the has-flag.
                result.hasTargetUser = input.ReadString(ref result.targetUser_);
                break;
              }
              // Field 2 as a length-delimited string, stored the same way in message_.
              case 18: {
                result.hasMessage = input.ReadString(ref result.message_);
                break;
              }
            }
          }

          return this;
        }

        /// <summary>
        /// Reads the flag on the current result without triggering a copy.
        /// </summary>
        public bool HasTargetUser {
          get { return result.hasTargetUser; }
        }
        public string TargetUser {
          get { return result.TargetUser; }
          set { SetTargetUser(value); }
        }
        /// <summary>
        /// Null is rejected before the builder copies anything. An empty string is accepted and
        /// marks the field as set.
        /// </summary>
        public Builder SetTargetUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasTargetUser = true;
          result.targetUser_ = value;
          return this;
        }
        /// <summary>
        /// Clearing restores "" and drops the flag, so WriteTo omits the field and Equals treats it
        /// as unset.
        /// </summary>
        public Builder ClearTargetUser() {
          PrepareBuilder();
          result.hasTargetUser = false;
          result.targetUser_ = "";
          return this;
        }

        public bool HasMessage {
          get { return result.hasMessage; }
        }
        public string Message {
          get { return result.Message; }
          set { SetMessage(value); }
        }
        /// <summary>
        /// Like SetTargetUser: the null check comes first, then the copy-on-write step, then the
        /// flag and the value.
        /// </summary>
        public Builder SetMessage(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasMessage = true;
          result.message_ = value;
          return this;
        }
        /// <summary>
        /// Resets message to "" with its flag false, the same state as a fresh builder.
        /// </summary>
        public Builder ClearMessage() {
          PrepareBuilder();
          result.hasMessage = false;
          result.message_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class RejectInvite : pb::GeneratedMessageLite<RejectInvite, RejectInvite.Builder> {
      /// <summary>
      /// The constructor stays private, so creation goes through the default instance or the
      /// Builder.
      /// </summary>
      private RejectInvite() { }
      private static readonly RejectInvite defaultInstance = new RejectInvite().MakeReadOnly();
      /// <summary>
      /// A single name at index 0; only the exact ordinal "fromUser" maps to the field.
      /// </summary>
      private static readonly string[] _rejectInviteFieldNames = new string[] { "fromUser" };
      /// <summary>
      /// Field 1 with length-delimited wire type: (1 &lt;&lt; 3) | 2 = 10.
      /// </summary>
      private static readonly uint[] _rejectInviteFieldTags = new uint[] { 10 };
      /// <summary>
      /// The type-wide identifier returned by MessageId; it does not depend on fromUser.
      /// </summary>
      public const string _messageId = "10f5e2d0-9d17-4581-bf76-a60833f8b9e1";
      static RejectInvite() {
        // The discarded comparison is there to run the outer Protocol type's static setup first.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public static RejectInvite DefaultInstance {
        get { return defaultInstance; }
      }

      public override RejectInvite DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override RejectInvite ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int FromUserFieldNumber = 1;
      private bool hasFromUser;
      /// <summary>
      /// Reads as "" when unset. HasFromUser distinguishes that from an explicit empty string.
      /// </summary>
      private string fromUser_ = "";
      public bool HasFromUser {
        get { return hasFromUser; }
      }
      public string FromUser {
        get { return fromUser_; }
      }

      /// <summary>
      /// There is one optional string and no required field, so this is always true.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _rejectInviteFieldNames;
        // Written only when set. It uses index 0 of the one-entry name table.
        if (hasFromUser) {
          output.WriteString(1, field_names[0], FromUser);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasFromUser) {
            // The cached size is 0 when fromUser is unset. Otherwise it is the tag, the length
            // varint and the UTF-8 bytes: "al" gives 1 + 1 + 2 = 4.
            size += pb::CodedOutputStream.ComputeStringSize(1, FromUser);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // The string hash is XORed in only when the field is set, so an unset field does not
        // change the type hash.
        if (hasFromUser) hash ^= fromUser_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        RejectInvite other = obj as RejectInvite;
        if (other == null) return false;
        // Flags are compared first; the strings are compared only when both sides have fromUser
        // set.
        if (hasFromUser != other.hasFromUser || (hasFromUser && !fromUser_.Equals(other.fromUser_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints the single field with its flag.
        PrintField("fromUser", hasFromUser, fromUser_, writer);
      }

      /// <summary>
      /// All parse overloads go through the builder's loop and BuildParsed.
      /// </summary>
      public static RejectInvite ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RejectInvite ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RejectInvite ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RejectInvite ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RejectInvite ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RejectInvite ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix before the body, for streams that carry several messages.
      /// </summary>
      public static RejectInvite ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static RejectInvite ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static RejectInvite ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RejectInvite ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns itself; the builder tracks whether it may still write into the instance.
      /// </summary>
      private RejectInvite MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RejectInvite prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<RejectInvite, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// The first write after construction copies the shared default into a private
        /// RejectInvite.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(RejectInvite cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private RejectInvite result;

        /// <summary>
        /// Copies the shared result before the first change. The flag is cleared before the merge
        /// so the setter inside does not copy again.
        /// </summary>
        private RejectInvite PrepareBuilder() {
          if (resultIsReadOnly) {
            RejectInvite original = result;
            result = new RejectInvite();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override RejectInvite MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Returns to the shared empty instance without allocating.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// The clone shares a read-only result and copies a private one.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override RejectInvite DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.RejectInvite.DefaultInstance; }
        }

        /// <summary>
        /// Hands out the result and marks it read-only for this builder.
        /// </summary>
        public override RejectInvite BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is RejectInvite) {
            return MergeFrom((RejectInvite) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies fromUser only when the other message has it set; the shared default is skipped
        /// outright.
        /// </summary>
        public override Builder MergeFrom(RejectInvite other) {
          if (other == global::com.pelnerix.chat.Protocol.RejectInvite.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFromUser) {
            FromUser = other.FromUser;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// The parse loop. Tag 10 or the name "fromUser" fills the field, and everything else is
        /// rejected, ends the group or is skipped.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_rejectInviteFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _rejectInviteFieldTags[field_ordinal];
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
              // Field 1, a length-delimited string; a repeated occurrence overwrites the earlier
              // value.
              case 10: {
                // ReadString's return value becomes the has-flag, and the ref argument receives
                // the text.
                result.hasFromUser = input.ReadString(ref result.fromUser_);
                break;
              }
            }
          }

          return this;
        }

        /// <summary>
        /// Reads the flag without copying.
        /// </summary>
        public bool HasFromUser {
          get { return result.hasFromUser; }
        }
        public string FromUser {
          get { return result.FromUser; }
          set { SetFromUser(value); }
        }
        /// <summary>
        /// Null throws before any copy is made, so a failed call leaves the builder as it was.
        /// </summary>
        public Builder SetFromUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFromUser = true;
          result.fromUser_ = value;
          return this;
        }
        /// <summary>
        /// Restores "" and clears the flag, so the field is omitted on write.
        /// </summary>
        public Builder ClearFromUser() {
          PrepareBuilder();
          result.hasFromUser = false;
          result.fromUser_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class CancelInvite : pb::GeneratedMessageLite<CancelInvite, CancelInvite.Builder> {
      /// <summary>
      /// Only the default instance and the Builder create CancelInvite instances.
      /// </summary>
      private CancelInvite() { }
      private static readonly CancelInvite defaultInstance = new CancelInvite().MakeReadOnly();
      /// <summary>
      /// One name, "toUser", at index 0. A named match in the input is turned into tag 10.
      /// </summary>
      private static readonly string[] _cancelInviteFieldNames = new string[] { "toUser" };
      /// <summary>
      /// Field 1, length-delimited: (1 &lt;&lt; 3) | 2 = 10, the same tag value that RejectInvite
      /// uses for its own field 1.
      /// </summary>
      private static readonly uint[] _cancelInviteFieldTags = new uint[] { 10 };
      /// <summary>
      /// The type-wide identifier returned by MessageId.
      /// </summary>
      public const string _messageId = "2206a348-93ec-4b2e-8400-d9695b944459";
      static CancelInvite() {
        // Triggers the outer Protocol type's static initialization; the comparison result is not
        // used.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public static CancelInvite DefaultInstance {
        get { return defaultInstance; }
      }

      public override CancelInvite DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override CancelInvite ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int ToUserFieldNumber = 1;
      private bool hasToUser;
      /// <summary>
      /// Unset reads as "". The flag records whether toUser was actually supplied.
      /// </summary>
      private string toUser_ = "";
      public bool HasToUser {
        get { return hasToUser; }
      }
      public string ToUser {
        get { return toUser_; }
      }

      /// <summary>
      /// There is no required field, so this is always true.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _cancelInviteFieldNames;
        // The field is written only if its flag is set, named from index 0.
        if (hasToUser) {
          output.WriteString(1, field_names[0], ToUser);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasToUser) {
            // The size adds the tag, the length varint and the UTF-8 bytes when the field is set,
            // and stays 0 otherwise. The result is cached after the first call.
            size += pb::CodedOutputStream.ComputeStringSize(1, ToUser);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // XORs in the string hash only for a set field.
        if (hasToUser) hash ^= toUser_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        CancelInvite other = obj as CancelInvite;
        if (other == null) return false;
        // The messages are equal when the flags match and, if set, the strings match ordinally.
        if (hasToUser != other.hasToUser || (hasToUser && !toUser_.Equals(other.toUser_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints toUser together with its has-flag.
        PrintField("toUser", hasToUser, toUser_, writer);
      }

      /// <summary>
      /// Every overload builds through a new builder and BuildParsed.
      /// </summary>
      public static CancelInvite ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CancelInvite ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CancelInvite ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CancelInvite ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CancelInvite ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CancelInvite ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length, then the body, so several CancelInvite messages can share one
      /// stream.
      /// </summary>
      public static CancelInvite ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static CancelInvite ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static CancelInvite ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CancelInvite ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the instance as is; read-only tracking lives in the builder.
      /// </summary>
      private CancelInvite MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CancelInvite prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<CancelInvite, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts shared and read-only, so the first write copies.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(CancelInvite cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private CancelInvite result;

        /// <summary>
        /// Copy-on-write for CancelInvite. The original's toUser is carried over only if its flag
        /// was set.
        /// </summary>
        private CancelInvite PrepareBuilder() {
          if (resultIsReadOnly) {
            CancelInvite original = result;
            result = new CancelInvite();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override CancelInvite MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Points back at the shared default.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result is shared; a private one is copied into the new builder.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override CancelInvite DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.CancelInvite.DefaultInstance; }
        }

        /// <summary>
        /// Marks the result read-only as it is handed out, so later writes through this builder
        /// copy first.
        /// </summary>
        public override CancelInvite BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CancelInvite) {
            return MergeFrom((CancelInvite) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies toUser only when the other message sets it; the shared default is skipped.
        /// </summary>
        public override Builder MergeFrom(CancelInvite other) {
          if (other == global::com.pelnerix.chat.Protocol.CancelInvite.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasToUser) {
            ToUser = other.ToUser;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// The parse loop: tag 10 or the name "toUser" fills the field, and other tags follow the
        /// common handling.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_cancelInviteFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _cancelInviteFieldTags[field_ordinal];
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
              // Field 1, a length-delimited string; the last occurrence wins.
              case 10: {
                // The flag takes ReadString's return value, and the text arrives through the ref
                // argument.
                result.hasToUser = input.ReadString(ref result.toUser_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasToUser {
          get { return result.hasToUser; }
        }
        public string ToUser {
          get { return result.ToUser; }
          set { SetToUser(value); }
        }
        /// <summary>
        /// Rejects null before the copy step; "" is a valid value that sets the flag.
        /// </summary>
        public Builder SetToUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasToUser = true;
          result.toUser_ = value;
          return this;
        }
        /// <summary>
        /// Drops the flag and restores "", matching a fresh builder.
        /// </summary>
        public Builder ClearToUser() {
          PrepareBuilder();
          result.hasToUser = false;
          result.toUser_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class RemoveFriend : pb::GeneratedMessageLite<RemoveFriend, RemoveFriend.Builder> {
      /// <summary>
      /// Instances come only from the default or from the Builder.
      /// </summary>
      private RemoveFriend() { }
      private static readonly RemoveFriend defaultInstance = new RemoveFriend().MakeReadOnly();
      /// <summary>
      /// The single name "friend" at index 0, matched ordinally.
      /// </summary>
      private static readonly string[] _removeFriendFieldNames = new string[] { "friend" };
      /// <summary>
      /// Field 1 as a length-delimited string: tag 10.
      /// </summary>
      private static readonly uint[] _removeFriendFieldTags = new uint[] { 10 };
      /// <summary>
      /// The type-wide identifier returned by MessageId.
      /// </summary>
      public const string _messageId = "cc678d75-9647-4342-8191-5a73f27053ac";
      static RemoveFriend() {
        // Reading Descriptor forces the outer Protocol type's static initialization before use.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public static RemoveFriend DefaultInstance {
        get { return defaultInstance; }
      }

      public override RemoveFriend DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override RemoveFriend ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int FriendFieldNumber = 1;
      private bool hasFriend;
      /// <summary>
      /// An unset friend reads as ""; HasFriend tells that apart from an empty value that was set.
      /// </summary>
      private string friend_ = "";
      public bool HasFriend {
        get { return hasFriend; }
      }
      public string Friend {
        get { return friend_; }
      }

      /// <summary>
      /// The only field is optional, so this is always true.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _removeFriendFieldNames;
        // Writes the field only when it is set.
        if (hasFriend) {
          output.WriteString(1, field_names[0], Friend);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasFriend) {
            // Size when set: for example, "eve" costs 1 tag byte + 1 length byte + 3 bytes = 5.
            // The value is cached after the first computation.
            size += pb::CodedOutputStream.ComputeStringSize(1, Friend);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // The field's hash is XORed in only when the field is set.
        if (hasFriend) hash ^= friend_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        RemoveFriend other = obj as RemoveFriend;
        if (other == null) return false;
        // Unequal flags, or different strings when both are set, make the messages unequal.
        if (hasFriend != other.hasFriend || (hasFriend && !friend_.Equals(other.friend_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints the friend field with its flag.
        PrintField("friend", hasFriend, friend_, writer);
      }

      /// <summary>
      /// Every overload parses through the builder loop and BuildParsed.
      /// </summary>
      public static RemoveFriend ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RemoveFriend ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RemoveFriend ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RemoveFriend ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RemoveFriend ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RemoveFriend ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited form reads a varint length first.
      /// </summary>
      public static RemoveFriend ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static RemoveFriend ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static RemoveFriend ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RemoveFriend ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns itself unchanged.
      /// </summary>
      private RemoveFriend MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RemoveFriend prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<RemoveFriend, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// A shared, read-only start, so the default is never written.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(RemoveFriend cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private RemoveFriend result;

        /// <summary>
        /// Copies the shared result into a private RemoveFriend before the first change; the flag
        /// is cleared first to stop the merge from re-entering.
        /// </summary>
        private RemoveFriend PrepareBuilder() {
          if (resultIsReadOnly) {
            RemoveFriend original = result;
            result = new RemoveFriend();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override RemoveFriend MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Resets to the shared default.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Sharing a read-only result is enough; a private one is copied.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override RemoveFriend DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.RemoveFriend.DefaultInstance; }
        }

        /// <summary>
        /// Marks the result read-only when it is returned.
        /// </summary>
        public override RemoveFriend BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is RemoveFriend) {
            return MergeFrom((RemoveFriend) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies friend only when it is set on the incoming message.
        /// </summary>
        public override Builder MergeFrom(RemoveFriend other) {
          if (other == global::com.pelnerix.chat.Protocol.RemoveFriend.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFriend) {
            Friend = other.Friend;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// The parse loop for RemoveFriend, with a single case for tag 10.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_removeFriendFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _removeFriendFieldTags[field_ordinal];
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
              // Field 1, a length-delimited string; the last occurrence wins.
              case 10: {
                // ReadString fills friend_ through the ref argument and returns the flag.
                result.hasFriend = input.ReadString(ref result.friend_);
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
        /// Null throws before any copy; any other string, including "", sets the field.
        /// </summary>
        public Builder SetFriend(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriend = true;
          result.friend_ = value;
          return this;
        }
        /// <summary>
        /// Clears the flag and restores "", so the field is omitted on write.
        /// </summary>
        public Builder ClearFriend() {
          PrepareBuilder();
          result.hasFriend = false;
          result.friend_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class SetFriendGroup : pb::GeneratedMessageLite<SetFriendGroup, SetFriendGroup.Builder> {
      /// <summary>
      /// The private constructor limits creation to the default instance and the Builder.
      /// </summary>
      private SetFriendGroup() { }
      private static readonly SetFriendGroup defaultInstance = new SetFriendGroup().MakeReadOnly();
      /// <summary>
      /// "friend" sorts before "group", so here the name order matches the field order, and index 0
      /// is field 1.
      /// </summary>
      private static readonly string[] _setFriendGroupFieldNames = new string[] { "friend", "group" };
      /// <summary>
      /// Parallel tags: friend is (1 &lt;&lt; 3) | 2 = 10, and group is (2 &lt;&lt; 3) | 2 = 18.
      /// </summary>
      private static readonly uint[] _setFriendGroupFieldTags = new uint[] { 10, 18 };
      /// <summary>
      /// The type-wide identifier returned by MessageId.
      /// </summary>
      public const string _messageId = "a84dc7e5-c82f-44a2-bf62-f95023886d58";
      static SetFriendGroup() {
        // The discarded comparison runs the outer Protocol type's static initialization.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public static SetFriendGroup DefaultInstance {
        get { return defaultInstance; }
      }

      public override SetFriendGroup DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override SetFriendGroup ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int FriendFieldNumber = 1;
      private bool hasFriend;
      /// <summary>
      /// Reads as "" until set.
      /// </summary>
      private string friend_ = "";
      public bool HasFriend {
        get { return hasFriend; }
      }
      public string Friend {
        get { return friend_; }
      }

      public const int GroupFieldNumber = 2;
      private bool hasGroup;
      /// <summary>
      /// Also "" until set. Each string has its own flag, so either one can be sent alone.
      /// </summary>
      private string group_ = "";
      public bool HasGroup {
        get { return hasGroup; }
      }
      public string Group {
        get { return group_; }
      }

      /// <summary>
      /// Both fields are optional, so this is always true.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _setFriendGroupFieldNames;
        // friend is written first as field 1, using name index 0.
        if (hasFriend) {
          output.WriteString(1, field_names[0], Friend);
        }
        // group follows as field 2, using name index 1; an unset group adds nothing.
        if (hasGroup) {
          output.WriteString(2, field_names[1], Group);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasFriend) {
            // Each set string adds its tag, length and bytes. For example, friend "ann" and group
            // "work" give 5 + 6 = 11 bytes.
            size += pb::CodedOutputStream.ComputeStringSize(1, Friend);
          }
          if (hasGroup) {
            size += pb::CodedOutputStream.ComputeStringSize(2, Group);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriend) hash ^= friend_.GetHashCode();
        // The set fields are XORed into the type hash; unset ones are ignored.
        if (hasGroup) hash ^= group_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        SetFriendGroup other = obj as SetFriendGroup;
        if (other == null) return false;
        if (hasFriend != other.hasFriend || (hasFriend && !friend_.Equals(other.friend_))) return false;
        // Each field is compared separately, with its flag first and then its value when both
        // sides set it.
        if (hasGroup != other.hasGroup || (hasGroup && !group_.Equals(other.group_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints friend and then group, each with its flag.
        PrintField("friend", hasFriend, friend_, writer);
        PrintField("group", hasGroup, group_, writer);
      }

      /// <summary>
      /// Every parse overload goes through the builder's loop, which handles tags 10 and 18.
      /// </summary>
      public static SetFriendGroup ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SetFriendGroup ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SetFriendGroup ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SetFriendGroup ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SetFriendGroup ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SetFriendGroup ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix before the body.
      /// </summary>
      public static SetFriendGroup ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static SetFriendGroup ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static SetFriendGroup ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SetFriendGroup ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns itself; the builder's flag guards against later writes.
      /// </summary>
      private SetFriendGroup MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(SetFriendGroup prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<SetFriendGroup, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts on the shared default, read-only.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(SetFriendGroup cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private SetFriendGroup result;

        /// <summary>
        /// Copy-on-write. Both strings are carried over only when their flags are set in the
        /// original.
        /// </summary>
        private SetFriendGroup PrepareBuilder() {
          if (resultIsReadOnly) {
            SetFriendGroup original = result;
            result = new SetFriendGroup();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override SetFriendGroup MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Resets both fields by switching back to the shared default.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Shares a read-only result; copies a private one.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override SetFriendGroup DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.SetFriendGroup.DefaultInstance; }
        }

        /// <summary>
        /// Hands out the result and marks it read-only.
        /// </summary>
        public override SetFriendGroup BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SetFriendGroup) {
            return MergeFrom((SetFriendGroup) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies each field that the other message sets. A message carrying only group leaves the
        /// builder's friend alone.
        /// </summary>
        public override Builder MergeFrom(SetFriendGroup other) {
          if (other == global::com.pelnerix.chat.Protocol.SetFriendGroup.DefaultInstance) return this;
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
        /// The parse loop: tag 10 fills friend, tag 18 fills group, and each may repeat with the
        /// last value winning.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_setFriendGroupFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _setFriendGroupFieldTags[field_ordinal];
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
              // Field 1 string.
              case 10: {
                result.hasFriend = input.ReadString(ref result.friend_);
                break;
              }
              // Field 2 string; the flag takes ReadString's return value.
              case 18: {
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
        /// Null is rejected before any copy; a successful call sets friend and its flag.
        /// </summary>
        public Builder SetFriend(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriend = true;
          result.friend_ = value;
          return this;
        }
        /// <summary>
        /// Restores "" and clears the flag for friend only.
        /// </summary>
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
        /// Same rule for group: the null check, then copy-on-write, then the value and the flag.
        /// </summary>
        public Builder SetGroup(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasGroup = true;
          result.group_ = value;
          return this;
        }
        /// <summary>
        /// Restores "" and clears the flag for group only; friend is untouched.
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
    public sealed partial class AddGroup : pb::GeneratedMessageLite<AddGroup, AddGroup.Builder> {
      /// <summary>
      /// Creation is limited to the default and the Builder.
      /// </summary>
      private AddGroup() { }
      private static readonly AddGroup defaultInstance = new AddGroup().MakeReadOnly();
      /// <summary>
      /// The single name "group" at index 0.
      /// </summary>
      private static readonly string[] _addGroupFieldNames = new string[] { "group" };
      /// <summary>
      /// Field 1, length-delimited: (1 &lt;&lt; 3) | 2 = 10.
      /// </summary>
      private static readonly uint[] _addGroupFieldTags = new uint[] { 10 };
      /// <summary>
      /// The type-wide identifier returned by MessageId.
      /// </summary>
      public const string _messageId = "ef706d66-bdaf-4b39-8fc7-859cfaca6a5b";
      static AddGroup() {
        // The Descriptor read starts the outer Protocol type's static setup.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public static AddGroup DefaultInstance {
        get { return defaultInstance; }
      }

      public override AddGroup DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override AddGroup ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int GroupFieldNumber = 1;
      private bool hasGroup;
      /// <summary>
      /// Reads as "" while unset.
      /// </summary>
      private string group_ = "";
      public bool HasGroup {
        get { return hasGroup; }
      }
      public string Group {
        get { return group_; }
      }

      /// <summary>
      /// The one field is optional, so this is always true.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _addGroupFieldNames;
        // Writes group only when its flag is set.
        if (hasGroup) {
          output.WriteString(1, field_names[0], Group);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasGroup) {
            // The cached size is 0 if group is unset. Otherwise it is tag + length + bytes, for
            // example "team" = 1 + 1 + 4 = 6.
            size += pb::CodedOutputStream.ComputeStringSize(1, Group);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // The group string's hash is XORed in only when the field is set.
        if (hasGroup) hash ^= group_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        AddGroup other = obj as AddGroup;
        if (other == null) return false;
        // Equality needs matching flags and, when both are set, matching strings.
        if (hasGroup != other.hasGroup || (hasGroup && !group_.Equals(other.group_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints group with its flag.
        PrintField("group", hasGroup, group_, writer);
      }

      /// <summary>
      /// Every overload builds through the builder loop and BuildParsed.
      /// </summary>
      public static AddGroup ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static AddGroup ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static AddGroup ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static AddGroup ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static AddGroup ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static AddGroup ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited form reads its varint length first.
      /// </summary>
      public static AddGroup ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static AddGroup ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static AddGroup ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static AddGroup ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns itself unchanged.
      /// </summary>
      private AddGroup MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(AddGroup prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<AddGroup, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// The builder starts on the shared default and copies it on the first write.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(AddGroup cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private AddGroup result;

        /// <summary>
        /// Copies into a private AddGroup before the first change; the flag is cleared first so the
        /// merge does not re-enter.
        /// </summary>
        private AddGroup PrepareBuilder() {
          if (resultIsReadOnly) {
            AddGroup original = result;
            result = new AddGroup();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override AddGroup MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Switches back to the shared default.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Shares a read-only result; a private one is copied.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override AddGroup DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.AddGroup.DefaultInstance; }
        }

        /// <summary>
        /// Marks the result read-only and returns it.
        /// </summary>
        public override AddGroup BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is AddGroup) {
            return MergeFrom((AddGroup) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies group only when the other message sets it.
        /// </summary>
        public override Builder MergeFrom(AddGroup other) {
          if (other == global::com.pelnerix.chat.Protocol.AddGroup.DefaultInstance) return this;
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
        /// The parse loop with one case, tag 10, for group.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_addGroupFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _addGroupFieldTags[field_ordinal];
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
              // Field 1, a length-delimited string; the last occurrence wins.
              case 10: {
                // The flag takes ReadString's result, and the text arrives through the ref
                // argument.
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
        /// Null throws before the copy step.
        /// </summary>
        public Builder SetGroup(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasGroup = true;
          result.group_ = value;
          return this;
        }
        /// <summary>
        /// Restores "" and clears the flag.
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
    public sealed partial class DeleteGroup : pb::GeneratedMessageLite<DeleteGroup, DeleteGroup.Builder> {
      /// <summary>
      /// Instances come only from the default or the Builder.
      /// </summary>
      private DeleteGroup() { }
      private static readonly DeleteGroup defaultInstance = new DeleteGroup().MakeReadOnly();
      /// <summary>
      /// The same single-field layout as AddGroup. The two types differ only in their class and
      /// their MessageId.
      /// </summary>
      private static readonly string[] _deleteGroupFieldNames = new string[] { "group" };
      /// <summary>
      /// Field 1, length-delimited: tag 10.
      /// </summary>
      private static readonly uint[] _deleteGroupFieldTags = new uint[] { 10 };
      /// <summary>
      /// The type-wide identifier returned by MessageId; it is what separates this type's identity
      /// from AddGroup's.
      /// </summary>
      public const string _messageId = "51607fa4-0d97-4340-a60b-5d7296a1ad80";
      static DeleteGroup() {
        // The discarded comparison triggers the outer Protocol type's static initialization.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public static DeleteGroup DefaultInstance {
        get { return defaultInstance; }
      }

      public override DeleteGroup DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override DeleteGroup ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int GroupFieldNumber = 1;
      private bool hasGroup;
      /// <summary>
      /// Reads as "" while unset.
      /// </summary>
      private string group_ = "";
      public bool HasGroup {
        get { return hasGroup; }
      }
      public string Group {
        get { return group_; }
      }

      /// <summary>
      /// There is no required field, so this is always true.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _deleteGroupFieldNames;
        // Writes group only when it is set.
        if (hasGroup) {
          output.WriteString(1, field_names[0], Group);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasGroup) {
            // Size: the tag byte, the length varint and the UTF-8 bytes, cached after the first
            // call.
            size += pb::CodedOutputStream.ComputeStringSize(1, Group);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // XORs the group hash in only when the field is set.
        if (hasGroup) hash ^= group_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        DeleteGroup other = obj as DeleteGroup;
        if (other == null) return false;
        // Matching flags are required, and the strings are compared only when both are set.
        if (hasGroup != other.hasGroup || (hasGroup && !group_.Equals(other.group_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints group with its flag.
        PrintField("group", hasGroup, group_, writer);
      }

      /// <summary>
      /// Each overload parses through the builder and BuildParsed.
      /// </summary>
      public static DeleteGroup ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static DeleteGroup ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static DeleteGroup ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static DeleteGroup ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static DeleteGroup ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static DeleteGroup ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length, then the body.
      /// </summary>
      public static DeleteGroup ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static DeleteGroup ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static DeleteGroup ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static DeleteGroup ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns itself.
      /// </summary>
      private DeleteGroup MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(DeleteGroup prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<DeleteGroup, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// The builder begins on the shared default, read-only.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(DeleteGroup cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private DeleteGroup result;

        /// <summary>
        /// Copy-on-write for DeleteGroup, carrying over group only if it was set.
        /// </summary>
        private DeleteGroup PrepareBuilder() {
          if (resultIsReadOnly) {
            DeleteGroup original = result;
            result = new DeleteGroup();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override DeleteGroup MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Resets to the shared default.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Shares or copies the result depending on the read-only flag.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override DeleteGroup DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.DeleteGroup.DefaultInstance; }
        }

        /// <summary>
        /// Marks the result read-only as it is returned.
        /// </summary>
        public override DeleteGroup BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is DeleteGroup) {
            return MergeFrom((DeleteGroup) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies group only when the other message sets it.
        /// </summary>
        public override Builder MergeFrom(DeleteGroup other) {
          if (other == global::com.pelnerix.chat.Protocol.DeleteGroup.DefaultInstance) return this;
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
        /// The parse loop for DeleteGroup, with its only case at tag 10.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_deleteGroupFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _deleteGroupFieldTags[field_ordinal];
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
              // Field 1 string; later occurrences replace earlier ones.
              case 10: {
                // The has-flag is ReadString's return value.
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
        /// Null is rejected before any copy; "" is accepted and sets the flag.
        /// </summary>
        public Builder SetGroup(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasGroup = true;
          result.group_ = value;
          return this;
        }
        /// <summary>
        /// Restores "" and clears the flag.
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
    public sealed partial class InviteCancelled : pb::GeneratedMessageLite<InviteCancelled, InviteCancelled.Builder> {
      /// <summary>
      /// Creation goes only through the default instance and the Builder.
      /// </summary>
      private InviteCancelled() { }
      private static readonly InviteCancelled defaultInstance = new InviteCancelled().MakeReadOnly();
      /// <summary>
      /// "fromUser" sorts before "toUser", so the name order matches the field order and index 0 is
      /// field 1.
      /// </summary>
      private static readonly string[] _inviteCancelledFieldNames = new string[] { "fromUser", "toUser" };
      /// <summary>
      /// Parallel tags: fromUser is (1 &lt;&lt; 3) | 2 = 10, and toUser is (2 &lt;&lt; 3) | 2 = 18.
      /// </summary>
      private static readonly uint[] _inviteCancelledFieldTags = new uint[] { 10, 18 };
      /// <summary>
      /// The type-wide identifier returned by MessageId.
      /// </summary>
      public const string _messageId = "0afb6552-2245-4b03-ac0c-f4288f0c0104";
      static InviteCancelled() {
        // Forces the outer Protocol type's static initialization; the result is discarded.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public static InviteCancelled DefaultInstance {
        get { return defaultInstance; }
      }

      public override InviteCancelled DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override InviteCancelled ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int FromUserFieldNumber = 1;
      private bool hasFromUser;
      /// <summary>
      /// An unset fromUser reads as "".
      /// </summary>
      private string fromUser_ = "";
      public bool HasFromUser {
        get { return hasFromUser; }
      }
      public string FromUser {
        get { return fromUser_; }
      }

      public const int ToUserFieldNumber = 2;
      private bool hasToUser;
      /// <summary>
      /// An unset toUser reads as "". Each field has its own flag, so the two are independent.
      /// </summary>
      private string toUser_ = "";
      public bool HasToUser {
        get { return hasToUser; }
      }
      public string ToUser {
        get { return toUser_; }
      }

      /// <summary>
      /// Both fields are optional, so this is always true.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _inviteCancelledFieldNames;
        // fromUser is written first as field 1, using name index 0.
        if (hasFromUser) {
          output.WriteString(1, field_names[0], FromUser);
        }
        // toUser follows as field 2, using name index 1.
        if (hasToUser) {
          output.WriteString(2, field_names[1], ToUser);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasFromUser) {
            // Adds each set string's tag, length and bytes. For example, fromUser "a" and toUser
            // "bc" give 3 + 4 = 7 bytes.
            size += pb::CodedOutputStream.ComputeStringSize(1, FromUser);
          }
          if (hasToUser) {
            size += pb::CodedOutputStream.ComputeStringSize(2, ToUser);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFromUser) hash ^= fromUser_.GetHashCode();
        // Each set field's hash is XORed into the type hash.
        if (hasToUser) hash ^= toUser_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        InviteCancelled other = obj as InviteCancelled;
        if (other == null) return false;
        // Both fields are checked in turn: flags first, then values when both sides are set.
        if (hasFromUser != other.hasFromUser || (hasFromUser && !fromUser_.Equals(other.fromUser_))) return false;
        if (hasToUser != other.hasToUser || (hasToUser && !toUser_.Equals(other.toUser_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints fromUser and then toUser with their flags.
        PrintField("fromUser", hasFromUser, fromUser_, writer);
        PrintField("toUser", hasToUser, toUser_, writer);
      }

      /// <summary>
      /// Every overload parses through the builder loop, which knows tags 10 and 18.
      /// </summary>
      public static InviteCancelled ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static InviteCancelled ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static InviteCancelled ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static InviteCancelled ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static InviteCancelled ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static InviteCancelled ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads the varint length prefix first.
      /// </summary>
      public static InviteCancelled ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static InviteCancelled ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static InviteCancelled ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static InviteCancelled ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns itself; write protection is the builder's read-only flag.
      /// </summary>
      private InviteCancelled MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(InviteCancelled prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<InviteCancelled, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// The builder starts on the shared default, read-only.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(InviteCancelled cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private InviteCancelled result;

        /// <summary>
        /// Copies into a private InviteCancelled before the first write, keeping only the fields
        /// the original had set.
        /// </summary>
        private InviteCancelled PrepareBuilder() {
          if (resultIsReadOnly) {
            InviteCancelled original = result;
            result = new InviteCancelled();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override InviteCancelled MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Resets both fields by pointing back at the shared default.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Shares a read-only result, or copies a private one into the new builder.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override InviteCancelled DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.InviteCancelled.DefaultInstance; }
        }

        /// <summary>
        /// Returns the result and marks it read-only.
        /// </summary>
        public override InviteCancelled BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is InviteCancelled) {
            return MergeFrom((InviteCancelled) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies fromUser and toUser separately, each only when the other message sets it.
        /// </summary>
        public override Builder MergeFrom(InviteCancelled other) {
          if (other == global::com.pelnerix.chat.Protocol.InviteCancelled.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFromUser) {
            FromUser = other.FromUser;
          }
          if (other.HasToUser) {
            ToUser = other.ToUser;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// The parse loop: tag 10 is fromUser, tag 18 is toUser, and the last occurrence of each
        /// wins.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_inviteCancelledFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _inviteCancelledFieldTags[field_ordinal];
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
              // Field 1 string; the flag is set from ReadString's return value.
              case 10: {
                result.hasFromUser = input.ReadString(ref result.fromUser_);
                break;
              }
              // Field 2 string, handled the same way for toUser.
              case 18: {
                result.hasToUser = input.ReadString(ref result.toUser_);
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
        /// Null throws before any copy; otherwise fromUser and its flag are set together.
        /// </summary>
        public Builder SetFromUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFromUser = true;
          result.fromUser_ = value;
          return this;
        }
        /// <summary>
        /// Clears fromUser back to "" without touching toUser.
        /// </summary>
        public Builder ClearFromUser() {
          PrepareBuilder();
          result.hasFromUser = false;
          result.fromUser_ = "";
          return this;
        }

        public bool HasToUser {
          get { return result.hasToUser; }
        }
        public string ToUser {
          get { return result.ToUser; }
          set { SetToUser(value); }
        }
        /// <summary>
        /// Same rule for toUser: the null check, the copy step, then the value and the flag.
        /// </summary>
        public Builder SetToUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasToUser = true;
          result.toUser_ = value;
          return this;
        }
        /// <summary>
        /// Clears toUser back to "" and leaves fromUser as it is.
        /// </summary>
        public Builder ClearToUser() {
          PrepareBuilder();
          result.hasToUser = false;
          result.toUser_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class FriendAliasSet : pb::GeneratedMessageLite<FriendAliasSet, FriendAliasSet.Builder> {
      /// <summary>
      /// Only the default and the Builder create FriendAliasSet instances.
      /// </summary>
      private FriendAliasSet() { }
      private static readonly FriendAliasSet defaultInstance = new FriendAliasSet().MakeReadOnly();
      /// <summary>
      /// Ordinal order puts "alias" before "friend", so index 0 is field 2 and index 1 is field 1,
      /// the reverse of field order.
      /// </summary>
      private static readonly string[] _friendAliasSetFieldNames = new string[] { "alias", "friend" };
      /// <summary>
      /// Parallel to the names: alias is field 2, (2 &lt;&lt; 3) | 2 = 18, and friend is field 1,
      /// (1 &lt;&lt; 3) | 2 = 10.
      /// </summary>
      private static readonly uint[] _friendAliasSetFieldTags = new uint[] { 18, 10 };
      /// <summary>
      /// The type-wide identifier returned by MessageId.
      /// </summary>
      public const string _messageId = "53e45b8a-8a0b-4c21-abdc-b9edd392db5f";
      static FriendAliasSet() {
        // The discarded check makes the outer Protocol type run its static initialization first.
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public static FriendAliasSet DefaultInstance {
        get { return defaultInstance; }
      }

      public override FriendAliasSet DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override FriendAliasSet ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int FriendFieldNumber = 1;
      private bool hasFriend;
      /// <summary>
      /// Reads as "" while unset.
      /// </summary>
      private string friend_ = "";
      public bool HasFriend {
        get { return hasFriend; }
      }
      public string Friend {
        get { return friend_; }
      }

      public const int AliasFieldNumber = 2;
      private bool hasAlias;
      /// <summary>
      /// Reads as "" while unset; HasAlias records whether an alias, even an empty one, was given.
      /// </summary>
      private string alias_ = "";
      public bool HasAlias {
        get { return hasAlias; }
      }
      public string Alias {
        get { return alias_; }
      }

      /// <summary>
      /// Both fields are optional, so this is always true.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _friendAliasSetFieldNames;
        if (hasFriend) {
          // friend is written first as field 1 but takes name index 1, because the name table is
          // sorted and not in field order.
          output.WriteString(1, field_names[1], Friend);
        }
        if (hasAlias) {
          // alias is field 2 and takes name index 0, the first entry in ordinal order.
          output.WriteString(2, field_names[0], Alias);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasFriend) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Friend);
          }
          if (hasAlias) {
            // Each set field adds its tag, length and bytes. For example, friend "bo" and alias
            // "B" give 4 + 3 = 7 bytes.
            size += pb::CodedOutputStream.ComputeStringSize(2, Alias);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriend) hash ^= friend_.GetHashCode();
        // XORs in each set field's hash.
        if (hasAlias) hash ^= alias_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        FriendAliasSet other = obj as FriendAliasSet;
        if (other == null) return false;
        if (hasFriend != other.hasFriend || (hasFriend && !friend_.Equals(other.friend_))) return false;
        // Both fields must agree, flag first and then value when both sides are set.
        if (hasAlias != other.hasAlias || (hasAlias && !alias_.Equals(other.alias_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints friend and then alias, in field order, each with its flag.
        PrintField("friend", hasFriend, friend_, writer);
        PrintField("alias", hasAlias, alias_, writer);
      }

      /// <summary>
      /// Every overload parses through the builder loop and BuildParsed.
      /// </summary>
      public static FriendAliasSet ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FriendAliasSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendAliasSet ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FriendAliasSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendAliasSet ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FriendAliasSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length, then the body.
      /// </summary>
      public static FriendAliasSet ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static FriendAliasSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static FriendAliasSet ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FriendAliasSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns itself; immutability depends on the builder's copy-on-write.
      /// </summary>
      private FriendAliasSet MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(FriendAliasSet prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<FriendAliasSet, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// The builder starts shared and read-only.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(FriendAliasSet cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private FriendAliasSet result;

        /// <summary>
        /// Copy-on-write, carrying over only the fields that the original had set.
        /// </summary>
        private FriendAliasSet PrepareBuilder() {
          if (resultIsReadOnly) {
            FriendAliasSet original = result;
            result = new FriendAliasSet();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override FriendAliasSet MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Resets to the shared default.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Shares a read-only result; copies a private one.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override FriendAliasSet DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.FriendAliasSet.DefaultInstance; }
        }

        /// <summary>
        /// Marks the result read-only as it is returned.
        /// </summary>
        public override FriendAliasSet BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is FriendAliasSet) {
            return MergeFrom((FriendAliasSet) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies friend and alias independently, each only when the other message sets it.
        /// </summary>
        public override Builder MergeFrom(FriendAliasSet other) {
          if (other == global::com.pelnerix.chat.Protocol.FriendAliasSet.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFriend) {
            Friend = other.Friend;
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
        /// The parse loop: tag 10 is friend and tag 18 is alias. A named "alias" is found at index
        /// 0 and becomes 18.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_friendAliasSetFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _friendAliasSetFieldTags[field_ordinal];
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
              // Field 1 string; the last occurrence wins.
              case 10: {
                result.hasFriend = input.ReadString(ref result.friend_);
                break;
              }
              // Field 2 string, stored in alias_ with its flag taken from ReadString.
              case 18: {
                result.hasAlias = input.ReadString(ref result.alias_);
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
        /// Null is rejected before any copy; "" sets the field.
        /// </summary>
        public Builder SetFriend(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriend = true;
          result.friend_ = value;
          return this;
        }
        /// <summary>
        /// Clears friend back to "" and leaves alias untouched.
        /// </summary>
        public Builder ClearFriend() {
          PrepareBuilder();
          result.hasFriend = false;
          result.friend_ = "";
          return this;
        }

        public bool HasAlias {
          get { return result.hasAlias; }
        }
        public string Alias {
          get { return result.Alias; }
          set { SetAlias(value); }
        }
        /// <summary>
        /// Same rule for alias: the null check, the copy step, then the value and the flag.
        /// </summary>
        public Builder SetAlias(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasAlias = true;
          result.alias_ = value;
          return this;
        }
        /// <summary>
        /// Clears alias back to "" and drops its flag, so WriteTo omits field 2.
        /// </summary>
        public Builder ClearAlias() {
          PrepareBuilder();
          result.hasAlias = false;
          result.alias_ = "";
          return this;
        }
      }
    }

    #endregion

  }
}

#endregion Designer generated code
