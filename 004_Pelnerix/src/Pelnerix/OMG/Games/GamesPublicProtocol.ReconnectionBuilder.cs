/*
 * Builds a ReconnectionEvent message: two repeated fields (current fighters and per-player action
 * points) plus optional player turn index, phase state and clock period values. The builder uses
 * copy-on-write. It holds either a frozen message (the shared default or a message it was cloned
 * from) or its own private working copy, and resultIsReadOnly records which. Every mutator goes
 * through PrepareBuilder, which swaps in a fresh copy before the first write. BuildPartial freezes
 * the working copy and hands it out, so the next write copies again and never changes a message
 * already returned.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Games {

  public static partial class GamesPublicProtocol {
    #region Messages
    public sealed partial class ReconnectionEvent : pb::GeneratedMessageLite<ReconnectionEvent, ReconnectionEvent.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<ReconnectionEvent, Builder> {
        
        /// <summary>
        /// Build() runs at this call, so the stored entry is a snapshot of builderForValue as it
        /// stands now. Later edits to that builder do not reach this entry.
        /// </summary>
        public Builder SetCurrentFighters(int index, global::Pelnerix.OMG.Games.Events.GameEventData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.currentFighters_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddCurrentFighters(global::Pelnerix.OMG.Games.Events.GameEventData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.currentFighters_.Add(value);
          return this;
        }
        public Builder AddCurrentFighters(global::Pelnerix.OMG.Games.Events.GameEventData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.currentFighters_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends the elements of values in enumeration order using the list's range Add. Unlike
        /// the single-item overloads, this method does not check values for null first.
        /// </summary>
        public Builder AddRangeCurrentFighters(scg::IEnumerable<global::Pelnerix.OMG.Games.Events.GameEventData> values) {
          PrepareBuilder();
          result.currentFighters_.Add(values);
          return this;
        }
        /// <summary>
        /// PrepareBuilder runs first, so clearing empties only this builder's own copy and never a
        /// frozen message shared with others.
        /// </summary>
        public Builder ClearCurrentFighters() {
          PrepareBuilder();
          result.currentFighters_.Clear();
          return this;
        }
        
        /// <summary>
        /// Reading this property calls PrepareBuilder, so even a read forces the private copy. The
        /// list returned is the live backing list, so edits made through it land directly in the
        /// message being built.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints> ActionPointsList {
          get { return PrepareBuilder().actionPoints_; }
        }
        /// <summary>
        /// The count and the indexed getter read result without PrepareBuilder, so they never
        /// trigger a copy.
        /// </summary>
        public int ActionPointsCount {
          get { return result.ActionPointsCount; }
        }
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints GetActionPoints(int index) {
          return result.GetActionPoints(index);
        }
        public Builder SetActionPoints(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.actionPoints_[index] = value;
          return this;
        }
        public Builder SetActionPoints(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.actionPoints_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddActionPoints(global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.actionPoints_.Add(value);
          return this;
        }
        public Builder AddActionPoints(global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.actionPoints_.Add(builderForValue.Build());
          return this;
        }
        public Builder AddRangeActionPoints(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints> values) {
          PrepareBuilder();
          result.actionPoints_.Add(values);
          return this;
        }
        public Builder ClearActionPoints() {
          PrepareBuilder();
          result.actionPoints_.Clear();
          return this;
        }
        
        /// <summary>
        /// The flag tells an explicitly set 0 apart from an unset field. Set and Clear are the only
        /// methods here that change it.
        /// </summary>
        public bool HasPlayerTurnIndex {
          get { return result.hasPlayerTurnIndex; }
        }
        public int PlayerTurnIndex {
          get { return result.PlayerTurnIndex; }
          set { SetPlayerTurnIndex(value); }
        }
        public Builder SetPlayerTurnIndex(int value) {
          PrepareBuilder();
          result.hasPlayerTurnIndex = true;
          result.playerTurnIndex_ = value;
          return this;
        }
        /// <summary>
        /// Resets both the flag and the stored value, so a cleared field cannot expose a leftover
        /// number.
        /// </summary>
        public Builder ClearPlayerTurnIndex() {
          PrepareBuilder();
          result.hasPlayerTurnIndex = false;
          result.playerTurnIndex_ = 0;
          return this;
        }
        
        public bool HasState {
          get { return result.hasState; }
        }
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PhaseState State {
          get { return result.State; }
          set { SetState(value); }
        }
        public Builder SetState(global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PhaseState value) {
          PrepareBuilder();
          result.hasState = true;
          result.state_ = value;
          return this;
        }
        /// <summary>
        /// A cleared state goes back to StartingState, matching what an unset enum field holds.
        /// </summary>
        public Builder ClearState() {
          PrepareBuilder();
          result.hasState = false;
          result.state_ = global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PhaseState.StartingState;
          return this;
        }

        public bool HasXelorClockPeriod {
          get { return result.hasXelorClockPeriod; }
        }
        public int XelorClockPeriod {
          get { return result.XelorClockPeriod; }
          set { SetXelorClockPeriod(value); }
        }
        /// <summary>
        /// Works like SetPlayerTurnIndex: it marks the field present and stores the value in the
        /// working copy.
        /// </summary>
        public Builder SetXelorClockPeriod(int value) {
          PrepareBuilder();
          result.hasXelorClockPeriod = true;
          result.xelorClockPeriod_ = value;
          return this;
        }
        public Builder ClearXelorClockPeriod() {
          PrepareBuilder();
          result.hasXelorClockPeriod = false;
          result.xelorClockPeriod_ = 0;
          return this;
        }
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts out pointing at the shared DefaultInstance, marked read-only, so an unused
        /// builder allocates nothing.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Wraps cloneFrom without copying it. The read-only flag guarantees the first write copies
        /// it, leaving cloneFrom untouched.
        /// </summary>
        internal Builder(ReconnectionEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        private bool resultIsReadOnly;
        /// <summary>
        /// Trace: new Builder() followed by SetState(x) finds the flag true. It saves
        /// DefaultInstance, allocates a fresh ReconnectionEvent, clears the flag, merges the old
        /// fields in, and only then writes state_. The flag is cleared before MergeFrom, so the
        /// mutators that MergeFrom may call reach this method again and see nothing left to copy.
        /// </summary>
        private ReconnectionEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            ReconnectionEvent original = result;
            result = new ReconnectionEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        protected override ReconnectionEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        /// <summary>
        /// Drops the working copy instead of emptying it, because an instance handed out earlier by
        /// BuildPartial may still be in use elsewhere.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A frozen result can be shared by the clone. A writable one belongs to this builder, so
        /// its fields are merged into a new builder instead.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        public override ReconnectionEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.DefaultInstance; }
        }
        /// <summary>
        /// When already frozen, returns the same instance again. Otherwise it marks the builder
        /// read-only and freezes result via MakeReadOnly. Either way, a later setter copies before
        /// writing.
        /// </summary>
        public override ReconnectionEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        /// <summary>
        /// ReconnectionEvent messages go to the type-specific merge. Any other message type falls
        /// back to the base implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ReconnectionEvent) {
            return MergeFrom((ReconnectionEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
      }
    }
    #endregion
  }
}
