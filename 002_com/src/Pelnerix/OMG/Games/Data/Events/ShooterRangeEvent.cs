using System;
using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using Pelnerix.OMG.Core;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// The event referring to the modification of the RangeMin and RangeMax of a mate
    /// </summary>
    public class ShooterRangeEvent : GameEvent, WithConcernedFightObject
    {
        /******************************/
        /*          Fields            */
        /******************************/
        /// <summary>
        /// The concerned fight object
        /// </summary>
        private int m_concernedFightObject;
        /// <summary>
        /// The new RangeMin of the fight object
        /// </summary>
        private ValueModif m_rangeMin;
        /// <summary>
        /// The new RangeMax of the fight object
        /// </summary>
        private ValueModif m_rangeMax;
        /// <summary>
        /// The new HasRange of the fight object
        /// </summary>
        private bool m_hasRange;
        /// <summary>
        /// The card instance which created the event
        /// </summary>
        private readonly int? m_relatedCardInstance;
        /// <summary>
        /// Readonly. It is null when the message omits it or the caller passes nothing.
        /// </summary>
        private readonly int? m_relatedTradingCard;
        /// <summary>
        /// Filled only from a message; the code constructor leaves it null for good.
        /// </summary>
        private readonly int? m_triggerer;
        /// <summary>
        /// Can be null for events built in code without a list.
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
        /// The new RangeMin of the fight object
        /// </summary>
        public ValueModif RangeMin
        {
            get { return this.m_rangeMin; }
            set { this.m_rangeMin = value; }
        }
        /// <summary>
        /// The new RangeMax of the fight object
        /// </summary>
        public ValueModif RangeMax
        {
            get { return this.m_rangeMax; }
            set { this.m_rangeMax = value; }
        }
        /// <summary>
        /// The new HasRange of the fight object
        /// </summary>
        public bool HasRange
        {
            get { return this.m_hasRange; }
            // Settable independently of the two range values, which are not checked against it
            // here.
            set { this.m_hasRange = value; }
        }

        /******************************/
        /*           Methods          */
        /******************************/
        /// <summary>
        /// Initialize a new instance of the class from its proto object
        /// </summary>
        /// <param name="proto">The serialized data of this new instance</param>
        public ShooterRangeEvent(GameEventData proto)
        {
            // Four fields are required, in the order Int1, ValueModification1, ValueModification2,
            // Bool1. The first one missing throws ArgumentException and stops construction.
            if (!proto.HasInt1)
            {
                throw new System.ArgumentException("concernedFightObject should be set");
            }
            this.m_concernedFightObject = proto.Int1;
            if (!proto.HasValueModification1)
            {
                throw new System.ArgumentException("rangeMin should be set");
            }
            // RangeMin is always slot 1 and RangeMax slot 2. Swapping them in the message would
            // silently invert the range.
            this.m_rangeMin = ValueModif.From(proto.ValueModification1);
            if (!proto.HasValueModification2)
            {
                throw new System.ArgumentException("rangeMax should be set");
            }
            this.m_rangeMax = ValueModif.From(proto.ValueModification2);
            // HasBool1 tracks presence, so a false HasRange must still be written explicitly. An
            // omitted flag throws instead of defaulting to false.
            if (!proto.HasBool1)
            {
                throw new System.ArgumentException("hasRange should be set");
            }
            this.m_hasRange = proto.Bool1;
            // Optional source fields: absent maps to null rather than 0.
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
            // Nested events go back through the factory and are copied into a new list.
            this.m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// Initialize a new instance of the class
        /// <param name="concernedFightObject">The concerned fight object</param> 
        /// <param name="rangeMin">The new RangeMin of the fight object</param>
        /// <param name="rangeMax">The new RangeMax of the fight object</param>
        /// <param name="hasRange">The new HasRange of the fight object</param>
        /// <param name="triggeredEvents">The optional list of triggered events</param>
        /// <param name="relatedCardInstance">The ccard instance which created the event</param>
        /// <param name="relatedTradingCard">The trading card which created the event</param>
        /// </summary>
        public ShooterRangeEvent(
            int concernedFightObject,
            ValueModif rangeMin,
            ValueModif rangeMax,
            bool hasRange,
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            // The code constructor takes both ranges and the flag as given. Null ValueModif values
            // are not rejected.
            this.m_concernedFightObject = concernedFightObject;
            this.m_rangeMin = rangeMin;
            this.m_rangeMax = rangeMax;
            this.m_hasRange = hasRange;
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
                return GameEventData.Types.EventType.SHOOTER_RANGE;
            }
        }
    }
}
