using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// The event referring to the destruction of the last dofus
    /// </summary>
    public class LastDofusDestroyedEvent : GameEvent
    {
        /******************************/
        /*          Fields            */
        /******************************/
        /// <summary>
        /// The card instance which created the event
        /// </summary>
        private readonly int? m_relatedCardInstance;
        /// <summary>
        /// Trading card that created the event. It is null when the message leaves it out, and
        /// readonly, so it cannot change after construction.
        /// </summary>
        private readonly int? m_relatedTradingCard;
        /// <summary>
        /// Only the proto constructor fills this. Events built in code always report a null
        /// triggerer, and being readonly it cannot be set later.
        /// </summary>
        private readonly int? m_triggerer;
        /// <summary>
        /// Null when the code constructor gets no list. From a message it is a new list, empty when
        /// the message carries no nested events.
        /// </summary>
        private IList<GameEvent> m_triggeredEvents;

        /******************************/
        /*           Methods          */
        /******************************/
        /// <summary>
        /// Initialize a new instance of the class from its proto object
        /// </summary>
        /// <param name="proto">The serialized data of this new instance</param>
        public LastDofusDestroyedEvent(GameEventData proto)
        {
            // Optional fields map absence to null rather than to the message default, so callers
            // can tell an unset id from an id of 0.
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
            // Each nested message goes back through the factory, so child events are decoded
            // recursively. ToList gives this event its own list, apart from the message.
            this.m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// Initialize a new instance of the class
        /// <param name="triggeredEvents">The optional list of triggered events</param>
        /// <param name="relatedCardInstance">The ccard instance which created the event</param>
        /// <param name="relatedTradingCard">The trading card which created the event</param>
        /// </summary>
        public LastDofusDestroyedEvent(
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            // Stored as given, not copied, so later changes by the caller show through
            // TriggeredEvents.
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
                return GameEventData.Types.EventType.LAST_DOFUS_DESTROYED;
            }
        }
    }
}
