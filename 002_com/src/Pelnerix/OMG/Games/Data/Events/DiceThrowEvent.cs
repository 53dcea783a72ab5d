using System;
using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// The event referring to a dice throw
    /// </summary>
    public class DiceThrowEvent : GameEvent, WithConcernedFightObject
    {
        /******************************/
        /*          Fields            */
        /******************************/
        /// <summary>
        /// The concerned fight object
        /// </summary>
        private int m_concernedFightObject;
        /// <summary>
        /// The result of the dice throw
        /// </summary>
        private int m_value;
        /// <summary>
        /// The type of the dice throw
        /// </summary>
        private int m_throwType;
        /// <summary>
        /// Is this throw triggered by a property
        /// </summary>
        private bool m_triggeredByProperty;
        /// <summary>
        /// The card instance which created the event
        /// </summary>
        private readonly int? m_relatedCardInstance;
        /// <summary>
        /// Readonly and null when absent from the message.
        /// </summary>
        private readonly int? m_relatedTradingCard;
        /// <summary>
        /// Only decoded events carry a triggerer; the code constructor never sets it.
        /// </summary>
        private readonly int? m_triggerer;
        /// <summary>
        /// May be null when built in code without a list.
        /// </summary>
        private IList<GameEvent> m_triggeredEvents;

        /******************************/
        /*         Properties         */
        /******************************/
        public int ConcernedFightObject
        {
            // Required by WithConcernedFightObject; read from Int1 when decoded.
            get { return this.m_concernedFightObject; }
            set { this.m_concernedFightObject = value; }
        }
        /// <summary>
        /// The result of the dice throw
        /// </summary>
        public int Value
        {
            get { return this.m_value; }
            set { this.m_value = value; }
        }
        /// <summary>
        /// The type of the dice throw
        /// </summary>
        public int ThrowType
        {
            // A plain int with no enum or range check. Any value in Int3 is accepted.
            get { return this.m_throwType; }
            set { this.m_throwType = value; }
        }
        /// <summary>
        /// Is this throw triggered by a property
        /// </summary>
        public bool TriggeredByProperty
        {
            get { return this.m_triggeredByProperty; }
            set { this.m_triggeredByProperty = value; }
        }

        /******************************/
        /*           Methods          */
        /******************************/
        /// <summary>
        /// Initialize a new instance of the class from its proto object
        /// </summary>
        /// <param name="proto">The serialized data of this new instance</param>
        public DiceThrowEvent(GameEventData proto)
        {
            // Four fields are required, in the order Int1, Int2, Int3, Bool1. The first one
            // missing throws ArgumentException and no event is built.
            if (!proto.HasInt1)
            {
                throw new System.ArgumentException("concernedFightObject should be set");
            }
            this.m_concernedFightObject = proto.Int1;
            if (!proto.HasInt2)
            {
                throw new System.ArgumentException("value should be set");
            }
            // The throw result comes from Int2, the dice value, not the type. Mixing Int2 and Int3
            // in the message would swap them silently.
            this.m_value = proto.Int2;
            if (!proto.HasInt3)
            {
                throw new System.ArgumentException("throwType should be set");
            }
            this.m_throwType = proto.Int3;
            // The flag is presence-tracked: a false must still be written, or the message is
            // rejected.
            if (!proto.HasBool1)
            {
                throw new System.ArgumentException("triggeredByProperty should be set");
            }
            this.m_triggeredByProperty = proto.Bool1;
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
            // Nested events are decoded recursively through the factory and copied into a new
            // list.
            this.m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// Initialize a new instance of the class
        /// <param name="concernedFightObject">The concerned fight object</param> 
        /// <param name="value">The result of the dice throw</param>
        /// <param name="throwType">The type of the dice throw</param>
        /// <param name="triggeredByProperty">Is this throw triggered by a property</param>
        /// <param name="triggeredEvents">The optional list of triggered events</param>
        /// <param name="relatedCardInstance">The ccard instance which created the event</param>
        /// <param name="relatedTradingCard">The trading card which created the event</param>
        /// </summary>
        public DiceThrowEvent(
            int concernedFightObject,
            int value,
            int throwType,
            bool triggeredByProperty,
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            // No checks here. The value is stored as given, and the list is kept by reference.
            this.m_concernedFightObject = concernedFightObject;
            this.m_value = value;
            this.m_throwType = throwType;
            this.m_triggeredByProperty = triggeredByProperty;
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
                return GameEventData.Types.EventType.DICE_THROW;
            }
        }
    }
}
