using System;
using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// Preparation before starting a turn.
    /// </summary>
    public class TurnStartedReadyEvent : GameEvent, WithConcernedFighter
    {
        /******************************/
        /*          Fields            */
        /******************************/
        /// <summary>
        /// The concerned fighter
        /// </summary>
        private int m_concernedFighter;
        /// <summary>
        /// The card instance which created the event
        /// </summary>
        private readonly int? m_relatedCardInstance;
        /// <summary>
        /// Readonly and null when the message omits it.
        /// </summary>
        private readonly int? m_relatedTradingCard;
        /// <summary>
        /// Only the proto constructor assigns this; events built in code keep it null.
        /// </summary>
        private readonly int? m_triggerer;
        /// <summary>
        /// Null when built in code without a list. Callers must check before iterating.
        /// </summary>
        private IList<GameEvent> m_triggeredEvents;

        /******************************/
        /*         Properties         */
        /******************************/
        public int ConcernedFighter
        {
            // Implements WithConcernedFighter, not WithConcernedFightObject, though it reads the
            // same Int1 slot as those events.
            get { return this.m_concernedFighter; }
            set { this.m_concernedFighter = value; }
        }

        /******************************/
        /*           Methods          */
        /******************************/
        /// <summary>
        /// Initialize a new instance of the class from its proto object
        /// </summary>
        /// <param name="proto">The serialized data of this new instance</param>
        public TurnStartedReadyEvent(GameEventData proto)
        {
            // Int1 is the only required field. Without it ArgumentException is thrown and no event
            // is built.
            if (!proto.HasInt1)
            {
                throw new System.ArgumentException("concernedFighter should be set");
            }
            this.m_concernedFighter = proto.Int1;
            // Optional source fields: absent maps to null, so an id of 0 stays distinct from
            // unset.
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
            // Child events are rebuilt through the factory into a new list owned by this event.
            this.m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// Initialize a new instance of the class
        /// <param name="concernedFighter">The concerned fighter</param>
        /// <param name="triggeredEvents">The optional list of triggered events</param>
        /// <param name="relatedCardInstance">The ccard instance which created the event</param>
        /// <param name="relatedTradingCard">The trading card which created the event</param>
        /// </summary>
        public TurnStartedReadyEvent(
            int concernedFighter,
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            // Stored without checks; the list is kept by reference, not copied.
            this.m_concernedFighter = concernedFighter;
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
                return GameEventData.Types.EventType.TURN_STARTED_READY;
            }
        }
    }
}
