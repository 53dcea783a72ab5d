/*
 * Builds and fills a ReconnectionEvent message, which carries a game snapshot: a starting-info
 * submessage, lists of event data, card lists and integer lists, a placement submessage, and
 * scalar turn, phase and clock values. Data enters by three routes: copying from another
 * ReconnectionEvent, decoding a protocol buffers stream, or the per-field setters, adders and
 * clears. All three routes write into the one shared result message, and each path that changes it
 * calls PrepareBuilder before writing. Repeated fields grow by appending, nested messages are
 * merged field by field, and scalars are overwritten only when a value is present.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  #region Messages

  public static partial class GamesPublicProtocol {
    #region Messages
    public sealed partial class ReconnectionEvent : pb::GeneratedMessageLite<ReconnectionEvent, ReconnectionEvent.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<ReconnectionEvent, Builder> {
        /// <summary>
        /// The message under construction. Count, Get and Has members read it as it is, while
        /// anything that changes it goes through PrepareBuilder first.
        /// </summary>
        private ReconnectionEvent result;

        /// <summary>
        /// Merges another message into this one using protobuf merge rules. Lists are appended, so
        /// an ownHand of [A] merged with [B, C] gives [A, B, C]. The two submessages are merged
        /// recursively. PlayerTurnIndex, State and XelorClockPeriod are copied only when the other
        /// message marks them as set, so an unset value never wipes one already here.
        /// </summary>
        public override Builder MergeFrom(ReconnectionEvent other) {
          // Reference comparison with the shared empty instance: merging it would change nothing,
          // so the builder returns before PrepareBuilder runs.
          if (other == global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.DefaultInstance) return this;
          PrepareBuilder();
          // Uses MergeInitialInfo rather than the setter, so an existing InitialInfo keeps any
          // fields that other leaves unset.
          if (other.HasInitialInfo) {
            MergeInitialInfo(other.InitialInfo);
          }
          // Empty lists are skipped; a non-empty list is appended after the elements already held
          // rather than swapped in.
          if (other.currentSummonAndAoe_.Count != 0) {
            result.currentSummonAndAoe_.Add(other.currentSummonAndAoe_);
          }
          if (other.currentEffect_.Count != 0) {
            result.currentEffect_.Add(other.currentEffect_);
          }
          if (other.piles_.Count != 0) {
            result.piles_.Add(other.piles_);
          }
          if (other.ownGraveyard_.Count != 0) {
            result.ownGraveyard_.Add(other.ownGraveyard_);
          }
          if (other.opponentGraveyard_.Count != 0) {
            result.opponentGraveyard_.Add(other.opponentGraveyard_);
          }
          if (other.ownHand_.Count != 0) {
            result.ownHand_.Add(other.ownHand_);
          }
          if (other.opponentHand_.Count != 0) {
            result.opponentHand_.Add(other.opponentHand_);
          }
          // Follows the same merge-not-replace rule as InitialInfo.
          if (other.HasDofusPlacementEvent) {
            MergeDofusPlacementEvent(other.DofusPlacementEvent);
          }
          if (other.currentFighters_.Count != 0) {
            result.currentFighters_.Add(other.currentFighters_);
          }
          if (other.actionPoints_.Count != 0) {
            result.actionPoints_.Add(other.actionPoints_);
          }
          // Has flags guard the scalars: a set value of 0 is still copied, while an absent one
          // leaves the current value alone.
          if (other.HasPlayerTurnIndex) {
            PlayerTurnIndex = other.PlayerTurnIndex;
          }
          if (other.HasState) {
            State = other.State;
          }
          if (other.HasXelorClockPeriod) {
            XelorClockPeriod = other.XelorClockPeriod;
          }
          return this;
        }

        /// <summary>
        /// Decodes without extensions by passing the empty registry to the full overload.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tag/value pairs until the stream ends or an end-group tag closes the enclosing
        /// group, and routes each tag to its field. A tag is (field number &lt;&lt; 3) | wire type,
        /// so case 10 is field 1 as a length-delimited message and 96 is field 12 as a varint. The
        /// paired cases 32/34 and 64/66 accept fields 4 and 8 both as plain varints and in packed
        /// form. Fields already in the builder are appended to or merged with, never cleared first.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          // ReadTag yields a numeric tag for binary input; the name is read as well, so name-keyed
          // input can be resolved below.
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name means the reader supplied a field name instead of a number.
            // The name is mapped to the matching wire tag, so the switch handles both kinds of
            // input the same way.
            if(tag == 0 && field_name != null) {
              // Array.BinarySearch with ordinal comparison only works if
              // _reconnectionEventFieldNames is sorted ordinally and _reconnectionEventFieldTags
              // holds each name's tag at the same index.
              int field_ordinal = global::System.Array.BinarySearch(_reconnectionEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _reconnectionEventFieldTags[field_ordinal];
              else {
                // Names that are not found go to the unknown-field handler and are skipped, and
                // the loop moves on to the next tag.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // A tag of 0 that no name lookup replaced matches no field, because the wire format
              // has no field number 0, so the stream is rejected.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // When this message is nested as a group, an end-group tag ends it and hands
                // control back to the caller with what has been read so far.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other tag belongs to a field this message does not define and goes to the
                // unknown-field handler.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // Field 1: the nested GameStartedEvent is decoded into a fresh builder.
                global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Builder subBuilder = global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.CreateBuilder();
                // If InitialInfo is already present, the builder is seeded with it. A second
                // occurrence of field 1 in the stream then merges into the first instead of
                // replacing it, as the wire format requires.
                if (result.hasInitialInfo) {
                  subBuilder.MergeFrom(InitialInfo);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // BuildPartial skips the required-field check; assigning through the property
                // calls SetInitialInfo, which also sets the has flag.
                InitialInfo = subBuilder.BuildPartial();
                break;
              }
              case 18: {
                // Each length-delimited occurrence appends one element, and DefaultInstance serves
                // as the prototype for each parsed element.
                input.ReadMessageArray(tag, field_name, result.currentSummonAndAoe_, Events.GameEventData.DefaultInstance, extensionRegistry);
                break;
              }
              case 26: {
                input.ReadMessageArray(tag, field_name, result.currentEffect_, Events.GameEventData.DefaultInstance, extensionRegistry);
                break;
              }
              case 32:
              case 34: {
                // Field 4 arrives as tag 32 for a single varint or tag 34 for a packed block.
                // ReadInt32Array appends in either case, so a stream may mix both forms.
                input.ReadInt32Array(tag, field_name, result.piles_);
                break;
              }
              case 42: {
                // Fields 5 through 7 are lists of Card messages read the same way, with each
                // occurrence appended to its own list.
                input.ReadMessageArray(tag, field_name, result.ownGraveyard_, global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card.DefaultInstance, extensionRegistry);
                break;
              }
              case 50: {
                input.ReadMessageArray(tag, field_name, result.opponentGraveyard_, global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card.DefaultInstance, extensionRegistry);
                break;
              }
              case 58: {
                input.ReadMessageArray(tag, field_name, result.ownHand_, global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card.DefaultInstance, extensionRegistry);
                break;
              }
              case 64:
              case 66: {
                // Field 8 holds plain integers and is read like field 4, using tags 64 and 66.
                input.ReadInt32Array(tag, field_name, result.opponentHand_);
                break;
              }
              case 74: {
                global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Builder subBuilder = global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.CreateBuilder();
                // Uses the same seeding as field 1, so repeated occurrences of field 9 merge into
                // one DofusPlacementEvent.
                if (result.hasDofusPlacementEvent) {
                  subBuilder.MergeFrom(DofusPlacementEvent);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                DofusPlacementEvent = subBuilder.BuildPartial();
                break;
              }
              case 82: {
                // Field 10 has the same element type as fields 2 and 3 but collects into its own
                // list; field 11 below uses PlayerActionPoints elements.
                input.ReadMessageArray(tag, field_name, result.currentFighters_, Events.GameEventData.DefaultInstance, extensionRegistry);
                break;
              }
              case 90: {
                input.ReadMessageArray(tag, field_name, result.actionPoints_, global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints.DefaultInstance, extensionRegistry);
                break;
              }
              case 96: {
                // ReadInt32 fills the field by reference and its return value becomes the has
                // flag, so a later occurrence of field 12 overwrites an earlier one.
                result.hasPlayerTurnIndex = input.ReadInt32(ref result.playerTurnIndex_);
                break;
              }
              case 104: {
                object unknown;
                pb::IEnumLite enumValue = null;
                // The lite map converts the wire number into a PhaseState value.
                pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PhaseState> enum_lite_map_value = new pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PhaseState>();
                // Only a number the map recognizes sets State and its has flag.
                if (input.ReadEnum(ref enumValue, out unknown, enum_lite_map_value)) {
                  result.state_ = (global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PhaseState) enumValue.Number;
                  result.hasState = true;
                } else if (unknown is int) {
                }
                break;
              }
              case 112: {
                // Field 14 follows the same last-one-wins rule as field 12.
                result.hasXelorClockPeriod = input.ReadInt32(ref result.xelorClockPeriod_);
                break;
              }
            }
          }
          // The end of the stream has been reached, and everything read so far stays in result.
          return this;
        }
        
        
        #region Parsed Fields
        /// <summary>
        /// Reads result directly, without PrepareBuilder, because nothing is changed.
        /// </summary>
        public bool HasInitialInfo {
          get { return result.hasInitialInfo; }
        }
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent InitialInfo {
          get { return result.InitialInfo; }
          set { SetInitialInfo(value); }
        }
        /// <summary>
        /// Replaces InitialInfo outright, discarding any fields it held, and marks it present. A
        /// null value throws before the builder is touched.
        /// </summary>
        public Builder SetInitialInfo(global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasInitialInfo = true;
          result.initialInfo_ = value;
          return this;
        }
        /// <summary>
        /// Takes a builder instead of a message and stores the result of its Build call; a null
        /// builder is rejected first.
        /// </summary>
        public Builder SetInitialInfo(global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasInitialInfo = true;
          result.initialInfo_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Combines value with the InitialInfo already present. If one is set and is not the shared
        /// empty instance, a temporary builder merges them: fields set in value overwrite and lists
        /// append. Otherwise value is stored as it is. Either way the field ends up marked present.
        /// </summary>
        public Builder MergeInitialInfo(global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasInitialInfo &&
              result.initialInfo_ != global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.DefaultInstance) {
            result.initialInfo_ =
              global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.CreateBuilder(result.initialInfo_).MergeFrom(
                  value).BuildPartial();
          } else {
            result.initialInfo_ = value;
          }
          result.hasInitialInfo = true;
          return this;
        }
        /// <summary>
        /// Resets both the flag and the stored message, so HasInitialInfo becomes false.
        /// </summary>
        public Builder ClearInitialInfo() {
          PrepareBuilder();
          result.hasInitialInfo = false;
          result.initialInfo_ = null;
          return this;
        }
        
        /// <summary>
        /// The returned list is the message's own field, so a caller can edit it directly; that is
        /// why PrepareBuilder runs before it is handed out.
        /// </summary>
        public pbc::IPopsicleList<Events.GameEventData> CurrentSummonAndAoeList {
          get { return PrepareBuilder().currentSummonAndAoe_; }
        }
        /// <summary>
        /// Count and Get only read, so they use result without preparing it.
        /// </summary>
        public int CurrentSummonAndAoeCount {
          get { return result.CurrentSummonAndAoeCount; }
        }
        public Events.GameEventData GetCurrentSummonAndAoe(int index) {
          return result.GetCurrentSummonAndAoe(index);
        }
        /// <summary>
        /// Replaces the element at an index that already exists; it never grows the list, so use
        /// Add to append. A null value throws.
        /// </summary>
        public Builder SetCurrentSummonAndAoe(int index, Events.GameEventData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.currentSummonAndAoe_[index] = value;
          return this;
        }
        public Builder SetCurrentSummonAndAoe(int index, Events.GameEventData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.currentSummonAndAoe_[index] = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Appends to the end of the list; null is rejected.
        /// </summary>
        public Builder AddCurrentSummonAndAoe(Events.GameEventData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.currentSummonAndAoe_.Add(value);
          return this;
        }
        public Builder AddCurrentSummonAndAoe(Events.GameEventData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.currentSummonAndAoe_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends every item of values, in enumeration order, after the existing elements.
        /// </summary>
        public Builder AddRangeCurrentSummonAndAoe(scg::IEnumerable<Events.GameEventData> values) {
          PrepareBuilder();
          result.currentSummonAndAoe_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties only this list; every other field is left as it was.
        /// </summary>
        public Builder ClearCurrentSummonAndAoe() {
          PrepareBuilder();
          result.currentSummonAndAoe_.Clear();
          return this;
        }
        
        /// <summary>
        /// The CurrentEffect members follow the same pattern as CurrentSummonAndAoe but work on the
        /// field 3 list.
        /// </summary>
        public pbc::IPopsicleList<Events.GameEventData> CurrentEffectList {
          get { return PrepareBuilder().currentEffect_; }
        }
        public int CurrentEffectCount {
          get { return result.CurrentEffectCount; }
        }
        public Events.GameEventData GetCurrentEffect(int index) {
          return result.GetCurrentEffect(index);
        }
        public Builder SetCurrentEffect(int index, Events.GameEventData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.currentEffect_[index] = value;
          return this;
        }
        public Builder SetCurrentEffect(int index, Events.GameEventData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.currentEffect_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddCurrentEffect(Events.GameEventData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.currentEffect_.Add(value);
          return this;
        }
        public Builder AddCurrentEffect(Events.GameEventData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.currentEffect_.Add(builderForValue.Build());
          return this;
        }
        public Builder AddRangeCurrentEffect(scg::IEnumerable<Events.GameEventData> values) {
          PrepareBuilder();
          result.currentEffect_.Add(values);
          return this;
        }
        public Builder ClearCurrentEffect() {
          PrepareBuilder();
          result.currentEffect_.Clear();
          return this;
        }
        
        /// <summary>
        /// Piles holds plain integers, so its setters take int and need no null check.
        /// </summary>
        public pbc::IPopsicleList<int> PilesList {
          get { return PrepareBuilder().piles_; }
        }
        public int PilesCount {
          get { return result.PilesCount; }
        }
        public int GetPiles(int index) {
          return result.GetPiles(index);
        }
        public Builder SetPiles(int index, int value) {
          PrepareBuilder();
          result.piles_[index] = value;
          return this;
        }
        public Builder AddPiles(int value) {
          PrepareBuilder();
          result.piles_.Add(value);
          return this;
        }
        public Builder AddRangePiles(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.piles_.Add(values);
          return this;
        }
        public Builder ClearPiles() {
          PrepareBuilder();
          result.piles_.Clear();
          return this;
        }
        
        /// <summary>
        /// The graveyard and hand lists each have their own backing field, and writing to one never
        /// changes another.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card> OwnGraveyardList {
          get { return PrepareBuilder().ownGraveyard_; }
        }
        public int OwnGraveyardCount {
          get { return result.OwnGraveyardCount; }
        }
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card GetOwnGraveyard(int index) {
          return result.GetOwnGraveyard(index);
        }
        public Builder SetOwnGraveyard(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.ownGraveyard_[index] = value;
          return this;
        }
        public Builder SetOwnGraveyard(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.ownGraveyard_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddOwnGraveyard(global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.ownGraveyard_.Add(value);
          return this;
        }
        public Builder AddOwnGraveyard(global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.ownGraveyard_.Add(builderForValue.Build());
          return this;
        }
        public Builder AddRangeOwnGraveyard(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card> values) {
          PrepareBuilder();
          result.ownGraveyard_.Add(values);
          return this;
        }
        public Builder ClearOwnGraveyard() {
          PrepareBuilder();
          result.ownGraveyard_.Clear();
          return this;
        }
        
        /// <summary>
        /// Has the same access rules as OwnGraveyardList but is backed by the field 6 list.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card> OpponentGraveyardList {
          get { return PrepareBuilder().opponentGraveyard_; }
        }
        public int OpponentGraveyardCount {
          get { return result.OpponentGraveyardCount; }
        }
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card GetOpponentGraveyard(int index) {
          return result.GetOpponentGraveyard(index);
        }
        public Builder SetOpponentGraveyard(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.opponentGraveyard_[index] = value;
          return this;
        }
        public Builder SetOpponentGraveyard(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.opponentGraveyard_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddOpponentGraveyard(global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.opponentGraveyard_.Add(value);
          return this;
        }
        public Builder AddOpponentGraveyard(global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.opponentGraveyard_.Add(builderForValue.Build());
          return this;
        }
        public Builder AddRangeOpponentGraveyard(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card> values) {
          PrepareBuilder();
          result.opponentGraveyard_.Add(values);
          return this;
        }
        public Builder ClearOpponentGraveyard() {
          PrepareBuilder();
          result.opponentGraveyard_.Clear();
          return this;
        }
        
        /// <summary>
        /// The field 7 list of Card messages is exposed live, like the other list properties.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card> OwnHandList {
          get { return PrepareBuilder().ownHand_; }
        }
        public int OwnHandCount {
          get { return result.OwnHandCount; }
        }
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card GetOwnHand(int index) {
          return result.GetOwnHand(index);
        }
        public Builder SetOwnHand(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.ownHand_[index] = value;
          return this;
        }
        public Builder SetOwnHand(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.ownHand_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddOwnHand(global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.ownHand_.Add(value);
          return this;
        }
        public Builder AddOwnHand(global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.ownHand_.Add(builderForValue.Build());
          return this;
        }
        public Builder AddRangeOwnHand(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.Card> values) {
          PrepareBuilder();
          result.ownHand_.Add(values);
          return this;
        }
        public Builder ClearOwnHand() {
          PrepareBuilder();
          result.ownHand_.Clear();
          return this;
        }
        
        /// <summary>
        /// OpponentHand holds int values, unlike the Card elements of OwnHand, and is decoded from
        /// tag 64 or tag 66.
        /// </summary>
        public pbc::IPopsicleList<int> OpponentHandList {
          get { return PrepareBuilder().opponentHand_; }
        }
        public int OpponentHandCount {
          get { return result.OpponentHandCount; }
        }
        public int GetOpponentHand(int index) {
          return result.GetOpponentHand(index);
        }
        public Builder SetOpponentHand(int index, int value) {
          PrepareBuilder();
          result.opponentHand_[index] = value;
          return this;
        }
        public Builder AddOpponentHand(int value) {
          PrepareBuilder();
          result.opponentHand_.Add(value);
          return this;
        }
        public Builder AddRangeOpponentHand(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.opponentHand_.Add(values);
          return this;
        }
        public Builder ClearOpponentHand() {
          PrepareBuilder();
          result.opponentHand_.Clear();
          return this;
        }
        
        /// <summary>
        /// Reports the has flag, not whether the stored message holds any content.
        /// </summary>
        public bool HasDofusPlacementEvent {
          get { return result.hasDofusPlacementEvent; }
        }
        public global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent DofusPlacementEvent {
          get { return result.DofusPlacementEvent; }
          set { SetDofusPlacementEvent(value); }
        }
        /// <summary>
        /// Replaces the placement message rather than merging with it, unlike
        /// MergeDofusPlacementEvent.
        /// </summary>
        public Builder SetDofusPlacementEvent(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasDofusPlacementEvent = true;
          result.dofusPlacementEvent_ = value;
          return this;
        }
        public Builder SetDofusPlacementEvent(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasDofusPlacementEvent = true;
          result.dofusPlacementEvent_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Works like MergeInitialInfo: an existing placement message that is not the empty
        /// instance absorbs value field by field; otherwise value is stored directly.
        /// </summary>
        public Builder MergeDofusPlacementEvent(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasDofusPlacementEvent &&
              result.dofusPlacementEvent_ != global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.DefaultInstance) {
            result.dofusPlacementEvent_ =
              global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.CreateBuilder(result.dofusPlacementEvent_).MergeFrom(
                  value).BuildPartial();
          } else {
            result.dofusPlacementEvent_ = value;
          }
          result.hasDofusPlacementEvent = true;
          return this;
        }
        /// <summary>
        /// Clears the flag and the reference together, so HasDofusPlacementEvent becomes false.
        /// </summary>
        public Builder ClearDofusPlacementEvent() {
          PrepareBuilder();
          result.hasDofusPlacementEvent = false;
          result.dofusPlacementEvent_ = null;
          return this;
        }
        
        /// <summary>
        /// The live field 10 list, which a caller may edit directly.
        /// </summary>
        public pbc::IPopsicleList<Events.GameEventData> CurrentFightersList {
          get { return PrepareBuilder().currentFighters_; }
        }
        public int CurrentFightersCount {
          get { return result.CurrentFightersCount; }
        }
        public Events.GameEventData GetCurrentFighters(int index) {
          return result.GetCurrentFighters(index);
        }
        /// <summary>
        /// Replaces the fighter entry at an index that already exists; null is rejected.
        /// </summary>
        public Builder SetCurrentFighters(int index, Events.GameEventData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.currentFighters_[index] = value;
          return this;
        }
        #endregion
        
      }
      
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
