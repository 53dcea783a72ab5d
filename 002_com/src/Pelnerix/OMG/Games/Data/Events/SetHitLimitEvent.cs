using System;
using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using Pelnerix.OMG.Core;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// The event referring to the modification of the hit limit of a mate
    /// </summary>
    public class SetHitLimitEvent : GameEvent, WithConcernedFightObject
    {
        /******************************/
        /*          Fields            */
        /******************************/
        /// <summary>
        /// The concerned fight object
        /// </summary>
        private int m_concernedFightObject;
        /// <summary>
        /// The new hit limit of the fight object
        /// </summary>
        private ValueModif m_limit;
        /// <summary>
        /// The card instance which created the event
        /// </summary>
        private readonly int? m_relatedCardInstance;
        /// <summary>
        /// Readonly and null when absent from the message.
        /// </summary>
        private readonly int? m_relatedTradingCard;
        /// <summary>
        /// Never assigned by the code constructor, so only decoded events can carry a triggerer.
        /// </summary>
        private readonly int? m_triggerer;
        /// <summary>
        /// Null unless a list is passed or the event is decoded.
        /// </summary>
        private IList<GameEvent> m_triggeredEvents;

        /******************************/
        /*         Properties         */
        /******************************/
        /// <summary>
        /// The concerned fight object
        /// </summary>
        public int ConcernedFightObject
        {
            get { return this.m_concernedFightObject; }
            set { this.m_concernedFightObject = value; }
        }
        /// <summary>
        /// The new hit of the fight object
        /// </summary>
        public ValueModif Limit
        {
            get { return this.m_limit; }
            // The limit is a ValueModif, not a plain number. It is stored as given, with no range
            // check.
            set { this.m_limit = value; }
        }

        /******************************/
        /*           Methods          */
        /******************************/
        /// <summary>
        /// Initialize a new instance of the class from its proto object
        /// </summary>
        /// <param name="proto">The serialized data of this new instance</param>
        public SetHitLimitEvent(GameEventData proto)
        {
            // Uses the same slots as ResistanceEvent (Int1, ValueModification1). The message
            // layout alone cannot tell the two apart; only the event type does.
            if (!proto.HasInt1)
            {
                throw new System.ArgumentException("concernedFightObject should be set");
            }
            this.m_concernedFightObject = proto.Int1;
            // Missing limit throws ArgumentException before any optional field is read.
            if (!proto.HasValueModification1)
            {
                throw new System.ArgumentException("limit should be set");
            }
            // Converted by ValueModif.From from the first value modification slot.
            this.m_limit = ValueModif.From(proto.ValueModification1);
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
            // Child events are decoded recursively and copied into a new list owned by this event.
            this.m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// Initialize a new instance of the class
        /// <param name="concernedFightObject">The concerned fight object</param> 
        /// <param name="limit">The new hit of the fight object</param>
        /// <param name="triggeredEvents">The optional list of triggered events</param>
        /// <param name="relatedCardInstance">The ccard instance which created the event</param>
        /// <param name="relatedTradingCard">The trading card which created the event</param>
        /// </summary>
        public SetHitLimitEvent(
            int concernedFightObject,
            ValueModif limit,
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            // No validation here: a null limit is stored as is, and triggeredEvents is kept by
            // reference.
            this.m_concernedFightObject = concernedFightObject;
            this.m_limit = limit;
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
        /// The concrete type of this event
        /// </summary>
        public GameEventData.Types.EventType EventType
        {
            get
            {
                // Constant for every instance of this class.
                return GameEventData.Types.EventType.SET_HIT_LIMIT;
            }
        }
    }
}
