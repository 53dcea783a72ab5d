/*
 * Defines two protocol buffer lite messages. PlayerGodStatistics holds three optional int32
 * fields: god, victories and gamesCount. PlayerGodStatisticsLoadedEvent carries a repeated list of
 * them under field 1. Each message is treated as immutable once built. Its nested Builder first
 * shares a read-only instance and copies it into a private one on the first change, so built
 * messages and prototypes are left unchanged by later builder calls. Parsing always goes from a
 * ParseFrom overload into a new builder, whose MergeFrom loop reads tags into fields, and then
 * through BuildParsed. Each instance computes its serialized size once and caches it.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  
    public static partial class PlayerPublicProtocol {
      #region Messages
      public sealed partial class PlayerGodStatistics : pb::GeneratedMessageLite<PlayerGodStatistics, PlayerGodStatistics.Builder> {
        /// <summary>
        /// Sums the encoded size of each field that is set, skipping unset fields entirely. The
        /// result is cached in memoizedSerializedSize, where -1 means not yet computed. Example:
        /// God=5 costs 1 tag byte plus 1 varint byte = 2, and Victories=300 costs 1 + 2 = 3, giving
        /// 5. Caching is only valid because a built message is not changed afterwards.
        /// </summary>
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (hasGod) {
              // Each field's tag fits in one byte because its number is below 16. A negative int32
              // is sign-extended and takes ten varint bytes.
              size += pb::CodedOutputStream.ComputeInt32Size(1, God);
            }
            if (hasVictories) {
              size += pb::CodedOutputStream.ComputeInt32Size(2, Victories);
            }
            if (hasGamesCount) {
              size += pb::CodedOutputStream.ComputeInt32Size(3, GamesCount);
            }
            memoizedSerializedSize = size;
            return size;
          }
        }
        
        /// <summary>
        /// Starts from the type's hash and XORs in the hash of each field that is set, so an unset
        /// field and a set field holding 0 can hash differently. This agrees with Equals, which
        /// also compares presence flags.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasGod) hash ^= god_.GetHashCode();
          if (hasVictories) hash ^= victories_.GetHashCode();
          if (hasGamesCount) hash ^= gamesCount_.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Two messages are equal only if every field has the same presence flag and, when present,
        /// the same value. A field explicitly set to 0 therefore differs from one that was never
        /// set.
        /// </summary>
        public override bool Equals(object obj) {
          PlayerGodStatistics other = obj as PlayerGodStatistics;
          if (other == null) return false;
          if (hasGod != other.hasGod || (hasGod && !god_.Equals(other.god_))) return false;
          if (hasVictories != other.hasVictories || (hasVictories && !victories_.Equals(other.victories_))) return false;
          if (hasGamesCount != other.hasGamesCount || (hasGamesCount && !gamesCount_.Equals(other.gamesCount_))) return false;
          return true;
        }
        
        /// <summary>
        /// Passes each field's presence flag along with its name and value, so the printer can tell
        /// set fields from unset ones.
        /// </summary>
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("god", hasGod, god_, writer);
          PrintField("victories", hasVictories, victories_, writer);
          PrintField("gamesCount", hasGamesCount, gamesCount_, writer);
        }
        
        /// <summary>
        /// Each ParseFrom overload starts a fresh builder, merges the whole input into it and
        /// returns BuildParsed's message, so the input is read as one complete message.
        /// </summary>
        public static PlayerGodStatistics ParseFrom(pb::ByteString data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static PlayerGodStatistics ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static PlayerGodStatistics ParseFrom(byte[] data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static PlayerGodStatistics ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static PlayerGodStatistics ParseFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static PlayerGodStatistics ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// The delimited variants first read a length prefix and then parse only that many bytes.
        /// This lets several messages sit one after another in the same stream.
        /// </summary>
        public static PlayerGodStatistics ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static PlayerGodStatistics ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static PlayerGodStatistics ParseFrom(pb::ICodedInputStream input) {
          return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static PlayerGodStatistics ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        
        /// <summary>
        /// There is nothing to freeze here because every field is a scalar. The method exists so
        /// BuildPartial can treat both messages alike.
        /// </summary>
        private PlayerGodStatistics MakeReadOnly() {
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        /// <summary>
        /// The new builder shares this instance read-only until its first change, so calling
        /// ToBuilder copies nothing up front.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(PlayerGodStatistics prototype) {
          return new Builder(prototype);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilderLite<PlayerGodStatistics, Builder> {
          /// <summary>
          /// When true, result may be shared with a default instance, a prototype or an already
          /// built message, and must be copied before any write.
          /// </summary>
          private bool resultIsReadOnly;
          private PlayerGodStatistics result;
          
          /// <summary>
          /// Starts from the shared default instance. The copy is deferred to PrepareBuilder, so a
          /// builder that is never changed allocates no new message.
          /// </summary>
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(PlayerGodStatistics cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          
          /// <summary>
          /// Copy-on-write step called before every mutation. The flag is cleared before
          /// MergeFrom(original) runs because MergeFrom calls PrepareBuilder itself; with the flag
          /// still set it would recurse. If original is the default instance, MergeFrom returns at
          /// once and the fresh instance stays empty.
          /// </summary>
          private PlayerGodStatistics PrepareBuilder() {
            if (resultIsReadOnly) {
              PlayerGodStatistics original = result;
              result = new PlayerGodStatistics();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            // Reads the current result directly, without making a copy.
            get { return result.IsInitialized; }
          }
          
          protected override PlayerGodStatistics MessageBeingBuilt {
            // Goes through PrepareBuilder so that base-class code reaching the message gets the
            // builder's private, writable copy.
            get { return PrepareBuilder(); }
          }
          
          /// <summary>
          /// Drops the current result and points back at the shared default instance instead of
          /// clearing fields in place. A message already returned by Build is therefore untouched.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// A read-only result can be shared by both builders, since each will copy it before
          /// writing. A writable result is copied into the new builder so the two do not share one
          /// mutable instance.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override PlayerGodStatistics DefaultInstanceForType {
            get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.DefaultInstance; }
          }
          
          /// <summary>
          /// Marks result read-only and hands it out. Any later change on this builder goes through
          /// PrepareBuilder and works on a new copy, so the returned message stays fixed. A second
          /// call with no changes in between returns the same instance.
          /// </summary>
          public override PlayerGodStatistics BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          /// <summary>
          /// Messages of this exact type use the field-by-field merge below; any other message type
          /// is passed to the base implementation.
          /// </summary>
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is PlayerGodStatistics) {
              return MergeFrom((PlayerGodStatistics) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Only fields set in other overwrite the builder. Fields unset in other keep their
          /// current values. Example: a builder holding God=2 and Victories=7, merged with other
          /// holding only Victories=9, ends with God=2 and Victories=9. Merging the default
          /// instance is a no-op that does not even copy.
          /// </summary>
          public override Builder MergeFrom(PlayerGodStatistics other) {
            if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasGod) {
              God = other.God;
            }
            if (other.HasVictories) {
              Victories = other.Victories;
            }
            if (other.HasGamesCount) {
              GamesCount = other.GamesCount;
            }
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Reads tags until the input ends. Each tag is the field number shifted left by three,
          /// combined with the wire type: field 1 varint gives 8, field 2 gives 16, field 3 gives
          /// 24. A later value for the same field overwrites an earlier one.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // A zero tag with a field name comes from name-based input. The name is looked up
              // with an ordinal binary search, so the names array must stay sorted and in step
              // with the tags array. Unknown names are handed to ParseUnknownField and skipped.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_playerGodStatisticsFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _playerGodStatisticsFieldTags[field_ordinal];
                else {
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                case 0: {
                  // A zero tag is not valid in the protocol buffer format, so parsing stops with
                  // an exception.
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag means this message was nested as a group, and reading stops
                  // here, leaving the rest of the input to the caller.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  break;
                }
                case 8: {
                  // ReadInt32 stores into the field by reference, and its return value becomes the
                  // presence flag.
                  result.hasGod = input.ReadInt32(ref result.god_);
                  break;
                }
                case 16: {
                  result.hasVictories = input.ReadInt32(ref result.victories_);
                  break;
                }
                case 24: {
                  result.hasGamesCount = input.ReadInt32(ref result.gamesCount_);
                  break;
                }
              }
            }
            return this;
          }
          
          
          /// <summary>
          /// Presence and value getters read result without PrepareBuilder, so inspecting a builder
          /// never triggers a copy.
          /// </summary>
          public bool HasGod {
            get { return result.hasGod; }
          }
          public int God {
            get { return result.God; }
            set { SetGod(value); }
          }
          public Builder SetGod(int value) {
            PrepareBuilder();
            result.hasGod = true;
            result.god_ = value;
            return this;
          }
          /// <summary>
          /// Resets both the flag and the stored value to 0. Afterwards the field is treated as
          /// unset by size, equality, hashing and merging.
          /// </summary>
          public Builder ClearGod() {
            PrepareBuilder();
            result.hasGod = false;
            result.god_ = 0;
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
          
          public bool HasGamesCount {
            get { return result.hasGamesCount; }
          }
          public int GamesCount {
            get { return result.GamesCount; }
            set { SetGamesCount(value); }
          }
          public Builder SetGamesCount(int value) {
            PrepareBuilder();
            result.hasGamesCount = true;
            result.gamesCount_ = value;
            return this;
          }
          public Builder ClearGamesCount() {
            PrepareBuilder();
            result.hasGamesCount = false;
            result.gamesCount_ = 0;
            return this;
          }
        }
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class PlayerGodStatisticsLoadedEvent : pb::GeneratedMessageLite<PlayerGodStatisticsLoadedEvent, PlayerGodStatisticsLoadedEvent.Builder> {
        /// <summary>
        /// The default instance is frozen through MakeReadOnly, so its list cannot be added to.
        /// Builders start from it and copy before writing.
        /// </summary>
        private static readonly PlayerGodStatisticsLoadedEvent defaultInstance = new PlayerGodStatisticsLoadedEvent().MakeReadOnly();
        /// <summary>
        /// Field names must stay sorted for the binary search in MergeFrom, and tags must line up
        /// index for index. 10 is field 1 with the length-delimited wire type.
        /// </summary>
        private static readonly string[] _playerGodStatisticsLoadedEventFieldNames = new string[] { "allGodStats" };
        private static readonly uint[] _playerGodStatisticsLoadedEventFieldTags = new uint[] { 10 };
        public const string _messageId = "dcfbaa2c-8fb4-45cc-88e9-fec41bc5fa23";
        
        public const int AllGodStatsFieldNumber = 1;
        /// <summary>
        /// A PopsicleList stays writable while a builder fills it and becomes read-only once
        /// MakeReadOnly freezes it.
        /// </summary>
        private pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics> allGodStats_ = new pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics>();
        
        private int memoizedSerializedSize = -1;
        private PlayerGodStatisticsLoadedEvent() { }
        
        public static PlayerGodStatisticsLoadedEvent DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override PlayerGodStatisticsLoadedEvent DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override PlayerGodStatisticsLoadedEvent ThisMessage {
          get { return this; }
        }
        
        /// <summary>
        /// Returns the fixed identifier constant declared above for this event type.
        /// </summary>
        public override string MessageId {
          get { return _messageId; }
        }
        
        public scg::IList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics> AllGodStatsList {
          get { return allGodStats_; }
        }
        public int AllGodStatsCount {
          get { return allGodStats_.Count; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics GetAllGodStats(int index) {
          return allGodStats_[index];
        }
        
        /// <summary>
        /// True when every listed PlayerGodStatistics is initialized, and so also true for an empty
        /// list.
        /// </summary>
        public override bool IsInitialized {
          get {
            foreach (PlayerGodStatistics element in AllGodStatsList) {
              if (!element.IsInitialized) return false;
            }
            return true;
          }
        }
        
        /// <summary>
        /// An empty list writes nothing at all. Each element is written under field 1 with its
        /// name, for outputs that use names.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
    string[] field_names = _playerGodStatisticsLoadedEventFieldNames;
          if (allGodStats_.Count > 0) {
            output.WriteMessageArray(1, field_names[0], allGodStats_);
          }
        }
        /// <summary>
        /// Adds, for each element, its tag byte, its length prefix and its own size. Example: one
        /// element holding only God=5 has size 2, so it costs 1 + 1 + 2 = 4. The total is cached in
        /// memoizedSerializedSize.
        /// </summary>
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            foreach (PlayerGodStatistics element in AllGodStatsList) {
              size += pb::CodedOutputStream.ComputeMessageSize(1, element);
            }
            memoizedSerializedSize = size;
            return size;
            
          }
        }
        
        /// <summary>
        /// XOR ignores element order, and two equal elements cancel each other out. This still
        /// agrees with Equals, which compares in order, because equal lists always hash alike.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          foreach(PlayerGodStatistics i in allGodStats_)
            hash ^= i.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Lists are equal only with the same count and pairwise equal elements in the same order.
        /// </summary>
        public override bool Equals(object obj) {
          PlayerGodStatisticsLoadedEvent other = obj as PlayerGodStatisticsLoadedEvent;
          if (other == null) return false;
          if(allGodStats_.Count != other.allGodStats_.Count) return false;
          for (int ix=0; ix < allGodStats_.Count; ix++)
            if (!allGodStats_[ix].Equals(other.allGodStats_[ix])) return false;
          return true;
        }
        
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("allGodStats", allGodStats_, writer);
        }
        
        public static PlayerGodStatisticsLoadedEvent ParseFrom(pb::ByteString data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static PlayerGodStatisticsLoadedEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static PlayerGodStatisticsLoadedEvent ParseFrom(byte[] data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static PlayerGodStatisticsLoadedEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static PlayerGodStatisticsLoadedEvent ParseFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static PlayerGodStatisticsLoadedEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        public static PlayerGodStatisticsLoadedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static PlayerGodStatisticsLoadedEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static PlayerGodStatisticsLoadedEvent ParseFrom(pb::ICodedInputStream input) {
          return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static PlayerGodStatisticsLoadedEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        
        /// <summary>
        /// Freezes the list so that a built event, and the default instance, cannot be changed
        /// through AllGodStatsList.
        /// </summary>
        private PlayerGodStatisticsLoadedEvent MakeReadOnly() {
          allGodStats_.MakeReadOnly();
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(PlayerGodStatisticsLoadedEvent prototype) {
          return new Builder(prototype);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerGodStatisticsLoadedEvent, Builder> {
          private bool resultIsReadOnly;
          private PlayerGodStatisticsLoadedEvent result;
          
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(PlayerGodStatisticsLoadedEvent cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          
          /// <summary>
          /// Same copy-on-write step as in PlayerGodStatistics. The new instance gets a fresh empty
          /// list, and MergeFrom(original) copies the shared instance's elements into it, so the
          /// frozen list is never written.
          /// </summary>
          private PlayerGodStatisticsLoadedEvent PrepareBuilder() {
            if (resultIsReadOnly) {
              PlayerGodStatisticsLoadedEvent original = result;
              result = new PlayerGodStatisticsLoadedEvent();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override PlayerGodStatisticsLoadedEvent MessageBeingBuilt {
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
          
          public override PlayerGodStatisticsLoadedEvent DefaultInstanceForType {
            get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatisticsLoadedEvent.DefaultInstance; }
          }
          
          public override PlayerGodStatisticsLoadedEvent BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is PlayerGodStatisticsLoadedEvent) {
              return MergeFrom((PlayerGodStatisticsLoadedEvent) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Appends other's elements after the builder's own rather than replacing them. Example:
          /// a builder with 2 entries merged with an event holding 3 ends with 5, in that order.
          /// </summary>
          public override Builder MergeFrom(PlayerGodStatisticsLoadedEvent other) {
            if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatisticsLoadedEvent.DefaultInstance) return this;
            PrepareBuilder();
            if (other.allGodStats_.Count != 0) {
              result.allGodStats_.Add(other.allGodStats_);
            }
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          /// <summary>
          /// Same tag loop as PlayerGodStatistics. Each occurrence of tag 10 reads length-delimited
          /// PlayerGodStatistics messages and appends them to the list, so repeated occurrences
          /// accumulate.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_playerGodStatisticsLoadedEventFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _playerGodStatisticsLoadedEventFieldTags[field_ordinal];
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
                  // The default instance serves as the prototype for parsing each element.
                  input.ReadMessageArray(tag, field_name, result.allGodStats_, global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.DefaultInstance, extensionRegistry);
                  break;
                }
              }
            }

            return this;
          }
          /// <summary>
          /// Calls PrepareBuilder first, so callers get the builder's own writable list rather than
          /// a frozen shared one.
          /// </summary>
          public pbc::IPopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics> AllGodStatsList {
            get { return PrepareBuilder().allGodStats_; }
          }
          /// <summary>
          /// Count and indexed reads use result directly and make no copy.
          /// </summary>
          public int AllGodStatsCount {
            get { return result.AllGodStatsCount; }
          }
          public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics GetAllGodStats(int index) {
            return result.GetAllGodStats(index);
          }
          /// <summary>
          /// Replaces the element at index, so index must already exist in the list. Null is
          /// rejected before the builder copies anything.
          /// </summary>
          public Builder SetAllGodStats(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.allGodStats_[index] = value;
            return this;
          }
          /// <summary>
          /// Builds the given builder at this moment. Later changes to that builder do not reach
          /// this list.
          /// </summary>
          public Builder SetAllGodStats(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.allGodStats_[index] = builderForValue.Build();
            return this;
          }
          public Builder AddAllGodStats(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.allGodStats_.Add(value);
            return this;
          }
          public Builder AddAllGodStats(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.allGodStats_.Add(builderForValue.Build());
            return this;
          }
          /// <summary>
          /// Appends every element of values after the current ones.
          /// </summary>
          public Builder AddRangeAllGodStats(scg::IEnumerable<global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics> values) {
            PrepareBuilder();
            result.allGodStats_.Add(values);
            return this;
          }
          /// <summary>
          /// Empties this builder's own copy. A list already frozen inside a built event keeps its
          /// contents.
          /// </summary>
          public Builder ClearAllGodStats() {
            PrepareBuilder();
            result.allGodStats_.Clear();
            return this;
          }
        }
        
        /// <summary>
        /// Reading the outer class's Descriptor forces PlayerPublicProtocol's static setup to run
        /// before this message type is first used. The comparison result is discarded.
        /// </summary>
        static PlayerGodStatisticsLoadedEvent() {
          object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
        }
      }
      
      #endregion
      
    }
  
}

#endregion Designer generated code
