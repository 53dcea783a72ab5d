/*
 * Carries one error value, typed as a Uuid, as an immutable protocol buffer message with a fixed
 * MessageId string. The single field is required, and Error falls back to Uuid.DefaultInstance
 * while unset. The nested Builder is copy-on-write: it starts from or wraps a shared message,
 * copies it in PrepareBuilder before the first change and freezes it again in BuildPartial.
 * Parsing reads tags from a coded stream and accepts numeric tags or field names mapped to tags.
 * It merges a repeated error field into the value already held and skips unknown fields.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using static Pelnerix.Spin.CommonMessages;
namespace Pelnerix.OMG.Player {

  public static partial class PlayerPublicProtocol {

  #region Messages
  public sealed partial class PlayerAccountLoadingErrorEvent : pb::GeneratedMessageLite<PlayerAccountLoadingErrorEvent, PlayerAccountLoadingErrorEvent.Builder> {
    private PlayerAccountLoadingErrorEvent() { }
    /// <summary>
    /// Shared empty message: Builder() and Clear() point at it, and MergeFrom(other) treats a
    /// reference to it as having nothing to merge.
    /// </summary>
    private static readonly PlayerAccountLoadingErrorEvent defaultInstance = new PlayerAccountLoadingErrorEvent().MakeReadOnly();
    /// <summary>
    /// The single name and its tag 10 (field 1, length-delimited: 1&lt;&lt;3|2) match by position;
    /// the parser uses them to turn a field name read from the input into its numeric tag.
    /// </summary>
    private static readonly string[] _playerAccountLoadingErrorEventFieldNames = new string[] { "error" };
    private static readonly uint[] _playerAccountLoadingErrorEventFieldTags = new uint[] { 10 };
    /// <summary>
    /// Returned by MessageId, and public const so callers can compare against it without an
    /// instance.
    /// </summary>
    public const string _messageId = "7d4217cb-4384-40ef-819c-bb76eca88928";
    static PlayerAccountLoadingErrorEvent() {
      // Touches PlayerPublicProtocol.Descriptor only so that the outer class's static setup runs
      // first; the result is not used.
      object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
    }
    public static PlayerAccountLoadingErrorEvent DefaultInstance {
      get { return defaultInstance; }
    }
    public override PlayerAccountLoadingErrorEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    protected override PlayerAccountLoadingErrorEvent ThisMessage {
      get { return this; }
    }
    public override string MessageId {
      get { return _messageId; }
    }
    public const int ErrorFieldNumber = 1;
    private bool hasError;
    private global::Pelnerix.Spin.CommonMessages.Uuid error_;
    public bool HasError {
      get { return hasError; }
    }
    public global::Pelnerix.Spin.CommonMessages.Uuid Error {
      get { return error_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
    }
    /// <summary>
    /// Requires error to be present and itself initialized; a message without it fails here, though
    /// BuildPartial still returns it.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasError) return false;
        if (HasError) {
          if (!Error.IsInitialized) return false;
        }
        return true;
      }
    }
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize caches the size before writing; the local value itself is not used.
      int size = SerializedSize;
      string[] field_names = _playerAccountLoadingErrorEventFieldNames;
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
        if (hasError) {
          // The size of a nested message covers its tag, its length prefix and the Uuid's own
          // encoded size.
          size += pb::CodedOutputStream.ComputeMessageSize(1, Error);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      // Only a present error adds to the hash, so an unset one leaves just the type's hash.
      if (hasError) hash ^= error_.GetHashCode();
      return hash;
    }
    public override bool Equals(object obj) {
      PlayerAccountLoadingErrorEvent other = obj as PlayerAccountLoadingErrorEvent;
      if (other == null) return false;
      // Equal when both have the same presence and, if present, equal error values.
      if (hasError != other.hasError || (hasError && !error_.Equals(other.error_))) return false;
      return true;
    }
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("error", hasError, error_, writer);
    }
    public static PlayerAccountLoadingErrorEvent ParseFrom(pb::ByteString data) {
      // Each overload merges the input into a new builder and returns the result of BuildParsed.
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PlayerAccountLoadingErrorEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PlayerAccountLoadingErrorEvent ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PlayerAccountLoadingErrorEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PlayerAccountLoadingErrorEvent ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PlayerAccountLoadingErrorEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }

    public static PlayerAccountLoadingErrorEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PlayerAccountLoadingErrorEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PlayerAccountLoadingErrorEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PlayerAccountLoadingErrorEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Nothing to freeze, since the only field is a message reference; returns the same instance.
    /// </summary>
    private PlayerAccountLoadingErrorEvent MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PlayerAccountLoadingErrorEvent prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    public sealed class Builder : pb::GeneratedBuilderLite<PlayerAccountLoadingErrorEvent, Builder> {
      /// <summary>
      /// True while result is shared with the default instance, a prototype or a message already
      /// handed out.
      /// </summary>
      private bool resultIsReadOnly;
      private PlayerAccountLoadingErrorEvent result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(PlayerAccountLoadingErrorEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Copy-on-write step: a shared result is swapped for a new instance and the old contents
      /// merged in. The flag is cleared first, so the MergeFrom call, which calls PrepareBuilder
      /// itself, does not copy again.
      /// </summary>
      private PlayerAccountLoadingErrorEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          PlayerAccountLoadingErrorEvent original = result;
          result = new PlayerAccountLoadingErrorEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized { get { return result.IsInitialized; } }

      protected override PlayerAccountLoadingErrorEvent MessageBeingBuilt {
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

      public override PlayerAccountLoadingErrorEvent DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerAccountLoadingErrorEvent.DefaultInstance; }
      }

      public override PlayerAccountLoadingErrorEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Sends an argument of this message type to the typed overload; any other message goes to
      /// the base implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is PlayerAccountLoadingErrorEvent) {
          return MergeFrom((PlayerAccountLoadingErrorEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PlayerAccountLoadingErrorEvent other) {
        // Reference check: merging the shared empty message changes nothing, so it returns before
        // PrepareBuilder and no copy is made.
        if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerAccountLoadingErrorEvent.DefaultInstance) return this;
        PrepareBuilder();
        // Only a present error is merged, so a message without one leaves the current value as it
        // is.
        if (other.HasError) {
          MergeError(other.Error);
        }
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Runs once up front so every field write below goes to a private result.
        PrepareBuilder();
        uint tag;
        string field_name;
        // Loops until ReadTag finds no more input. A tag of 0 that comes with a field name comes
        // from a reader that names fields. The name is looked up in the sorted names array and
        // swapped for its numeric tag; a name that is not found is skipped as an unknown field.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_playerAccountLoadingErrorEventFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _playerAccountLoadingErrorEventFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A tag of 0 with no name is never valid, so reading stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group; any other
              // unknown tag is skipped through ParseUnknownField.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            // When an error is already present, the incoming bytes are merged into a builder
            // seeded with it, so a field that appears twice is merged rather than replaced; the
            // result is stored through the Error setter.
            case 10: {
              global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
              if (result.hasError) {
                subBuilder.MergeFrom(Error);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Error = subBuilder.BuildPartial();
              break;
            }
          }
        }
        return this;
      }

      #region Fields
      public bool HasError {
        get { return result.hasError; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid Error {
        get { return result.Error; }
        set { SetError(value); }
      }
      public Builder SetError(global::Pelnerix.Spin.CommonMessages.Uuid value) {
        // Rejects null, copies on write, then sets value and presence together.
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
        // Build() runs now, so the stored value is the builder's state at the time of this call.
        result.error_ = builderForValue.Build();
        return this;
      }
      public Builder MergeError(global::Pelnerix.Spin.CommonMessages.Uuid value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // A present, non-default error is combined with value by merging value into a builder
        // seeded with the current one; otherwise value simply replaces it. Example: with no error
        // set yet, error_ just becomes value.
        if (result.hasError &&
            result.error_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
            result.error_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.error_).MergeFrom(value).BuildPartial();
        } else {
          result.error_ = value;
        }
        result.hasError = true;
        return this;
      }
      public Builder ClearError() {
        PrepareBuilder();
        // Clears presence and value together; Error then reads as Uuid.DefaultInstance and
        // IsInitialized returns false.
        result.hasError = false;
        result.error_ = null;
        return this;
      }
      #endregion
    }
  }

  #endregion

  }
}
