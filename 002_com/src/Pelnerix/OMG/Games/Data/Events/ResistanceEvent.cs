using System;
using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using Pelnerix.OMG.Core;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// Apply the resistance bonus at the fight object
    /// </summary>
    public class ResistanceEvent : GameEvent, WithConcernedFightObject
    {
        /******************************/
        /*          Fields            */
        /******************************/
        /// <summary>
        /// The fight object concerned by the modification
        /// </summary>
        private int m_concernedFightObject;
        /// <summary>
        /// The resistance modification
        /// </summary>
        private ValueModif m_modif;
        /// <summary>
        /// The card instance which created the event
        /// </summary>
        private readonly int? m_relatedCardInstance;
        /// <summary>
        /// Readonly like the card instance, so the source of the event is fixed once built, while
        /// the concerned object and modification stay settable.
        /// </summary>
        private readonly int? m_relatedTradingCard;
        /// <summary>
        /// Only the proto constructor assigns this; the code constructor has no parameter for it,
        /// so such events always have a null triggerer.
        /// </summary>
        private readonly int? m_triggerer;
        /// <summary>
        /// May be null when built in code without a list. Callers must check before iterating.
        /// </summary>
        private IList<GameEvent> m_triggeredEvents;

        /******************************/
        /*         Properties         */
        /******************************/
        /// <summary>
        /// The fight object concerned by the modification
        /// </summary>
        public int ConcernedFightObject
        {
            get { return this.m_concernedFightObject; }
            // Settable after construction, unlike the readonly source fields below.
            set { this.m_concernedFightObject = value; }
        }

        /// <summary>
        /// The resistance modification
        /// </summary>
        public ValueModif Modif
        {
            get { return this.m_modif; }
            set { this.m_modif = value; }
        }

        /******************************/
        /*           Methods          */
        /******************************/
        /// <summary>
        /// Initialize a new instance of the class from its proto object
        /// </summary>
        /// <param name="proto">The serialized data of this new instance</param>
        public ResistanceEvent(GameEventData proto)
        {
            // Int1 and ValueModification1 are required. A message missing either throws
            // ArgumentException and no event is built. Each check runs before its read, so the
            // message text names the first missing field.
            if (!proto.HasInt1)
            {
                throw new System.ArgumentException("concernedFightObject should be set");
            }
            this.m_concernedFightObject = proto.Int1;
            if (!proto.HasValueModification1)
            {
                throw new System.ArgumentException("modif should be set");
            }
            // Read from ValueModification1 and converted by ValueModif.From. The message must
            // carry the modification in that slot.
            this.m_modif = ValueModif.From(proto.ValueModification1);
            // Optional source fields: absent maps to null, present keeps the value, including 0.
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
            // Nested events are rebuilt through the factory. A failing child message makes this
            // constructor fail too.
            this.m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// Initialize a new instance of the class
        /// <param name="concernedFightObject">The fight object concerned by the modification</param>
        /// <param name="modif">The resistance modification</param>
        /// <param name="triggeredEvents">The optional list of triggered events</param>
        /// <param name="relatedCardInstance">The ccard instance which created the event</param>
        /// <param name="relatedTradingCard">The trading card which created the event</param>
        /// </summary>
        public ResistanceEvent(
            int concernedFightObject,
            ValueModif modif,
            IList<GameEvent> triggeredEvents = null,
            int? relatedCardInstance = null,
            int? relatedTradingCard = null)
        {
            // The code constructor does no checks: modif may be null and the list is kept by
            // reference.
            this.m_concernedFightObject = concernedFightObject;
            this.m_modif = modif;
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
        /// The concreate type of this event
        /// </summary>
        public GameEventData.Types.EventType EventType
        {
            get
            {
                return GameEventData.Types.EventType.RESISTANCE;
            }
        }
    }
}
