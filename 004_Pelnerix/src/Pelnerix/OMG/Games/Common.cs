/*
 * Defines three small message types, a location, an x/y cell coordinate and a before/change/after
 * integer record, plus two standalone enums, all serialized with the protocol buffers lite
 * runtime. Each message is fixed once built: values are read through Has/value property pairs,
 * written with WriteTo and sized by a cached SerializedSize. Each message has a nested Builder
 * that starts from a shared default or prototype instance and copies it only on the first change,
 * so a message handed out by a builder is never altered afterwards. Parsing goes from ParseFrom
 * into a builder's MergeFrom tag loop and ends with BuildParsed, which rejects messages missing
 * required fields. Location nests a CellCoord, so its builder merges cells field by field rather
 * than replacing them.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  /// <summary>
  /// The attribute makes the debugger step over this class and everything nested in it. The static
  /// class only groups the enums and message types.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Common {
    #region Enums
    /// <summary>
    /// Values start at 1, so default(MovementType) is 0 and matches no named member.
    /// </summary>
    public enum MovementType {
      WALK = 1,
      RUN = 2,
      TELEPORT = 3,
      SLIDE = 4
    }
    
    /// <summary>
    /// Same numbering as MovementType: members run from 1 to 5, and 0 is not a named value.
    /// </summary>
    public enum TriggerableCapacityType {
      ON_SOMETHING = 1,
      ON_DEATH = 2,
      ON_DEATH_BLOW = 3,
      ON_HIT = 4,
      WHEN_WOUNDED = 5
    }
    #endregion
    
    #region Static variables
    /// <summary>
    /// Stays null because lite messages carry no reflection descriptors; each message's static
    /// constructor reads it only so that this class's static constructor has run first.
    /// </summary>
    internal static readonly object Descriptor;
    static Common() {
      Descriptor = null;
    }
    #endregion
    #region Extension registration
    /// <summary>
    /// No extensions are declared for these messages, so the registry passed in is left unchanged
    /// and calling this has no effect.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Messages
    /// <summary>
    /// locType is required, while cell and rowIndex are optional; nothing here checks that the
    /// optional fields match the chosen type, so a CELL location without a cell still passes
    /// IsInitialized.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Location : pb::GeneratedMessageLite<Location, Location.Builder> {
      private Location() {}
      /// <summary>
      /// The shared empty instance behind DefaultInstance and behind every new builder; it has no
      /// fields set, and builders copy it before any change.
      /// </summary>
      private static readonly Location defaultInstance = new Location().MakeReadOnly();
      /// <summary>
      /// Names are in ordinal order so MergeFrom can binary-search them, and each tag sits at the
      /// same index as its name: "cell" at index 0 maps to tag 18, which is field 2 shifted left
      /// three bits plus wire type 2 for a length-delimited message.
      /// </summary>
      private static readonly string[] _locationFieldNames = new string[] { "cell", "locType", "rowIndex" };
      /// <summary>
      /// A tag is (field number &lt;&lt; 3) | wire type: locType is 1&lt;&lt;3|0 = 8 and rowIndex
      /// is 3&lt;&lt;3|0 = 24, both varints.
      /// </summary>
      private static readonly uint[] _locationFieldTags = new uint[] { 18, 8, 24 };
      
      public const int LocTypeFieldNumber = 1;
      private bool hasLocType;
      /// <summary>
      /// When locType is unset this still reads as FIRST_PLAYER_GOD, the first enum member, so
      /// check HasLocType before relying on the value.
      /// </summary>
      private global::Pelnerix.OMG.Games.Common.Location.Types.LocationType locType_ = global::Pelnerix.OMG.Games.Common.Location.Types.LocationType.FIRST_PLAYER_GOD;
      
      public const int CellFieldNumber = 2;
      private bool hasCell;
      /// <summary>
      /// Null until a cell is set. hasCell true implies a non-null value, because every setter
      /// stores a non-null message and ClearCell resets the flag and the field together.
      /// </summary>
      private global::Pelnerix.OMG.Games.Common.CellCoord cell_;
      
      public const int RowIndexFieldNumber = 3;
      private bool hasRowIndex;
      private int rowIndex_;
      
      /// <summary>
      /// -1 means not computed yet. Builders never change a message once it has been built, so the
      /// cached size stays valid.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      public static Location DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override Location DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override Location ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return null; } }
      
      static Location() {
        // The comparison result is discarded; reading Common.Descriptor forces Common's static
        // constructor to run before Location is used.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.Common.Descriptor, null);
      }
      
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static class Types {
        /// <summary>
        /// Members start at 1, and FIRST_PLAYER_GOD doubles as the value locType_ holds when unset.
        /// </summary>
        public enum LocationType {
          FIRST_PLAYER_GOD = 1,
          SECOND_PLAYER_GOD = 2,
          CELL = 3,
          ROW = 4
        }
        
      }
      #endregion
      
      public bool HasLocType {
        get { return hasLocType; }
      }
      public global::Pelnerix.OMG.Games.Common.Location.Types.LocationType LocType {
        get { return locType_; }
      }
      
      public bool HasCell {
        get { return hasCell; }
      }
      public global::Pelnerix.OMG.Games.Common.CellCoord Cell {
        // Never returns null: an unset cell reads as CellCoord's empty default, whose X and Y are
        // 0 and whose IsInitialized is false.
        get { return cell_ ?? global::Pelnerix.OMG.Games.Common.CellCoord.DefaultInstance; }
      }
      
      public bool HasRowIndex {
        get { return hasRowIndex; }
      }
      public int RowIndex {
        get { return rowIndex_; }
      }
      
      /// <summary>
      /// Required-field check used by Build and BuildParsed: locType must be present, and a present
      /// cell must have both x and y. rowIndex is optional.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasLocType) return false;
          if (HasCell) {
            if (!Cell.IsInitialized) return false;
          }
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize fills the size cache before any bytes are written.
        int size = SerializedSize;
        string[] field_names = _locationFieldNames;
        if (hasLocType) {
          // field_names is alphabetical, so field 1 (locType) is at index 1, cell at 0 and
          // rowIndex at 2. Fields are written in field-number order.
          output.WriteEnum(1, field_names[1], (int) LocType, LocType);
        }
        if (hasCell) {
          // Written as a length-delimited nested message; the length prefix comes from Cell's own
          // SerializedSize.
          output.WriteMessage(2, field_names[0], Cell);
        }
        if (hasRowIndex) {
          output.WriteInt32(3, field_names[2], RowIndex);
        }
      }
      
      /// <summary>
      /// Adds the tag bytes and value bytes of each present field. Example: locType CELL (3) takes
      /// 1+1 = 2 bytes; cell {x=2, y=5} is 4 bytes inside, plus 1 tag byte and 1 length byte, for
      /// 6; the total is 8. Only the first read computes it, and later reads return the cached
      /// value.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasLocType) {
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) LocType);
          }
          if (hasCell) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, Cell);
          }
          if (hasRowIndex) {
            // A negative rowIndex is sign-extended to a ten-byte varint, so -1 costs 11 bytes with
            // its tag.
            size += pb::CodedOutputStream.ComputeInt32Size(3, RowIndex);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// XORs the type's hash with each present field's hash. Unset fields add nothing, which keeps
      /// the hash consistent with Equals, since Equals also ignores the values of unset fields.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasLocType) hash ^= locType_.GetHashCode();
        if (hasCell) hash ^= cell_.GetHashCode();
        if (hasRowIndex) hash ^= rowIndex_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        Location other = obj as Location;
        if (other == null) return false;
        // Each field must match in presence and, when present, in value.
        if (hasLocType != other.hasLocType || (hasLocType && !locType_.Equals(other.locType_))) return false;
        // cell_.Equals compares CellCoord field by field, so two cells built separately with the
        // same x and y count as equal.
        if (hasCell != other.hasCell || (hasCell && !cell_.Equals(other.cell_))) return false;
        // A message with rowIndex set to 0 is not equal to one where rowIndex is unset, even
        // though both read RowIndex as 0.
        if (hasRowIndex != other.hasRowIndex || (hasRowIndex && !rowIndex_.Equals(other.rowIndex_))) return false;
        return true;
      }
      
      /// <summary>
      /// Passes each presence flag to PrintField, so the base helper can leave unset fields out of
      /// the text.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("locType", hasLocType, locType_, writer);
        PrintField("cell", hasCell, cell_, writer);
        PrintField("rowIndex", hasRowIndex, rowIndex_, writer);
      }
      
      /// <summary>
      /// Every ParseFrom overload takes the same path: a fresh builder merges the input, then
      /// BuildParsed throws if a required field is missing instead of returning a partial message.
      /// </summary>
      public static Location ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static Location ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static Location ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static Location ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static Location ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static Location ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix first and parses only that many bytes, so several messages
      /// can be read one after another from one stream.
      /// </summary>
      public static Location ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static Location ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static Location ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static Location ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      
      /// <summary>
      /// Returns the same instance. Whether a message may still be written to is tracked by the
      /// builder's resultIsReadOnly flag, not inside the message.
      /// </summary>
      private Location MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// CreateBuilder() starts empty. CreateBuilder(prototype) and ToBuilder start from an
      /// existing message, which is copied only when the builder first changes something.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      
      public static Builder CreateBuilder(Location prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// The builder holds one Location in result and switches between sharing it and owning a
      /// writable copy, as recorded in resultIsReadOnly.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<Location, Builder> {
        /// <summary>
        /// True while result is a shared instance (the default, a prototype or an already built
        /// message) that must not be written to.
        /// </summary>
        private bool resultIsReadOnly;
        private Location result;
        
        /// <summary>
        /// Points at the shared default, so no Location is allocated until the first change.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(Location cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copy-on-write step run by every mutator. If result is shared, a fresh Location is
        /// created, marked writable and filled from the old one through MergeFrom. The flag is
        /// cleared before MergeFrom, so the PrepareBuilder call inside MergeFrom does nothing
        /// instead of copying again.
        /// </summary>
        private Location PrepareBuilder() {
          if (resultIsReadOnly) {
            Location original = result;
            result = new Location();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// The base builder reaches the message through this property for its generic operations,
        /// so reading it also triggers the copy.
        /// </summary>
        protected override Location MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops all changes by pointing back at the shared default. A message built earlier is
        /// unaffected because it is a separate instance.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared result can simply be shared again. A writable one is copied into a new builder,
        /// so the two builders never write to the same Location.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override Location DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.Common.Location.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks result read-only and returns it, so later calls on this builder cannot change the
        /// caller's message; the next setter makes a new copy first. Building twice with no change
        /// in between returns the same instance.
        /// </summary>
        public override Location BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// A Location goes to the typed overload; any other message type is handed to the base
        /// implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Location) {
            return MergeFrom((Location) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(Location other) {
          // Merging the empty default would change nothing, so it returns before PrepareBuilder
          // can force a copy.
          if (other == global::Pelnerix.OMG.Games.Common.Location.DefaultInstance) return this;
          PrepareBuilder();
          // Only fields present in other are taken. Scalar fields overwrite, while the cell is
          // merged field by field through MergeCell.
          if (other.HasLocType) {
            LocType = other.LocType;
          }
          if (other.HasCell) {
            MergeCell(other.Cell);
          }
          if (other.HasRowIndex) {
            RowIndex = other.RowIndex;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads until ReadTag reports the end of input and applies each field to the writable
        /// result. When a field appears more than once, the last value wins for scalars, while the
        /// cell is merged, as the protobuf wire format specifies.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Some input streams report a field name with tag 0 instead of a numeric tag. The name
            // is looked up in the sorted name array and replaced by its tag, and unknown names are
            // skipped.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_locationFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _locationFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // A real tag of 0 is never valid in the wire format, so the input is rejected.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes the group this message was read inside, so parsing stops
                // here and leaves the rest of the stream to the caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Unrecognized tags, including a known field number arriving with another wire
                // type (for example tag 10 for field 1), go to ParseUnknownField and do not set
                // any field of this message.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                object unknown;
                pb::IEnumLite enum_value = null;
                // ReadEnum checks the number against LocationType, and only a defined member (1 to
                // 4) sets locType.
                if(input.ReadEnum(ref enum_value, out unknown, new pb::EnumLiteMap<global::Pelnerix.OMG.Games.Common.Location.Types.LocationType>())) {
                  result.locType_ = (global::Pelnerix.OMG.Games.Common.Location.Types.LocationType) enum_value.Number;
                  result.hasLocType = true;
                } else if(unknown is int) {
                }
                break;
              }
              case 18: {
                // If a cell was already read or set, the new bytes are merged over it, so the x
                // from a first occurrence survives when a second occurrence carries only y.
                global::Pelnerix.OMG.Games.Common.CellCoord.Builder subBuilder = global::Pelnerix.OMG.Games.Common.CellCoord.CreateBuilder();
                if (result.hasCell) {
                  subBuilder.MergeFrom(Cell);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // BuildPartial is used so that a nested cell missing x or y is still stored; the
                // outer IsInitialized check reports the gap later.
                Cell = subBuilder.BuildPartial();
                break;
              }
              case 24: {
                // ReadInt32 returns whether a value was read, and that result becomes the presence
                // flag.
                result.hasRowIndex = input.ReadInt32(ref result.rowIndex_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasLocType {
          get { return result.hasLocType; }
        }
        /// <summary>
        /// Assigning the property calls SetLocType, so it also triggers the copy-on-write step.
        /// </summary>
        public global::Pelnerix.OMG.Games.Common.Location.Types.LocationType LocType {
          get { return result.LocType; }
          set { SetLocType(value); }
        }
        public Builder SetLocType(global::Pelnerix.OMG.Games.Common.Location.Types.LocationType value) {
          PrepareBuilder();
          result.hasLocType = true;
          result.locType_ = value;
          return this;
        }
        public Builder ClearLocType() {
          PrepareBuilder();
          result.hasLocType = false;
          // Resets to the same value the field holds when it was never set, so a cleared field
          // reads like a fresh one.
          result.locType_ = global::Pelnerix.OMG.Games.Common.Location.Types.LocationType.FIRST_PLAYER_GOD;
          return this;
        }
        
        public bool HasCell {
          get { return result.hasCell; }
        }
        public global::Pelnerix.OMG.Games.Common.CellCoord Cell {
          get { return result.Cell; }
          set { SetCell(value); }
        }
        public Builder SetCell(global::Pelnerix.OMG.Games.Common.CellCoord value) {
          // Null is rejected before PrepareBuilder, so a failed call leaves the builder as it was.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasCell = true;
          result.cell_ = value;
          return this;
        }
        public Builder SetCell(global::Pelnerix.OMG.Games.Common.CellCoord.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasCell = true;
          // Build on the nested builder runs its own required-field check, so an incomplete
          // CellCoord builder throws here; SetCell(CellCoord) has no such check.
          result.cell_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// When a cell is already set and is not the empty default, value is merged into it and
        /// only the fields present in value overwrite: current {x=1, y=2} merged with {y=7} gives
        /// {x=1, y=7}. Otherwise value is stored as it is.
        /// </summary>
        public Builder MergeCell(global::Pelnerix.OMG.Games.Common.CellCoord value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasCell &&
              result.cell_ != global::Pelnerix.OMG.Games.Common.CellCoord.DefaultInstance) {
              result.cell_ = global::Pelnerix.OMG.Games.Common.CellCoord.CreateBuilder(result.cell_).MergeFrom(value).BuildPartial();
          } else {
            result.cell_ = value;
          }
          result.hasCell = true;
          return this;
        }
        public Builder ClearCell() {
          PrepareBuilder();
          result.hasCell = false;
          // Setting null keeps hasCell false paired with no stored cell; the Cell getter still
          // returns the empty default.
          result.cell_ = null;
          return this;
        }
        
        public bool HasRowIndex {
          get { return result.hasRowIndex; }
        }
        public int RowIndex {
          get { return result.RowIndex; }
          set { SetRowIndex(value); }
        }
        public Builder SetRowIndex(int value) {
          PrepareBuilder();
          result.hasRowIndex = true;
          result.rowIndex_ = value;
          return this;
        }
        /// <summary>
        /// Resets to 0, the same value RowIndex reads when it was never set.
        /// </summary>
        public Builder ClearRowIndex() {
          PrepareBuilder();
          result.hasRowIndex = false;
          result.rowIndex_ = 0;
          return this;
        }
      }
    }
    
    /// <summary>
    /// A pair of required int32 values, x and y. Location nests it as its cell, and it can also be
    /// parsed and built on its own.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CellCoord : pb::GeneratedMessageLite<CellCoord, CellCoord.Builder> {
      private CellCoord() {}
      private static readonly CellCoord defaultInstance = new CellCoord().MakeReadOnly();
      /// <summary>
      /// Sorted as BinarySearch needs: "x" maps to tag 8 (field 1, varint) and "y" to tag 16 (field
      /// 2, varint).
      /// </summary>
      private static readonly string[] _cellCoordFieldNames = new string[] { "x", "y" };
      private static readonly uint[] _cellCoordFieldTags = new uint[] { 8, 16 };
      
      public const int XFieldNumber = 1;
      private bool hasX;
      private int x_;
      
      public const int YFieldNumber = 2;
      private bool hasY;
      private int y_;
      
      private int memoizedSerializedSize = -1;
      
      public static CellCoord DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override CellCoord DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override CellCoord ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return null; } }
      
      /// <summary>
      /// Same discarded comparison as in Location, used only to make Common's static constructor
      /// run first.
      /// </summary>
      static CellCoord() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.Common.Descriptor, null);
      }
      
      public bool HasX {
        get { return hasX; }
      }
      public int X {
        get { return x_; }
      }
      
      public bool HasY {
        get { return hasY; }
      }
      public int Y {
        get { return y_; }
      }
      
      /// <summary>
      /// Both coordinates are required. The empty default instance fails this check, which is why
      /// Location.IsInitialized rejects a cell that is present but empty.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasX) return false;
          if (!hasY) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _cellCoordFieldNames;
        if (hasX) {
          output.WriteInt32(1, field_names[0], X);
        }
        if (hasY) {
          output.WriteInt32(2, field_names[1], Y);
        }
      }
      
      /// <summary>
      /// Example: x=3, y=-1 gives 1+1 bytes for x and 1+10 for y, because a negative int32 is
      /// written as a ten-byte varint; the total is 13, cached after the first call.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasX) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, X);
          }
          if (hasY) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, Y);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// XOR makes the hash symmetric in the two values: {x=2, y=5} and {x=5, y=2} hash the same,
      /// while Equals still tells them apart.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasX) hash ^= x_.GetHashCode();
        if (hasY) hash ^= y_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        CellCoord other = obj as CellCoord;
        if (other == null) return false;
        if (hasX != other.hasX || (hasX && !x_.Equals(other.x_))) return false;
        if (hasY != other.hasY || (hasY && !y_.Equals(other.y_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("x", hasX, x_, writer);
        PrintField("y", hasY, y_, writer);
      }
      
      /// <summary>
      /// Same parse path as Location: merge into a fresh builder, then BuildParsed rejects a
      /// coordinate missing x or y.
      /// </summary>
      public static CellCoord ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static CellCoord ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static CellCoord ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static CellCoord ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static CellCoord ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static CellCoord ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Expects a varint length prefix and stops after that many bytes, so consecutive coordinates
      /// can share one stream.
      /// </summary>
      public static CellCoord ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static CellCoord ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static CellCoord ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static CellCoord ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      
      private CellCoord MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      
      public static Builder CreateBuilder(CellCoord prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Same copy-on-write builder as Location's, holding a CellCoord in result.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<CellCoord, Builder> {
        private bool resultIsReadOnly;
        private CellCoord result;
        
        /// <summary>
        /// Starts shared with the default instance; the first setter makes the private copy.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(CellCoord cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Copies a shared result into a fresh CellCoord before any write. The flag is cleared
        /// first, so the nested MergeFrom call does not copy again.
        /// </summary>
        private CellCoord PrepareBuilder() {
          if (resultIsReadOnly) {
            CellCoord original = result;
            result = new CellCoord();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override CellCoord MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A writable result is copied so the clone and this builder never write to the same
        /// CellCoord.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override CellCoord DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.Common.CellCoord.DefaultInstance; }
        }
        
        /// <summary>
        /// Skips the check that both x and y are set; Location's parser relies on this to store a
        /// partial cell.
        /// </summary>
        public override CellCoord BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CellCoord) {
            return MergeFrom((CellCoord) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(CellCoord other) {
          // Merging the empty default changes nothing, so no copy is made.
          if (other == global::Pelnerix.OMG.Games.Common.CellCoord.DefaultInstance) return this;
          PrepareBuilder();
          // Present fields in other overwrite this builder's values; absent ones leave them as
          // they are.
          if (other.HasX) {
            X = other.X;
          }
          if (other.HasY) {
            Y = other.Y;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same tag loop as Location's: name lookup, rejection of tag 0, a stop at an end-group
        /// tag, and unknown fields handed to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // For streams that give a field name instead of a tag, "x" becomes tag 8 and "y" tag
            // 16 before the switch.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_cellCoordFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _cellCoordFieldTags[field_ordinal];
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
                // Any int32 is accepted, negatives included; no range is checked here.
                result.hasX = input.ReadInt32(ref result.x_);
                break;
              }
              case 16: {
                result.hasY = input.ReadInt32(ref result.y_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasX {
          get { return result.hasX; }
        }
        public int X {
          get { return result.X; }
          set { SetX(value); }
        }
        public Builder SetX(int value) {
          PrepareBuilder();
          result.hasX = true;
          result.x_ = value;
          return this;
        }
        /// <summary>
        /// Clearing x makes the coordinate fail IsInitialized again until x is set.
        /// </summary>
        public Builder ClearX() {
          PrepareBuilder();
          result.hasX = false;
          result.x_ = 0;
          return this;
        }
        
        public bool HasY {
          get { return result.hasY; }
        }
        public int Y {
          get { return result.Y; }
          set { SetY(value); }
        }
        /// <summary>
        /// Like SetX, this goes through PrepareBuilder, so a message built earlier keeps its old y.
        /// </summary>
        public Builder SetY(int value) {
          PrepareBuilder();
          result.hasY = true;
          result.y_ = value;
          return this;
        }
        public Builder ClearY() {
          PrepareBuilder();
          result.hasY = false;
          result.y_ = 0;
          return this;
        }
      }
    }
    
    /// <summary>
    /// Three required int32 values. They are stored independently, and nothing here checks that
    /// valueAfter equals valueBefore plus modification.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ValueModification : pb::GeneratedMessageLite<ValueModification, ValueModification.Builder> {
      private ValueModification() {}
      private static readonly ValueModification defaultInstance = new ValueModification().MakeReadOnly();
      /// <summary>
      /// Alphabetical for BinarySearch, so the tags fall out of field order: "modification" is 16
      /// (field 2), "valueAfter" 24 (field 3) and "valueBefore" 8 (field 1).
      /// </summary>
      private static readonly string[] _valueModificationFieldNames = new string[] { "modification", "valueAfter", "valueBefore" };
      private static readonly uint[] _valueModificationFieldTags = new uint[] { 16, 24, 8 };
      
      public const int ValueBeforeFieldNumber = 1;
      private bool hasValueBefore;
      private int valueBefore_;
      
      public const int ModificationFieldNumber = 2;
      private bool hasModification;
      /// <summary>
      /// Encoded on the wire as sint32 (zigzag), unlike the other two fields, which are plain
      /// int32.
      /// </summary>
      private int modification_;
      
      public const int ValueAfterFieldNumber = 3;
      private bool hasValueAfter;
      private int valueAfter_;
      
      private int memoizedSerializedSize = -1;
      
      public static ValueModification DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ValueModification DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ValueModification ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return null; } }
      
      static ValueModification() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.Common.Descriptor, null);
      }
      
      public bool HasValueBefore {
        get { return hasValueBefore; }
      }
      public int ValueBefore {
        get { return valueBefore_; }
      }
      
      public bool HasModification {
        get { return hasModification; }
      }
      public int Modification {
        get { return modification_; }
      }
      
      public bool HasValueAfter {
        get { return hasValueAfter; }
      }
      public int ValueAfter {
        get { return valueAfter_; }
      }
      
      /// <summary>
      /// All three fields are required, and missing any one of them makes Build and BuildParsed
      /// fail.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasValueBefore) return false;
          if (!hasModification) return false;
          if (!hasValueAfter) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _valueModificationFieldNames;
        if (hasValueBefore) {
          // field_names[2] is "valueBefore" because of the alphabetical order; the name matters
          // only to streams that write field names.
          output.WriteInt32(1, field_names[2], ValueBefore);
        }
        if (hasModification) {
          // Zigzag maps 0, -1, 1, -2 to 0, 1, 2, 3, so a small negative change such as -3 (zigzag
          // 5) fits in one byte instead of the ten that a negative int32 needs.
          output.WriteSInt32(2, field_names[0], Modification);
        }
        if (hasValueAfter) {
          output.WriteInt32(3, field_names[1], ValueAfter);
        }
      }
      
      /// <summary>
      /// Example: before 10, modification -3, after 7 takes three one-byte tags plus three one-byte
      /// values, 6 bytes in total, cached after the first call.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasValueBefore) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, ValueBefore);
          }
          if (hasModification) {
            size += pb::CodedOutputStream.ComputeSInt32Size(2, Modification);
          }
          if (hasValueAfter) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, ValueAfter);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasValueBefore) hash ^= valueBefore_.GetHashCode();
        if (hasModification) hash ^= modification_.GetHashCode();
        if (hasValueAfter) hash ^= valueAfter_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        ValueModification other = obj as ValueModification;
        if (other == null) return false;
        if (hasValueBefore != other.hasValueBefore || (hasValueBefore && !valueBefore_.Equals(other.valueBefore_))) return false;
        if (hasModification != other.hasModification || (hasModification && !modification_.Equals(other.modification_))) return false;
        if (hasValueAfter != other.hasValueAfter || (hasValueAfter && !valueAfter_.Equals(other.valueAfter_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("valueBefore", hasValueBefore, valueBefore_, writer);
        PrintField("modification", hasModification, modification_, writer);
        PrintField("valueAfter", hasValueAfter, valueAfter_, writer);
      }
      
      public static ValueModification ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ValueModification ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ValueModification ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ValueModification ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ValueModification ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ValueModification ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static ValueModification ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static ValueModification ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static ValueModification ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ValueModification ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      
      private ValueModification MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      
      public static Builder CreateBuilder(ValueModification prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Same copy-on-write builder as the other two, holding a ValueModification in result.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilderLite<ValueModification, Builder> {
        private bool resultIsReadOnly;
        private ValueModification result;
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(ValueModification cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        private ValueModification PrepareBuilder() {
          if (resultIsReadOnly) {
            ValueModification original = result;
            result = new ValueModification();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ValueModification MessageBeingBuilt {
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
        
        public override ValueModification DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.Common.ValueModification.DefaultInstance; }
        }
        
        public override ValueModification BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ValueModification) {
            return MergeFrom((ValueModification) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(ValueModification other) {
          // The empty default has nothing to merge, so no copy is made.
          if (other == global::Pelnerix.OMG.Games.Common.ValueModification.DefaultInstance) return this;
          PrepareBuilder();
          // Each present field is copied through its property setter, which overwrites this
          // builder's value.
          if (other.HasValueBefore) {
            ValueBefore = other.ValueBefore;
          }
          if (other.HasModification) {
            Modification = other.Modification;
          }
          if (other.HasValueAfter) {
            ValueAfter = other.ValueAfter;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same tag loop as the other messages; the three known tags are 8, 16 and 24, and any
        /// other tag goes to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_valueModificationFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _valueModificationFieldTags[field_ordinal];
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
                result.hasValueBefore = input.ReadInt32(ref result.valueBefore_);
                break;
              }
              case 16: {
                // Uses the same zigzag decoding as the writer; reading field 2 as a plain int32
                // would turn -3 into 5.
                result.hasModification = input.ReadSInt32(ref result.modification_);
                break;
              }
              case 24: {
                result.hasValueAfter = input.ReadInt32(ref result.valueAfter_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasValueBefore {
          get { return result.hasValueBefore; }
        }
        public int ValueBefore {
          get { return result.ValueBefore; }
          set { SetValueBefore(value); }
        }
        public Builder SetValueBefore(int value) {
          PrepareBuilder();
          result.hasValueBefore = true;
          result.valueBefore_ = value;
          return this;
        }
        public Builder ClearValueBefore() {
          PrepareBuilder();
          result.hasValueBefore = false;
          result.valueBefore_ = 0;
          return this;
        }
        
        public bool HasModification {
          get { return result.hasModification; }
        }
        public int Modification {
          get { return result.Modification; }
          set { SetModification(value); }
        }
        /// <summary>
        /// Stores the value as given; any int32, positive or negative, is accepted.
        /// </summary>
        public Builder SetModification(int value) {
          PrepareBuilder();
          result.hasModification = true;
          result.modification_ = value;
          return this;
        }
        public Builder ClearModification() {
          PrepareBuilder();
          result.hasModification = false;
          result.modification_ = 0;
          return this;
        }
        
        public bool HasValueAfter {
          get { return result.hasValueAfter; }
        }
        public int ValueAfter {
          get { return result.ValueAfter; }
          set { SetValueAfter(value); }
        }
        public Builder SetValueAfter(int value) {
          PrepareBuilder();
          result.hasValueAfter = true;
          result.valueAfter_ = value;
          return this;
        }
        /// <summary>
        /// Clearing any of the three fields makes the message fail IsInitialized until that field
        /// is set again.
        /// </summary>
        public Builder ClearValueAfter() {
          PrepareBuilder();
          result.hasValueAfter = false;
          result.valueAfter_ = 0;
          return this;
        }
      }
    }
    
    #endregion
  }
}

#endregion Designer generated code
