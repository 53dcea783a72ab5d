/*
 * Defines a wire message with a required creation status and an optional error UUID, plus a
 * builder that produces it. Callers can only read a message, so every change goes through a
 * Builder: its setters and MergeFrom calls write into a private result object, copying it first
 * while it is still shared with a built message, and BuildPartial hands that object out and marks
 * it shared again. Parsing runs the same way: each static ParseFrom overload feeds bytes, a stream
 * or a coded input into a fresh builder, whose MergeFrom loop dispatches on field tags. WriteTo
 * and SerializedSize emit and measure only the fields whose presence flag is set.
 */
namespace Pelnerix.OMG.Games {

  using pb = global::Google.ProtocolBuffers;

  #region Classes

  #region GamesCreationPublicProtocol.proto

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class GamesCreationPublicProtocol {
    #region Messages
    #region GameCreationStatusEvent

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class GameCreationStatusEvent : pb::GeneratedMessageLite<GameCreationStatusEvent, GameCreationStatusEvent.Builder> {
      private GameCreationStatusEvent() { }
      /// <summary>
      /// Shared empty instance: both flags are false. Builders start from it, and MergeFrom
      /// compares against it by reference to skip merging an empty message.
      /// </summary>
      private static readonly GameCreationStatusEvent defaultInstance = new GameCreationStatusEvent().MakeReadOnly();
      /// <summary>
      /// Sorted by ordinal comparison ("errorId" before "status") so the parser can binary-search
      /// by name, which is why index 0 is errorId and index 1 is status everywhere else in this
      /// class.
      /// </summary>
      private static readonly string[] _gameCreationStatusEventFieldNames = new string[] { "errorId", "status" };
      /// <summary>
      /// Parallel to the names array. Each tag is field number shifted left three bits plus wire
      /// type: status is (1 &lt;&lt; 3) | 0 = 8 (varint) and errorId is (2 &lt;&lt; 3) | 2 = 18
      /// (length-delimited).
      /// </summary>
      private static readonly uint[] _gameCreationStatusEventFieldTags = new uint[] { 18, 8 };
      public const string _messageId = "4dd571df-c8e9-4d43-afbb-e5f75722509d";
      static GameCreationStatusEvent() {
        // Reading the outer class's Descriptor makes that class's static initializer run before
        // this type is used; the comparison result itself is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      public static GameCreationStatusEvent DefaultInstance {
        get { return defaultInstance; }
      }
      public override GameCreationStatusEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      protected override GameCreationStatusEvent ThisMessage {
        get { return this; }
      }
      public override string MessageId {
        get { return _messageId; }
      }
      public const int StatusFieldNumber = 1;
      private bool hasStatus;
      /// <summary>
      /// The initial value CREATED (1) is what Status returns while hasStatus is false; ClearStatus
      /// restores this same value.
      /// </summary>
      private global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus status_ = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus.CREATED;
      public bool HasStatus {
        get { return hasStatus; }
      }
      public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus Status {
        get { return status_; }
      }
      public const int ErrorIdFieldNumber = 2;
      private bool hasErrorId;
      private global::Pelnerix.Spin.CommonMessages.Uuid errorId_;
      public bool HasErrorId {
        get { return hasErrorId; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid ErrorId {
        // Never returns null: an unset field reads as the shared empty Uuid, so callers must check
        // HasErrorId to tell "absent" from "empty".
        get { return errorId_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }
      /// <summary>
      /// Status is required, so a message without it is not initialized even though Status still
      /// reads CREATED; errorId is only checked, recursively, when present.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasStatus) return false;
          if (HasErrorId) {
            if (!ErrorId.IsInitialized) return false;
          }
          return true;
        }
      }
      /// <summary>
      /// Writes fields in field-number order, and only those flagged as present; the name passed
      /// alongside each value comes from the sorted names array.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _gameCreationStatusEventFieldNames;
        if (hasStatus) {
          output.WriteEnum(1, field_names[1], (int) Status, Status);
        }
        if (hasErrorId) {
          output.WriteMessage(2, field_names[0], ErrorId);
        }
      }
      /// <summary>
      /// -1 marks "not yet computed", because 0 is a legitimate size for a message with no fields
      /// set.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasStatus) {
            // For example, a status of SEARCHING_OPPONENT (2) costs one tag byte plus one varint
            // byte, so 2 bytes.
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Status);
          }
          if (hasErrorId) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, ErrorId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Starts from the type's hash and XORs in only fields that are present, so an unset field's
      /// stored value never affects the result.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasStatus) hash ^= status_.GetHashCode();
        if (hasErrorId) hash ^= errorId_.GetHashCode();
        return hash;
      }
      /// <summary>
      /// Two messages are equal only when their presence flags match and each present field
      /// compares equal; values of absent fields are ignored.
      /// </summary>
      public override bool Equals(object obj) {
        GameCreationStatusEvent other = obj as GameCreationStatusEvent;
        if (other == null) return false;
        if (hasStatus != other.hasStatus || (hasStatus && !status_.Equals(other.status_))) return false;
        if (hasErrorId != other.hasErrorId || (hasErrorId && !errorId_.Equals(other.errorId_))) return false;
        return true;
      }
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("status", hasStatus, status_, writer);
        PrintField("errorId", hasErrorId, errorId_, writer);
      }
      /// <summary>
      /// Every ParseFrom and ParseDelimitedFrom overload follows one pattern: a fresh builder, one
      /// merge of the input, then BuildParsed on the result.
      /// </summary>
      public static GameCreationStatusEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static GameCreationStatusEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GameCreationStatusEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static GameCreationStatusEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GameCreationStatusEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GameCreationStatusEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static GameCreationStatusEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static GameCreationStatusEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static GameCreationStatusEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GameCreationStatusEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same object unchanged; read-only status lives only in the builder's
      /// resultIsReadOnly flag.
      /// </summary>
      private GameCreationStatusEvent MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(GameCreationStatusEvent prototype) {
        return new Builder(prototype);
      }

      #region Nested Types
      /// <summary>
      /// Mutable front end for the message. It holds one result object that may be shared with a
      /// built message; PrepareBuilder must run before any write so the shared object is never
      /// changed.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      #region Builders
      public sealed partial class Builder : pb::GeneratedBuilderLite<GameCreationStatusEvent, Builder> {

        public GameCreationStatusEvent.Builder SetErrorId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasErrorId = true;
          result.errorId_ = value;
          return this;
        }
        public GameCreationStatusEvent.Builder SetErrorId(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasErrorId = true;
          result.errorId_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Merges rather than replaces when a non-empty errorId already exists: the old value is
        /// copied into a Uuid builder and the new one merged over it. Otherwise the new value is
        /// stored as is.
        /// </summary>
        public GameCreationStatusEvent.Builder MergeErrorId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasErrorId &&
              result.errorId_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
            result.errorId_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.errorId_).MergeFrom(value).BuildPartial();
          } else {
            result.errorId_ = value;
          }
          result.hasErrorId = true;
          return this;
        }
        public GameCreationStatusEvent.Builder ClearErrorId() {
          PrepareBuilder();
          result.hasErrorId = false;
          result.errorId_ = null;
          return this;
        }
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares the prototype without copying; the copy happens lazily in PrepareBuilder on the
        /// first write.
        /// </summary>
        internal Builder(GameCreationStatusEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        private bool resultIsReadOnly;
        private GameCreationStatusEvent result;
        /// <summary>
        /// Copy-on-write step: when result is shared, a blank message replaces it and the old
        /// contents are merged in. Clearing the flag before MergeFrom stops that call's own
        /// PrepareBuilder from copying again, and merging the default instance leaves the blank
        /// message as is.
        /// </summary>
        private GameCreationStatusEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            GameCreationStatusEvent original = result;
            result = new GameCreationStatusEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        protected override GameCreationStatusEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A shared result can be shared again cheaply; a private one is copied into a new builder
        /// so the two builders never write to one object.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        public override GameCreationStatusEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.DefaultInstance; }
        }
        /// <summary>
        /// Hands out the current object and marks it shared, so later setters on this builder copy
        /// first instead of changing the returned message.
        /// </summary>
        public override GameCreationStatusEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        /// <summary>
        /// Messages of another type go to the base merge; a GameCreationStatusEvent takes the typed
        /// overload below.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is GameCreationStatusEvent) {
            return MergeFrom((GameCreationStatusEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        public override Builder MergeFrom(GameCreationStatusEvent other) {
          // Reference check against the shared empty instance avoids a needless copy-on-write when
          // there is nothing to merge.
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasStatus) {
            Status = other.Status;
          }
          if (other.HasErrorId) {
            // Goes through MergeErrorId, so an errorId already present in this builder is combined
            // with the incoming one rather than overwritten.
            MergeErrorId(other.ErrorId);
          }
          return this;
        }
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        /// <summary>
        /// Reads tags until the input reports no more. Inputs that give field names with a zero tag
        /// have the name mapped to the real tag first; unknown names are handed to
        /// ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_gameCreationStatusEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _gameCreationStatusEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A zero tag with no field name cannot name any field, so the input is rejected.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes an enclosing group, so parsing stops here and returns
                // control to the caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                object unknown;
                pb::IEnumLite enumValue = null;
                pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus> enumMap = new pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus>();
                // When ReadEnum reports false, status and its flag are left as they were and the
                // out value is not stored here.
                if(input.ReadEnum(ref enumValue, out unknown, enumMap)) {
                  result.status_ = (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus) enumValue.Number;
                  result.hasStatus = true;
                }
                break;
              }
              case 18: {
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                // A repeated errorId field on the wire merges into the value already read instead
                // of replacing it.
                if (result.hasErrorId) {
                  subBuilder.MergeFrom(ErrorId);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // The setter goes through SetErrorId, which also sets hasErrorId.
                ErrorId = subBuilder.BuildPartial();
                break;
              }
            }
          }

          return this;
        }
        public bool HasStatus {
          get { return result.hasStatus; }
        }
        public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus Status {
          get { return result.Status; }
          set { SetStatus(value); }
        }
        /// <summary>
        /// Accepts any CreationStatus value, including numbers outside the declared members, since
        /// no range check is made here.
        /// </summary>
        public Builder SetStatus(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus value) {
          PrepareBuilder();
          result.hasStatus = true;
          result.status_ = value;
          return this;
        }
        /// <summary>
        /// Clears the flag and restores the field's initial value, so the builder reads as if
        /// status was never set.
        /// </summary>
        public Builder ClearStatus() {
          PrepareBuilder();
          result.hasStatus = false;
          result.status_ = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus.CREATED;
          return this;
        }
        public bool HasErrorId {
          get { return result.hasErrorId; }
        }
        public global::Pelnerix.Spin.CommonMessages.Uuid ErrorId {
          get { return result.ErrorId; }
          set { SetErrorId(value); }
        }
      }
      #endregion

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        /// <summary>
        /// Numbering starts at 1; no member has the value 0.
        /// </summary>
        public enum CreationStatus {
          CREATED = 1,
          SEARCHING_OPPONENT = 2,
          CANCELLED = 3,
          ERROR = 4,
        }
        
      }
      #endregion
      
    }
    #endregion
    #endregion
    
  }
  #endregion
  
  #endregion
}
