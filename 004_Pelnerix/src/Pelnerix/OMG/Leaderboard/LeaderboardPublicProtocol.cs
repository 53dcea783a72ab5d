/*
 * Defines the leaderboard messages in protocol-buffer lite form. They are an empty info request
 * and an info reply with a season number and two minimum thresholds. There is also a request
 * naming a leaderboard type, a per-player entry record, and two replies for a type: one holding a
 * list of entry records, the other a single personal entry. Each message is read through getters
 * and made through its nested Builder. The builder shares a read-only instance until its first
 * write, then copies it, and BuildPartial hands the instance back read-only. Parsing runs through
 * each builder's MergeFrom tag loop, and WriteTo emits only the fields whose has-flag is set, in
 * field-number order. Every message except the entry record exposes a fixed MessageId string.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Leaderboard {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class LeaderboardPublicProtocol {

    #region Static variables
    internal static readonly object Descriptor;
    static LeaderboardPublicProtocol() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    /// <summary>
    /// No extensions are declared for these messages, so the registry passed in is left as it was.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class LeaderboardInfoCmd : pb::GeneratedMessageLite<LeaderboardInfoCmd, LeaderboardInfoCmd.Builder> {
      /// <summary>
      /// The constructor is private, so instances come only from the shared default instance or
      /// from a builder. The message has no fields, so every instance carries the same content.
      /// </summary>
      private LeaderboardInfoCmd() { }
      /// <summary>
      /// This single read-only instance is where every new builder starts. Builder.MergeFrom
      /// compares against it by reference to skip merging an empty message.
      /// </summary>
      private static readonly LeaderboardInfoCmd defaultInstance = new LeaderboardInfoCmd().MakeReadOnly();
      /// <summary>
      /// Both lookup tables are empty, so during parsing any field name that arrives is unknown and
      /// is passed to ParseUnknownField.
      /// </summary>
      private static readonly string[] _leaderboardInfoCmdFieldNames = new string[] {  };
      private static readonly uint[] _leaderboardInfoCmdFieldTags = new uint[] {  };
      /// <summary>
      /// The identifier string is returned as-is by MessageId and is the only thing that tells this
      /// message apart from the other message ids here.
      /// </summary>
      public const string _messageId = "8e8ce23c-c536-4a98-ac0d-254e7483c11a";
      static LeaderboardInfoCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.Descriptor, null);
      }
      public static LeaderboardInfoCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override LeaderboardInfoCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override LeaderboardInfoCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// There are no required fields to check, so the message is always reported as initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Nothing is written to the stream. Reading SerializedSize only stores 0 in the size cache.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _leaderboardInfoCmdFieldNames;
      }

      /// <summary>
      /// -1 means the size has not been computed yet. The first read of SerializedSize replaces it
      /// with the real total, which here is always 0.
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
      /// With no fields to mix in, the hash depends only on the runtime type, so all instances hash
      /// alike.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }

      /// <summary>
      /// Any other LeaderboardInfoCmd counts as equal because there are no fields to compare. Null
      /// or an object of another type gives false.
      /// </summary>
      public override bool Equals(object obj) {
        LeaderboardInfoCmd other = obj as LeaderboardInfoCmd;
        if (other == null) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      /// <summary>
      /// Each ParseFrom overload starts from an empty builder, merges the whole input into it and
      /// finishes with BuildParsed. The result therefore holds only what the input supplied on top
      /// of the defaults.
      /// </summary>
      public static LeaderboardInfoCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static LeaderboardInfoCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static LeaderboardInfoCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static LeaderboardInfoCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static LeaderboardInfoCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static LeaderboardInfoCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited forms read a varint length prefix first and then only that many bytes. This
      /// lets several messages follow one another on a single stream.
      /// </summary>
      public static LeaderboardInfoCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static LeaderboardInfoCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static LeaderboardInfoCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static LeaderboardInfoCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// There is no list field to freeze, so making the instance read-only changes nothing and
      /// just returns it. BuildPartial relies on this return value.
      /// </summary>
      private LeaderboardInfoCmd MakeReadOnly() {
        return this;
      }

      /// <summary>
      /// CreateBuilder() starts from the default instance, while ToBuilder and
      /// CreateBuilder(prototype) start a builder that shares the given message until its first
      /// write.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(LeaderboardInfoCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<LeaderboardInfoCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// A new builder points at the shared default instance and marks it read-only, so the first
        /// change made through it creates a private copy.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// The prototype is shared rather than copied, and the read-only mark makes PrepareBuilder
        /// copy it before any change. The prototype therefore never sees writes made through this
        /// builder.
        /// </summary>
        internal Builder(LeaderboardInfoCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True while result is shared with someone else: the default instance, a prototype, or a
        /// message already returned by BuildPartial. False once result is this builder's private
        /// copy.
        /// </summary>
        private bool resultIsReadOnly;
        private LeaderboardInfoCmd result;

        /// <summary>
        /// Copy-on-write step that every mutating builder member calls first. If result is shared,
        /// a fresh instance replaces it and the old contents are merged back in before the caller
        /// writes. For example, a new builder holds DefaultInstance, so the merge of the original
        /// returns early and the copy starts empty. It returns the writable instance.
        /// </summary>
        private LeaderboardInfoCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            LeaderboardInfoCmd original = result;
            result = new LeaderboardInfoCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override LeaderboardInfoCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Clearing just points back at the shared default instance without allocating. The next
        /// write copies again, so messages built earlier are not affected.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result is shared by the clone, because both builders copy before they write.
        /// A private result is instead merged into a fresh builder, so the two builders never write
        /// into the same instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override LeaderboardInfoCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardInfoCmd.DefaultInstance; }
        }

        /// <summary>
        /// When result is already shared, for example on a builder never written to, that same
        /// instance is returned, possibly DefaultInstance itself. Otherwise the flag is raised
        /// first, so a later setter on this builder copies instead of changing the message just
        /// handed out.
        /// </summary>
        public override LeaderboardInfoCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// A message of this exact type goes to the typed overload. Any other message type is
        /// handed to the base builder's MergeFrom.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is LeaderboardInfoCmd) {
            return MergeFrom((LeaderboardInfoCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// The reference check skips the shared empty message. Because this type has no fields,
        /// merging anything else only forces the builder onto a private copy.
        /// </summary>
        public override Builder MergeFrom(LeaderboardInfoCmd other) {
          if (other == global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardInfoCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }

        /// <summary>
        /// Parsing without a registry uses the library's empty registry, so any extension data is
        /// treated as an unknown field.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until ReadTag reports the end of input. A stream that supplies field names
        /// instead of numbers gets them translated first. Since this message defines no fields,
        /// every tag except 0 and an end-group marker is skipped via ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A tag of 0 with a name means the field arrived by name. The name is binary-searched
            // in the sorted names array and, if found, replaced with the wire tag at the same
            // index; otherwise the field is skipped and the loop moves on.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_leaderboardInfoCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _leaderboardInfoCmdFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // A tag of 0 with no name is not a valid field key, so parsing stops with an
            // InvalidTag error.
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes the enclosing group when this message is read as a
                // group. Returning here leaves the rest of the stream to the caller.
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
    public sealed partial class LeaderboardInfoEvent : pb::GeneratedMessageLite<LeaderboardInfoEvent, LeaderboardInfoEvent.Builder> {
      private LeaderboardInfoEvent() { }
      private static readonly LeaderboardInfoEvent defaultInstance = new LeaderboardInfoEvent().MakeReadOnly();
      /// <summary>
      /// The names are kept in ordinal sorted order, not field-number order, because the name
      /// lookup in MergeFrom uses Array.BinarySearch, which needs a sorted array.
      /// </summary>
      private static readonly string[] _leaderboardInfoEventFieldNames = new string[] { "minimumLevelInSeasonal", "minimumMatchesInLifetime", "seasonNumber" };
      /// <summary>
      /// Each tag matches the name at the same index and equals field number shifted left by 3 with
      /// wire type 0 (varint) in the low bits: 16 is field 2, 24 is field 3 and 8 is field 1.
      /// </summary>
      private static readonly uint[] _leaderboardInfoEventFieldTags = new uint[] { 16, 24, 8 };
      public const string _messageId = "b2450434-b0b3-4900-b819-77ef7a0860a3";
      static LeaderboardInfoEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.Descriptor, null);
      }
      public static LeaderboardInfoEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override LeaderboardInfoEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override LeaderboardInfoEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Every field keeps a has-flag beside its value. The flag, not the value, decides whether
      /// the field is written, hashed, compared or merged, so an explicit 0 differs from an absent
      /// field.
      /// </summary>
      public const int SeasonNumberFieldNumber = 1;
      private bool hasSeasonNumber;
      private int seasonNumber_;
      public bool HasSeasonNumber {
        get { return hasSeasonNumber; }
      }
      public int SeasonNumber {
        get { return seasonNumber_; }
      }

      public const int MinimumLevelInSeasonalFieldNumber = 2;
      private bool hasMinimumLevelInSeasonal;
      private int minimumLevelInSeasonal_;
      public bool HasMinimumLevelInSeasonal {
        get { return hasMinimumLevelInSeasonal; }
      }
      public int MinimumLevelInSeasonal {
        get { return minimumLevelInSeasonal_; }
      }

      public const int MinimumMatchesInLifetimeFieldNumber = 3;
      private bool hasMinimumMatchesInLifetime;
      private int minimumMatchesInLifetime_;
      public bool HasMinimumMatchesInLifetime {
        get { return hasMinimumMatchesInLifetime; }
      }
      public int MinimumMatchesInLifetime {
        get { return minimumMatchesInLifetime_; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Fields are written in field-number order. The names array is sorted, so field 1 takes
      /// field_names[2], field 2 takes [0] and field 3 takes [1]; reordering either array breaks
      /// these indexes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _leaderboardInfoEventFieldNames;
        if (hasSeasonNumber) {
          output.WriteInt32(1, field_names[2], SeasonNumber);
        }
        if (hasMinimumLevelInSeasonal) {
          output.WriteInt32(2, field_names[0], MinimumLevelInSeasonal);
        }
        if (hasMinimumMatchesInLifetime) {
          output.WriteInt32(3, field_names[1], MinimumMatchesInLifetime);
        }
      }

      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Each set field adds its tag byte plus the varint size of its value. For example,
      /// SeasonNumber 5 adds 1 + 1 = 2 bytes, MinimumLevelInSeasonal 300 adds 1 + 2 = 3, and a
      /// negative value is sign-extended to a 10-byte varint, so it adds 11.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasSeasonNumber) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, SeasonNumber);
          }
          if (hasMinimumLevelInSeasonal) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, MinimumLevelInSeasonal);
          }
          if (hasMinimumMatchesInLifetime) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, MinimumMatchesInLifetime);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// The type hash is XORed with the hash of each set field. Unset fields leave the hash
      /// unchanged whatever their stored value.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasSeasonNumber) hash ^= seasonNumber_.GetHashCode();
        if (hasMinimumLevelInSeasonal) hash ^= minimumLevelInSeasonal_.GetHashCode();
        if (hasMinimumMatchesInLifetime) hash ^= minimumMatchesInLifetime_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Two events are equal only if every has-flag matches and every set value matches. For
      /// example, one with SeasonNumber explicitly set to 0 is not equal to one where SeasonNumber
      /// was never set.
      /// </summary>
      public override bool Equals(object obj) {
        LeaderboardInfoEvent other = obj as LeaderboardInfoEvent;
        if (other == null) return false;
        if (hasSeasonNumber != other.hasSeasonNumber || (hasSeasonNumber && !seasonNumber_.Equals(other.seasonNumber_))) return false;
        if (hasMinimumLevelInSeasonal != other.hasMinimumLevelInSeasonal || (hasMinimumLevelInSeasonal && !minimumLevelInSeasonal_.Equals(other.minimumLevelInSeasonal_))) return false;
        if (hasMinimumMatchesInLifetime != other.hasMinimumMatchesInLifetime || (hasMinimumMatchesInLifetime && !minimumMatchesInLifetime_.Equals(other.minimumMatchesInLifetime_))) return false;
        return true;
      }

      /// <summary>
      /// Each field goes to PrintField together with its has-flag, so the printer can tell a set
      /// field from an unset one.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("seasonNumber", hasSeasonNumber, seasonNumber_, writer);
        PrintField("minimumLevelInSeasonal", hasMinimumLevelInSeasonal, minimumLevelInSeasonal_, writer);
        PrintField("minimumMatchesInLifetime", hasMinimumMatchesInLifetime, minimumMatchesInLifetime_, writer);
      }

      public static LeaderboardInfoEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static LeaderboardInfoEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static LeaderboardInfoEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static LeaderboardInfoEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static LeaderboardInfoEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static LeaderboardInfoEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static LeaderboardInfoEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static LeaderboardInfoEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static LeaderboardInfoEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static LeaderboardInfoEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// No list field exists here, so there is nothing to freeze and the instance is returned
      /// unchanged.
      /// </summary>
      private LeaderboardInfoEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(LeaderboardInfoEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<LeaderboardInfoEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starting on the shared default instance means an untouched builder's BuildPartial
        /// returns DefaultInstance itself.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(LeaderboardInfoEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private LeaderboardInfoEvent result;

        /// <summary>
        /// Same copy-on-write step as the other builders: a shared result is replaced by a new
        /// event, and the original's set fields are copied back through the typed MergeFrom.
        /// </summary>
        private LeaderboardInfoEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            LeaderboardInfoEvent original = result;
            result = new LeaderboardInfoEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override LeaderboardInfoEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Sharing is used only while result is read-only. A private result is merged into a new
        /// builder, which makes that builder copy the default and then take over each set field.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override LeaderboardInfoEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardInfoEvent.DefaultInstance; }
        }

        /// <summary>
        /// After this call result is shared with the caller, so the next Set or Clear on this
        /// builder first copies it and the returned event keeps its values.
        /// </summary>
        public override LeaderboardInfoEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is LeaderboardInfoEvent) {
            return MergeFrom((LeaderboardInfoEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Only fields set in other overwrite this builder; unset ones keep the builder's values.
        /// For example, a builder with SeasonNumber 3 merged with an event holding only
        /// MinimumLevelInSeasonal 10 ends with both 3 and 10 set.
        /// </summary>
        public override Builder MergeFrom(LeaderboardInfoEvent other) {
          if (other == global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardInfoEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasSeasonNumber) {
            SeasonNumber = other.SeasonNumber;
          }
          if (other.HasMinimumLevelInSeasonal) {
            MinimumLevelInSeasonal = other.MinimumLevelInSeasonal;
          }
          if (other.HasMinimumMatchesInLifetime) {
            MinimumMatchesInLifetime = other.MinimumMatchesInLifetime;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Each recognised tag writes straight into result's fields. This is safe only because
        /// PrepareBuilder ran first and made result a private copy. A repeated field number simply
        /// overwrites the earlier value.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_leaderboardInfoEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _leaderboardInfoEventFieldTags[field_ordinal];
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
              // Tag 8 is field 1 as a varint. ReadInt32 fills the value through the ref and its
              // boolean return becomes the has-flag.
              case 8: {
                result.hasSeasonNumber = input.ReadInt32(ref result.seasonNumber_);
                break;
              }
              case 16: {
                result.hasMinimumLevelInSeasonal = input.ReadInt32(ref result.minimumLevelInSeasonal_);
                break;
              }
              case 24: {
                result.hasMinimumMatchesInLifetime = input.ReadInt32(ref result.minimumMatchesInLifetime_);
                break;
              }
            }
          }

          return this;
        }

        /// <summary>
        /// The builder's getters read result directly without copying, so querying a builder never
        /// allocates.
        /// </summary>
        public bool HasSeasonNumber {
          get { return result.hasSeasonNumber; }
        }
        public int SeasonNumber {
          get { return result.SeasonNumber; }
          set { SetSeasonNumber(value); }
        }
        /// <summary>
        /// The copy comes first, so an event already returned by BuildPartial is not changed by
        /// this setter.
        /// </summary>
        public Builder SetSeasonNumber(int value) {
          PrepareBuilder();
          result.hasSeasonNumber = true;
          result.seasonNumber_ = value;
          return this;
        }
        /// <summary>
        /// Clearing drops the has-flag and zeroes the value, so the field is left out of writing,
        /// hashing and comparison.
        /// </summary>
        public Builder ClearSeasonNumber() {
          PrepareBuilder();
          result.hasSeasonNumber = false;
          result.seasonNumber_ = 0;
          return this;
        }

        public bool HasMinimumLevelInSeasonal {
          get { return result.hasMinimumLevelInSeasonal; }
        }
        public int MinimumLevelInSeasonal {
          get { return result.MinimumLevelInSeasonal; }
          set { SetMinimumLevelInSeasonal(value); }
        }
        /// <summary>
        /// Sets field 2 and marks it present; calling it with 0 still makes the field appear on the
        /// wire.
        /// </summary>
        public Builder SetMinimumLevelInSeasonal(int value) {
          PrepareBuilder();
          result.hasMinimumLevelInSeasonal = true;
          result.minimumLevelInSeasonal_ = value;
          return this;
        }
        public Builder ClearMinimumLevelInSeasonal() {
          PrepareBuilder();
          result.hasMinimumLevelInSeasonal = false;
          result.minimumLevelInSeasonal_ = 0;
          return this;
        }

        public bool HasMinimumMatchesInLifetime {
          get { return result.hasMinimumMatchesInLifetime; }
        }
        public int MinimumMatchesInLifetime {
          get { return result.MinimumMatchesInLifetime; }
          set { SetMinimumMatchesInLifetime(value); }
        }
        /// <summary>
        /// Same pattern for field 3: copy if shared, then set the value and raise the flag.
        /// </summary>
        public Builder SetMinimumMatchesInLifetime(int value) {
          PrepareBuilder();
          result.hasMinimumMatchesInLifetime = true;
          result.minimumMatchesInLifetime_ = value;
          return this;
        }
        public Builder ClearMinimumMatchesInLifetime() {
          PrepareBuilder();
          result.hasMinimumMatchesInLifetime = false;
          result.minimumMatchesInLifetime_ = 0;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class GetLeaderboardEntriesCmd : pb::GeneratedMessageLite<GetLeaderboardEntriesCmd, GetLeaderboardEntriesCmd.Builder> {
      /// <summary>
      /// Only the shared default instance and builders create these commands.
      /// </summary>
      private GetLeaderboardEntriesCmd() { }
      private static readonly GetLeaderboardEntriesCmd defaultInstance = new GetLeaderboardEntriesCmd().MakeReadOnly();
      /// <summary>
      /// One name only, so the binary search in MergeFrom either finds index 0 or skips the field
      /// as unknown.
      /// </summary>
      private static readonly string[] _getLeaderboardEntriesCmdFieldNames = new string[] { "leaderboardType" };
      /// <summary>
      /// 8 is field 1 with varint wire type, the tag that the name "leaderboardType" is mapped to.
      /// </summary>
      private static readonly uint[] _getLeaderboardEntriesCmdFieldTags = new uint[] { 8 };
      public const string _messageId = "b9eb4e05-1550-4d29-b3ca-9813bb41f104";
      static GetLeaderboardEntriesCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.Descriptor, null);
      }
      public static GetLeaderboardEntriesCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override GetLeaderboardEntriesCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override GetLeaderboardEntriesCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// The type is carried as a plain int. Nothing here limits its range, so any 32-bit value is
      /// accepted and passed along.
      /// </summary>
      public const int LeaderboardTypeFieldNumber = 1;
      private bool hasLeaderboardType;
      private int leaderboardType_;
      public bool HasLeaderboardType {
        get { return hasLeaderboardType; }
      }
      public int LeaderboardType {
        get { return leaderboardType_; }
      }

      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Only a set type is written. A command built without one serialises to zero bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _getLeaderboardEntriesCmdFieldNames;
        if (hasLeaderboardType) {
          output.WriteInt32(1, field_names[0], LeaderboardType);
        }
      }

      /// <summary>
      /// The cache starts at -1 and holds the size after the first read. With the type set to 2 the
      /// size is 1 tag byte + 1 value byte = 2.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasLeaderboardType) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, LeaderboardType);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// The hash mixes in the type only when it is set, so an unset command hashes like the bare
      /// type.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasLeaderboardType) hash ^= leaderboardType_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Equal only when both have the type set to the same value, or both leave it unset.
      /// </summary>
      public override bool Equals(object obj) {
        GetLeaderboardEntriesCmd other = obj as GetLeaderboardEntriesCmd;
        if (other == null) return false;
        if (hasLeaderboardType != other.hasLeaderboardType || (hasLeaderboardType && !leaderboardType_.Equals(other.leaderboardType_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("leaderboardType", hasLeaderboardType, leaderboardType_, writer);
      }

      public static GetLeaderboardEntriesCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static GetLeaderboardEntriesCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GetLeaderboardEntriesCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static GetLeaderboardEntriesCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GetLeaderboardEntriesCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GetLeaderboardEntriesCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static GetLeaderboardEntriesCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static GetLeaderboardEntriesCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static GetLeaderboardEntriesCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GetLeaderboardEntriesCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing to freeze: the command has only a scalar field.
      /// </summary>
      private GetLeaderboardEntriesCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(GetLeaderboardEntriesCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<GetLeaderboardEntriesCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(GetLeaderboardEntriesCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private GetLeaderboardEntriesCmd result;

        /// <summary>
        /// A shared command is swapped for a new one and the old type, if set, is copied over
        /// before any change.
        /// </summary>
        private GetLeaderboardEntriesCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            GetLeaderboardEntriesCmd original = result;
            result = new GetLeaderboardEntriesCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override GetLeaderboardEntriesCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// The clone either shares the read-only command or gets its own instance filled by
        /// merging.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override GetLeaderboardEntriesCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.GetLeaderboardEntriesCmd.DefaultInstance; }
        }

        /// <summary>
        /// Returns the current command and marks it shared, so a later setter on this builder
        /// copies first.
        /// </summary>
        public override GetLeaderboardEntriesCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is GetLeaderboardEntriesCmd) {
            return MergeFrom((GetLeaderboardEntriesCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// The type is taken from other only if other has it set. Otherwise the builder's value
        /// stays.
        /// </summary>
        public override Builder MergeFrom(GetLeaderboardEntriesCmd other) {
          if (other == global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.GetLeaderboardEntriesCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasLeaderboardType) {
            LeaderboardType = other.LeaderboardType;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Only tag 8 is understood. Any other valid tag is skipped via ParseUnknownField, tag 0
        /// without a name is an error, and an end-group tag returns early.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_getLeaderboardEntriesCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _getLeaderboardEntriesCmdFieldTags[field_ordinal];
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
              // ReadInt32 stores the value and its boolean return becomes hasLeaderboardType.
              case 8: {
                result.hasLeaderboardType = input.ReadInt32(ref result.leaderboardType_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasLeaderboardType {
          get { return result.hasLeaderboardType; }
        }
        public int LeaderboardType {
          get { return result.LeaderboardType; }
          set { SetLeaderboardType(value); }
        }
        /// <summary>
        /// Copies a shared command before writing, then marks the type present.
        /// </summary>
        public Builder SetLeaderboardType(int value) {
          PrepareBuilder();
          result.hasLeaderboardType = true;
          result.leaderboardType_ = value;
          return this;
        }
        /// <summary>
        /// Resets to 0 with the has-flag down, so the field vanishes from output and comparisons.
        /// </summary>
        public Builder ClearLeaderboardType() {
          PrepareBuilder();
          result.hasLeaderboardType = false;
          result.leaderboardType_ = 0;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class LeaderboardEntryData : pb::GeneratedMessageLite<LeaderboardEntryData, LeaderboardEntryData.Builder> {
      /// <summary>
      /// Entry records are created only through the default instance and builders.
      /// </summary>
      private LeaderboardEntryData() { }
      private static readonly LeaderboardEntryData defaultInstance = new LeaderboardEntryData().MakeReadOnly();
      /// <summary>
      /// Sorted by name for the binary search, so array order differs from field numbers: defeats,
      /// level, nickname, rank, score, victories.
      /// </summary>
      private static readonly string[] _leaderboardEntryDataFieldNames = new string[] { "defeats", "level", "nickname", "rank", "score", "victories" };
      /// <summary>
      /// Tags match the names by index. 48, 24, 32 and 40 are fields 6, 3, 4 and 5 as varints, 8 is
      /// field 1, and 18 is field 2 with wire type 2, length-delimited, as the string needs.
      /// </summary>
      private static readonly uint[] _leaderboardEntryDataFieldTags = new uint[] { 48, 24, 18, 8, 32, 40 };
      static LeaderboardEntryData() {
        object.ReferenceEquals(global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.Descriptor, null);
      }
      public static LeaderboardEntryData DefaultInstance {
        get { return defaultInstance; }
      }

      public override LeaderboardEntryData DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override LeaderboardEntryData ThisMessage {
        get { return this; }
      }

      /// <summary>
      /// The entry record has no identifier of its own. In this file it appears only as the element
      /// of LeaderboardEntriesEvent's list and as LeaderboardPersonalEntryEvent's entry.
      /// </summary>
      public override string MessageId {
        get { return null; }
      }

      public const int RankFieldNumber = 1;
      private bool hasRank;
      /// <summary>
      /// Rank is the only 64-bit field, so it is written and read with the Int64 calls while the
      /// other numbers use Int32.
      /// </summary>
      private long rank_;
      public bool HasRank {
        get { return hasRank; }
      }
      public long Rank {
        get { return rank_; }
      }

      public const int NicknameFieldNumber = 2;
      private bool hasNickname;
      /// <summary>
      /// Starts as an empty string rather than null, so Nickname never returns null on an unset
      /// record, and ClearNickname restores the same value.
      /// </summary>
      private string nickname_ = "";
      public bool HasNickname {
        get { return hasNickname; }
      }
      public string Nickname {
        get { return nickname_; }
      }

      public const int LevelFieldNumber = 3;
      private bool hasLevel;
      private int level_;
      public bool HasLevel {
        get { return hasLevel; }
      }
      public int Level {
        get { return level_; }
      }

      public const int ScoreFieldNumber = 4;
      private bool hasScore;
      private int score_;
      public bool HasScore {
        get { return hasScore; }
      }
      public int Score {
        get { return score_; }
      }

      public const int VictoriesFieldNumber = 5;
      private bool hasVictories;
      private int victories_;
      public bool HasVictories {
        get { return hasVictories; }
      }
      public int Victories {
        get { return victories_; }
      }

      public const int DefeatsFieldNumber = 6;
      private bool hasDefeats;
      private int defeats_;
      public bool HasDefeats {
        get { return hasDefeats; }
      }
      public int Defeats {
        get { return defeats_; }
      }

      /// <summary>
      /// No required fields exist, so the record is always initialized. This keeps the checks in
      /// the two reply messages passing as well.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Written in field-number order 1 to 6. Each index points at the field's position in the
      /// sorted names array; for example, rank uses [3] and defeats uses [0].
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _leaderboardEntryDataFieldNames;
        if (hasRank) {
          output.WriteInt64(1, field_names[3], Rank);
        }
        if (hasNickname) {
          output.WriteString(2, field_names[2], Nickname);
        }
        if (hasLevel) {
          output.WriteInt32(3, field_names[1], Level);
        }
        if (hasScore) {
          output.WriteInt32(4, field_names[4], Score);
        }
        if (hasVictories) {
          output.WriteInt32(5, field_names[5], Victories);
        }
        if (hasDefeats) {
          output.WriteInt32(6, field_names[0], Defeats);
        }
      }

      private int memoizedSerializedSize = -1;
      /// <summary>
      /// The string size is the tag, a length varint and the UTF-8 bytes. For example, Nickname
      /// "abc" adds 1 + 1 + 3 = 5, and Rank 300 adds 1 tag byte + 2 varint bytes = 3.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasRank) {
            size += pb::CodedOutputStream.ComputeInt64Size(1, Rank);
          }
          if (hasNickname) {
            size += pb::CodedOutputStream.ComputeStringSize(2, Nickname);
          }
          if (hasLevel) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, Level);
          }
          if (hasScore) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, Score);
          }
          if (hasVictories) {
            size += pb::CodedOutputStream.ComputeInt32Size(5, Victories);
          }
          if (hasDefeats) {
            size += pb::CodedOutputStream.ComputeInt32Size(6, Defeats);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// XOR of the type hash with each set field's hash. Unset fields are ignored even if their
      /// backing value is non-zero.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasRank) hash ^= rank_.GetHashCode();
        if (hasNickname) hash ^= nickname_.GetHashCode();
        if (hasLevel) hash ^= level_.GetHashCode();
        if (hasScore) hash ^= score_.GetHashCode();
        if (hasVictories) hash ^= victories_.GetHashCode();
        if (hasDefeats) hash ^= defeats_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Fields are compared in order, and the first mismatched has-flag or set value ends the
      /// check with false. Nicknames compare with string.Equals, so case matters.
      /// </summary>
      public override bool Equals(object obj) {
        LeaderboardEntryData other = obj as LeaderboardEntryData;
        if (other == null) return false;
        if (hasRank != other.hasRank || (hasRank && !rank_.Equals(other.rank_))) return false;
        if (hasNickname != other.hasNickname || (hasNickname && !nickname_.Equals(other.nickname_))) return false;
        if (hasLevel != other.hasLevel || (hasLevel && !level_.Equals(other.level_))) return false;
        if (hasScore != other.hasScore || (hasScore && !score_.Equals(other.score_))) return false;
        if (hasVictories != other.hasVictories || (hasVictories && !victories_.Equals(other.victories_))) return false;
        if (hasDefeats != other.hasDefeats || (hasDefeats && !defeats_.Equals(other.defeats_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("rank", hasRank, rank_, writer);
        PrintField("nickname", hasNickname, nickname_, writer);
        PrintField("level", hasLevel, level_, writer);
        PrintField("score", hasScore, score_, writer);
        PrintField("victories", hasVictories, victories_, writer);
        PrintField("defeats", hasDefeats, defeats_, writer);
      }

      public static LeaderboardEntryData ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static LeaderboardEntryData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static LeaderboardEntryData ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static LeaderboardEntryData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static LeaderboardEntryData ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static LeaderboardEntryData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static LeaderboardEntryData ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static LeaderboardEntryData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static LeaderboardEntryData ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static LeaderboardEntryData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Only scalars and a string are held, so there is nothing to freeze and the record is
      /// returned as-is.
      /// </summary>
      private LeaderboardEntryData MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(LeaderboardEntryData prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<LeaderboardEntryData, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(LeaderboardEntryData cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private LeaderboardEntryData result;

        /// <summary>
        /// If result is shared, a fresh record replaces it and every set field of the old one is
        /// copied back through MergeFrom before the caller's write.
        /// </summary>
        private LeaderboardEntryData PrepareBuilder() {
          if (resultIsReadOnly) {
            LeaderboardEntryData original = result;
            result = new LeaderboardEntryData();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override LeaderboardEntryData MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A shared record stays shared between the two builders, and a private one is copied into
        /// the clone by merging.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override LeaderboardEntryData DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData.DefaultInstance; }
        }

        /// <summary>
        /// Hands back result and marks it shared, so further setters on this builder copy before
        /// writing.
        /// </summary>
        public override LeaderboardEntryData BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is LeaderboardEntryData) {
            return MergeFrom((LeaderboardEntryData) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Field-by-field overlay: each field set in other replaces the builder's value through its
        /// setter, and unset fields leave the builder alone. For example, merging a record with
        /// only Score 50 into one with Rank 1 and Score 10 gives Rank 1, Score 50.
        /// </summary>
        public override Builder MergeFrom(LeaderboardEntryData other) {
          if (other == global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasRank) {
            Rank = other.Rank;
          }
          if (other.HasNickname) {
            Nickname = other.Nickname;
          }
          if (other.HasLevel) {
            Level = other.Level;
          }
          if (other.HasScore) {
            Score = other.Score;
          }
          if (other.HasVictories) {
            Victories = other.Victories;
          }
          if (other.HasDefeats) {
            Defeats = other.Defeats;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Parses into the private copy. A named field is first mapped to its tag through the
        /// sorted names array, then dispatched by tag; later occurrences of the same field
        /// overwrite earlier ones.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_leaderboardEntryDataFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _leaderboardEntryDataFieldTags[field_ordinal];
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
              // Tag 8, field 1, read as a 64-bit varint into rank_.
              case 8: {
                result.hasRank = input.ReadInt64(ref result.rank_);
                break;
              }
              // Tag 18, field 2, length-delimited. ReadString fills nickname_ and reports through
              // its return value whether a value was read.
              case 18: {
                result.hasNickname = input.ReadString(ref result.nickname_);
                break;
              }
              case 24: {
                result.hasLevel = input.ReadInt32(ref result.level_);
                break;
              }
              case 32: {
                result.hasScore = input.ReadInt32(ref result.score_);
                break;
              }
              case 40: {
                result.hasVictories = input.ReadInt32(ref result.victories_);
                break;
              }
              case 48: {
                result.hasDefeats = input.ReadInt32(ref result.defeats_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasRank {
          get { return result.hasRank; }
        }
        public long Rank {
          get { return result.Rank; }
          set { SetRank(value); }
        }
        /// <summary>
        /// Rank takes a long, so values beyond the int range are kept as-is.
        /// </summary>
        public Builder SetRank(long value) {
          PrepareBuilder();
          result.hasRank = true;
          result.rank_ = value;
          return this;
        }
        public Builder ClearRank() {
          PrepareBuilder();
          result.hasRank = false;
          result.rank_ = 0;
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
        /// The null check runs before PrepareBuilder, so a null nickname throws without making the
        /// builder copy its record.
        /// </summary>
        public Builder SetNickname(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasNickname = true;
          result.nickname_ = value;
          return this;
        }
        /// <summary>
        /// Clearing puts back the empty string rather than null, matching the field's initial
        /// value.
        /// </summary>
        public Builder ClearNickname() {
          PrepareBuilder();
          result.hasNickname = false;
          result.nickname_ = "";
          return this;
        }

        public bool HasLevel {
          get { return result.hasLevel; }
        }
        public int Level {
          get { return result.Level; }
          set { SetLevel(value); }
        }
        public Builder SetLevel(int value) {
          PrepareBuilder();
          result.hasLevel = true;
          result.level_ = value;
          return this;
        }
        public Builder ClearLevel() {
          PrepareBuilder();
          result.hasLevel = false;
          result.level_ = 0;
          return this;
        }

        public bool HasScore {
          get { return result.hasScore; }
        }
        public int Score {
          get { return result.Score; }
          set { SetScore(value); }
        }
        /// <summary>
        /// Same copy-then-set pattern; Score 0 set here still counts as present.
        /// </summary>
        public Builder SetScore(int value) {
          PrepareBuilder();
          result.hasScore = true;
          result.score_ = value;
          return this;
        }
        public Builder ClearScore() {
          PrepareBuilder();
          result.hasScore = false;
          result.score_ = 0;
          return this;
        }

        public bool HasVictories {
          get { return result.hasVictories; }
        }
        public int Victories {
          get { return result.Victories; }
          set { SetVictories(value); }
        }
        public Builder SetVictories(int value) {
          PrepareBuilder();
          result.hasVictories = true;
          result.victories_ = value;
          return this;
        }
        public Builder ClearVictories() {
          PrepareBuilder();
          result.hasVictories = false;
          result.victories_ = 0;
          return this;
        }

        public bool HasDefeats {
          get { return result.hasDefeats; }
        }
        public int Defeats {
          get { return result.Defeats; }
          set { SetDefeats(value); }
        }
        /// <summary>
        /// Defeats is field 6; setting it makes WriteTo emit it last.
        /// </summary>
        public Builder SetDefeats(int value) {
          PrepareBuilder();
          result.hasDefeats = true;
          result.defeats_ = value;
          return this;
        }
        public Builder ClearDefeats() {
          PrepareBuilder();
          result.hasDefeats = false;
          result.defeats_ = 0;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class LeaderboardEntriesEvent : pb::GeneratedMessageLite<LeaderboardEntriesEvent, LeaderboardEntriesEvent.Builder> {
      /// <summary>
      /// Replies are built only from the default instance or through a builder.
      /// </summary>
      private LeaderboardEntriesEvent() { }
      private static readonly LeaderboardEntriesEvent defaultInstance = new LeaderboardEntriesEvent().MakeReadOnly();
      /// <summary>
      /// Sorted names: "entries" sits at index 0 and "leaderboardType" at index 1, the reverse of
      /// their field numbers.
      /// </summary>
      private static readonly string[] _leaderboardEntriesEventFieldNames = new string[] { "entries", "leaderboardType" };
      /// <summary>
      /// 18 is field 2 with wire type 2, each entry being an embedded message, and 8 is field 1 as
      /// a varint.
      /// </summary>
      private static readonly uint[] _leaderboardEntriesEventFieldTags = new uint[] { 18, 8 };
      public const string _messageId = "32de1a96-2e5e-4381-bbf2-98f820da282c";
      static LeaderboardEntriesEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.Descriptor, null);
      }
      public static LeaderboardEntriesEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override LeaderboardEntriesEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override LeaderboardEntriesEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// The type field follows the same has-flag rules as in GetLeaderboardEntriesCmd.
      /// </summary>
      public const int LeaderboardTypeFieldNumber = 1;
      private bool hasLeaderboardType;
      private int leaderboardType_;
      public bool HasLeaderboardType {
        get { return hasLeaderboardType; }
      }
      public int LeaderboardType {
        get { return leaderboardType_; }
      }

      public const int EntriesFieldNumber = 2;
      /// <summary>
      /// The list starts empty and is never null, so code can read EntriesCount and iterate without
      /// a null check.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData> entries_ = new pbc::PopsicleList<global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData>();
      /// <summary>
      /// The message hands out its own list object. On a built reply that list has been made
      /// read-only by MakeReadOnly.
      /// </summary>
      public scg::IList<global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData> EntriesList {
        get { return entries_; }
      }
      public int EntriesCount {
        get { return entries_.Count; }
      }
      /// <summary>
      /// Indexing goes straight to the list, so an index outside 0..EntriesCount-1 fails there.
      /// </summary>
      public global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData GetEntries(int index) {
        return entries_[index];
      }

      /// <summary>
      /// The reply is initialized only when every entry is. Since LeaderboardEntryData always
      /// reports true, this currently holds for any list.
      /// </summary>
      public override bool IsInitialized {
        get {
          foreach (global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData element in EntriesList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }

      /// <summary>
      /// The type goes first. Then each entry is written as its own field-2 record, and an empty
      /// list writes nothing for field 2.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _leaderboardEntriesEventFieldNames;
        if (hasLeaderboardType) {
          output.WriteInt32(1, field_names[1], LeaderboardType);
        }
        if (entries_.Count > 0) {
          output.WriteMessageArray(2, field_names[0], entries_);
        }
      }

      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Each entry adds its tag byte, a length varint and its own size. For example, two entries
      /// of 5 bytes each add 2 × (1 + 1 + 5) = 14, and a set type of 3 adds 2 more for 16 in total.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasLeaderboardType) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, LeaderboardType);
          }
          foreach (global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData element in EntriesList) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// Entry hashes are XORed in, which ignores their order. This stays consistent with Equals,
      /// since equal lists always give equal hashes.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasLeaderboardType) hash ^= leaderboardType_.GetHashCode();
        foreach(global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData i in entries_)
          hash ^= i.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Lists must have the same length and equal entries at each index, so the same entries in a
      /// different order are not equal.
      /// </summary>
      public override bool Equals(object obj) {
        LeaderboardEntriesEvent other = obj as LeaderboardEntriesEvent;
        if (other == null) return false;
        if (hasLeaderboardType != other.hasLeaderboardType || (hasLeaderboardType && !leaderboardType_.Equals(other.leaderboardType_))) return false;
        if(entries_.Count != other.entries_.Count) return false;
        for(int ix=0; ix < entries_.Count; ix++)
          if(!entries_[ix].Equals(other.entries_[ix])) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("leaderboardType", hasLeaderboardType, leaderboardType_, writer);
        PrintField("entries", entries_, writer);
      }

      public static LeaderboardEntriesEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static LeaderboardEntriesEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static LeaderboardEntriesEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static LeaderboardEntriesEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static LeaderboardEntriesEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static LeaderboardEntriesEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static LeaderboardEntriesEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static LeaderboardEntriesEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static LeaderboardEntriesEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static LeaderboardEntriesEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The entries list is frozen here, so once BuildPartial returns, the reply's list can no
      /// longer be changed through EntriesList.
      /// </summary>
      private LeaderboardEntriesEvent MakeReadOnly() {
        entries_.MakeReadOnly();
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(LeaderboardEntriesEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<LeaderboardEntriesEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(LeaderboardEntriesEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private LeaderboardEntriesEvent result;

        /// <summary>
        /// Copying matters most here. The new reply gets its own empty list and the old entries are
        /// appended to it by MergeFrom, so a frozen or shared list is never written to.
        /// </summary>
        private LeaderboardEntriesEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            LeaderboardEntriesEvent original = result;
            result = new LeaderboardEntriesEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override LeaderboardEntriesEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A shared reply stays shared, and a private one has its type and entries merged into a
        /// new builder's own list.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override LeaderboardEntriesEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntriesEvent.DefaultInstance; }
        }

        /// <summary>
        /// Marks result shared and freezes its list through MakeReadOnly. A later change on this
        /// builder therefore copies into a new list first.
        /// </summary>
        public override LeaderboardEntriesEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is LeaderboardEntriesEvent) {
            return MergeFrom((LeaderboardEntriesEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// The type is overwritten only if other has one, but entries are appended rather than
        /// replaced. For example, a builder with 2 entries merged with a reply holding 3 ends with
        /// 5, in that order.
        /// </summary>
        public override Builder MergeFrom(LeaderboardEntriesEvent other) {
          if (other == global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntriesEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasLeaderboardType) {
            LeaderboardType = other.LeaderboardType;
          }
          if (other.entries_.Count != 0) {
            result.entries_.Add(other.entries_);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Parses into the private copy. A type tag overwrites, while each entries record appends
        /// one more element.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_leaderboardEntriesEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _leaderboardEntriesEventFieldTags[field_ordinal];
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
                result.hasLeaderboardType = input.ReadInt32(ref result.leaderboardType_);
                break;
              }
              case 18: {
                // Each field-2 record is parsed using LeaderboardEntryData's default instance as
                // the prototype and added to the end of result's list, keeping wire order.
                input.ReadMessageArray(tag, field_name, result.entries_, global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }

          return this;
        }

        public bool HasLeaderboardType {
          get { return result.hasLeaderboardType; }
        }
        public int LeaderboardType {
          get { return result.LeaderboardType; }
          set { SetLeaderboardType(value); }
        }
        public Builder SetLeaderboardType(int value) {
          PrepareBuilder();
          result.hasLeaderboardType = true;
          result.leaderboardType_ = value;
          return this;
        }
        public Builder ClearLeaderboardType() {
          PrepareBuilder();
          result.hasLeaderboardType = false;
          result.leaderboardType_ = 0;
          return this;
        }

        /// <summary>
        /// PrepareBuilder runs first, so the list handed out belongs to this builder and edits
        /// through it cannot reach a message already built.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData> EntriesList {
          get { return PrepareBuilder().entries_; }
        }
        /// <summary>
        /// Count and lookup read result without copying, so they don't change the builder's shared
        /// state.
        /// </summary>
        public int EntriesCount {
          get { return result.EntriesCount; }
        }
        public global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData GetEntries(int index) {
          return result.GetEntries(index);
        }
        /// <summary>
        /// The null check comes before the copy. The index must already exist in the list, because
        /// assignment replaces an entry and does not extend the list.
        /// </summary>
        public Builder SetEntries(int index, global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.entries_[index] = value;
          return this;
        }
        /// <summary>
        /// The given builder is built at this point, so later changes to it do not change the
        /// stored entry.
        /// </summary>
        public Builder SetEntries(int index, global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.entries_[index] = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Appends after the existing entries; null is rejected before the builder copies anything.
        /// </summary>
        public Builder AddEntries(global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.entries_.Add(value);
          return this;
        }
        /// <summary>
        /// Builds the sub-builder now and appends the result, leaving the sub-builder free for
        /// reuse.
        /// </summary>
        public Builder AddEntries(global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.entries_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends every item of values in enumeration order onto the builder's own list.
        /// </summary>
        public Builder AddRangeEntries(scg::IEnumerable<global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData> values) {
          PrepareBuilder();
          result.entries_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the builder's private list. Replies already built keep their own frozen lists.
        /// </summary>
        public Builder ClearEntries() {
          PrepareBuilder();
          result.entries_.Clear();
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class LeaderboardPersonalEntryEvent : pb::GeneratedMessageLite<LeaderboardPersonalEntryEvent, LeaderboardPersonalEntryEvent.Builder> {
      /// <summary>
      /// Personal replies come only from the default instance or a builder.
      /// </summary>
      private LeaderboardPersonalEntryEvent() { }
      private static readonly LeaderboardPersonalEntryEvent defaultInstance = new LeaderboardPersonalEntryEvent().MakeReadOnly();
      /// <summary>
      /// Sorted names: "entry" at index 0 and "leaderboardType" at index 1.
      /// </summary>
      private static readonly string[] _leaderboardPersonalEntryEventFieldNames = new string[] { "entry", "leaderboardType" };
      /// <summary>
      /// 18 marks field 2 as an embedded, length-delimited message, and 8 marks field 1 as a
      /// varint.
      /// </summary>
      private static readonly uint[] _leaderboardPersonalEntryEventFieldTags = new uint[] { 18, 8 };
      public const string _messageId = "b80d44e7-7ca2-4101-bdb1-091625dcdff8";
      static LeaderboardPersonalEntryEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.Descriptor, null);
      }
      public static LeaderboardPersonalEntryEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override LeaderboardPersonalEntryEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override LeaderboardPersonalEntryEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int LeaderboardTypeFieldNumber = 1;
      private bool hasLeaderboardType;
      private int leaderboardType_;
      public bool HasLeaderboardType {
        get { return hasLeaderboardType; }
      }
      public int LeaderboardType {
        get { return leaderboardType_; }
      }

      public const int EntryFieldNumber = 2;
      private bool hasEntry;
      /// <summary>
      /// The stored entry is null until set and again after ClearEntry; hasEntry tells whether it
      /// counts as present.
      /// </summary>
      private global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData entry_;
      public bool HasEntry {
        get { return hasEntry; }
      }
      /// <summary>
      /// Readers never see null: an unset entry reads as LeaderboardEntryData's shared default
      /// instance.
      /// </summary>
      public global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData Entry {
        get { return entry_ ?? global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData.DefaultInstance; }
      }

      /// <summary>
      /// Only a present entry is checked; an absent one does not make the reply uninitialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (HasEntry) {
            if (!Entry.IsInitialized) return false;
          }
          return true;
        }
      }

      /// <summary>
      /// The entry, when present, is written as a field-2 embedded message after the type.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _leaderboardPersonalEntryEventFieldNames;
        if (hasLeaderboardType) {
          output.WriteInt32(1, field_names[1], LeaderboardType);
        }
        if (hasEntry) {
          output.WriteMessage(2, field_names[0], Entry);
        }
      }

      private int memoizedSerializedSize = -1;
      /// <summary>
      /// A present entry adds its tag byte, a length varint and its own size. For example, an entry
      /// whose own size is 5 adds 1 + 1 + 5 = 7.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasLeaderboardType) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, LeaderboardType);
          }
          if (hasEntry) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, Entry);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// entry_ is hashed only when hasEntry is set, which keeps a null entry_ from being
      /// dereferenced.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasLeaderboardType) hash ^= leaderboardType_.GetHashCode();
        if (hasEntry) hash ^= entry_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Entries are compared only when both replies have one, so a null entry_ on an unset field
      /// is never compared.
      /// </summary>
      public override bool Equals(object obj) {
        LeaderboardPersonalEntryEvent other = obj as LeaderboardPersonalEntryEvent;
        if (other == null) return false;
        if (hasLeaderboardType != other.hasLeaderboardType || (hasLeaderboardType && !leaderboardType_.Equals(other.leaderboardType_))) return false;
        if (hasEntry != other.hasEntry || (hasEntry && !entry_.Equals(other.entry_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("leaderboardType", hasLeaderboardType, leaderboardType_, writer);
        PrintField("entry", hasEntry, entry_, writer);
      }

      public static LeaderboardPersonalEntryEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static LeaderboardPersonalEntryEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static LeaderboardPersonalEntryEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static LeaderboardPersonalEntryEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static LeaderboardPersonalEntryEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static LeaderboardPersonalEntryEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static LeaderboardPersonalEntryEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static LeaderboardPersonalEntryEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static LeaderboardPersonalEntryEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static LeaderboardPersonalEntryEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private LeaderboardPersonalEntryEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(LeaderboardPersonalEntryEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<LeaderboardPersonalEntryEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(LeaderboardPersonalEntryEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private LeaderboardPersonalEntryEvent result;

        /// <summary>
        /// A shared reply is replaced and its type and entry are merged back before any write.
        /// </summary>
        private LeaderboardPersonalEntryEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            LeaderboardPersonalEntryEvent original = result;
            result = new LeaderboardPersonalEntryEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override LeaderboardPersonalEntryEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Shares a read-only reply with the clone, or merges a private one into a new builder.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override LeaderboardPersonalEntryEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardPersonalEntryEvent.DefaultInstance; }
        }

        /// <summary>
        /// Marks result shared, so the next write on this builder copies it.
        /// </summary>
        public override LeaderboardPersonalEntryEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is LeaderboardPersonalEntryEvent) {
            return MergeFrom((LeaderboardPersonalEntryEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// A type in other overwrites, but an entry in other is merged field by field into any
        /// entry already held, through MergeEntry, rather than replacing it.
        /// </summary>
        public override Builder MergeFrom(LeaderboardPersonalEntryEvent other) {
          if (other == global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardPersonalEntryEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasLeaderboardType) {
            LeaderboardType = other.LeaderboardType;
          }
          if (other.HasEntry) {
            MergeEntry(other.Entry);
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
              int field_ordinal = global::System.Array.BinarySearch(_leaderboardPersonalEntryEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _leaderboardPersonalEntryEventFieldTags[field_ordinal];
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
                result.hasLeaderboardType = input.ReadInt32(ref result.leaderboardType_);
                break;
              }
              // A repeated field 2 combines with any entry already read. The existing entry seeds
              // the sub-builder, the new bytes merge over it, and the outcome is stored through
              // the Entry setter.
              case 18: {
                global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData.Builder subBuilder = global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData.CreateBuilder();
                if (result.hasEntry) {
                  subBuilder.MergeFrom(Entry);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                Entry = subBuilder.BuildPartial();
                break;
              }
            }
          }

          return this;
        }

        public bool HasLeaderboardType {
          get { return result.hasLeaderboardType; }
        }
        public int LeaderboardType {
          get { return result.LeaderboardType; }
          set { SetLeaderboardType(value); }
        }
        public Builder SetLeaderboardType(int value) {
          PrepareBuilder();
          result.hasLeaderboardType = true;
          result.leaderboardType_ = value;
          return this;
        }
        public Builder ClearLeaderboardType() {
          PrepareBuilder();
          result.hasLeaderboardType = false;
          result.leaderboardType_ = 0;
          return this;
        }

        public bool HasEntry {
          get { return result.hasEntry; }
        }
        public global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData Entry {
          get { return result.Entry; }
          set { SetEntry(value); }
        }
        /// <summary>
        /// Replaces any held entry outright; null throws before the builder copies.
        /// </summary>
        public Builder SetEntry(global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasEntry = true;
          result.entry_ = value;
          return this;
        }
        /// <summary>
        /// Builds the given builder immediately, so its later changes do not reach the stored
        /// entry.
        /// </summary>
        public Builder SetEntry(global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasEntry = true;
          result.entry_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// If an entry is held and is not the shared default, the two are merged field by field
        /// into a new record, with value's set fields winning. Otherwise value itself is stored by
        /// reference. For example, held Rank 4 merged with value Score 90 gives Rank 4 and Score
        /// 90.
        /// </summary>
        public Builder MergeEntry(global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasEntry &&
              result.entry_ != global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData.DefaultInstance) {
              result.entry_ = global::Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol.LeaderboardEntryData.CreateBuilder(result.entry_).MergeFrom(value).BuildPartial();
          } else {
            result.entry_ = value;
          }
          result.hasEntry = true;
          return this;
        }
        /// <summary>
        /// Clearing sets the stored entry to null and drops the flag, so Entry reads the default
        /// instance again.
        /// </summary>
        public Builder ClearEntry() {
          PrepareBuilder();
          result.hasEntry = false;
          result.entry_ = null;
          return this;
        }
      }
    }

    #endregion

  }
}

#endregion Designer generated code
