/*
 * Defines five protocol-buffer lite message types nested in GamesPlayingPublicProtocol: a list of
 * game event records, an error reply holding one Uuid, a resign command with no fields, and a
 * fast-chat command and event that each carry one int32 entry. Each message has a nested Builder
 * that holds a result instance and copies it on the first write (PrepareBuilder), so shared
 * defaults, prototypes and built messages are left unchanged. Input enters through the static
 * ParseFrom overloads, which all create a builder, run its tag-driven MergeFrom loop and finish
 * with BuildParsed. Output leaves through WriteTo, which emits only fields marked present, while
 * SerializedSize is computed once and cached. Every static constructor reads the outer Descriptor
 * before the type is used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {

  public static partial class GamesPlayingPublicProtocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class GameEventsEvent : pb::GeneratedMessageLite<GameEventsEvent, GameEventsEvent.Builder> {
      /// <summary>
      /// The constructor is private, so instances come only from the default instance, from a
      /// builder's PrepareBuilder or from parsing; outside code has to go through Builder to get a
      /// populated message.
      /// </summary>
      private GameEventsEvent() { }
      /// <summary>
      /// Built once and frozen by MakeReadOnly, so its empty events list is closed to changes.
      /// Every new builder starts by sharing this instance and copies it before its first write.
      /// </summary>
      private static readonly GameEventsEvent defaultInstance = new GameEventsEvent().MakeReadOnly();
      /// <summary>
      /// Parallel arrays: the name at index i maps to the tag at index i. They are used only when
      /// the input reports a field by name, and the names must stay in ordinal sorted order for the
      /// binary search in MergeFrom. Tag 10 is field 1 shifted left by three, OR wire type 2
      /// (length-delimited).
      /// </summary>
      private static readonly string[] _gameEventsEventFieldNames = new string[] { "events" };
      private static readonly uint[] _gameEventsEventFieldTags = new uint[] { 10 };
      /// <summary>
      /// Returned by MessageId; each message type in this file carries a different constant, so
      /// callers can tell the types apart without inspecting their fields.
      /// </summary>
      public const string _messageId = "990993e6-700d-48d8-84db-33509539898a";
      static GameEventsEvent() {
        // Reading the outer Descriptor forces the outer class's static setup to run before this
        // type is first used; the comparison result itself is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      /// <summary>
      /// The shared empty message with no events. MergeFrom compares against it by reference and
      /// returns early when it is passed in.
      /// </summary>
      public static GameEventsEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override GameEventsEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override GameEventsEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Field number 1 is the number passed to WriteMessageArray and ComputeMessageSize, and the
      /// number behind tag 10 in the parse loop.
      /// </summary>
      public const int EventsFieldNumber = 1;
      /// <summary>
      /// The only storage for the field. While a builder holds this message as a writable result,
      /// the builder's EventsList hands out this same list object; BuildPartial later freezes it in
      /// place through MakeReadOnly.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData> events_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData>();
      /// <summary>
      /// Hands out the list itself rather than a copy. Once the message has been built the list has
      /// been through MakeReadOnly, so changes are meant to go through a Builder.
      /// </summary>
      public scg::IList<global::Pelnerix.OMG.Games.Events.GameEventData> EventsList {
        get { return events_; }
      }
      public int EventsCount {
        get { return events_.Count; }
      }
      /// <summary>
      /// Valid indexes run from 0 to EventsCount - 1; any other index fails in the list indexer.
      /// </summary>
      public global::Pelnerix.OMG.Games.Events.GameEventData GetEvents(int index) {
        return events_[index];
      }

      /// <summary>
      /// True only when every element reports itself initialized, so one incomplete GameEventData
      /// makes the whole message incomplete. An empty list gives true, because this message has no
      /// required field of its own.
      /// </summary>
      public override bool IsInitialized {
        get {
          foreach (global::Pelnerix.OMG.Games.Events.GameEventData element in EventsList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _gameEventsEventFieldNames;
        // An empty list writes nothing, so an empty message encodes to zero bytes. Otherwise each
        // element is written as its own length-delimited field 1 entry, in list order.
        if (events_.Count > 0) {
          output.WriteMessageArray(1, field_names[0], events_);
        }
      }

      /// <summary>
      /// -1 marks "not computed yet". The sentinel cannot be 0, because 0 is a real size for a
      /// message with no events.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          // After the first call the cached value is returned without recounting. Nothing here
          // clears the cache, so it depends on the message not changing once built.
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          // Each element contributes its tag, its length prefix and its body. For two elements
          // with bodies of 3 and 5 bytes: (1 + 1 + 3) + (1 + 1 + 5) = 12 bytes.
          foreach (global::Pelnerix.OMG.Games.Events.GameEventData element in EventsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// XOR makes the hash independent of element order, while Equals compares in order. Two equal
      /// messages still hash alike, which is all that hashing needs.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach(global::Pelnerix.OMG.Games.Events.GameEventData i in events_)
          hash ^= i.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Returns true only for another GameEventsEvent with the same count and element-wise equal
      /// events in the same order. Null and any other type give false.
      /// </summary>
      public override bool Equals(object obj) {
        GameEventsEvent other = obj as GameEventsEvent;
        if (other == null) return false;
        if(events_.Count != other.events_.Count) return false;
        for(int ix=0; ix < events_.Count; ix++)
          if(!events_[ix].Equals(other.events_[ix])) return false;
        return true;
      }

      /// <summary>
      /// Writes the repeated field under the name "events" using the base class's PrintField
      /// helper.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("events", events_, writer);
      }

      /// <summary>
      /// Every ParseFrom overload follows the same route: a fresh builder, MergeFrom on the input,
      /// then BuildParsed. The overloads differ only in where the bytes come from and whether an
      /// extension registry is supplied.
      /// </summary>
      public static GameEventsEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static GameEventsEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GameEventsEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static GameEventsEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GameEventsEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GameEventsEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Expects a length prefix before the message body, so several messages can be read one after
      /// another from the same stream.
      /// </summary>
      public static GameEventsEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static GameEventsEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The ICodedInputStream overloads read from an already positioned coded stream instead of
      /// wrapping raw bytes.
      /// </summary>
      public static GameEventsEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GameEventsEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes the events list in place and returns the same instance rather than a copy. It is
      /// called once for the default instance and by BuildPartial.
      /// </summary>
      private GameEventsEvent MakeReadOnly() {
        events_.MakeReadOnly();
        return this;
      }

      /// <summary>
      /// CreateBuilder() starts from the empty default. ToBuilder starts from this message, and
      /// copying is put off until the builder's first write.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(GameEventsEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<GameEventsEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// A new builder shares DefaultInstance and marks it read-only, so nothing is allocated
        /// until the first mutation.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// The prototype is shared, not copied; the read-only flag makes the first write copy it,
        /// so the caller's message is never altered.
        /// </summary>
        internal Builder(GameEventsEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True whenever result is shared: the default, a prototype, or a message already returned
        /// by BuildPartial. Every mutating member calls PrepareBuilder first because of this flag.
        /// </summary>
        private bool resultIsReadOnly;
        private GameEventsEvent result;

        /// <summary>
        /// Copy-on-write: a shared result is swapped for a fresh instance and the old contents are
        /// merged in. The flag is cleared before MergeFrom runs because MergeFrom calls
        /// PrepareBuilder itself; in the other order it would recurse without end. When the
        /// original is DefaultInstance, MergeFrom returns at once and the fresh empty instance
        /// stays as it is.
        /// </summary>
        private GameEventsEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            GameEventsEvent original = result;
            result = new GameEventsEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        /// <summary>
        /// Reads result directly without copying, because checking does not modify anything.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        /// <summary>
        /// Hands the base builder a writable result, copying a shared one first.
        /// </summary>
        protected override GameEventsEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Points back at the shared default instead of emptying the current result, so messages
        /// already built from it keep their events.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A shared result is simply shared again by the clone. A writable result is copied through
        /// MergeFrom, so the two builders never end up editing one list.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override GameEventsEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.GameEventsEvent.DefaultInstance; }
        }

        /// <summary>
        /// Does not check IsInitialized. It marks the result read-only so the next mutation copies
        /// first, and calling it again with no changes in between returns the same instance.
        /// </summary>
        public override GameEventsEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// A GameEventsEvent goes to the typed overload below; any other message type is handled by
        /// the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is GameEventsEvent) {
            return MergeFrom((GameEventsEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(GameEventsEvent other) {
          // This is a reference comparison. A separate instance with no events is not caught here,
          // but the count check below makes it add nothing anyway.
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.GameEventsEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.events_.Count != 0) {
            // Appends rather than replaces: a builder holding 2 events that merges a message with
            // 3 ends with 5, the merged ones after the existing ones.
            result.events_.Add(other.events_);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // Without a registry argument, parsing runs with the empty registry.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until ReadTag reports the end of input. Because each field 1 entry appends,
        /// two encodings placed one after the other parse into one message holding both lists.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Some inputs name fields instead of numbering them and give tag 0. A known name is
            // turned into its tag; an unknown name is passed to ParseUnknownField and the loop
            // moves on.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_gameEventsEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _gameEventsEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A tag of 0 with no name is not a valid wire tag, so parsing stops with an
                // exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is read as a group inside an outer
                // message, and returns without consuming anything further.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // Tag 10 is field 1 with the length-delimited wire type. Each element is parsed
                // using GameEventData.DefaultInstance as the prototype and appended to the
                // result's list.
                input.ReadMessageArray(tag, field_name, result.events_, global::Pelnerix.OMG.Games.Events.GameEventData.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }

          return this;
        }

        /// <summary>
        /// Calling this copies a shared result first, so changes made through the returned list
        /// affect only this builder. After BuildPartial the same list object is frozen.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData> EventsList {
          get { return PrepareBuilder().events_; }
        }
        public int EventsCount {
          // The count and GetEvents read result without copying, since they do not change it.
          get { return result.EventsCount; }
        }
        public global::Pelnerix.OMG.Games.Events.GameEventData GetEvents(int index) {
          return result.GetEvents(index);
        }
        /// <summary>
        /// Replaces the element at an existing index; null is rejected before any copy is made.
        /// </summary>
        public Builder SetEvents(int index, global::Pelnerix.OMG.Games.Events.GameEventData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.events_[index] = value;
          return this;
        }
        public Builder SetEvents(int index, global::Pelnerix.OMG.Games.Events.GameEventData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          // Build is called on the sub-builder now, so later changes to that builder do not reach
          // this list.
          result.events_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddEvents(global::Pelnerix.OMG.Games.Events.GameEventData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // Appends at the end, after any events already present.
          result.events_.Add(value);
          return this;
        }
        public Builder AddEvents(global::Pelnerix.OMG.Games.Events.GameEventData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.events_.Add(builderForValue.Build());
          return this;
        }
        public Builder AddRangeEvents(scg::IEnumerable<global::Pelnerix.OMG.Games.Events.GameEventData> values) {
          PrepareBuilder();
          // Appends every value in enumeration order, after the existing events.
          result.events_.Add(values);
          return this;
        }
        public Builder ClearEvents() {
          PrepareBuilder();
          // On a shared result the copy is made before clearing, so the default instance or
          // prototype keeps its events.
          result.events_.Clear();
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class CommandErrorEvent : pb::GeneratedMessageLite<CommandErrorEvent, CommandErrorEvent.Builder> {
      /// <summary>
      /// The constructor is private; instances come only from the default instance, builders and
      /// parsing.
      /// </summary>
      private CommandErrorEvent() { }
      /// <summary>
      /// The default instance has no error set. Its MakeReadOnly has no list to freeze, so it only
      /// returns the instance.
      /// </summary>
      private static readonly CommandErrorEvent defaultInstance = new CommandErrorEvent().MakeReadOnly();
      private static readonly string[] _commandErrorEventFieldNames = new string[] { "error" };
      /// <summary>
      /// Tag 10: field 1, length-delimited, as the Uuid is written as a nested message.
      /// </summary>
      private static readonly uint[] _commandErrorEventFieldTags = new uint[] { 10 };
      public const string _messageId = "2e4db21b-39af-43f4-a6da-10b446160412";
      /// <summary>
      /// Touches the outer Descriptor so its static setup runs before this type is used.
      /// </summary>
      static CommandErrorEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      public static CommandErrorEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override CommandErrorEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override CommandErrorEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int ErrorFieldNumber = 1;
      /// <summary>
      /// Presence is kept apart from the value, so an unset field can be told from one explicitly
      /// set to the default Uuid.
      /// </summary>
      private bool hasError;
      private global::Pelnerix.Spin.CommonMessages.Uuid error_;
      public bool HasError {
        get { return hasError; }
      }
      /// <summary>
      /// Never returns null: when the field is unset or cleared, the shared Uuid default is
      /// returned instead.
      /// </summary>
      public global::Pelnerix.Spin.CommonMessages.Uuid Error {
        get { return error_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }

      /// <summary>
      /// An absent error is valid; a present one must itself be initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (HasError) {
            if (!Error.IsInitialized) return false;
          }
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _commandErrorEventFieldNames;
        // The field is written only when it is present, so an unset error adds no bytes to the
        // output.
        if (hasError) {
          output.WriteMessage(1, field_names[0], Error);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          // Adds the tag, length prefix and nested body of Error when present; otherwise the size
          // stays 0, which is why -1 marks the uncomputed state.
          if (hasError) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, Error);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // error_ is read directly only when hasError is true; every setter shown stores a non-null
        // value alongside the flag.
        if (hasError) hash ^= error_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        CommandErrorEvent other = obj as CommandErrorEvent;
        if (other == null) return false;
        // Presence must match; values are compared only when both sides have an error set.
        if (hasError != other.hasError || (hasError && !error_.Equals(other.error_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // The presence flag is passed along with the value, so the printer can tell whether the
        // field was set.
        PrintField("error", hasError, error_, writer);
      }

      /// <summary>
      /// All parse overloads run a fresh builder, MergeFrom and BuildParsed; they differ only in
      /// input source and registry.
      /// </summary>
      public static CommandErrorEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CommandErrorEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CommandErrorEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CommandErrorEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CommandErrorEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CommandErrorEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static CommandErrorEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static CommandErrorEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static CommandErrorEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CommandErrorEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// There is no list field, so there is nothing to freeze; it returns the same instance.
      /// </summary>
      private CommandErrorEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CommandErrorEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<CommandErrorEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts by sharing the default instance; the first write makes a private copy.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(CommandErrorEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True while result is shared; mutators call PrepareBuilder before writing.
        /// </summary>
        private bool resultIsReadOnly;
        private CommandErrorEvent result;

        /// <summary>
        /// Same copy-on-write as the other builders: the flag is cleared before MergeFrom so its
        /// own PrepareBuilder call does nothing.
        /// </summary>
        private CommandErrorEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            CommandErrorEvent original = result;
            result = new CommandErrorEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override CommandErrorEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          // Dropping back to the shared default leaves messages built earlier unchanged.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            // A writable result is copied into the new builder so the two builders do not share an
            // instance.
            return new Builder().MergeFrom(result);
          }
        }

        public override CommandErrorEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.CommandErrorEvent.DefaultInstance; }
        }

        /// <summary>
        /// Returns the result without an initialization check and marks it shared, so later edits
        /// copy first.
        /// </summary>
        public override CommandErrorEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CommandErrorEvent) {
            return MergeFrom((CommandErrorEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(CommandErrorEvent other) {
          // A reference check against the default skips work; a default has no error to merge.
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.CommandErrorEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasError) {
            // A present error is combined field by field with any error already held, through
            // MergeError, instead of replacing it.
            MergeError(other.Error);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Same loop as the other messages: named fields are mapped to tags, tag 0 throws,
        /// end-group returns, and unknown tags go to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_commandErrorEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _commandErrorEventFieldTags[field_ordinal];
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
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                // When the field has already been read once, the existing Uuid seeds the
                // sub-builder, so a second occurrence in the input merges into the first instead
                // of replacing it.
                if (result.hasError) {
                  subBuilder.MergeFrom(Error);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // BuildPartial accepts an incomplete Uuid here; IsInitialized reports that later.
                // The value is stored through the Error setter, which marks the field present.
                Error = subBuilder.BuildPartial();
                break;
              }
            }
          }

          return this;
        }

        /// <summary>
        /// Reads presence straight from result without copying.
        /// </summary>
        public bool HasError {
          get { return result.hasError; }
        }
        public global::Pelnerix.Spin.CommonMessages.Uuid Error {
          get { return result.Error; }
          // The setter routes to SetError, so assigning null throws.
          set { SetError(value); }
        }
        /// <summary>
        /// Replaces any current error outright and marks the field present; compare MergeError,
        /// which combines the two.
        /// </summary>
        public Builder SetError(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasError = true;
          result.error_ = value;
          return this;
        }
        public Builder SetError(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasError = true;
          // Build is called on the sub-builder now, so its later changes do not reach this
          // message.
          result.error_ = builderForValue.Build();
          return this;
        }
        public Builder MergeError(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // The default check is by reference. A present, non-default error is combined with value
          // through a Uuid builder; otherwise value is stored as it is.
          if (result.hasError &&
              result.error_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
              result.error_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.error_).MergeFrom(value).BuildPartial();
          } else {
            result.error_ = value;
          }
          // Presence is set on both branches, so merging into an empty builder behaves like
          // SetError.
          result.hasError = true;
          return this;
        }
        /// <summary>
        /// After clearing, HasError is false and Error returns the shared Uuid default rather than
        /// null.
        /// </summary>
        public Builder ClearError() {
          PrepareBuilder();
          result.hasError = false;
          result.error_ = null;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ResignCmd : pb::GeneratedMessageLite<ResignCmd, ResignCmd.Builder> {
      /// <summary>
      /// Private constructor; instances come from the default instance, builders and parsing.
      /// </summary>
      private ResignCmd() { }
      private static readonly ResignCmd defaultInstance = new ResignCmd().MakeReadOnly();
      /// <summary>
      /// Both arrays are empty because the message has no fields, so the binary search always comes
      /// back negative and every named field is treated as unknown.
      /// </summary>
      private static readonly string[] _resignCmdFieldNames = new string[] {  };
      private static readonly uint[] _resignCmdFieldTags = new uint[] {  };
      public const string _messageId = "ccf97243-d663-42cd-bc06-90a9220d0161";
      /// <summary>
      /// Touches the outer Descriptor so its static setup runs first.
      /// </summary>
      static ResignCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      public static ResignCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override ResignCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override ResignCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Always true: there are no fields that could be missing.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Writes no bytes; the encoded form of this message is empty.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _resignCmdFieldNames;
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          // The size is always 0; caching it only skips this trivial path on later calls.
          size = 0;
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        // Only the type's hash is used, so every ResignCmd hashes alike.
        int hash = GetType().GetHashCode();
        return hash;
      }

      /// <summary>
      /// Any two ResignCmd instances are equal, because there are no fields to compare.
      /// </summary>
      public override bool Equals(object obj) {
        ResignCmd other = obj as ResignCmd;
        if (other == null) return false;
        return true;
      }

      /// <summary>
      /// Prints nothing, since there are no fields to show.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      /// <summary>
      /// Any fields found in the input are unknown to this type, so a parsed result has the same
      /// contents as the default instance.
      /// </summary>
      public static ResignCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ResignCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ResignCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ResignCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ResignCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ResignCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ResignCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ResignCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ResignCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ResignCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing to freeze; it returns the same instance.
      /// </summary>
      private ResignCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ResignCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ResignCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts from the shared default; a write copies it first.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ResignCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private ResignCmd result;

        /// <summary>
        /// Copy-on-write as in the other builders, though the copy holds no fields.
        /// </summary>
        private ResignCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            ResignCmd original = result;
            result = new ResignCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override ResignCmd MessageBeingBuilt {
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

        public override ResignCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.ResignCmd.DefaultInstance; }
        }

        public override ResignCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ResignCmd) {
            return MergeFrom((ResignCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(ResignCmd other) {
          // Nothing to copy from other, but PrepareBuilder still runs so the builder ends up with
          // its own writable instance.
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.ResignCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// With no field cases, every tag other than 0 and end-group is passed to
        /// ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_resignCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _resignCmdFieldTags[field_ordinal];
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
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class FastChatCmd : pb::GeneratedMessageLite<FastChatCmd, FastChatCmd.Builder> {
      /// <summary>
      /// Private constructor; instances come from the default instance, builders and parsing.
      /// </summary>
      private FastChatCmd() { }
      private static readonly FastChatCmd defaultInstance = new FastChatCmd().MakeReadOnly();
      private static readonly string[] _fastChatCmdFieldNames = new string[] { "entry" };
      /// <summary>
      /// Tag 8: field 1 shifted left by three with wire type 0 (varint), as the entry is an int32.
      /// </summary>
      private static readonly uint[] _fastChatCmdFieldTags = new uint[] { 8 };
      public const string _messageId = "da7cc547-eb08-4624-ac27-2f9218e832ed";
      static FastChatCmd() {
        // Touches the outer Descriptor so its static setup runs first.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      public static FastChatCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override FastChatCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override FastChatCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int EntryFieldNumber = 1;
      /// <summary>
      /// Entry reads 0 both when unset and when set to 0; this flag is what tells the two apart.
      /// </summary>
      private bool hasEntry;
      private int entry_;
      public bool HasEntry {
        get { return hasEntry; }
      }
      public int Entry {
        get { return entry_; }
      }

      /// <summary>
      /// Always true: the only field is a scalar, and nothing is required.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _fastChatCmdFieldNames;
        // Written only when present, so an entry explicitly set to 0 is still written, while an
        // unset one is not.
        if (hasEntry) {
          output.WriteInt32(1, field_names[0], Entry);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          // Tag byte plus varint body: entry 5 gives 2 bytes and 300 gives 3. A negative int32 is
          // sign-extended to a 10-byte varint, so -1 gives 11.
          if (hasEntry) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, Entry);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // The entry joins the hash only when present, matching Equals, which ignores the stored
        // value when it is unset.
        if (hasEntry) hash ^= entry_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        FastChatCmd other = obj as FastChatCmd;
        if (other == null) return false;
        // Presence must match; values are compared only when both are set.
        if (hasEntry != other.hasEntry || (hasEntry && !entry_.Equals(other.entry_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        // The presence flag goes along with the value to the shared printing helper.
        PrintField("entry", hasEntry, entry_, writer);
      }

      /// <summary>
      /// All parse overloads run a fresh builder, MergeFrom and BuildParsed; they differ only in
      /// input source and registry.
      /// </summary>
      public static FastChatCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FastChatCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FastChatCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FastChatCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FastChatCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FastChatCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static FastChatCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static FastChatCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static FastChatCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FastChatCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing to freeze for a scalar field; it returns the same instance.
      /// </summary>
      private FastChatCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(FastChatCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<FastChatCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts by sharing the default; the first write copies it.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(FastChatCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private FastChatCmd result;

        /// <summary>
        /// Copy-on-write: the flag is cleared before MergeFrom so its own PrepareBuilder call
        /// returns at once.
        /// </summary>
        private FastChatCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            FastChatCmd original = result;
            result = new FastChatCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override FastChatCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // A writable result is copied for the clone; a shared one is shared again.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override FastChatCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.FastChatCmd.DefaultInstance; }
        }

        /// <summary>
        /// No initialization check; the result is marked shared so later edits copy first.
        /// </summary>
        public override FastChatCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is FastChatCmd) {
            return MergeFrom((FastChatCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(FastChatCmd other) {
          // A present entry in other overwrites this builder's entry, and an absent one leaves it
          // as it is; for example, merging entry 7 over entry 3 leaves 7.
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.FastChatCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasEntry) {
            Entry = other.Entry;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Same loop shape as the other messages: named fields become tags, tag 0 throws, end-group
        /// returns, and unknown tags go to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_fastChatCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _fastChatCmdFieldTags[field_ordinal];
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
                // ReadInt32 fills entry_ by reference and its return value becomes the presence
                // flag. If the field appears twice, the later value wins.
                result.hasEntry = input.ReadInt32(ref result.entry_);
                break;
              }
            }
          }

          return this;
        }

        /// <summary>
        /// Reads presence straight from result without copying.
        /// </summary>
        public bool HasEntry {
          get { return result.hasEntry; }
        }
        public int Entry {
          get { return result.Entry; }
          // The setter routes to SetEntry and marks the field present.
          set { SetEntry(value); }
        }
        /// <summary>
        /// Any value, including 0 or a negative number, marks the field present.
        /// </summary>
        public Builder SetEntry(int value) {
          PrepareBuilder();
          result.hasEntry = true;
          result.entry_ = value;
          return this;
        }
        /// <summary>
        /// Resets the value to 0 and the flag to false, so the field is omitted from output again.
        /// </summary>
        public Builder ClearEntry() {
          PrepareBuilder();
          result.hasEntry = false;
          result.entry_ = 0;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class FastChatEvent : pb::GeneratedMessageLite<FastChatEvent, FastChatEvent.Builder> {
      /// <summary>
      /// Same shape as FastChatCmd but a separate type with its own message id; Equals between the
      /// two types is false, because the as-cast fails.
      /// </summary>
      private FastChatEvent() { }
      private static readonly FastChatEvent defaultInstance = new FastChatEvent().MakeReadOnly();
      private static readonly string[] _fastChatEventFieldNames = new string[] { "entry" };
      /// <summary>
      /// Tag 8: field 1 with the varint wire type.
      /// </summary>
      private static readonly uint[] _fastChatEventFieldTags = new uint[] { 8 };
      public const string _messageId = "c27980f0-7ef0-46ab-a99a-6c75f41835bd";
      static FastChatEvent() {
        // Touches the outer Descriptor so its static setup runs first.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      public static FastChatEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override FastChatEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override FastChatEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int EntryFieldNumber = 1;
      /// <summary>
      /// Distinguishes an entry set to 0 from an unset one; both read as 0 through Entry.
      /// </summary>
      private bool hasEntry;
      private int entry_;
      public bool HasEntry {
        get { return hasEntry; }
      }
      public int Entry {
        get { return entry_; }
      }

      /// <summary>
      /// Always true; the single scalar field is optional.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _fastChatEventFieldNames;
        // An entry set to 0 is still written; only an unset entry is left out.
        if (hasEntry) {
          output.WriteInt32(1, field_names[0], Entry);
        }
      }

      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          // For example, entry 1 gives 2 bytes (tag plus one-byte varint), and a negative entry
          // gives 11 because it is sign-extended to ten bytes.
          if (hasEntry) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, Entry);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // The entry is hashed only when present, matching Equals.
        if (hasEntry) hash ^= entry_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        FastChatEvent other = obj as FastChatEvent;
        if (other == null) return false;
        // Two events are equal when both lack an entry, or both carry the same value.
        if (hasEntry != other.hasEntry || (hasEntry && !entry_.Equals(other.entry_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("entry", hasEntry, entry_, writer);
      }

      /// <summary>
      /// All parse overloads run a fresh builder, MergeFrom and BuildParsed; they differ only in
      /// input source and registry.
      /// </summary>
      public static FastChatEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FastChatEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FastChatEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FastChatEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FastChatEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FastChatEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static FastChatEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static FastChatEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static FastChatEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FastChatEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing to freeze; it returns the same instance.
      /// </summary>
      private FastChatEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(FastChatEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<FastChatEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          // Starts by sharing the default; the first write copies it.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(FastChatEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private FastChatEvent result;

        /// <summary>
        /// Copy-on-write: a shared result is replaced by a fresh instance, and the old contents are
        /// merged in after the flag is cleared.
        /// </summary>
        private FastChatEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            FastChatEvent original = result;
            result = new FastChatEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override FastChatEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          // A shared result is shared by the clone; a writable one is copied.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override FastChatEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.FastChatEvent.DefaultInstance; }
        }

        /// <summary>
        /// No initialization check; the result is marked shared so later edits copy first.
        /// </summary>
        public override FastChatEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is FastChatEvent) {
            return MergeFrom((FastChatEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(FastChatEvent other) {
          // A present entry overwrites the current one; a default or entry-less other leaves the
          // builder unchanged.
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.FastChatEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasEntry) {
            Entry = other.Entry;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Same loop as FastChatCmd: named fields become tags, tag 0 throws, end-group returns, and
        /// unknown tags go to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_fastChatEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _fastChatEventFieldTags[field_ordinal];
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
                // The value is filled by reference and presence is taken from ReadInt32's return;
                // a repeated field keeps the last value read.
                result.hasEntry = input.ReadInt32(ref result.entry_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasEntry {
          get { return result.hasEntry; }
        }
        /// <summary>
        /// The setter routes to SetEntry, marking the field present.
        /// </summary>
        public int Entry {
          get { return result.Entry; }
          set { SetEntry(value); }
        }
        /// <summary>
        /// Any int, 0 included, marks the entry present.
        /// </summary>
        public Builder SetEntry(int value) {
          PrepareBuilder();
          result.hasEntry = true;
          result.entry_ = value;
          return this;
        }
        /// <summary>
        /// Sets the value back to 0 and the flag to false; HasEntry then reports the field absent.
        /// </summary>
        public Builder ClearEntry() {
          PrepareBuilder();
          result.hasEntry = false;
          result.entry_ = 0;
          return this;
        }
      }
    }

    #endregion

  }
}

#endregion Designer generated code
