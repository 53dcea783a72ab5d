using System;
using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// Capture any change or set of cost on a card in hand
    /// </summary>
    public class PlayerCardCostModifiedEvent : GameEvent
    {
        /******************************/
        /*          Fields            */
        /******************************/
        /// <summary>
        /// The concerned player
        /// </summary>
        private int m_concernedPlayer;
        /// <summary>
        /// The value to change for the filter
        /// </summary>
        private int m_id;
        /// <summary>
        /// The value to change
        /// </summary>
        private int m_value;
        /// <summary>
        /// true if this value overrides previous modifications
        /// </summary>
        private bool m_setInsteadOfUpdate;
        /// <summary>
        /// Set the value to prevent any changes from now
        /// </summary>
        private bool m_immutableSet;
        /// <summary>
        /// The level filter to check against cards in hand
        /// </summary>
        private string m_filter;
        /// <summary>
        /// The card instance which created the event
        /// </summary>
        private readonly int? m_relatedCardInstance;
        /// <summary>
        /// Readonly and null when the message omits it.
        /// </summary>
        private readonly int? m_relatedTradingCard;
        /// <summary>
        /// Only the proto constructor fills this; events built in code keep a null triggerer.
        /// </summary>
        private readonly int? m_triggerer;
        /// <summary>
        /// Null when built in code without a list.
        /// </summary>
        private IList<GameEvent> m_triggeredEvents;

        /******************************/
        /*         Properties         */
        /******************************/
        public int ConcernedPlayer
        {
            // Read from Int1 when decoded.
            get { return this.m_concernedPlayer; }
            set { this.m_concernedPlayer = value; }
        }
        /// <summary>
        /// Read from Int2 when decoded. It is required and, like the other ints, not range-checked.
        /// </summary>
        public int Id
        {
            get { return this.m_id; }
            set { this.m_id = value; }
        }
        /// <summary>
        /// Read from the signed Sint1 slot, so negative amounts such as -1 are valid here.
        /// </summary>
        public int Value
        {
            get { return this.m_value; }
            set { this.m_value = value; }
        }
        /// <summary>
        /// Per the field comment, true makes Value replace earlier modifications instead of adding
        /// to them. This class only carries the flag.
        /// </summary>
        public bool SetInsteadOfUpdate
        {
            get { return this.m_setInsteadOfUpdate; }
            set { this.m_setInsteadOfUpdate = value; }
        }
        /// <summary>
        /// Per the field comment, marks the value as fixed against later changes. Nothing in this
        /// class enforces that.
        /// </summary>
        public bool ImmutableSet
        {
            get { return this.m_immutableSet; }
            set { this.m_immutableSet = value; }
        }
        /// <summary>
        /// The filter which is to be applied (spell level 1) against cards of the player in hand to know if the value
        /// must be modified (so this is not a list)
        /// </summary>
        public string Filter
        {
            get { return this.m_filter; }
            set { this.m_filter = value; }
        }

        /******************************/
        /*           Methods          */
        /******************************/
        /// <summary>
        /// Initialize a new instance of the class from its proto object
        /// </summary>
        /// <param name="proto">The serialized data of this new instance</param>
        public PlayerCardCostModifiedEvent(GameEventData proto)
        {
            // Six fields are required, in this order: Int1, Int2, Sint1, Bool1, Bool2, String1.
            // The first one missing throws ArgumentException.
            if (!proto.HasInt1)
            {
                throw new System.ArgumentException("concernedPlayer should be set");
            }
            this.m_concernedPlayer = proto.Int1;
            if (!proto.HasInt2)
            {
                throw new System.ArgumentException("id should be set");
            }
            this.m_id = proto.Int2;
            // Value must sit in Sint1, not an Int slot; the reader looks nowhere else.
            if (!proto.HasSint1)
            {
                throw new System.ArgumentException("value should be set");
            }
            this.m_value = proto.Sint1;
            // Both flags are presence-tracked. A false must be written explicitly, or the message
            // is rejected.
            if (!proto.HasBool1)
            {
                throw new System.ArgumentException("setInsteadOfUpdate should be set");
            }
            this.m_setInsteadOfUpdate = proto.Bool1;
            if (!proto.HasBool2)
            {
                throw new System.ArgumentException("immutableSet should be set");
            }
            this.m_immutableSet = proto.Bool2;
            // Filter is one string, not a list, matched against the player's cards in hand.
            if (!proto.HasString1)
            {
                throw new System.ArgumentException("filter should be set");
            }
            this.m_filter = proto.String1;
            if (proto.HasRelatedTradingCardId)
            {
                this.m_relatedTradingCard = proto.RelatedTradingCardId;
            }
            else
            {
                this.m_relatedTradingCard = null;
            }
            if (proto.HasRelatedCardInstance)
            {
                this.m_relatedCardInstance = proto.RelatedCardInstance;
            }
            else
            {
                this.m_relatedCardInstance = null;
            }
            if (proto.HasTriggerer)
            {
                this.m_triggerer = proto.Triggerer;
            }
            else
            {
                this.m_triggerer = null;
            }
            // Nested events are rebuilt through the factory into a list owned by this event.
            this.m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// Initialize a new instance of the class
        /// <param name="concernedPlayer">The concerned player</param> 
        /// <param name="id">The value to change for the filter</param>
        /// <param name="value">The value to change</param>
        /// <param name="setInsteadOfUpdate">true if this value overrides previous modifications</param>
        /// <param name="immutableSet">Set the value to prevent any changes from now</param>
        /// <param name="filter">The level filter to check against cards in hand</param>
        /// The filter which is to be applied (spell level 1) against cards of the player in hand to know if the value
        /// must be modified (so this is not a list)
        /// <param name="triggeredEvents">The optional list of triggered events</param>
        /// <param name="relatedCardInstance">The ccard instance which created the event</param>
        /// <param name="relatedTradingCard">The trading card which created the event</param>
        /// </summary>
        public PlayerCardCostModifiedEvent(
            int concernedPlayer,
            int id,
            int value,
            bool setInsteadOfUpdate,
            bool immutableSet,
            string filter,
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            // The code constructor does not check its arguments: a null filter is stored as is,
            // and triggeredEvents is kept by reference.
            this.m_concernedPlayer = concernedPlayer;
            this.m_id = id;
            this.m_value = value;
            this.m_setInsteadOfUpdate = setInsteadOfUpdate;
            this.m_immutableSet = immutableSet;
            this.m_filter = filter;
            this.m_triggeredEvents = triggeredEvents;
            this.m_relatedCardInstance = relatedCardInstance;
            this.m_relatedTradingCard = relatedTradingCard;
        }

        /// <summary>
        /// The card instance which created the event
        /// </summary>
        public int? RelatedCardInstance
        {
            get
            {
                return this.m_relatedCardInstance;
            }
        }

        /// <summary>
        /// The trading card which created the event
        /// </summary>
        public int? RelatedTradingCard
        {
            get
            {
                return this.m_relatedTradingCard;
            }
        }

        /// <summary>
        /// The fight object which triggered the event
        /// </summary>
        public int? Triggerer
        {
            get
            {
                return this.m_triggerer;
            }
        }

        /// <summary>
        /// The event triggered by this event
        /// </summary>
        public IList<GameEvent> TriggeredEvents { get { return this.m_triggeredEvents; } set { this.m_triggeredEvents = value; } }

        /// <summary>
        /// Constant for every instance of this class.
        /// </summary>
        public GameEventData.Types.EventType EventType
        {
            get
            {
                return GameEventData.Types.EventType.PLAYER_CARD_COST_MODIFIED;
            }
        }
    }
}
