/*
 * Defines four protocol buffer lite messages, each holding a field named step or block: three
 * carry one optional int32 and one carries a packed list of int32 blocks. Messages cannot be
 * changed once built and are made through their nested Builder, which starts from a shared
 * read-only instance and copies it on the first write. Parsing goes from the static ParseFrom
 * overloads into a new builder's MergeFrom loop, which turns wire tags into field writes and
 * passes any other tag to ParseUnknownField. Serializing reads SerializedSize before writing, and
 * the packed list depends on the sizes that call stores.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class TutorialPublicProtocol {

    #region Static variables
    /// <summary>
    /// Set to null by the static constructor below and not assigned anywhere else in this file; the
    /// nested message types read it only so that its static constructor runs first.
    /// </summary>
    internal static readonly object Descriptor;
    static TutorialPublicProtocol() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    /// <summary>
    /// Leaves the registry unchanged, because no message here declares an extension; the parse
    /// overloads that take a registry accept ExtensionRegistry.Empty or any other registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class TutorialStateEvent : pb::GeneratedMessageLite<TutorialStateEvent, TutorialStateEvent.Builder> {
      /// <summary>
      /// Private, so instances come only from the static default instance and from builders, which
      /// write the private fields directly.
      /// </summary>
      private TutorialStateEvent() { }
      /// <summary>
      /// The shared empty message: every new Builder starts from it, Clear points back to it, and
      /// MergeFrom skips it by reference comparison.
      /// </summary>
      private static readonly TutorialStateEvent defaultInstance = new TutorialStateEvent().MakeReadOnly();
      /// <summary>
      /// Used only when the input stream reports a field by name instead of by number; entry i of
      /// this array pairs with entry i of the tag array below.
      /// </summary>
      private static readonly string[] _tutorialStateEventFieldNames = new string[] { "step" };
      /// <summary>
      /// Tag 8 is (1 &lt;&lt; 3) | 0, which is field number 1 with wire type 0, the varint encoding
      /// of an int32.
      /// </summary>
      private static readonly uint[] _tutorialStateEventFieldTags = new uint[] { 8 };
      /// <summary>
      /// Returned by MessageId; each of the four messages has its own fixed value.
      /// </summary>
      public const string _messageId = "c35509b7-91af-4e37-8d43-a1896d459491";
      static TutorialStateEvent() {
        // Reading the outer Descriptor field forces the TutorialPublicProtocol static constructor
        // to run before this type's statics are used; the result of the comparison is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.TutorialPublicProtocol.Descriptor, null);
      }
      public static TutorialStateEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override TutorialStateEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override TutorialStateEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Field number 1 combined with wire type 0 gives the tag 8 that the read loop matches.
      /// </summary>
      public const int StepFieldNumber = 1;
      /// <summary>
      /// Presence is tracked apart from step_, so an explicit 0 and an unset field differ: both
      /// read as Step 0, but only the explicit one is written, printed and compared.
      /// </summary>
      private bool hasStep;
      private int step_;
      public bool HasStep {
        get { return hasStep; }
      }
      public int Step {
        get { return step_; }
      }

      /// <summary>
      /// No field is required, so a message is complete in every state; Builder.IsInitialized
      /// forwards here.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _tutorialStateEventFieldNames;
        // An unset step is skipped, so a message with no step serializes to zero bytes.
        if (hasStep) {
          output.WriteInt32(1, field_names[0], Step);
        }
      }

      /// <summary>
      /// -1 means the size has not been computed yet; a real size is never negative, so it cannot
      /// be mistaken for the marker.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasStep) {
            // For example, Step 5 takes 1 tag byte and 1 varint byte, 2 in total; Step 300 takes 1
            // + 2 = 3; a negative int32 is sign-extended to 10 varint bytes, giving 11.
            size += pb::CodedOutputStream.ComputeInt32Size(1, Step);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        // The runtime type's hash is mixed with step_ only when step is present, so two messages
        // that Equals treats as equal always get the same hash.
        int hash = GetType().GetHashCode();
        if (hasStep) hash ^= step_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        TutorialStateEvent other = obj as TutorialStateEvent;
        if (other == null) return false;
        // Equal when both lack step, or both have it with the same value; an unset step never
        // equals an explicit 0.
        if (hasStep != other.hasStep || (hasStep && !step_.Equals(other.step_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // The presence flag is passed along so an unset step can be left out of the printed text.
        PrintField("step", hasStep, step_, writer);
      }

      /// <summary>
      /// Every ParseFrom overload creates a new builder, merges the input into it and returns the
      /// built message; the builder is not kept.
      /// </summary>
      public static TutorialStateEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static TutorialStateEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static TutorialStateEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static TutorialStateEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static TutorialStateEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static TutorialStateEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Expects a varint length prefix before the message bytes, so several messages can follow
      /// one another on one stream.
      /// </summary>
      public static TutorialStateEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static TutorialStateEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static TutorialStateEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static TutorialStateEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The only field is a scalar, so there is nothing to freeze; BuildPartial calls this when it
      /// hands out its result.
      /// </summary>
      private TutorialStateEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance as read-only; its first write copies it, so this
      /// message is never changed.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(TutorialStateEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<TutorialStateEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts from the shared default instance, marked read-only so that the first write
          // makes a copy instead of changing that shared instance.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(TutorialStateEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True while result may also be held by a built message or be the default instance; every
        /// write goes through PrepareBuilder, which clears this only after copying.
        /// </summary>
        private bool resultIsReadOnly;
        private TutorialStateEvent result;

        /// <summary>
        /// Copy-on-write step: it swaps in a new instance and replays the old values into it,
        /// returning the instance that is safe to write.
        /// </summary>
        private TutorialStateEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            TutorialStateEvent original = result;
            result = new TutorialStateEvent();
            // Must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder again; with
            // the flag still set, that call would copy again and recurse without end.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          // Reads result directly; reads never trigger a copy.
          get { return result.IsInitialized; }
        }

        protected override TutorialStateEvent MessageBeingBuilt {
          // Unlike the plain getters, this goes through PrepareBuilder, so the caller always gets
          // the writable copy.
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Drops all values by pointing back at the default instance; nothing is copied until the
          // next write.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // A read-only result can be shared by both builders, since each copies before writing; a
          // writable result is copied into the new builder so the two never change the same
          // instance.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override TutorialStateEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.TutorialPublicProtocol.TutorialStateEvent.DefaultInstance; }
        }

        /// <summary>
        /// Returns result and marks it read-only, so a later write on this builder copies first and
        /// the returned message stays as it is; a second call with no write in between returns the
        /// same instance.
        /// </summary>
        public override TutorialStateEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is TutorialStateEvent) {
            return MergeFrom((TutorialStateEvent) other);
          } else {
            // Messages of any other type are handled by the base class MergeFrom.
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(TutorialStateEvent other) {
          // Merging the default instance adds nothing, so it returns early without copying.
          if (other == global::Pelnerix.OMG.Games.TutorialPublicProtocol.TutorialStateEvent.DefaultInstance) return this;
          PrepareBuilder();
          // Only a present step overwrites: a builder with step 3 merged with a message holding 7
          // ends with 7, and merged with one lacking step keeps 3.
          if (other.HasStep) {
            Step = other.Step;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Makes the copy before the loop, because the cases below write straight into result's
          // fields.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A stream that reports fields by name returns tag 0 plus the name; the binary search
            // maps the name to its wire tag and needs the names array in ordinal order, which
            // holds trivially for one entry.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_tutorialStateEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _tutorialStateEventFieldTags[field_ordinal];
              else {
                // A name that is not in the array is handed to ParseUnknownField, and the loop
                // goes on to the next field.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Tag 0 with no name, or one the lookup left at 0, is never a valid field, so
                // parsing stops with InvalidTag.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is nested as a group, returning
                // control to the enclosing parser.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other tag, such as a field number this message lacks, goes to
                // ParseUnknownField along with the registry.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // ReadInt32 stores into step_ and its return value sets the presence flag; if
                // field 1 appears more than once, each read overwrites, so the last value stays.
                result.hasStep = input.ReadInt32(ref result.step_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasStep {
          // Like Step below, it reads result without copying.
          get { return result.hasStep; }
        }
        public int Step {
          get { return result.Step; }
          set { SetStep(value); }
        }
        /// <summary>
        /// Copies first, then sets the value and the presence flag together, so the value is
        /// written even when it is 0.
        /// </summary>
        public Builder SetStep(int value) {
          PrepareBuilder();
          result.hasStep = true;
          result.step_ = value;
          return this;
        }
        /// <summary>
        /// Returns to the unset state: the flag is false and the value is 0, so Step reads 0 and
        /// WriteTo writes nothing.
        /// </summary>
        public Builder ClearStep() {
          PrepareBuilder();
          result.hasStep = false;
          result.step_ = 0;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class TutorialUpdateRequest : pb::GeneratedMessageLite<TutorialUpdateRequest, TutorialUpdateRequest.Builder> {
      /// <summary>
      /// Has the same layout as TutorialStateEvent: one optional int32 step at field 1, tag 8, with
      /// its own builder.
      /// </summary>
      private TutorialUpdateRequest() { }
      private static readonly TutorialUpdateRequest defaultInstance = new TutorialUpdateRequest().MakeReadOnly();
      private static readonly string[] _tutorialUpdateRequestFieldNames = new string[] { "step" };
      private static readonly uint[] _tutorialUpdateRequestFieldTags = new uint[] { 8 };
      /// <summary>
      /// Returned by MessageId and different from the identifier of every other message here.
      /// </summary>
      public const string _messageId = "5a746eca-43be-41ae-8427-c824c22abeec";
      static TutorialUpdateRequest() {
        // Touching the outer Descriptor runs the outer static constructor first; the comparison
        // itself has no effect.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.TutorialPublicProtocol.Descriptor, null);
      }
      public static TutorialUpdateRequest DefaultInstance {
        get { return defaultInstance; }
      }

      public override TutorialUpdateRequest DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override TutorialUpdateRequest ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int StepFieldNumber = 1;
      /// <summary>
      /// Kept apart from step_ so an explicit 0 is still written and an unset step is not.
      /// </summary>
      private bool hasStep;
      private int step_;
      public bool HasStep {
        get { return hasStep; }
      }
      public int Step {
        get { return step_; }
      }

      /// <summary>
      /// No required fields exist, so every state counts as complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _tutorialUpdateRequestFieldNames;
        // Only a present step produces output; an empty request writes zero bytes.
        if (hasStep) {
          output.WriteInt32(1, field_names[0], Step);
        }
      }

      /// <summary>
      /// Holds -1 until the first SerializedSize call stores the computed size.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasStep) {
            // For example, Step 127 needs 1 + 1 = 2 bytes and Step 128 needs 1 + 2 = 3, since each
            // varint byte carries 7 bits.
            size += pb::CodedOutputStream.ComputeInt32Size(1, Step);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // step_ joins the hash only when present, matching the presence check in Equals.
        if (hasStep) hash ^= step_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        TutorialUpdateRequest other = obj as TutorialUpdateRequest;
        if (other == null) return false;
        // Presence must match first; values are compared only when both sides have step.
        if (hasStep != other.hasStep || (hasStep && !step_.Equals(other.step_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("step", hasStep, step_, writer);
      }

      /// <summary>
      /// Each overload follows the same path: new builder, MergeFrom on the input, then build.
      /// </summary>
      public static TutorialUpdateRequest ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static TutorialUpdateRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static TutorialUpdateRequest ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static TutorialUpdateRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static TutorialUpdateRequest ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static TutorialUpdateRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads the varint length prefix first and then exactly that many message bytes.
      /// </summary>
      public static TutorialUpdateRequest ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static TutorialUpdateRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static TutorialUpdateRequest ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static TutorialUpdateRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// No repeated field needs freezing, so it returns the instance unchanged.
      /// </summary>
      private TutorialUpdateRequest MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// Shares this message read-only with the new builder until its first write.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(TutorialUpdateRequest prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<TutorialUpdateRequest, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Begins with the shared default instance and copies it on the first write.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(TutorialUpdateRequest cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private TutorialUpdateRequest result;

        /// <summary>
        /// Replaces a shared result with a new instance holding the same values before any write.
        /// </summary>
        private TutorialUpdateRequest PrepareBuilder() {
          if (resultIsReadOnly) {
            TutorialUpdateRequest original = result;
            result = new TutorialUpdateRequest();
            // Cleared before MergeFrom, since MergeFrom calls back into PrepareBuilder.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override TutorialUpdateRequest MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Resets by sharing the default instance again instead of clearing fields.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // Sharing is allowed only while result is read-only; otherwise the values are copied
          // into a new builder.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override TutorialUpdateRequest DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.TutorialPublicProtocol.TutorialUpdateRequest.DefaultInstance; }
        }

        /// <summary>
        /// Freezes the current result and hands it out; later writes on this builder work on a
        /// copy.
        /// </summary>
        public override TutorialUpdateRequest BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is TutorialUpdateRequest) {
            return MergeFrom((TutorialUpdateRequest) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(TutorialUpdateRequest other) {
          // Returns early for the shared empty message by reference; an empty message that is a
          // different instance still goes through the copy step.
          if (other == global::Pelnerix.OMG.Games.TutorialPublicProtocol.TutorialUpdateRequest.DefaultInstance) return this;
          PrepareBuilder();
          // An unset step in other never clears a step already set here.
          if (other.HasStep) {
            Step = other.Step;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Makes result writable before the loop stores into its fields.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Maps a reported field name to its wire tag; names not in the array are passed on as
            // unknown fields.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_tutorialUpdateRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _tutorialUpdateRequestFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Rejects tag 0, which no field can use.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // Stops at an end-group tag so a parser holding this message as a group can
                // continue.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // Each tag 8 overwrites step_ and marks it present, so the last occurrence wins.
                result.hasStep = input.ReadInt32(ref result.step_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasStep {
          get { return result.hasStep; }
        }
        public int Step {
          get { return result.Step; }
          set { SetStep(value); }
        }
        /// <summary>
        /// Copies, then sets value and presence together.
        /// </summary>
        public Builder SetStep(int value) {
          PrepareBuilder();
          result.hasStep = true;
          result.step_ = value;
          return this;
        }
        /// <summary>
        /// Puts presence back to false and the value to 0.
        /// </summary>
        public Builder ClearStep() {
          PrepareBuilder();
          result.hasStep = false;
          result.step_ = 0;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class TutorialBlockEvent : pb::GeneratedMessageLite<TutorialBlockEvent, TutorialBlockEvent.Builder> {
      /// <summary>
      /// Holds a repeated int32 field named block, read in either encoding and always written
      /// packed.
      /// </summary>
      private TutorialBlockEvent() { }
      private static readonly TutorialBlockEvent defaultInstance = new TutorialBlockEvent().MakeReadOnly();
      private static readonly string[] _tutorialBlockEventFieldNames = new string[] { "block" };
      /// <summary>
      /// Tag 10 is (1 &lt;&lt; 3) | 2, field 1 with the length-delimited wire type used for packed
      /// lists, so a field named by string is read in packed form.
      /// </summary>
      private static readonly uint[] _tutorialBlockEventFieldTags = new uint[] { 10 };
      /// <summary>
      /// The MessageId value for this message type.
      /// </summary>
      public const string _messageId = "1e28e597-1e43-4d81-8283-73ce53fb4faf";
      static TutorialBlockEvent() {
        // Forces the outer static constructor to run before this type's statics are used.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.TutorialPublicProtocol.Descriptor, null);
      }
      public static TutorialBlockEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override TutorialBlockEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override TutorialBlockEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int BlockFieldNumber = 1;
      /// <summary>
      /// Byte count of the packed values alone, without tag and length prefix; SerializedSize fills
      /// it and WriteTo uses it as the length, so the size must be computed before writing.
      /// </summary>
      private int blockMemoizedSerializedSize;
      /// <summary>
      /// Stays open to changes until MakeReadOnly freezes it; builders write into it directly.
      /// </summary>
      private pbc::PopsicleList<int> block_ = new pbc::PopsicleList<int>();
      public scg::IList<int> BlockList {
        // Callers get a read-only view, so the message's list cannot be changed through it.
        get { return pbc::Lists.AsReadOnly(block_); }
      }
      public int BlockCount {
        get { return block_.Count; }
      }
      /// <summary>
      /// index must be within 0 to BlockCount - 1.
      /// </summary>
      public int GetBlock(int index) {
        return block_[index];
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        // Needed here: this call fills blockMemoizedSerializedSize, which WritePackedInt32Array
        // writes as the length prefix.
        int size = SerializedSize;
        string[] field_names = _tutorialBlockEventFieldNames;
        // An empty list writes nothing, not even a tag or a zero length.
        if (block_.Count > 0) {
          output.WritePackedInt32Array(1, field_names[0], blockMemoizedSerializedSize, block_);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          {
            // Adds up the varint size of each element without a tag, giving the payload length.
            int dataSize = 0;
            foreach (int element in BlockList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            if (block_.Count != 0) {
              // The extra 1 is the single tag byte for 10, plus the varint holding the payload
              // length: blocks [1, 300] give payload 1 + 2 = 3 and a total of 3 + 1 + 1 = 5; an
              // empty list gives 0.
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            // Stored even when the list is empty, in which case it is 0.
            blockMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // XOR over the elements ignores their order, while Equals compares position by position;
        // equal lists therefore still always hash the same.
        foreach(int i in block_)
          hash ^= i.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        TutorialBlockEvent other = obj as TutorialBlockEvent;
        if (other == null) return false;
        // Lists of different length differ at once; otherwise the elements are compared in order.
        if(block_.Count != other.block_.Count) return false;
        for(int ix=0; ix < block_.Count; ix++)
          if(!block_[ix].Equals(other.block_[ix])) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints the whole list under the single name block.
        PrintField("block", block_, writer);
      }

      /// <summary>
      /// Each overload creates a builder, merges the input and returns the built message.
      /// </summary>
      public static TutorialBlockEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static TutorialBlockEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static TutorialBlockEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static TutorialBlockEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static TutorialBlockEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static TutorialBlockEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length first and then that many bytes as one message.
      /// </summary>
      public static TutorialBlockEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static TutorialBlockEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static TutorialBlockEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static TutorialBlockEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private TutorialBlockEvent MakeReadOnly() {
        // Freezes the list, so the built message's elements can no longer be changed in place.
        block_.MakeReadOnly();
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this message read-only; the first write copies the list into a new
      /// instance.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(TutorialBlockEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<TutorialBlockEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts from the shared empty message, which is read-only.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(TutorialBlockEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private TutorialBlockEvent result;

        /// <summary>
        /// The new instance starts with an empty list, and MergeFrom appends the old elements to
        /// it, giving a separate copy.
        /// </summary>
        private TutorialBlockEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            TutorialBlockEvent original = result;
            result = new TutorialBlockEvent();
            // Cleared before MergeFrom so that MergeFrom's own PrepareBuilder call returns at once
            // instead of copying again.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override TutorialBlockEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Reverts to the shared empty message; the old list is left untouched.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // A read-only result is shared; a writable one is copied element by element into a new
          // builder.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override TutorialBlockEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.TutorialPublicProtocol.TutorialBlockEvent.DefaultInstance; }
        }

        /// <summary>
        /// Freezes the list and marks result read-only; a later change on this builder copies the
        /// list first.
        /// </summary>
        public override TutorialBlockEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is TutorialBlockEvent) {
            return MergeFrom((TutorialBlockEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(TutorialBlockEvent other) {
          // Returns early for the shared empty message, compared by reference.
          if (other == global::Pelnerix.OMG.Games.TutorialPublicProtocol.TutorialBlockEvent.DefaultInstance) return this;
          PrepareBuilder();
          // Appends instead of replacing: a builder holding [3] merged with [1, 2] ends with [3,
          // 1, 2]; an empty list in other changes nothing.
          if (other.block_.Count != 0) {
            result.block_.Add(other.block_);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Copies first, since the loop appends straight into result.block_.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Maps a field name reported by the stream to its tag; a match sets tag 10, so the
            // packed read path is used.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_tutorialBlockEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _tutorialBlockEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Tag 0 is never valid and stops parsing with an exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // Returns at an end-group tag, leaving the rest of the stream to the enclosing
                // parser.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8:
              // Both tags are accepted: tag 8 brings one unpacked varint and tag 10 a packed run
              // with a length; either way the values are appended in stream order, so mixed input
              // keeps every element.
              case 10: {
                input.ReadInt32Array(tag, field_name, result.block_);
                break;
              }
            }
          }

          return this;
        }

        /// <summary>
        /// Gives the live list after copying, so edits through it change this builder's message
        /// before it is built.
        /// </summary>
        public pbc::IPopsicleList<int> BlockList {
          get { return PrepareBuilder().block_; }
        }
        public int BlockCount {
          // Reads the count from result without copying.
          get { return result.BlockCount; }
        }
        public int GetBlock(int index) {
          return result.GetBlock(index);
        }
        /// <summary>
        /// Overwrites the element in place; index must already exist in the list.
        /// </summary>
        public Builder SetBlock(int index, int value) {
          PrepareBuilder();
          result.block_[index] = value;
          return this;
        }
        /// <summary>
        /// Adds one value at the end after making result writable.
        /// </summary>
        public Builder AddBlock(int value) {
          PrepareBuilder();
          result.block_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends every value from the sequence in order.
        /// </summary>
        public Builder AddRangeBlock(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.block_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the list; the message then writes nothing for block.
        /// </summary>
        public Builder ClearBlock() {
          PrepareBuilder();
          result.block_.Clear();
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class TutorialBlockUnlockRequest : pb::GeneratedMessageLite<TutorialBlockUnlockRequest, TutorialBlockUnlockRequest.Builder> {
      /// <summary>
      /// Holds a single optional int32 named block at field 1, unlike TutorialBlockEvent's list.
      /// </summary>
      private TutorialBlockUnlockRequest() { }
      private static readonly TutorialBlockUnlockRequest defaultInstance = new TutorialBlockUnlockRequest().MakeReadOnly();
      private static readonly string[] _tutorialBlockUnlockRequestFieldNames = new string[] { "block" };
      /// <summary>
      /// Tag 8 is field 1 in varint form; this message has no packed tag.
      /// </summary>
      private static readonly uint[] _tutorialBlockUnlockRequestFieldTags = new uint[] { 8 };
      /// <summary>
      /// The MessageId value for this request type.
      /// </summary>
      public const string _messageId = "d5cd411e-9062-4ef8-80f0-e7c927e20edb";
      static TutorialBlockUnlockRequest() {
        // Ensures the outer static constructor has run before this type's statics are used.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.TutorialPublicProtocol.Descriptor, null);
      }
      public static TutorialBlockUnlockRequest DefaultInstance {
        get { return defaultInstance; }
      }

      public override TutorialBlockUnlockRequest DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override TutorialBlockUnlockRequest ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int BlockFieldNumber = 1;
      /// <summary>
      /// Separates an explicit block 0 from an absent block.
      /// </summary>
      private bool hasBlock;
      private int block_;
      public bool HasBlock {
        get { return hasBlock; }
      }
      public int Block {
        get { return block_; }
      }

      public override bool IsInitialized {
        // With no required fields, every state counts as complete.
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _tutorialBlockUnlockRequestFieldNames;
        // Writes block only when present, so an empty request is zero bytes long.
        if (hasBlock) {
          output.WriteInt32(1, field_names[0], Block);
        }
      }

      /// <summary>
      /// Holds -1 until the first size computation stores its result.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasBlock) {
            // For example, Block 1 takes 2 bytes and Block 200 takes 3.
            size += pb::CodedOutputStream.ComputeInt32Size(1, Block);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Includes block_ only when present, in step with Equals.
        if (hasBlock) hash ^= block_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        TutorialBlockUnlockRequest other = obj as TutorialBlockUnlockRequest;
        if (other == null) return false;
        // Presence must match; values are compared only when both have block.
        if (hasBlock != other.hasBlock || (hasBlock && !block_.Equals(other.block_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Passes presence so an unset block is left out of the printed text.
        PrintField("block", hasBlock, block_, writer);
      }

      public static TutorialBlockUnlockRequest ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static TutorialBlockUnlockRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static TutorialBlockUnlockRequest ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static TutorialBlockUnlockRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static TutorialBlockUnlockRequest ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static TutorialBlockUnlockRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static TutorialBlockUnlockRequest ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static TutorialBlockUnlockRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static TutorialBlockUnlockRequest ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static TutorialBlockUnlockRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Only a scalar field, so nothing needs freezing.
      /// </summary>
      private TutorialBlockUnlockRequest MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// Shares this request read-only with the new builder until a write copies it.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(TutorialBlockUnlockRequest prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<TutorialBlockUnlockRequest, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts from the read-only default instance.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(TutorialBlockUnlockRequest cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private TutorialBlockUnlockRequest result;

        /// <summary>
        /// Copies a shared result into a new instance before the first write.
        /// </summary>
        private TutorialBlockUnlockRequest PrepareBuilder() {
          if (resultIsReadOnly) {
            TutorialBlockUnlockRequest original = result;
            result = new TutorialBlockUnlockRequest();
            // Cleared before MergeFrom to stop MergeFrom's own PrepareBuilder call from copying
            // again.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override TutorialBlockUnlockRequest MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Goes back to the shared empty instance without clearing fields.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // Shares a read-only result; copies a writable one.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override TutorialBlockUnlockRequest DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.TutorialPublicProtocol.TutorialBlockUnlockRequest.DefaultInstance; }
        }

        /// <summary>
        /// Hands out result as read-only; later writes on this builder make a copy first.
        /// </summary>
        public override TutorialBlockUnlockRequest BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is TutorialBlockUnlockRequest) {
            return MergeFrom((TutorialBlockUnlockRequest) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(TutorialBlockUnlockRequest other) {
          // Merging the shared empty instance is a no-op and returns early.
          if (other == global::Pelnerix.OMG.Games.TutorialPublicProtocol.TutorialBlockUnlockRequest.DefaultInstance) return this;
          PrepareBuilder();
          // Only a present block overwrites the builder's current value.
          if (other.HasBlock) {
            Block = other.Block;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Makes result writable before fields are stored into it.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Converts a field name reported by the stream into its tag, or skips an unknown name.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_tutorialBlockUnlockRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _tutorialBlockUnlockRequestFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Tag 0 is rejected as invalid.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message and returns to the caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // Each tag 8 overwrites block_ and marks it present, so the last occurrence wins.
                result.hasBlock = input.ReadInt32(ref result.block_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasBlock {
          get { return result.hasBlock; }
        }
        public int Block {
          get { return result.Block; }
          set { SetBlock(value); }
        }
        /// <summary>
        /// Copies, then sets value and presence together.
        /// </summary>
        public Builder SetBlock(int value) {
          PrepareBuilder();
          result.hasBlock = true;
          result.block_ = value;
          return this;
        }
        /// <summary>
        /// Returns block to the unset state: flag false, value 0.
        /// </summary>
        public Builder ClearBlock() {
          PrepareBuilder();
          result.hasBlock = false;
          result.block_ = 0;
          return this;
        }
      }
    }

    #endregion

  }
}

#endregion Designer generated code
