/*
 * Defines four Protocol Buffers lite messages for a shop protocol. The first holds two optional
 * unsigned counters and a repeated list of nested booster entries. The second is a purchase result
 * with a success flag and an error enum, the third holds one string, and the fourth has no fields.
 * Each message is read through getters and built or changed only through its nested Builder, which
 * shares the current instance until the first write and then copies it in PrepareBuilder. Parsing
 * goes from the static ParseFrom helpers into a fresh Builder's MergeFrom loop, then BuildParsed,
 * while writing uses WriteTo with a memoized SerializedSize.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {

  public static partial class ShopPublicProtocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class BalanceEvent : pb::GeneratedMessageLite<BalanceEvent, BalanceEvent.Builder> {
      /// <summary>
      /// The constructor is private, so new instances come only from the static default below and
      /// from Builder.PrepareBuilder; a new instance starts with every has-flag false and an empty
      /// booster list.
      /// </summary>
      private BalanceEvent() { }
      /// <summary>
      /// Shared empty instance that every Builder starts from; MergeFrom returns at once when
      /// handed this instance, since it holds nothing to copy.
      /// </summary>
      private static readonly BalanceEvent defaultInstance = new BalanceEvent().MakeReadOnly();
      /// <summary>
      /// Kept in ordinal order because MergeFrom finds names with Array.BinarySearch, and WriteTo
      /// indexes it by that order: kama is index 2, fragment 1, booster 0.
      /// </summary>
      private static readonly string[] _balanceEventFieldNames = new string[] { "booster", "fragment", "kama" };
      /// <summary>
      /// Parallel to the names above; each tag is field number shifted left three bits plus wire
      /// type, so kama is 1&lt;&lt;3|0 = 8, fragment 2&lt;&lt;3|0 = 16 and booster 3&lt;&lt;3|2 =
      /// 26, a length-delimited entry.
      /// </summary>
      private static readonly uint[] _balanceEventFieldTags = new uint[] { 26, 16, 8 };
      /// <summary>
      /// Returned by MessageId; each top-level message here carries its own constant, while the
      /// nested Booster reports null.
      /// </summary>
      public const string _messageId = "9002b23e-0240-422e-8777-5990ec98cb70";
      /// <summary>
      /// Touching ShopPublicProtocol.Descriptor makes the outer class's static initialization run
      /// before this type is first used; the comparison result is discarded.
      /// </summary>
      static BalanceEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
      public static BalanceEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override BalanceEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override BalanceEvent ThisMessage {
        get { return this; }
      }

      /// <summary>
      /// Gives the per-type identifier to code that handles messages through the base type without
      /// knowing the concrete class.
      /// </summary>
      public override string MessageId {
        get { return _messageId; }
      }

      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Booster : pb::GeneratedMessageLite<Booster, Booster.Builder> {
          /// <summary>
          /// Same pattern as the outer constructor: only the static default and
          /// Booster.Builder.PrepareBuilder create instances.
          /// </summary>
          private Booster() { }
          private static readonly Booster defaultInstance = new Booster().MakeReadOnly();
          /// <summary>
          /// Ordinal order for BinarySearch; the parallel tags below are id as field 1 varint
          /// (1&lt;&lt;3 = 8) and quantity as field 2 varint (2&lt;&lt;3 = 16).
          /// </summary>
          private static readonly string[] _boosterFieldNames = new string[] { "id", "quantity" };
          private static readonly uint[] _boosterFieldTags = new uint[] { 8, 16 };
          /// <summary>
          /// Forces the outer class's static initialization before a Booster is first used, as in
          /// BalanceEvent.
          /// </summary>
          static Booster() {
            object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
          }
          public static Booster DefaultInstance {
            get { return defaultInstance; }
          }

          public override Booster DefaultInstanceForType {
            get { return DefaultInstance; }
          }

          protected override Booster ThisMessage {
            get { return this; }
          }

          /// <summary>
          /// Null rather than a constant, so a Booster has no identifier of its own and is only
          /// carried inside a BalanceEvent's booster list.
          /// </summary>
          public override string MessageId {
            get { return null; }
          }

          public const int IdFieldNumber = 1;
          /// <summary>
          /// Separates an explicit 0 from an absent id: Id reads 0 either way, but only a set field
          /// is written, hashed, compared and printed.
          /// </summary>
          private bool hasId;
          private uint id_;
          public bool HasId {
            get { return hasId; }
          }
          [global::System.CLSCompliant(false)]
          public uint Id {
            get { return id_; }
          }

          public const int QuantityFieldNumber = 2;
          private bool hasQuantity;
          private uint quantity_;
          public bool HasQuantity {
            get { return hasQuantity; }
          }
          [global::System.CLSCompliant(false)]
          public uint Quantity {
            get { return quantity_; }
          }

          /// <summary>
          /// No field is required, so a Booster is complete whatever has been set, including
          /// nothing.
          /// </summary>
          public override bool IsInitialized {
            get {
              return true;
            }
          }

          /// <summary>
          /// Writes only fields whose has-flag is set, in field-number order. Reading
          /// SerializedSize first fills memoizedSerializedSize.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _boosterFieldNames;
            if (hasId) {
              output.WriteUInt32(1, field_names[0], Id);
            }
            if (hasQuantity) {
              output.WriteUInt32(2, field_names[1], Quantity);
            }
          }

          /// <summary>
          /// -1 marks the size as not yet computed; a real size is never negative.
          /// </summary>
          private int memoizedSerializedSize = -1;
          /// <summary>
          /// Sums tag plus varint bytes for each set field and caches it. Example: id 1 and
          /// quantity 5 give 1+1 and 1+1, so 4 bytes; an empty Booster is 0 bytes.
          /// </summary>
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;

              size = 0;
              if (hasId) {
                size += pb::CodedOutputStream.ComputeUInt32Size(1, Id);
              }
              if (hasQuantity) {
                size += pb::CodedOutputStream.ComputeUInt32Size(2, Quantity);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }

          /// <summary>
          /// XOR of the type hash with each present field's hash; an absent field adds nothing, so
          /// hashes agree whenever Equals does.
          /// </summary>
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasId) hash ^= id_.GetHashCode();
            if (hasQuantity) hash ^= quantity_.GetHashCode();
            return hash;
          }

          /// <summary>
          /// Fields must agree on presence as well as value, so a Booster with id set to 0 is not
          /// equal to one with no id; a null or non-Booster argument gives false.
          /// </summary>
          public override bool Equals(object obj) {
            Booster other = obj as Booster;
            if (other == null) return false;
            if (hasId != other.hasId || (hasId && !id_.Equals(other.id_))) return false;
            if (hasQuantity != other.hasQuantity || (hasQuantity && !quantity_.Equals(other.quantity_))) return false;
            return true;
          }

          /// <summary>
          /// PrintField is handed the has-flag with each value, so absent fields print according to
          /// the library's presence rule rather than as 0.
          /// </summary>
          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("id", hasId, id_, writer);
            PrintField("quantity", hasQuantity, quantity_, writer);
          }

          /// <summary>
          /// Each ParseFrom overload makes a fresh Builder, merges the whole input into it and
          /// returns BuildParsed's result.
          /// </summary>
          public static Booster ParseFrom(pb::ByteString data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static Booster ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static Booster ParseFrom(byte[] data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static Booster ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static Booster ParseFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static Booster ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// Reads a length prefix before the message bytes, so several delimited messages can
          /// follow one another in one stream.
          /// </summary>
          public static Booster ParseDelimitedFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
          }
          public static Booster ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
          }
          public static Booster ParseFrom(pb::ICodedInputStream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static Booster ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// A Booster has no collection fields, so there is nothing to freeze and the instance
          /// itself is returned.
          /// </summary>
          private Booster MakeReadOnly() {
            return this;
          }

          /// <summary>
          /// ToBuilder hands this message to the internal constructor, so nothing is copied until
          /// the first write through the builder.
          /// </summary>
          public static Builder CreateBuilder() { return new Builder(); }
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(Booster prototype) {
            return new Builder(prototype);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<Booster, Builder> {
            protected override Builder ThisBuilder {
              get { return this; }
            }
            /// <summary>
            /// Starts read-only on the shared default, so an untouched builder allocates nothing.
            /// </summary>
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            /// <summary>
            /// Shares the given message; resultIsReadOnly ensures the first write copies it instead
            /// of changing the caller's message.
            /// </summary>
            internal Builder(Booster cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }

            /// <summary>
            /// True while result is shared with a built message or the default instance; any write
            /// must then go through PrepareBuilder.
            /// </summary>
            private bool resultIsReadOnly;
            private Booster result;

            /// <summary>
            /// Copy-on-write step. When result is shared, a fresh Booster takes its place and the
            /// old fields are merged in. The flag is cleared before MergeFrom because MergeFrom
            /// itself calls PrepareBuilder, which would otherwise copy again.
            /// </summary>
            private Booster PrepareBuilder() {
              if (resultIsReadOnly) {
                Booster original = result;
                result = new Booster();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }

            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }

            /// <summary>
            /// Going through PrepareBuilder hands the base class a private, writable instance,
            /// never the shared default.
            /// </summary>
            protected override Booster MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }

            /// <summary>
            /// Points back at the shared default instead of clearing fields, so earlier built
            /// messages keep their values.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }

            /// <summary>
            /// A shared result can simply be shared again; a private one is copied by merging so
            /// the two builders do not write into one instance.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }

            public override Booster DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster.DefaultInstance; }
            }

            /// <summary>
            /// Returns result and marks it shared, so later setters copy before writing and the
            /// returned message stays unchanged. Called twice in a row, it returns the same
            /// instance both times.
            /// </summary>
            public override Booster BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }

            /// <summary>
            /// Any other message type is passed to the base class's MergeFrom.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is Booster) {
                return MergeFrom((Booster) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }

            /// <summary>
            /// Copies only fields set on other, so a field absent there keeps this builder's value.
            /// Example: builder id 4, quantity 2 merged with a Booster holding only quantity 9 ends
            /// with id 4, quantity 9.
            /// </summary>
            public override Builder MergeFrom(Booster other) {
              if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasId) {
                Id = other.Id;
              }
              if (other.HasQuantity) {
                Quantity = other.Quantity;
              }
              return this;
            }

            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }

            /// <summary>
            /// Reads tag after tag until ReadTag returns false, storing known fields directly into
            /// result after one PrepareBuilder call.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                // An input that names fields reports tag 0 plus the name; the name is looked up in
                // the sorted list and turned into its tag, for example "quantity" to 16.
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_boosterFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _boosterFieldTags[field_ordinal];
                  else {
                    // An unrecognized name is passed to ParseUnknownField and the loop continues,
                    // so a zero tag from a named field never reaches the switch.
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                switch (tag) {
                  // A zero tag with no name cannot start a valid field, so parsing stops with an
                  // InvalidTag exception.
                  case 0: {
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // An end-group tag ends this message when it is nested as a group; any other
                    // unknown tag is handed to ParseUnknownField.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      return this;
                    }
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    break;
                  }
                  case 8: {
                    // ReadUInt32 fills id_ through the ref and its return value becomes hasId, so
                    // the flag follows whether a value was read.
                    result.hasId = input.ReadUInt32(ref result.id_);
                    break;
                  }
                  case 16: {
                    result.hasQuantity = input.ReadUInt32(ref result.quantity_);
                    break;
                  }
                }
              }

              return this;
            }

            public bool HasId {
              get { return result.hasId; }
            }
            [global::System.CLSCompliant(false)]
            public uint Id {
              get { return result.Id; }
              set { SetId(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetId(uint value) {
              PrepareBuilder();
              result.hasId = true;
              result.id_ = value;
              return this;
            }
            /// <summary>
            /// Resets the flag and the value to 0, so the field is neither written nor counted in
            /// Equals.
            /// </summary>
            public Builder ClearId() {
              PrepareBuilder();
              result.hasId = false;
              result.id_ = 0;
              return this;
            }

            public bool HasQuantity {
              get { return result.hasQuantity; }
            }
            [global::System.CLSCompliant(false)]
            public uint Quantity {
              get { return result.Quantity; }
              set { SetQuantity(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetQuantity(uint value) {
              PrepareBuilder();
              result.hasQuantity = true;
              result.quantity_ = value;
              return this;
            }
            /// <summary>
            /// Clears presence and resets quantity to 0 on the private copy.
            /// </summary>
            public Builder ClearQuantity() {
              PrepareBuilder();
              result.hasQuantity = false;
              result.quantity_ = 0;
              return this;
            }
          }
        }
      }
      #endregion

      /// <summary>
      /// Field 1, read on the wire as tag 8; Kama reads 0 when hasKama is false, so check HasKama
      /// to tell absence from zero.
      /// </summary>
      public const int KamaFieldNumber = 1;
      private bool hasKama;
      private uint kama_;
      public bool HasKama {
        get { return hasKama; }
      }
      [global::System.CLSCompliant(false)]
      public uint Kama {
        get { return kama_; }
      }

      /// <summary>
      /// Field 2, tag 16; HasFragment plays the same role for Fragment.
      /// </summary>
      public const int FragmentFieldNumber = 2;
      private bool hasFragment;
      private uint fragment_;
      public bool HasFragment {
        get { return hasFragment; }
      }
      [global::System.CLSCompliant(false)]
      public uint Fragment {
        get { return fragment_; }
      }

      public const int BoosterFieldNumber = 3;
      /// <summary>
      /// Repeated field with no has-flag: an empty list means the field is absent and is neither
      /// written nor printed as entries.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster> booster_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster>();
      /// <summary>
      /// Returns the message's own list; once the message is built that list has been frozen by
      /// MakeReadOnly.
      /// </summary>
      public scg::IList<global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster> BoosterList {
        get { return booster_; }
      }
      public int BoosterCount {
        get { return booster_.Count; }
      }
      /// <summary>
      /// Index must lie between 0 and BoosterCount - 1; the list's indexer decides what happens
      /// outside that range.
      /// </summary>
      public global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster GetBooster(int index) {
        return booster_[index];
      }

      /// <summary>
      /// True only when every booster reports IsInitialized; an empty list counts as initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          foreach (global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster element in BoosterList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }

      /// <summary>
      /// Writes kama, fragment and boosters in field-number order. The names array is in sorted
      /// order, hence index 2 for kama and 0 for booster.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _balanceEventFieldNames;
        if (hasKama) {
          output.WriteUInt32(1, field_names[2], Kama);
        }
        if (hasFragment) {
          output.WriteUInt32(2, field_names[1], Fragment);
        }
        if (booster_.Count > 0) {
          // Emits each booster as its own tag-26 entry with a length prefix; nothing is written
          // for an empty list.
          output.WriteMessageArray(3, field_names[0], booster_);
        }
      }

      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Adds each booster's ComputeMessageSize, which is tag, length prefix and body. Example:
      /// kama 1000 costs 1 + 2 = 3 bytes, and one Booster of 4 bytes costs 1 + 1 + 4 = 6, for 9 in
      /// all.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasKama) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, Kama);
          }
          if (hasFragment) {
            size += pb::CodedOutputStream.ComputeUInt32Size(2, Fragment);
          }
          foreach (global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster element in BoosterList) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// XOR combines the booster hashes whatever their order, so messages that Equals treats as
      /// the same always get the same hash.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasKama) hash ^= kama_.GetHashCode();
        if (hasFragment) hash ^= fragment_.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster i in booster_)
          hash ^= i.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Presence and value must match for both counters, and the booster lists must have the same
      /// length with equal entries at each position, so order counts.
      /// </summary>
      public override bool Equals(object obj) {
        BalanceEvent other = obj as BalanceEvent;
        if (other == null) return false;
        if (hasKama != other.hasKama || (hasKama && !kama_.Equals(other.kama_))) return false;
        if (hasFragment != other.hasFragment || (hasFragment && !fragment_.Equals(other.fragment_))) return false;
        if(booster_.Count != other.booster_.Count) return false;
        for(int ix=0; ix < booster_.Count; ix++)
          if(!booster_[ix].Equals(other.booster_[ix])) return false;
        return true;
      }

      /// <summary>
      /// Prints the two counters with their has-flags, then every booster entry.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("kama", hasKama, kama_, writer);
        PrintField("fragment", hasFragment, fragment_, writer);
        PrintField("booster", booster_, writer);
      }

      /// <summary>
      /// Same route as the Booster parsers: fresh Builder, MergeFrom, BuildParsed.
      /// </summary>
      public static BalanceEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static BalanceEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static BalanceEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static BalanceEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static BalanceEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static BalanceEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static BalanceEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static BalanceEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static BalanceEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static BalanceEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes booster_ so the built message's list cannot change afterwards; the counters need
      /// no freezing.
      /// </summary>
      private BalanceEvent MakeReadOnly() {
        booster_.MakeReadOnly();
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// Starts a builder that shares this message until the first change.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(BalanceEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<BalanceEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts on the shared default with the read-only flag set, so nothing is allocated until
        /// a write.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Used by ToBuilder and Clone; the message is shared until PrepareBuilder copies it.
        /// </summary>
        internal Builder(BalanceEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Tells PrepareBuilder whether result is shared and must be copied before any write,
        /// including writes to the booster list.
        /// </summary>
        private bool resultIsReadOnly;
        private BalanceEvent result;

        /// <summary>
        /// If result is shared, a new BalanceEvent replaces it and the old one is merged in. This
        /// appends the old boosters to the new instance's own list, so it never touches a frozen
        /// list. The flag is cleared before MergeFrom to stop it copying again.
        /// </summary>
        private BalanceEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            BalanceEvent original = result;
            result = new BalanceEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        /// <summary>
        /// Always returns the builder's private instance, copying first if needed.
        /// </summary>
        protected override BalanceEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Returns to the shared default; messages already built from this builder are not
        /// affected.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Shares a read-only result and copies a private one by merging, so the clone and this
        /// builder never write the same list.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override BalanceEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.DefaultInstance; }
        }

        /// <summary>
        /// Freezes the booster list through MakeReadOnly and marks result shared; a later
        /// AddBooster on this builder first copies into a new list.
        /// </summary>
        public override BalanceEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Messages of any other type go to the base class's MergeFrom.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is BalanceEvent) {
            return MergeFrom((BalanceEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Set counters in other overwrite this builder's values, while boosters are appended.
        /// Example: a builder holding 2 boosters merged with a message holding 1 ends with 3, in
        /// that order.
        /// </summary>
        public override Builder MergeFrom(BalanceEvent other) {
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasKama) {
            Kama = other.Kama;
          }
          if (other.HasFragment) {
            Fragment = other.Fragment;
          }
          if (other.booster_.Count != 0) {
            result.booster_.Add(other.booster_);
          }
          return this;
        }

        /// <summary>
        /// Uses the empty extension registry, so any extension fields are treated like other
        /// unknown fields.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// One PrepareBuilder call up front lets the cases below write straight into result's
        /// fields and list.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Converts a field name to its tag by binary search over the sorted names, for example
            // "booster" at index 0 to tag 26.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_balanceEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _balanceEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // Tag 0 reaching the switch means no name was given either and is rejected; end-group
            // tags end the loop and other unknown tags are skipped.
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
                // The value goes into kama_ through the ref, and hasKama becomes whatever
                // ReadUInt32 returns.
                result.hasKama = input.ReadUInt32(ref result.kama_);
                break;
              }
              case 16: {
                result.hasFragment = input.ReadUInt32(ref result.fragment_);
                break;
              }
              case 26: {
                // Parses booster messages using the Booster default instance as prototype and
                // appends them to result.booster_; repeated tag-26 entries keep adding to the same
                // list.
                input.ReadMessageArray(tag, field_name, result.booster_, global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }

          return this;
        }

        public bool HasKama {
          get { return result.hasKama; }
        }
        [global::System.CLSCompliant(false)]
        public uint Kama {
          get { return result.Kama; }
          set { SetKama(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetKama(uint value) {
          PrepareBuilder();
          result.hasKama = true;
          result.kama_ = value;
          return this;
        }
        /// <summary>
        /// Clears presence and resets kama_ to 0.
        /// </summary>
        public Builder ClearKama() {
          PrepareBuilder();
          result.hasKama = false;
          result.kama_ = 0;
          return this;
        }

        public bool HasFragment {
          get { return result.hasFragment; }
        }
        [global::System.CLSCompliant(false)]
        public uint Fragment {
          get { return result.Fragment; }
          set { SetFragment(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetFragment(uint value) {
          PrepareBuilder();
          result.hasFragment = true;
          result.fragment_ = value;
          return this;
        }
        /// <summary>
        /// Clears presence and resets fragment_ to 0.
        /// </summary>
        public Builder ClearFragment() {
          PrepareBuilder();
          result.hasFragment = false;
          result.fragment_ = 0;
          return this;
        }

        /// <summary>
        /// Calls PrepareBuilder before returning the list, so callers get the builder's own
        /// writable list, never the frozen one of a built message.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster> BoosterList {
          get { return PrepareBuilder().booster_; }
        }
        /// <summary>
        /// Reads from result without copying, so counting on a shared message costs nothing.
        /// </summary>
        public int BoosterCount {
          get { return result.BoosterCount; }
        }
        public global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster GetBooster(int index) {
          return result.GetBooster(index);
        }
        /// <summary>
        /// Rejects a null booster, then replaces the entry at index, which must already exist.
        /// </summary>
        public Builder SetBooster(int index, global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.booster_[index] = value;
          return this;
        }
        public Builder SetBooster(int index, global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster.Builder builderForValue) {
          // The nested builder is built at call time; later changes to that builder do not reach
          // this list because its Build marks its result shared.
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.booster_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddBooster(global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster value) {
          // Rejects null so the list never holds a null entry, which WriteTo and Equals would not
          // handle.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.booster_.Add(value);
          return this;
        }
        public Builder AddBooster(global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster.Builder builderForValue) {
          // Builds the nested builder once and appends the result.
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.booster_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends every element of values after the existing entries.
        /// </summary>
        public Builder AddRangeBooster(scg::IEnumerable<global::Pelnerix.OMG.Games.ShopPublicProtocol.BalanceEvent.Types.Booster> values) {
          PrepareBuilder();
          result.booster_.Add(values);
          return this;
        }
        /// <summary>
        /// PrepareBuilder runs first, so clearing empties only the builder's private list and
        /// leaves built messages alone.
        /// </summary>
        public Builder ClearBooster() {
          PrepareBuilder();
          result.booster_.Clear();
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class BuyItemResultEvent : pb::GeneratedMessageLite<BuyItemResultEvent, BuyItemResultEvent.Builder> {
      /// <summary>
      /// Only the static default and Builder.PrepareBuilder create instances.
      /// </summary>
      private BuyItemResultEvent() { }
      private static readonly BuyItemResultEvent defaultInstance = new BuyItemResultEvent().MakeReadOnly();
      /// <summary>
      /// Sorted names with parallel tags: error is field 2 varint (2&lt;&lt;3 = 16), success is
      /// field 1 varint (1&lt;&lt;3 = 8).
      /// </summary>
      private static readonly string[] _buyItemResultEventFieldNames = new string[] { "error", "success" };
      private static readonly uint[] _buyItemResultEventFieldTags = new uint[] { 16, 8 };
      /// <summary>
      /// Identifier returned by MessageId for this message type.
      /// </summary>
      public const string _messageId = "1dde5f38-3dca-4721-a6d6-a56699140c84";
      /// <summary>
      /// Makes the outer class's static initialization run before this type is first used.
      /// </summary>
      static BuyItemResultEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
      public static BuyItemResultEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override BuyItemResultEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override BuyItemResultEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        /// <summary>
        /// Error codes carried in field 2; only these two numbers are stored when parsing, as the
        /// read in MergeFrom shows.
        /// </summary>
        public enum BuyError {
          NOT_ENOUGH_MONEY = 1,
          UNKNOWN_ITEM = 2,
        }

      }
      #endregion

      public const int SuccessFieldNumber = 1;
      /// <summary>
      /// Tells an explicit false apart from an absent success flag.
      /// </summary>
      private bool hasSuccess;
      private bool success_;
      public bool HasSuccess {
        get { return hasSuccess; }
      }
      public bool Success {
        get { return success_; }
      }

      public const int ErrorFieldNumber = 2;
      private bool hasError;
      /// <summary>
      /// Starts as NOT_ENOUGH_MONEY, so Error reads that value even when no error was set; check
      /// HasError before reading it.
      /// </summary>
      private global::Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemResultEvent.Types.BuyError error_ = global::Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemResultEvent.Types.BuyError.NOT_ENOUGH_MONEY;
      public bool HasError {
        get { return hasError; }
      }
      public global::Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemResultEvent.Types.BuyError Error {
        get { return error_; }
      }

      /// <summary>
      /// No required fields, so always complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Success is written before error, in field-number order; the names array is sorted, hence
      /// index 1 for success and 0 for error.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _buyItemResultEventFieldNames;
        if (hasSuccess) {
          output.WriteBool(1, field_names[1], Success);
        }
        if (hasError) {
          // Writes the enum's number. Example: UNKNOWN_ITEM gives the two bytes 16 and 2.
          output.WriteEnum(2, field_names[0], (int) Error, Error);
        }
      }

      private int memoizedSerializedSize = -1;
      /// <summary>
      /// A present bool costs 2 bytes and a present error 2 bytes for codes below 128, so a fully
      /// set message is 4 bytes and an empty one 0.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasSuccess) {
            size += pb::CodedOutputStream.ComputeBoolSize(1, Success);
          }
          if (hasError) {
            size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Error);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// XOR over the present fields only, matching the presence rules of Equals.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasSuccess) hash ^= success_.GetHashCode();
        if (hasError) hash ^= error_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Both presence and value must match, so a message with Error set to NOT_ENOUGH_MONEY
      /// differs from one with no error, even though Error reads the same.
      /// </summary>
      public override bool Equals(object obj) {
        BuyItemResultEvent other = obj as BuyItemResultEvent;
        if (other == null) return false;
        if (hasSuccess != other.hasSuccess || (hasSuccess && !success_.Equals(other.success_))) return false;
        if (hasError != other.hasError || (hasError && !error_.Equals(other.error_))) return false;
        return true;
      }

      /// <summary>
      /// Prints each field together with its has-flag.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("success", hasSuccess, success_, writer);
        PrintField("error", hasError, error_, writer);
      }

      /// <summary>
      /// Fresh Builder, MergeFrom, then BuildParsed, as for the other messages.
      /// </summary>
      public static BuyItemResultEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static BuyItemResultEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static BuyItemResultEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static BuyItemResultEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static BuyItemResultEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static BuyItemResultEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static BuyItemResultEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static BuyItemResultEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static BuyItemResultEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static BuyItemResultEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Holds no collections, so there is nothing to freeze.
      /// </summary>
      private BuyItemResultEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(BuyItemResultEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<BuyItemResultEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts shared on the default instance until the first write.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(BuyItemResultEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private BuyItemResultEvent result;

        /// <summary>
        /// Copy-on-write as in the other builders; the flag is cleared before MergeFrom so the
        /// nested PrepareBuilder call does not copy again.
        /// </summary>
        private BuyItemResultEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            BuyItemResultEvent original = result;
            result = new BuyItemResultEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override BuyItemResultEvent MessageBeingBuilt {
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

        public override BuyItemResultEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemResultEvent.DefaultInstance; }
        }

        /// <summary>
        /// Marks the result shared so later setters copy first and the returned message keeps its
        /// values.
        /// </summary>
        public override BuyItemResultEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is BuyItemResultEvent) {
            return MergeFrom((BuyItemResultEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies only present fields, so merging a message that has only success set leaves this
        /// builder's error as it was.
        /// </summary>
        public override Builder MergeFrom(BuyItemResultEvent other) {
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemResultEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasSuccess) {
            Success = other.Success;
          }
          if (other.HasError) {
            Error = other.Error;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Same tag loop as the other builders, with one case per field.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_buyItemResultEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _buyItemResultEventFieldTags[field_ordinal];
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
                // hasSuccess follows ReadBool's return value.
                result.hasSuccess = input.ReadBool(ref result.success_);
                break;
              }
              case 16: {
                // The enum read goes through a map of BuyError. Only when ReadEnum returns true
                // are error_ and hasError set; otherwise both keep their earlier values, and the
                // value given through unknown is not used here.
                object unknown;
                pb::IEnumLite enumValue = null;
                pb::EnumLiteMap<global::Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemResultEvent.Types.BuyError> enumMap = new pb::EnumLiteMap<global::Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemResultEvent.Types.BuyError>();
                if(input.ReadEnum(ref enumValue, out unknown, enumMap)) {
                  result.error_ = (global::Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemResultEvent.Types.BuyError) enumValue.Number;
                  result.hasError = true;
                }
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
        /// <summary>
        /// Marks success present for false as well as true.
        /// </summary>
        public Builder SetSuccess(bool value) {
          PrepareBuilder();
          result.hasSuccess = true;
          result.success_ = value;
          return this;
        }
        /// <summary>
        /// Clears presence and resets the value to false.
        /// </summary>
        public Builder ClearSuccess() {
          PrepareBuilder();
          result.hasSuccess = false;
          result.success_ = false;
          return this;
        }

        public bool HasError {
          get { return result.hasError; }
        }
        public global::Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemResultEvent.Types.BuyError Error {
          get { return result.Error; }
          set { SetError(value); }
        }
        /// <summary>
        /// Marks error present, including for NOT_ENOUGH_MONEY, the same value an unset field reads
        /// as.
        /// </summary>
        public Builder SetError(global::Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemResultEvent.Types.BuyError value) {
          PrepareBuilder();
          result.hasError = true;
          result.error_ = value;
          return this;
        }
        /// <summary>
        /// Clears presence and puts back the default NOT_ENOUGH_MONEY, so Error reads the same as
        /// on a new message.
        /// </summary>
        public Builder ClearError() {
          PrepareBuilder();
          result.hasError = false;
          result.error_ = global::Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemResultEvent.Types.BuyError.NOT_ENOUGH_MONEY;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ShopApiKeyEvent : pb::GeneratedMessageLite<ShopApiKeyEvent, ShopApiKeyEvent.Builder> {
      /// <summary>
      /// Only the static default and Builder.PrepareBuilder create instances.
      /// </summary>
      private ShopApiKeyEvent() { }
      private static readonly ShopApiKeyEvent defaultInstance = new ShopApiKeyEvent().MakeReadOnly();
      /// <summary>
      /// One name with tag 10, which is field 1 with wire type 2 (1&lt;&lt;3|2), a length-delimited
      /// string.
      /// </summary>
      private static readonly string[] _shopApiKeyEventFieldNames = new string[] { "apikey" };
      private static readonly uint[] _shopApiKeyEventFieldTags = new uint[] { 10 };
      /// <summary>
      /// Identifier returned by MessageId for this message type.
      /// </summary>
      public const string _messageId = "748a9cd3-4ad2-467e-874e-6de2404173cc";
      /// <summary>
      /// Makes the outer class's static initialization run before this type is first used.
      /// </summary>
      static ShopApiKeyEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
      public static ShopApiKeyEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override ShopApiKeyEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override ShopApiKeyEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public const int ApikeyFieldNumber = 1;
      private bool hasApikey;
      /// <summary>
      /// Starts as an empty string, so Apikey is never null; HasApikey tells an absent key from one
      /// set to "".
      /// </summary>
      private string apikey_ = "";
      public bool HasApikey {
        get { return hasApikey; }
      }
      public string Apikey {
        get { return apikey_; }
      }

      /// <summary>
      /// No required fields, so always complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// Writes the string only when present; a key explicitly set to "" is still written.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _shopApiKeyEventFieldNames;
        if (hasApikey) {
          output.WriteString(1, field_names[0], Apikey);
        }
      }

      private int memoizedSerializedSize = -1;
      /// <summary>
      /// A present string costs tag, length prefix and its UTF-8 bytes. Example: a five-character
      /// ASCII value gives 1 + 1 + 5 = 7 bytes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasApikey) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Apikey);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// Adds the string's hash only when present.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasApikey) hash ^= apikey_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Presence must match, and present strings are compared with string.Equals, which is
      /// case-sensitive.
      /// </summary>
      public override bool Equals(object obj) {
        ShopApiKeyEvent other = obj as ShopApiKeyEvent;
        if (other == null) return false;
        if (hasApikey != other.hasApikey || (hasApikey && !apikey_.Equals(other.apikey_))) return false;
        return true;
      }

      /// <summary>
      /// Prints the key together with its has-flag.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("apikey", hasApikey, apikey_, writer);
      }

      /// <summary>
      /// Fresh Builder, MergeFrom, then BuildParsed, as for the other messages.
      /// </summary>
      public static ShopApiKeyEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ShopApiKeyEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ShopApiKeyEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ShopApiKeyEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ShopApiKeyEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ShopApiKeyEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ShopApiKeyEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ShopApiKeyEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ShopApiKeyEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ShopApiKeyEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Strings are immutable, so nothing needs freezing.
      /// </summary>
      private ShopApiKeyEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ShopApiKeyEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ShopApiKeyEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts shared on the default instance until the first write.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ShopApiKeyEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private ShopApiKeyEvent result;

        /// <summary>
        /// Copies the shared message before the first write, clearing the flag before MergeFrom to
        /// prevent a second copy.
        /// </summary>
        private ShopApiKeyEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            ShopApiKeyEvent original = result;
            result = new ShopApiKeyEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override ShopApiKeyEvent MessageBeingBuilt {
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

        public override ShopApiKeyEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.ShopApiKeyEvent.DefaultInstance; }
        }

        /// <summary>
        /// Marks the result shared so later SetApikey calls copy first.
        /// </summary>
        public override ShopApiKeyEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ShopApiKeyEvent) {
            return MergeFrom((ShopApiKeyEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Overwrites the key only when other has one set.
        /// </summary>
        public override Builder MergeFrom(ShopApiKeyEvent other) {
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.ShopApiKeyEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasApikey) {
            Apikey = other.Apikey;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Same tag loop as the other builders, with the key as the only known field.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_shopApiKeyEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _shopApiKeyEventFieldTags[field_ordinal];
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
                // hasApikey follows ReadString's return value, and apikey_ is filled through the
                // ref.
                result.hasApikey = input.ReadString(ref result.apikey_);
                break;
              }
            }
          }

          return this;
        }

        public bool HasApikey {
          get { return result.hasApikey; }
        }
        public string Apikey {
          get { return result.Apikey; }
          set { SetApikey(value); }
        }
        /// <summary>
        /// Null is rejected before any copy is made, so a failed call leaves the builder unchanged.
        /// </summary>
        public Builder SetApikey(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasApikey = true;
          result.apikey_ = value;
          return this;
        }
        /// <summary>
        /// Clears presence and restores the empty string, so Apikey never reads as null.
        /// </summary>
        public Builder ClearApikey() {
          PrepareBuilder();
          result.hasApikey = false;
          result.apikey_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class UpdateBalanceCmd : pb::GeneratedMessageLite<UpdateBalanceCmd, UpdateBalanceCmd.Builder> {
      /// <summary>
      /// Only the static default and Builder.PrepareBuilder create instances.
      /// </summary>
      private UpdateBalanceCmd() { }
      private static readonly UpdateBalanceCmd defaultInstance = new UpdateBalanceCmd().MakeReadOnly();
      /// <summary>
      /// Both arrays are empty, so a named field in parsed input is never found and is passed to
      /// ParseUnknownField.
      /// </summary>
      private static readonly string[] _updateBalanceCmdFieldNames = new string[] {  };
      private static readonly uint[] _updateBalanceCmdFieldTags = new uint[] {  };
      /// <summary>
      /// Identifier returned by MessageId; with no fields, this identifier and the type are all
      /// that tell the command apart.
      /// </summary>
      public const string _messageId = "82486b46-414a-4aaa-9f57-c74439192f06";
      /// <summary>
      /// Makes the outer class's static initialization run before this type is first used.
      /// </summary>
      static UpdateBalanceCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
      public static UpdateBalanceCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override UpdateBalanceCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override UpdateBalanceCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Nothing can be missing in a message without fields.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }

      /// <summary>
      /// No fields exist, so nothing is written to output.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _updateBalanceCmdFieldNames;
      }

      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Always computes and caches 0 bytes.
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
      /// Only the type hash, so every instance hashes the same.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }

      /// <summary>
      /// Any two instances are equal, since there are no fields to compare.
      /// </summary>
      public override bool Equals(object obj) {
        UpdateBalanceCmd other = obj as UpdateBalanceCmd;
        if (other == null) return false;
        return true;
      }

      /// <summary>
      /// Nothing to print.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }

      /// <summary>
      /// Fresh Builder, MergeFrom, then BuildParsed; the parsed result has no stored fields.
      /// </summary>
      public static UpdateBalanceCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UpdateBalanceCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UpdateBalanceCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UpdateBalanceCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UpdateBalanceCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UpdateBalanceCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static UpdateBalanceCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static UpdateBalanceCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static UpdateBalanceCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UpdateBalanceCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing to freeze.
      /// </summary>
      private UpdateBalanceCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(UpdateBalanceCmd prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<UpdateBalanceCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts shared on the default instance; with no setters, only parsing or merging leads to
        /// PrepareBuilder.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(UpdateBalanceCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private UpdateBalanceCmd result;

        /// <summary>
        /// Copies the shared instance as the other builders do, though there are no fields to carry
        /// over.
        /// </summary>
        private UpdateBalanceCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            UpdateBalanceCmd original = result;
            result = new UpdateBalanceCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override UpdateBalanceCmd MessageBeingBuilt {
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

        public override UpdateBalanceCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.UpdateBalanceCmd.DefaultInstance; }
        }

        /// <summary>
        /// Marks the result shared and returns it.
        /// </summary>
        public override UpdateBalanceCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is UpdateBalanceCmd) {
            return MergeFrom((UpdateBalanceCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Makes a private copy unless other is the default, but copies no fields because none
        /// exist.
        /// </summary>
        public override Builder MergeFrom(UpdateBalanceCmd other) {
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.UpdateBalanceCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Every tag other than 0 and end-group goes to ParseUnknownField, since this message
        /// declares no fields.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_updateBalanceCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _updateBalanceCmdFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // Only the rejection of tag 0 and the end-group check apply here; no field cases
            // exist.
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

    #endregion

  }
}

#endregion Designer generated code
