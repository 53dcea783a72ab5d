/*
 * Defines GameEventData, a protocol-buffers lite message for one game event: a required event
 * kind, a list of nested events of the same type, and a fixed set of optional integer, boolean,
 * string, enum and sub-message slots. Messages are read-only once built. All changes go through
 * the nested Builder, which shares its starting message until the first change and then works on a
 * private copy (copy-on-write). Parsing runs through ParseFrom, then Builder.MergeFrom on a coded
 * stream, then BuildParsed. Writing reads SerializedSize, then WriteTo emits each field that is
 * present with both its number and its name. Every field carries a has-flag, and Equals,
 * GetHashCode, serialization and merging all follow that flag rather than the stored value.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Games {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Events {
    internal static readonly object Descriptor;
    static Events() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class GameEventData : global::Google.ProtocolBuffers.GeneratedMessageLite<GameEventData, GameEventData.Builder> {
      /// <summary>
      /// The constructor is private, so new instances appear only as the shared default instance or
      /// as a Builder's private working copy made in PrepareBuilder.
      /// </summary>
      private GameEventData() { }
      static GameEventData() {
        // The shared empty message is frozen at once, because every new Builder starts from it and
        // none of them may append to its nested-event list.
        defaultInstance = new GameEventData().MakeReadOnly();
        // The names are kept in ordinal sort order because MergeFrom finds a name by binary
        // search. WriteTo picks names by fixed index, so inserting or reordering an entry changes
        // both lookups.
        _gameEventDataFieldNames = new string[] { "bool1", "bool2", "cellCoord1", "cellCoord2", "eventType", "int1", "int2", "int3", "int4", "int5", "location1", "movementType1", "relatedCardInstance", "relatedTradingCardId", "sint1", "string1", "triggerableCapacityType1", "triggeredEvents", "triggerer", "uint1", "valueModification1", "valueModification2" };
        // Each tag sits at the same index as its name in the array above and equals field number
        // times eight plus the wire type. For example, cellCoord1 is field 17 and length-delimited
        // (type 2), so 17*8+2 = 138. eventType is field 1 as a varint, giving 8.
        _gameEventDataFieldTags = new uint[] { 88, 96, 138, 146, 8, 48, 56, 64, 72, 80, 114, 152, 24, 32, 160, 170, 176, 18, 40, 104, 122, 130 };
        object.ReferenceEquals(global::Pelnerix.OMG.Games.Events.Descriptor, null);
      }
      
      /// <summary>
      /// The single empty, read-only instance. Builders start from it, Clear returns to it, and
      /// MergeFrom skips merging when handed it.
      /// </summary>
      private static readonly GameEventData defaultInstance;
      private static readonly string[] _gameEventDataFieldNames;
      private static readonly uint[] _gameEventDataFieldTags;
      
      public static GameEventData DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override GameEventData DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override GameEventData ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return null; }
      }
      
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        /// <summary>
        /// The numbers here are what travels on the wire. NOW (0) is also the value read back while
        /// eventType is unset. Some numbers, such as 21, 35, 37 and 40, have no member, so an
        /// incoming 21 is not accepted as an event type.
        /// </summary>
        public enum EventType {
          NOW = 0,
          EFFECT_STOPPED = 1,
          TURN_STARTED = 2,
          TURN_ENDED = 3,
          MOVEMENT_PHASE_STARTED = 4,
          MOVEMENT_PHASE_ENDED = 5,
          FIGHT_STARTED = 6,
          FIGHT_ENDED = 7,
          CARD_MOVED = 8,
          CARD_TO_BE_PLAYED = 9,
          CARD_PLAYED = 10,
          CARD_EFFECT_FAILED = 11,
          ACTION_POINTS_LOST = 12,
          ACTION_POINTS_GAINED = 13,
          ACTION_POINTS_GAINED_FOR_TURN = 14,
          ACTION_POINTS_USED = 15,
          PROPERTY_APPLIED = 16,
          PROPERTY_UNAPPLIED = 17,
          NEW_SUMMON = 18,
          FIGHT_OBJECT_MOVED = 19,
          SUMMONING_CHANGED_TEAM = 20,
          DAMAGE = 22,
          LIFE_HEALED = 23,
          ARMOR_GAINED = 24,
          MOVEMENT_POINT_BOOST = 25,
          DAMAGE_GAINED = 26,
          PLAYER_DAMAGES_BOOST = 27,
          DAMAGE_REFLECTION_REGISTRATION = 28,
          FIGHT_OBJECT_REMOVED = 29,
          DOFUS_REVEALED = 30,
          SET_HIT_LIMIT = 31,
          LAST_DOFUS_DESTROYED = 32,
          SHOOTER_RANGE = 33,
          RESISTANCE = 34,
          PLAYER_CARD_COST_MODIFIED = 36,
          DICE_THROW = 38,
          TURN_STARTED_READY = 39,
          NEW_A_O_E = 41,
          A_O_E_ACTIVATED = 42,
          SPAWN_AREA_EXPANDED = 43,
          FIGHT_OBJECT_TRANSFORMED = 44,
          NO_MORE_CARD_TO_DRAW = 45,
          HAND_FULL = 46,
          DAMAGE_REFLECTED = 47,
          FIGHT_OBJECT_SILENCED = 48,
          NEW_TRIGGERABLE_CAPACITY = 49,
          TRIGGERABLE_CAPACITY_ENDED = 50,
          XELOR_CLOCK_UPDATED = 51,
          ADMIN_COMMAND_EVENT = 52,
          ATTACK_GAINED = 53,
          DAMAGE_DODGED = 54,
          FIGHT_ATTACK = 55,
          EVOLUTIVE_CARD_XP_GAINED = 56,
          A_P_RESERVE_MODIFIED = 57,
          A_P_RESERVE_USED = 58,
          SUMMON_FAMILIES_MODIFIED = 59,
          PERSISTENT_FX = 60,
          ADD_SUMMONING_SICKNESS = 61,
          CARD_DRAW = 62,
          DOFUS_SPAWNED_IN_HAND = 63,
        }
        
      }
      #endregion
      
      /// <summary>
      /// Each *FieldNumber constant matches the number WriteTo, SerializedSize and the parse switch
      /// use for that field, so changing one means changing all four places.
      /// </summary>
      public const int EventTypeFieldNumber = 1;
      /// <summary>
      /// Presence is tracked apart from the value. Setting eventType to NOW still makes it present
      /// and written, while an unset field is skipped everywhere even though eventType_ holds NOW.
      /// </summary>
      private bool hasEventType;
      private global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType eventType_ = global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType .NOW;
      public bool HasEventType {
        get { return hasEventType; }
      }
      public global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType EventType {
        get { return eventType_; }
      }
      
      /// <summary>
      /// A repeated field has no has-flag: it counts as present when the list is non-empty, and it
      /// is written as one field-2 entry per element.
      /// </summary>
      public const int TriggeredEventsFieldNumber = 2;
      public scg::IList<global::Pelnerix.OMG.Games.Events.GameEventData> TriggeredEventsList {
        get { return triggeredEvents_; }
      }
      public int TriggeredEventsCount {
        get { return triggeredEvents_.Count; }
      }
      /// <summary>
      /// Indexing is passed straight to the list, so an index outside 0..Count-1 throws as any list
      /// index would.
      /// </summary>
      public global::Pelnerix.OMG.Games.Events.GameEventData GetTriggeredEvents(int index) {
        return triggeredEvents_[index];
      }
      /// <summary>
      /// Each message owns its list. MakeReadOnly freezes it when the message is built, so the list
      /// returned by TriggeredEventsList cannot then be changed.
      /// </summary>
      private global::Google.ProtocolBuffers.Collections.PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData> triggeredEvents_ = new global::Google.ProtocolBuffers.Collections.PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData>();
      
      public const int RelatedCardInstanceFieldNumber = 3;
      private bool hasRelatedCardInstance;
      private int relatedCardInstance_;
      public bool HasRelatedCardInstance {
        get { return hasRelatedCardInstance; }
      }
      public int RelatedCardInstance {
        get { return relatedCardInstance_; }
      }
      
      public const int RelatedTradingCardIdFieldNumber = 4;
      private bool hasRelatedTradingCardId;
      private int relatedTradingCardId_;
      public bool HasRelatedTradingCardId {
        get { return hasRelatedTradingCardId; }
      }
      public int RelatedTradingCardId {
        get { return relatedTradingCardId_; }
      }
      
      public const int TriggererFieldNumber = 5;
      private bool hasTriggerer;
      private int triggerer_;
      public bool HasTriggerer {
        get { return hasTriggerer; }
      }
      public int Triggerer {
        get { return triggerer_; }
      }
      
      /// <summary>
      /// Int1 through Int5, RelatedCardInstance, RelatedTradingCardId and Triggerer are written as
      /// plain int32 varints, where any negative value takes ten bytes. Sint1 below uses zigzag
      /// coding and keeps small negatives short.
      /// </summary>
      public const int Int1FieldNumber = 6;
      private bool hasInt1;
      private int int1_;
      public bool HasInt1 {
        get { return hasInt1; }
      }
      public int Int1 {
        get { return int1_; }
      }
      
      public const int Int2FieldNumber = 7;
      private bool hasInt2;
      private int int2_;
      public bool HasInt2 {
        get { return hasInt2; }
      }
      public int Int2 {
        get { return int2_; }
      }
      
      public const int Int3FieldNumber = 8;
      private bool hasInt3;
      private int int3_;
      public bool HasInt3 {
        get { return hasInt3; }
      }
      public int Int3 {
        get { return int3_; }
      }
      
      public const int Int4FieldNumber = 9;
      private bool hasInt4;
      private int int4_;
      public bool HasInt4 {
        get { return hasInt4; }
      }
      public int Int4 {
        get { return int4_; }
      }
      
      public const int Int5FieldNumber = 10;
      private bool hasInt5;
      private int int5_;
      public bool HasInt5 {
        get { return hasInt5; }
      }
      public int Int5 {
        get { return int5_; }
      }
      
      public const int Bool1FieldNumber = 11;
      private bool hasBool1;
      private bool bool1_;
      public bool HasBool1 {
        get { return hasBool1; }
      }
      public bool Bool1 {
        get { return bool1_; }
      }
      
      public const int Bool2FieldNumber = 12;
      private bool hasBool2;
      private bool bool2_;
      public bool HasBool2 {
        get { return hasBool2; }
      }
      public bool Bool2 {
        get { return bool2_; }
      }
      
      public const int Uint1FieldNumber = 13;
      private bool hasUint1;
      private uint uint1_;
      public bool HasUint1 {
        get { return hasUint1; }
      }
      /// <summary>
      /// uint is not a CLS type, so this member is marked non-compliant to keep the assembly usable
      /// from CLS-only languages.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public uint Uint1 {
        get { return uint1_; }
      }
      
      public const int Location1FieldNumber = 14;
      private bool hasLocation1;
      /// <summary>
      /// The field stays null until a value is set or parsed, and ClearLocation1 sets it back to
      /// null. The getter below hides that null from readers.
      /// </summary>
      private global::Pelnerix.OMG.Games.Common.Location location1_;
      public bool HasLocation1 {
        get { return hasLocation1; }
      }
      public global::Pelnerix.OMG.Games.Common.Location Location1 {
        // Reading an absent sub-message yields the shared empty Location rather than null, so
        // callers check HasLocation1, not null, to tell whether one was sent.
        get { return location1_ ?? global::Pelnerix.OMG.Games.Common.Location.DefaultInstance; }
      }
      
      public const int ValueModification1FieldNumber = 15;
      private bool hasValueModification1;
      private global::Pelnerix.OMG.Games.Common.ValueModification valueModification1_;
      public bool HasValueModification1 {
        get { return hasValueModification1; }
      }
      public global::Pelnerix.OMG.Games.Common.ValueModification ValueModification1 {
        get { return valueModification1_ ?? global::Pelnerix.OMG.Games.Common.ValueModification.DefaultInstance; }
      }
      
      public const int ValueModification2FieldNumber = 16;
      private bool hasValueModification2;
      private global::Pelnerix.OMG.Games.Common.ValueModification valueModification2_;
      public bool HasValueModification2 {
        get { return hasValueModification2; }
      }
      public global::Pelnerix.OMG.Games.Common.ValueModification ValueModification2 {
        get { return valueModification2_ ?? global::Pelnerix.OMG.Games.Common.ValueModification.DefaultInstance; }
      }
      
      public const int CellCoord1FieldNumber = 17;
      private bool hasCellCoord1;
      private global::Pelnerix.OMG.Games.Common.CellCoord cellCoord1_;
      public bool HasCellCoord1 {
        get { return hasCellCoord1; }
      }
      public global::Pelnerix.OMG.Games.Common.CellCoord CellCoord1 {
        get { return cellCoord1_ ?? global::Pelnerix.OMG.Games.Common.CellCoord.DefaultInstance; }
      }
      
      public const int CellCoord2FieldNumber = 18;
      private bool hasCellCoord2;
      private global::Pelnerix.OMG.Games.Common.CellCoord cellCoord2_;
      public bool HasCellCoord2 {
        get { return hasCellCoord2; }
      }
      public global::Pelnerix.OMG.Games.Common.CellCoord CellCoord2 {
        get { return cellCoord2_ ?? global::Pelnerix.OMG.Games.Common.CellCoord.DefaultInstance; }
      }
      
      public const int MovementType1FieldNumber = 19;
      private bool hasMovementType1;
      /// <summary>
      /// WALK is the value returned while the field is unset, and the value ClearMovementType1
      /// restores.
      /// </summary>
      private global::Pelnerix.OMG.Games.Common.MovementType movementType1_ = global::Pelnerix.OMG.Games.Common.MovementType.WALK;
      public bool HasMovementType1 {
        get { return hasMovementType1; }
      }
      public global::Pelnerix.OMG.Games.Common.MovementType MovementType1 {
        get { return movementType1_; }
      }
      
      public const int Sint1FieldNumber = 20;
      private bool hasSint1;
      /// <summary>
      /// The value is held as an ordinary int. Only its encoding differs from Int1: WriteSInt32 and
      /// ReadSInt32 apply zigzag mapping.
      /// </summary>
      private int sint1_;
      public bool HasSint1 {
        get { return hasSint1; }
      }
      public int Sint1 {
        get { return sint1_; }
      }
      
      public const int String1FieldNumber = 21;
      private bool hasString1;
      /// <summary>
      /// The field starts non-null, and SetString1 refuses null, so String1 never returns null.
      /// </summary>
      private string string1_ = "";
      public bool HasString1 {
        get { return hasString1; }
      }
      public string String1 {
        get { return string1_; }
      }
      
      public const int TriggerableCapacityType1FieldNumber = 22;
      private bool hasTriggerableCapacityType1;
      /// <summary>
      /// ON_SOMETHING is the fallback value while the field is unset, and the value
      /// ClearTriggerableCapacityType1 restores.
      /// </summary>
      private global::Pelnerix.OMG.Games.Common.TriggerableCapacityType triggerableCapacityType1_ = global::Pelnerix.OMG.Games.Common.TriggerableCapacityType.ON_SOMETHING;
      public bool HasTriggerableCapacityType1 {
        get { return hasTriggerableCapacityType1; }
      }
      public global::Pelnerix.OMG.Games.Common.TriggerableCapacityType TriggerableCapacityType1 {
        get { return triggerableCapacityType1_; }
      }
      
      /// <summary>
      /// A message is complete only if eventType is set and every nested event and every present
      /// sub-message is complete too. This check walks the whole tree of triggered events.
      /// </summary>
      public override bool IsInitialized {
        get {
          // eventType is the only field that must be present. A message lacking it fails here, so
          // Build and BuildParsed reject it.
          if (!hasEventType) return false;
          foreach (GameEventData element in TriggeredEventsList) {
            if (!element.IsInitialized) return false;
          }
          // Absent sub-messages are not checked, since their getters return the empty default
          // instance, which is never sent.
          if (hasLocation1) {
            if (!Location1.IsInitialized) return false;
          }
          if (hasValueModification1) {
            if (!ValueModification1.IsInitialized) return false;
          }
          if (hasValueModification2) {
            if (!ValueModification2.IsInitialized) return false;
          }
          if (hasCellCoord1) {
            if (!CellCoord1.IsInitialized) return false;
          }
          if (hasCellCoord2) {
            if (!CellCoord2.IsInitialized) return false;
          }
          return true;
        }
      }
      
      /// <summary>
      /// Fields are written in ascending field-number order. Each call passes both the number and
      /// the field name, so the same routine can serve binary output and name-keyed outputs.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize before writing fills the memoized total, which is kept in
        // memoizedSerializedSize on this instance.
        int size = SerializedSize;
        // The name indices follow the sorted array: for example, field_names[4] is eventType and
        // field_names[17] is triggeredEvents.
        string[] field_names = _gameEventDataFieldNames;
        if (hasEventType) {
          // The enum goes out as its integer number. The enum value itself is passed along as well
          // for outputs that use it.
          output.WriteEnum(1, field_names[4], (int) EventType, EventType);
        }
        if (triggeredEvents_.Count > 0) {
          // Skipped for an empty list, so an event with no nested events adds no bytes for field
          // 2.
          output.WriteMessageArray(2, field_names[17], triggeredEvents_);
        }
        if (hasRelatedCardInstance) {
          output.WriteInt32(3, field_names[12], RelatedCardInstance);
        }
        if (hasRelatedTradingCardId) {
          output.WriteInt32(4, field_names[13], RelatedTradingCardId);
        }
        if (hasTriggerer) {
          output.WriteInt32(5, field_names[18], Triggerer);
        }
        if (hasInt1) {
          output.WriteInt32(6, field_names[5], Int1);
        }
        if (hasInt2) {
          output.WriteInt32(7, field_names[6], Int2);
        }
        if (hasInt3) {
          output.WriteInt32(8, field_names[7], Int3);
        }
        if (hasInt4) {
          output.WriteInt32(9, field_names[8], Int4);
        }
        if (hasInt5) {
          output.WriteInt32(10, field_names[9], Int5);
        }
        if (hasBool1) {
          output.WriteBool(11, field_names[0], Bool1);
        }
        if (hasBool2) {
          output.WriteBool(12, field_names[1], Bool2);
        }
        if (hasUint1) {
          output.WriteUInt32(13, field_names[19], Uint1);
        }
        if (hasLocation1) {
          output.WriteMessage(14, field_names[10], Location1);
        }
        if (hasValueModification1) {
          output.WriteMessage(15, field_names[20], ValueModification1);
        }
        if (hasValueModification2) {
          output.WriteMessage(16, field_names[21], ValueModification2);
        }
        if (hasCellCoord1) {
          output.WriteMessage(17, field_names[2], CellCoord1);
        }
        if (hasCellCoord2) {
          output.WriteMessage(18, field_names[3], CellCoord2);
        }
        if (hasMovementType1) {
          output.WriteEnum(19, field_names[11], (int) MovementType1, MovementType1);
        }
        if (hasSint1) {
          // Zigzag maps -1 to 1 and 1 to 2. So sint1 = -1 costs 3 bytes: a two-byte tag (160 is at
          // least 128) plus one value byte. int1 = -1 costs 11 bytes: a one-byte tag plus ten
          // value bytes.
          output.WriteSInt32(20, field_names[14], Sint1);
        }
        if (hasString1) {
          // String1 is written as UTF-8 bytes with a length prefix, under tag 170 (field 21, wire
          // type 2).
          output.WriteString(21, field_names[15], String1);
        }
        if (hasTriggerableCapacityType1) {
          output.WriteEnum(22, field_names[16], (int) TriggerableCapacityType1, TriggerableCapacityType1);
        }
      }
      
      /// <summary>
      /// -1 means the size has not been computed yet. Any real size is zero or more, so -1 can
      /// never clash with one.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          // After the first computation the stored total is returned without walking the fields
          // again.
          if (size != -1) return size;
          
          size = 0;
          if (hasEventType) {
            // Example: with only eventType = CARD_PLAYED (10) set, this adds one tag byte (8) plus
            // one varint byte (10), giving 2. That is the whole message size.
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) EventType);
          }
          foreach (GameEventData element in TriggeredEventsList) {
            // Each nested event adds its tag, a length prefix and its own SerializedSize, which is
            // itself memoized on that element.
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
          if (hasRelatedCardInstance) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, RelatedCardInstance);
          }
          if (hasRelatedTradingCardId) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, RelatedTradingCardId);
          }
          if (hasTriggerer) {
            size += pb::CodedOutputStream.ComputeInt32Size(5, Triggerer);
          }
          if (hasInt1) {
            size += pb::CodedOutputStream.ComputeInt32Size(6, Int1);
          }
          if (hasInt2) {
            size += pb::CodedOutputStream.ComputeInt32Size(7, Int2);
          }
          if (hasInt3) {
            size += pb::CodedOutputStream.ComputeInt32Size(8, Int3);
          }
          if (hasInt4) {
            size += pb::CodedOutputStream.ComputeInt32Size(9, Int4);
          }
          if (hasInt5) {
            size += pb::CodedOutputStream.ComputeInt32Size(10, Int5);
          }
          if (hasBool1) {
            size += pb::CodedOutputStream.ComputeBoolSize(11, Bool1);
          }
          if (hasBool2) {
            size += pb::CodedOutputStream.ComputeBoolSize(12, Bool2);
          }
          if (hasUint1) {
            size += pb::CodedOutputStream.ComputeUInt32Size(13, Uint1);
          }
          if (hasLocation1) {
            size += pb::CodedOutputStream.ComputeMessageSize(14, Location1);
          }
          if (hasValueModification1) {
            size += pb::CodedOutputStream.ComputeMessageSize(15, ValueModification1);
          }
          if (hasValueModification2) {
            size += pb::CodedOutputStream.ComputeMessageSize(16, ValueModification2);
          }
          if (hasCellCoord1) {
            size += pb::CodedOutputStream.ComputeMessageSize(17, CellCoord1);
          }
          if (hasCellCoord2) {
            size += pb::CodedOutputStream.ComputeMessageSize(18, CellCoord2);
          }
          if (hasMovementType1) {
            size += pb::CodedOutputStream.ComputeEnumSize(19, (int) MovementType1);
          }
          if (hasSint1) {
            size += pb::CodedOutputStream.ComputeSInt32Size(20, Sint1);
          }
          if (hasString1) {
            size += pb::CodedOutputStream.ComputeStringSize(21, String1);
          }
          if (hasTriggerableCapacityType1) {
            size += pb::CodedOutputStream.ComputeEnumSize(22, (int) TriggerableCapacityType1);
          }
          // The total is stored on this instance so that WriteTo and any enclosing message reuse
          // it.
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// The hash starts from the runtime type and XORs in only the fields that are present. Two
      /// messages that are equal under Equals therefore hash the same, since unset values never
      /// take part.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasEventType) hash ^= eventType_.GetHashCode();
        // XOR ignores order, so [a, b] and [b, a] hash alike even though Equals, which compares by
        // position, treats them as different. This is allowed for hashing. Two identical elements
        // cancel each other out.
        foreach (GameEventData i in triggeredEvents_)
          hash ^= i.GetHashCode();
        if (hasRelatedCardInstance) hash ^= relatedCardInstance_.GetHashCode();
        if (hasRelatedTradingCardId) hash ^= relatedTradingCardId_.GetHashCode();
        if (hasTriggerer) hash ^= triggerer_.GetHashCode();
        if (hasInt1) hash ^= int1_.GetHashCode();
        if (hasInt2) hash ^= int2_.GetHashCode();
        if (hasInt3) hash ^= int3_.GetHashCode();
        if (hasInt4) hash ^= int4_.GetHashCode();
        if (hasInt5) hash ^= int5_.GetHashCode();
        if (hasBool1) hash ^= bool1_.GetHashCode();
        if (hasBool2) hash ^= bool2_.GetHashCode();
        if (hasUint1) hash ^= uint1_.GetHashCode();
        // The direct field is used, not the getter. It is reached only when the has-flag is set,
        // which is when a value has been stored.
        if (hasLocation1) hash ^= location1_.GetHashCode();
        if (hasValueModification1) hash ^= valueModification1_.GetHashCode();
        if (hasValueModification2) hash ^= valueModification2_.GetHashCode();
        if (hasCellCoord1) hash ^= cellCoord1_.GetHashCode();
        if (hasCellCoord2) hash ^= cellCoord2_.GetHashCode();
        if (hasMovementType1) hash ^= movementType1_.GetHashCode();
        if (hasSint1) hash ^= sint1_.GetHashCode();
        if (hasString1) hash ^= string1_.GetHashCode();
        if (hasTriggerableCapacityType1) hash ^= triggerableCapacityType1_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Anything that is not a GameEventData, including null, is unequal. Otherwise each field
      /// must agree both on presence and, when present, on value.
      /// </summary>
      public override bool Equals(object obj) {
        GameEventData other = obj as GameEventData;
        if (other == null) return false;
        // Each check fails on differing presence first. The values are compared only when both
        // sides have the field, so an unset field's leftover value never matters.
        if (hasEventType != other.hasEventType || (hasEventType && !eventType_.Equals(other.eventType_))) return false;
        // Nested events must match in count and then element by element in order. Each element
        // comparison recurses into the same Equals.
        if (triggeredEvents_.Count != other.triggeredEvents_.Count) return false;
        for (int ix=0; ix < triggeredEvents_.Count; ix++)
          if (!triggeredEvents_[ix].Equals(other.triggeredEvents_[ix])) return false;
        if (hasRelatedCardInstance != other.hasRelatedCardInstance || (hasRelatedCardInstance && !relatedCardInstance_.Equals(other.relatedCardInstance_))) return false;
        if (hasRelatedTradingCardId != other.hasRelatedTradingCardId || (hasRelatedTradingCardId && !relatedTradingCardId_.Equals(other.relatedTradingCardId_))) return false;
        if (hasTriggerer != other.hasTriggerer || (hasTriggerer && !triggerer_.Equals(other.triggerer_))) return false;
        if (hasInt1 != other.hasInt1 || (hasInt1 && !int1_.Equals(other.int1_))) return false;
        if (hasInt2 != other.hasInt2 || (hasInt2 && !int2_.Equals(other.int2_))) return false;
        if (hasInt3 != other.hasInt3 || (hasInt3 && !int3_.Equals(other.int3_))) return false;
        if (hasInt4 != other.hasInt4 || (hasInt4 && !int4_.Equals(other.int4_))) return false;
        if (hasInt5 != other.hasInt5 || (hasInt5 && !int5_.Equals(other.int5_))) return false;
        if (hasBool1 != other.hasBool1 || (hasBool1 && !bool1_.Equals(other.bool1_))) return false;
        if (hasBool2 != other.hasBool2 || (hasBool2 && !bool2_.Equals(other.bool2_))) return false;
        if (hasUint1 != other.hasUint1 || (hasUint1 && !uint1_.Equals(other.uint1_))) return false;
        if (hasLocation1 != other.hasLocation1 || (hasLocation1 && !location1_.Equals(other.location1_))) return false;
        if (hasValueModification1 != other.hasValueModification1 || (hasValueModification1 && !valueModification1_.Equals(other.valueModification1_))) return false;
        if (hasValueModification2 != other.hasValueModification2 || (hasValueModification2 && !valueModification2_.Equals(other.valueModification2_))) return false;
        if (hasCellCoord1 != other.hasCellCoord1 || (hasCellCoord1 && !cellCoord1_.Equals(other.cellCoord1_))) return false;
        if (hasCellCoord2 != other.hasCellCoord2 || (hasCellCoord2 && !cellCoord2_.Equals(other.cellCoord2_))) return false;
        if (hasMovementType1 != other.hasMovementType1 || (hasMovementType1 && !movementType1_.Equals(other.movementType1_))) return false;
        if (hasSint1 != other.hasSint1 || (hasSint1 && !sint1_.Equals(other.sint1_))) return false;
        // string.Equals is an ordinal, case-sensitive comparison.
        if (hasString1 != other.hasString1 || (hasString1 && !string1_.Equals(other.string1_))) return false;
        if (hasTriggerableCapacityType1 != other.hasTriggerableCapacityType1 || (hasTriggerableCapacityType1 && !triggerableCapacityType1_.Equals(other.triggerableCapacityType1_))) return false;
        return true;
      }
      
      /// <summary>
      /// Prints the fields in field-number order. Each scalar passes its has-flag so the printer
      /// can tell unset fields from set ones, and the list is passed whole.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("eventType", hasEventType, eventType_, writer);
        PrintField("triggeredEvents", triggeredEvents_, writer);
        PrintField("relatedCardInstance", hasRelatedCardInstance, relatedCardInstance_, writer);
        PrintField("relatedTradingCardId", hasRelatedTradingCardId, relatedTradingCardId_, writer);
        PrintField("triggerer", hasTriggerer, triggerer_, writer);
        PrintField("int1", hasInt1, int1_, writer);
        PrintField("int2", hasInt2, int2_, writer);
        PrintField("int3", hasInt3, int3_, writer);
        PrintField("int4", hasInt4, int4_, writer);
        PrintField("int5", hasInt5, int5_, writer);
        PrintField("bool1", hasBool1, bool1_, writer);
        PrintField("bool2", hasBool2, bool2_, writer);
        PrintField("uint1", hasUint1, uint1_, writer);
        PrintField("location1", hasLocation1, location1_, writer);
        PrintField("valueModification1", hasValueModification1, valueModification1_, writer);
        PrintField("valueModification2", hasValueModification2, valueModification2_, writer);
        PrintField("cellCoord1", hasCellCoord1, cellCoord1_, writer);
        PrintField("cellCoord2", hasCellCoord2, cellCoord2_, writer);
        PrintField("movementType1", hasMovementType1, movementType1_, writer);
        PrintField("sint1", hasSint1, sint1_, writer);
        PrintField("string1", hasString1, string1_, writer);
        PrintField("triggerableCapacityType1", hasTriggerableCapacityType1, triggerableCapacityType1_, writer);
      }
      /// <summary>
      /// Every ParseFrom overload fills a new Builder from the input and finishes with BuildParsed,
      /// which rejects a result that fails IsInitialized. Input without eventType therefore fails
      /// to parse instead of yielding a partial event.
      /// </summary>
      public static GameEventData ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      /// <summary>
      /// The registry is handed down to MergeFrom and on to ParseUnknownField and nested message
      /// reads.
      /// </summary>
      public static GameEventData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GameEventData ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static GameEventData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GameEventData ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GameEventData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Delimited forms first read a varint byte length and then exactly that many bytes. This
      /// lets a stream carry several events one after another.
      /// </summary>
      public static GameEventData ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static GameEventData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads from a coded stream that is already open, continuing at its current position.
      /// </summary>
      public static GameEventData ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GameEventData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Only the list needs freezing, because the message has no public setters and its scalar
      /// fields change only through its Builder before this call.
      /// </summary>
      private GameEventData MakeReadOnly() {
        triggeredEvents_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance, marked read-only, and copies it only on its first
      /// change, so this message is never altered.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(GameEventData prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<GameEventData, Builder> {
        /// <summary>
        /// True while result is shared, meaning it is the default instance, a prototype or an
        /// already-built message. Any change must first copy it through PrepareBuilder.
        /// </summary>
        private bool resultIsReadOnly;
        /// <summary>
        /// Either the shared message or this builder's private working copy, depending on
        /// resultIsReadOnly.
        /// </summary>
        private GameEventData result;
        
        public Builder() {
          result = GameEventData.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// No copy is made here. PrepareBuilder copies cloneFrom only once a change is actually
        /// requested.
        /// </summary>
        internal Builder(GameEventData cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Copy-on-write: the first change swaps in a fresh message and merges the old one into it.
        /// Every later call returns the same private copy.
        /// </summary>
        private GameEventData PrepareBuilder() {
          if (resultIsReadOnly) {
            GameEventData original = result;
            result = new GameEventData();
            // The flag is cleared before MergeFrom, because MergeFrom calls PrepareBuilder itself.
            // Left set, that call would copy again and recurse without end.
            resultIsReadOnly = false;
            // If original is the default instance, MergeFrom returns at once and the copy simply
            // stays empty.
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// Asks the current result, shared or private, without forcing a copy.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Handing the message out for change forces a private copy first.
        /// </summary>
        protected override GameEventData MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Returns to the shared default instance without allocating anything. Earlier work on a
        /// private copy is dropped.
        /// </summary>
        public override Builder Clear() {
          result = GameEventData.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared result can be shared by the clone as well. A private copy has to be copied, or
        /// the two builders would change the same message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override GameEventData DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.Events.GameEventData.DefaultInstance; }
        }
        
        /// <summary>
        /// No IsInitialized check is made here. A fresh builder returns the shared default instance
        /// itself, and an unchanged prototype builder returns the prototype.
        /// </summary>
        public override GameEventData BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          // Once handed out, the result counts as shared again, so any later change on this
          // builder copies first and the built message stays fixed.
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// A message of another type goes to the base merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is GameEventData) {
            return MergeFrom((GameEventData) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Fields that are present in other overwrite the matching scalar and enum fields here.
        /// Nested events are appended, and sub-messages are merged field by field.
        /// </summary>
        public override Builder MergeFrom(GameEventData other) {
          // When other is the shared default instance, which has nothing set, merging would change
          // nothing, so this returns at once without even preparing a private copy.
          if (other == global::Pelnerix.OMG.Games.Events.GameEventData.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasEventType) {
            EventType = other.EventType;
          }
          if (other.triggeredEvents_.Count != 0) {
            // The lists are joined, not replaced. Merging [b, c] into a builder holding [a] gives
            // [a, b, c].
            result.triggeredEvents_.Add(other.triggeredEvents_);
          }
          if (other.HasRelatedCardInstance) {
            RelatedCardInstance = other.RelatedCardInstance;
          }
          if (other.HasRelatedTradingCardId) {
            RelatedTradingCardId = other.RelatedTradingCardId;
          }
          if (other.HasTriggerer) {
            Triggerer = other.Triggerer;
          }
          if (other.HasInt1) {
            // Example: if this builder has Int1 = 3 and other has Int1 = 5, the result is 5. If
            // other lacks Int1, the 3 stays.
            Int1 = other.Int1;
          }
          if (other.HasInt2) {
            Int2 = other.Int2;
          }
          if (other.HasInt3) {
            Int3 = other.Int3;
          }
          if (other.HasInt4) {
            Int4 = other.Int4;
          }
          if (other.HasInt5) {
            Int5 = other.Int5;
          }
          if (other.HasBool1) {
            Bool1 = other.Bool1;
          }
          if (other.HasBool2) {
            Bool2 = other.Bool2;
          }
          if (other.HasUint1) {
            Uint1 = other.Uint1;
          }
          if (other.HasLocation1) {
            // Sub-messages are merged field by field instead of replaced, which matches how a
            // repeated sub-message on the wire is combined.
            MergeLocation1(other.Location1);
          }
          if (other.HasValueModification1) {
            MergeValueModification1(other.ValueModification1);
          }
          if (other.HasValueModification2) {
            MergeValueModification2(other.ValueModification2);
          }
          if (other.HasCellCoord1) {
            MergeCellCoord1(other.CellCoord1);
          }
          if (other.HasCellCoord2) {
            MergeCellCoord2(other.CellCoord2);
          }
          if (other.HasMovementType1) {
            MovementType1 = other.MovementType1;
          }
          if (other.HasSint1) {
            Sint1 = other.Sint1;
          }
          if (other.HasString1) {
            String1 = other.String1;
          }
          if (other.HasTriggerableCapacityType1) {
            TriggerableCapacityType1 = other.TriggerableCapacityType1;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // Parsing without an extension registry uses the empty one, so unknown fields are read
          // with nothing registered.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until the input ends or an end-group tag appears. Each known tag is stored
        /// straight into the private copy. Repeated scalars overwrite earlier ones, nested events
        /// are appended, and sub-messages are merged.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          // ReadTag returns false at the end of the input. For formats keyed by name it gives tag
          // 0 together with the field name.
          while (input.ReadTag(out tag, out field_name)) {
            // A name is mapped back to its binary tag, so the switch below handles both input
            // kinds the same way.
            if(tag == 0 && field_name != null) {
              // This works only while the names array stays sorted by ordinal comparison. Index i
              // of the names gives tag i, for example "string1" gives 170.
              int field_ordinal = global::System.Array.BinarySearch(_gameEventDataFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _gameEventDataFieldTags[field_ordinal];
              else {
                // An unrecognized name goes to the unknown-field handler, and parsing moves on to
                // the next tag.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Tag 0 without a name is never a valid field, so the input is rejected.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message's part of the stream when it is read as a
                // group. Control then returns to the caller's loop.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Field numbers not listed here go to the unknown-field handler instead of failing
                // the parse.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                object unknown;
                pb::IEnumLite eventType = null; pb::EnumLiteMap<global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType> eventTypeMap = new pb::EnumLiteMap<global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType>();
                // Only a number the map recognizes is stored and sets the has-flag. Any other
                // number leaves eventType_ and hasEventType as they were.
                if (input.ReadEnum(ref eventType, out unknown, eventTypeMap)) {
                  result.eventType_ = (global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType) eventType.Number;
                  result.hasEventType = true;
                } else if(unknown is int) {
                }
                break;
              }
              case 18: {
                // Every element of field 2 found in the input is parsed against the default
                // instance and appended to the list, in input order.
                input.ReadMessageArray(tag, field_name, result.triggeredEvents_, global::Pelnerix.OMG.Games.Events.GameEventData.DefaultInstance, extensionRegistry);
                break;
              }
              case 24: {
                // The has-flag takes the result of the read, so the field counts as present only
                // if ReadInt32 reports a value.
                result.hasRelatedCardInstance = input.ReadInt32(ref result.relatedCardInstance_);
                break;
              }
              case 32: {
                result.hasRelatedTradingCardId = input.ReadInt32(ref result.relatedTradingCardId_);
                break;
              }
              case 40: {
                result.hasTriggerer = input.ReadInt32(ref result.triggerer_);
                break;
              }
              case 48: {
                result.hasInt1 = input.ReadInt32(ref result.int1_);
                break;
              }
              case 56: {
                result.hasInt2 = input.ReadInt32(ref result.int2_);
                break;
              }
              case 64: {
                result.hasInt3 = input.ReadInt32(ref result.int3_);
                break;
              }
              case 72: {
                result.hasInt4 = input.ReadInt32(ref result.int4_);
                break;
              }
              case 80: {
                result.hasInt5 = input.ReadInt32(ref result.int5_);
                break;
              }
              case 88: {
                result.hasBool1 = input.ReadBool(ref result.bool1_);
                break;
              }
              case 96: {
                result.hasBool2 = input.ReadBool(ref result.bool2_);
                break;
              }
              case 104: {
                result.hasUint1 = input.ReadUInt32(ref result.uint1_);
                break;
              }
              case 114: {
                // A fresh sub-builder is seeded with any Location1 already held. A second field-14
                // entry in the same input is merged into the first instead of replacing it.
                global::Pelnerix.OMG.Games.Common.Location.Builder subBuilder = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder();
                if (result.hasLocation1) {
                  subBuilder.MergeFrom(Location1);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // BuildPartial is used, so a sub-message is kept even if it is incomplete. The
                // outer IsInitialized check catches that later.
                Location1 = subBuilder.BuildPartial();
                break;
              }
              case 122: {
                global::Pelnerix.OMG.Games.Common.ValueModification.Builder subBuilder = global::Pelnerix.OMG.Games.Common.ValueModification.CreateBuilder();
                if (result.hasValueModification1) {
                  subBuilder.MergeFrom(ValueModification1);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                ValueModification1 = subBuilder.BuildPartial();
                break;
              }
              case 130: {
                global::Pelnerix.OMG.Games.Common.ValueModification.Builder subBuilder = global::Pelnerix.OMG.Games.Common.ValueModification.CreateBuilder();
                if (result.hasValueModification2) {
                  subBuilder.MergeFrom(ValueModification2);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                ValueModification2 = subBuilder.BuildPartial();
                break;
              }
              case 138: {
                global::Pelnerix.OMG.Games.Common.CellCoord.Builder subBuilder = global::Pelnerix.OMG.Games.Common.CellCoord.CreateBuilder();
                if (result.hasCellCoord1) {
                  subBuilder.MergeFrom(CellCoord1);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                CellCoord1 = subBuilder.BuildPartial();
                break;
              }
              case 146: {
                global::Pelnerix.OMG.Games.Common.CellCoord.Builder subBuilder = global::Pelnerix.OMG.Games.Common.CellCoord.CreateBuilder();
                if (result.hasCellCoord2) {
                  subBuilder.MergeFrom(CellCoord2);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                CellCoord2 = subBuilder.BuildPartial();
                break;
              }
              case 152: {
                object unknown;
                pb::IEnumLite movementType = null; pb::EnumLiteMap<global::Pelnerix.OMG.Games.Common.MovementType> movementTypeMap = new pb::EnumLiteMap<global::Pelnerix.OMG.Games.Common.MovementType>();
                // This follows the eventType rule: an unrecognized movement number leaves the
                // field unset.
                if (input.ReadEnum(ref movementType, out unknown, movementTypeMap)) {
                  result.movementType1_ = (global::Pelnerix.OMG.Games.Common.MovementType) movementType.Number;
                  result.hasMovementType1 = true;
                } else if(unknown is int) {
                }
                break;
              }
              case 160: {
                // ReadSInt32 reverses the zigzag mapping: an encoded 1 comes back as -1 and an
                // encoded 2 as 1.
                result.hasSint1 = input.ReadSInt32(ref result.sint1_);
                break;
              }
              case 170: {
                // The has-flag follows what ReadString reports. An empty string still counts as
                // present.
                result.hasString1 = input.ReadString(ref result.string1_);
                break;
              }
              case 176: {
                object unknown;
                pb::IEnumLite triggerableCapacityType = null; pb::EnumLiteMap<global::Pelnerix.OMG.Games.Common.TriggerableCapacityType> triggerableCapacityTypeMap = new pb::EnumLiteMap<global::Pelnerix.OMG.Games.Common.TriggerableCapacityType>();
                // This also follows the eventType rule: only a number the map recognizes is stored
                // and marked present.
                if (input.ReadEnum(ref triggerableCapacityType, out unknown, triggerableCapacityTypeMap)) {
                  result.triggerableCapacityType1_ = (global::Pelnerix.OMG.Games.Common.TriggerableCapacityType) triggerableCapacityType.Number;
                  result.hasTriggerableCapacityType1 = true;
                } else if(unknown is int) {
                }
                break;
              }
            }
          }
          
          // Reached when the input runs out. Required-field checks are left to Build or
          // BuildParsed.
          return this;
        }
        
        
        #region Properties
        /// <summary>
        /// The Has* and value getters read the current result without forcing a copy. Only setters,
        /// Clear* methods and the list accessor copy.
        /// </summary>
        public bool HasEventType {
          get { return result.hasEventType; }
        }
        public global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType EventType {
          get { return result.EventType; }
          set { SetEventType(value); }
        }
        /// <summary>
        /// Sets both presence and value. Storing NOW still counts as present.
        /// </summary>
        public Builder SetEventType(global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType value) {
          PrepareBuilder();
          result.hasEventType = true;
          result.eventType_ = value;
          return this;
        }
        /// <summary>
        /// Resets the value along with the flag, so the getter goes back to the NOW default rather
        /// than keeping the old value.
        /// </summary>
        public Builder ClearEventType() {
          PrepareBuilder();
          result.hasEventType = false;
          result.eventType_ = global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType .NOW;
          return this;
        }
        
        /// <summary>
        /// This prepares a private copy and returns its live list. Changes made through it take
        /// effect directly, until BuildPartial freezes the list.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData> TriggeredEventsList {
          get { return PrepareBuilder().triggeredEvents_; }
        }
        public int TriggeredEventsCount {
          get { return result.TriggeredEventsCount; }
        }
        public global::Pelnerix.OMG.Games.Events.GameEventData GetTriggeredEvents(int index) {
          return result.GetTriggeredEvents(index);
        }
        /// <summary>
        /// Replaces the element at index. The index must already exist, and null is refused before
        /// any copy is made.
        /// </summary>
        public Builder SetTriggeredEvents(int index, global::Pelnerix.OMG.Games.Events.GameEventData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.triggeredEvents_[index] = value;
          return this;
        }
        /// <summary>
        /// Build on the sub-builder checks that event for completeness, unlike the parse path,
        /// which uses BuildPartial.
        /// </summary>
        public Builder SetTriggeredEvents(int index, global::Pelnerix.OMG.Games.Events.GameEventData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.triggeredEvents_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddTriggeredEvents(global::Pelnerix.OMG.Games.Events.GameEventData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.triggeredEvents_.Add(value);
          return this;
        }
        public Builder AddTriggeredEvents(global::Pelnerix.OMG.Games.Events.GameEventData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.triggeredEvents_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends every item of values in order to the private copy's list.
        /// </summary>
        public Builder AddRangeTriggeredEvents(scg::IEnumerable<global::Pelnerix.OMG.Games.Events.GameEventData> values) {
          PrepareBuilder();
          result.triggeredEvents_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties only the private copy's list. A message already built from this builder keeps
        /// its own frozen list.
        /// </summary>
        public Builder ClearTriggeredEvents() {
          PrepareBuilder();
          result.triggeredEvents_.Clear();
          return this;
        }
        
        public bool HasRelatedCardInstance {
          get { return result.hasRelatedCardInstance; }
        }
        public int RelatedCardInstance {
          get { return result.RelatedCardInstance; }
          set { SetRelatedCardInstance(value); }
        }
        /// <summary>
        /// Zero is a valid value here. Setting 0 makes the field present and written, unlike
        /// clearing it.
        /// </summary>
        public Builder SetRelatedCardInstance(int value) {
          PrepareBuilder();
          result.hasRelatedCardInstance = true;
          result.relatedCardInstance_ = value;
          return this;
        }
        public Builder ClearRelatedCardInstance() {
          PrepareBuilder();
          result.hasRelatedCardInstance = false;
          // After clearing, the flag is false and the getter reads 0, the type's default.
          result.relatedCardInstance_ = 0;
          return this;
        }
        
        public bool HasRelatedTradingCardId {
          get { return result.hasRelatedTradingCardId; }
        }
        public int RelatedTradingCardId {
          get { return result.RelatedTradingCardId; }
          set { SetRelatedTradingCardId(value); }
        }
        public Builder SetRelatedTradingCardId(int value) {
          PrepareBuilder();
          result.hasRelatedTradingCardId = true;
          result.relatedTradingCardId_ = value;
          return this;
        }
        public Builder ClearRelatedTradingCardId() {
          PrepareBuilder();
          result.hasRelatedTradingCardId = false;
          result.relatedTradingCardId_ = 0;
          return this;
        }
        
        public bool HasTriggerer {
          get { return result.hasTriggerer; }
        }
        public int Triggerer {
          get { return result.Triggerer; }
          set { SetTriggerer(value); }
        }
        public Builder SetTriggerer(int value) {
          PrepareBuilder();
          result.hasTriggerer = true;
          result.triggerer_ = value;
          return this;
        }
        public Builder ClearTriggerer() {
          PrepareBuilder();
          result.hasTriggerer = false;
          result.triggerer_ = 0;
          return this;
        }
        
        public bool HasInt1 {
          get { return result.hasInt1; }
        }
        public int Int1 {
          get { return result.Int1; }
          set { SetInt1(value); }
        }
        /// <summary>
        /// Int1 through Int5 all follow the same pattern: the setter stores the value and sets
        /// presence, and the Clear* method resets both to 0 and unset.
        /// </summary>
        public Builder SetInt1(int value) {
          PrepareBuilder();
          result.hasInt1 = true;
          result.int1_ = value;
          return this;
        }
        public Builder ClearInt1() {
          PrepareBuilder();
          result.hasInt1 = false;
          result.int1_ = 0;
          return this;
        }
        
        public bool HasInt2 {
          get { return result.hasInt2; }
        }
        public int Int2 {
          get { return result.Int2; }
          set { SetInt2(value); }
        }
        public Builder SetInt2(int value) {
          PrepareBuilder();
          result.hasInt2 = true;
          result.int2_ = value;
          return this;
        }
        public Builder ClearInt2() {
          PrepareBuilder();
          result.hasInt2 = false;
          result.int2_ = 0;
          return this;
        }
        
        public bool HasInt3 {
          get { return result.hasInt3; }
        }
        public int Int3 {
          get { return result.Int3; }
          set { SetInt3(value); }
        }
        public Builder SetInt3(int value) {
          PrepareBuilder();
          result.hasInt3 = true;
          result.int3_ = value;
          return this;
        }
        public Builder ClearInt3() {
          PrepareBuilder();
          result.hasInt3 = false;
          result.int3_ = 0;
          return this;
        }
        
        public bool HasInt4 {
          get { return result.hasInt4; }
        }
        public int Int4 {
          get { return result.Int4; }
          set { SetInt4(value); }
        }
        public Builder SetInt4(int value) {
          PrepareBuilder();
          result.hasInt4 = true;
          result.int4_ = value;
          return this;
        }
        public Builder ClearInt4() {
          PrepareBuilder();
          result.hasInt4 = false;
          result.int4_ = 0;
          return this;
        }
        
        public bool HasInt5 {
          get { return result.hasInt5; }
        }
        public int Int5 {
          get { return result.Int5; }
          set { SetInt5(value); }
        }
        public Builder SetInt5(int value) {
          PrepareBuilder();
          result.hasInt5 = true;
          result.int5_ = value;
          return this;
        }
        public Builder ClearInt5() {
          PrepareBuilder();
          result.hasInt5 = false;
          result.int5_ = 0;
          return this;
        }
        
        public bool HasBool1 {
          get { return result.hasBool1; }
        }
        public bool Bool1 {
          get { return result.Bool1; }
          set { SetBool1(value); }
        }
        /// <summary>
        /// Setting false still marks Bool1 as present, so it is written as an explicit false.
        /// </summary>
        public Builder SetBool1(bool value) {
          PrepareBuilder();
          result.hasBool1 = true;
          result.bool1_ = value;
          return this;
        }
        public Builder ClearBool1() {
          PrepareBuilder();
          result.hasBool1 = false;
          result.bool1_ = false;
          return this;
        }
        
        public bool HasBool2 {
          get { return result.hasBool2; }
        }
        public bool Bool2 {
          get { return result.Bool2; }
          set { SetBool2(value); }
        }
        public Builder SetBool2(bool value) {
          PrepareBuilder();
          result.hasBool2 = true;
          result.bool2_ = value;
          return this;
        }
        public Builder ClearBool2() {
          PrepareBuilder();
          result.hasBool2 = false;
          result.bool2_ = false;
          return this;
        }
        
        public bool HasUint1 {
          get { return result.hasUint1; }
        }
        [global::System.CLSCompliant(false)]
        public uint Uint1 {
          get { return result.Uint1; }
          set { SetUint1(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetUint1(uint value) {
          PrepareBuilder();
          result.hasUint1 = true;
          result.uint1_ = value;
          return this;
        }
        public Builder ClearUint1() {
          PrepareBuilder();
          result.hasUint1 = false;
          result.uint1_ = 0;
          return this;
        }
        
        public bool HasLocation1 {
          get { return result.hasLocation1; }
        }
        public global::Pelnerix.OMG.Games.Common.Location Location1 {
          get { return result.Location1; }
          set { SetLocation1(value); }
        }
        /// <summary>
        /// Replaces any earlier Location1 outright, unlike MergeLocation1. Null is refused before
        /// any copy is made.
        /// </summary>
        public Builder SetLocation1(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasLocation1 = true;
          result.location1_ = value;
          return this;
        }
        /// <summary>
        /// Build on the sub-builder checks it for completeness before it is stored.
        /// </summary>
        public Builder SetLocation1(global::Pelnerix.OMG.Games.Common.Location.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasLocation1 = true;
          result.location1_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Combines value into the Location1 already present, instead of replacing it, whenever one
        /// exists.
        /// </summary>
        public Builder MergeLocation1(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // Without an existing non-default Location1 there is nothing to combine with, so value
          // is stored as is.
          if (result.hasLocation1 &&
              result.location1_ != global::Pelnerix.OMG.Games.Common.Location.DefaultInstance) {
            // A builder seeded with the current Location1 takes in value's present fields. Fields
            // set only on one side are kept, and where both set a field, value's copy wins.
            result.location1_ = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder(result.location1_).MergeFrom(value).BuildPartial();
          } else {
            result.location1_ = value;
          }
          result.hasLocation1 = true;
          return this;
        }
        public Builder ClearLocation1() {
          PrepareBuilder();
          result.hasLocation1 = false;
          // Back to null. The getter then yields the empty default instance again.
          result.location1_ = null;
          return this;
        }
        
        public bool HasValueModification1 {
          get { return result.hasValueModification1; }
        }
        public global::Pelnerix.OMG.Games.Common.ValueModification ValueModification1 {
          get { return result.ValueModification1; }
          set { SetValueModification1(value); }
        }
        /// <summary>
        /// Replaces ValueModification1 outright and refuses null. MergeValueModification1 combines
        /// instead.
        /// </summary>
        public Builder SetValueModification1(global::Pelnerix.OMG.Games.Common.ValueModification value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasValueModification1 = true;
          result.valueModification1_ = value;
          return this;
        }
        public Builder SetValueModification1(global::Pelnerix.OMG.Games.Common.ValueModification.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasValueModification1 = true;
          result.valueModification1_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Follows MergeLocation1: combine into an existing non-default value, otherwise store
        /// value as is.
        /// </summary>
        public Builder MergeValueModification1(global::Pelnerix.OMG.Games.Common.ValueModification value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasValueModification1 &&
              result.valueModification1_ != global::Pelnerix.OMG.Games.Common.ValueModification.DefaultInstance) {
            result.valueModification1_ = global::Pelnerix.OMG.Games.Common.ValueModification.CreateBuilder(result.valueModification1_).MergeFrom(value).BuildPartial();
          } else {
            result.valueModification1_ = value;
          }
          result.hasValueModification1 = true;
          return this;
        }
        public Builder ClearValueModification1() {
          PrepareBuilder();
          result.hasValueModification1 = false;
          result.valueModification1_ = null;
          return this;
        }
        
        public bool HasValueModification2 {
          get { return result.hasValueModification2; }
        }
        public global::Pelnerix.OMG.Games.Common.ValueModification ValueModification2 {
          get { return result.ValueModification2; }
          set { SetValueModification2(value); }
        }
        /// <summary>
        /// Same rules as ValueModification1, applied to the second slot under field 16.
        /// </summary>
        public Builder SetValueModification2(global::Pelnerix.OMG.Games.Common.ValueModification value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasValueModification2 = true;
          result.valueModification2_ = value;
          return this;
        }
        public Builder SetValueModification2(global::Pelnerix.OMG.Games.Common.ValueModification.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasValueModification2 = true;
          result.valueModification2_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Same combining rules as MergeValueModification1, applied to the second slot.
        /// </summary>
        public Builder MergeValueModification2(global::Pelnerix.OMG.Games.Common.ValueModification value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasValueModification2 &&
              result.valueModification2_ != global::Pelnerix.OMG.Games.Common.ValueModification.DefaultInstance) {
            result.valueModification2_ = global::Pelnerix.OMG.Games.Common.ValueModification.CreateBuilder(result.valueModification2_).MergeFrom(value).BuildPartial();
          } else {
            result.valueModification2_ = value;
          }
          result.hasValueModification2 = true;
          return this;
        }
        public Builder ClearValueModification2() {
          PrepareBuilder();
          result.hasValueModification2 = false;
          result.valueModification2_ = null;
          return this;
        }
        
        public bool HasCellCoord1 {
          get { return result.hasCellCoord1; }
        }
        public global::Pelnerix.OMG.Games.Common.CellCoord CellCoord1 {
          get { return result.CellCoord1; }
          set { SetCellCoord1(value); }
        }
        /// <summary>
        /// Replaces CellCoord1 outright and refuses null. MergeCellCoord1 below combines instead.
        /// </summary>
        public Builder SetCellCoord1(global::Pelnerix.OMG.Games.Common.CellCoord value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasCellCoord1 = true;
          result.cellCoord1_ = value;
          return this;
        }
        public Builder SetCellCoord1(global::Pelnerix.OMG.Games.Common.CellCoord.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasCellCoord1 = true;
          result.cellCoord1_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Combines into an existing non-default CellCoord1, otherwise stores value directly.
        /// </summary>
        public Builder MergeCellCoord1(global::Pelnerix.OMG.Games.Common.CellCoord value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasCellCoord1 &&
              result.cellCoord1_ != global::Pelnerix.OMG.Games.Common.CellCoord.DefaultInstance) {
            result.cellCoord1_ = global::Pelnerix.OMG.Games.Common.CellCoord.CreateBuilder(result.cellCoord1_).MergeFrom(value).BuildPartial();
          } else {
            result.cellCoord1_ = value;
          }
          result.hasCellCoord1 = true;
          return this;
        }
        public Builder ClearCellCoord1() {
          PrepareBuilder();
          result.hasCellCoord1 = false;
          result.cellCoord1_ = null;
          return this;
        }
        
        public bool HasCellCoord2 {
          get { return result.hasCellCoord2; }
        }
        public global::Pelnerix.OMG.Games.Common.CellCoord CellCoord2 {
          get { return result.CellCoord2; }
          set { SetCellCoord2(value); }
        }
        /// <summary>
        /// Replaces the second coordinate, field 18, outright and refuses null.
        /// </summary>
        public Builder SetCellCoord2(global::Pelnerix.OMG.Games.Common.CellCoord value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasCellCoord2 = true;
          result.cellCoord2_ = value;
          return this;
        }
        public Builder SetCellCoord2(global::Pelnerix.OMG.Games.Common.CellCoord.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasCellCoord2 = true;
          result.cellCoord2_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Follows MergeCellCoord1, applied to the second coordinate.
        /// </summary>
        public Builder MergeCellCoord2(global::Pelnerix.OMG.Games.Common.CellCoord value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasCellCoord2 &&
              result.cellCoord2_ != global::Pelnerix.OMG.Games.Common.CellCoord.DefaultInstance) {
            result.cellCoord2_ = global::Pelnerix.OMG.Games.Common.CellCoord.CreateBuilder(result.cellCoord2_).MergeFrom(value).BuildPartial();
          } else {
            result.cellCoord2_ = value;
          }
          result.hasCellCoord2 = true;
          return this;
        }
        public Builder ClearCellCoord2() {
          PrepareBuilder();
          result.hasCellCoord2 = false;
          result.cellCoord2_ = null;
          return this;
        }
        
        public bool HasMovementType1 {
          get { return result.hasMovementType1; }
        }
        public global::Pelnerix.OMG.Games.Common.MovementType MovementType1 {
          get { return result.MovementType1; }
          set { SetMovementType1(value); }
        }
        /// <summary>
        /// Storing WALK still marks the field present, so it is written explicitly.
        /// </summary>
        public Builder SetMovementType1(global::Pelnerix.OMG.Games.Common.MovementType value) {
          PrepareBuilder();
          result.hasMovementType1 = true;
          result.movementType1_ = value;
          return this;
        }
        public Builder ClearMovementType1() {
          PrepareBuilder();
          result.hasMovementType1 = false;
          result.movementType1_ = global::Pelnerix.OMG.Games.Common.MovementType.WALK;
          return this;
        }
        
        public bool HasSint1 {
          get { return result.hasSint1; }
        }
        public int Sint1 {
          get { return result.Sint1; }
          set { SetSint1(value); }
        }
        /// <summary>
        /// Any int is accepted. Only its wire encoding differs from the Int* fields.
        /// </summary>
        public Builder SetSint1(int value) {
          PrepareBuilder();
          result.hasSint1 = true;
          result.sint1_ = value;
          return this;
        }
        public Builder ClearSint1() {
          PrepareBuilder();
          result.hasSint1 = false;
          result.sint1_ = 0;
          return this;
        }
        
        public bool HasString1 {
          get { return result.hasString1; }
        }
        public string String1 {
          get { return result.String1; }
          set { SetString1(value); }
        }
        /// <summary>
        /// Null is refused before any copy is made, which keeps String1 non-null.
        /// </summary>
        public Builder SetString1(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasString1 = true;
          result.string1_ = value;
          return this;
        }
        public Builder ClearString1() {
          PrepareBuilder();
          result.hasString1 = false;
          // Clearing restores the initial value as well as resetting the flag, so the getter
          // matches a field that was never set.
          result.string1_ = "";
          return this;
        }
        
        public bool HasTriggerableCapacityType1 {
          get { return result.hasTriggerableCapacityType1; }
        }
        public global::Pelnerix.OMG.Games.Common.TriggerableCapacityType TriggerableCapacityType1 {
          get { return result.TriggerableCapacityType1; }
          set { SetTriggerableCapacityType1(value); }
        }
        /// <summary>
        /// Sets both presence and value. Storing ON_SOMETHING, the default, still counts as
        /// present.
        /// </summary>
        public Builder SetTriggerableCapacityType1(global::Pelnerix.OMG.Games.Common.TriggerableCapacityType value) {
          PrepareBuilder();
          result.hasTriggerableCapacityType1 = true;
          result.triggerableCapacityType1_ = value;
          return this;
        }
        public Builder ClearTriggerableCapacityType1() {
          PrepareBuilder();
          result.hasTriggerableCapacityType1 = false;
          // After clearing, the getter reads ON_SOMETHING again and the field is left out of
          // output, equality and the hash.
          result.triggerableCapacityType1_ = global::Pelnerix.OMG.Games.Common.TriggerableCapacityType.ON_SOMETHING;
          return this;
        }
        #endregion
        
      }
    }
    
  }
}
