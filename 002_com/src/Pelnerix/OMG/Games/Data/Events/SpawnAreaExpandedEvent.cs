/*
 * Records a change to a player's spawn area as a player id plus a ValueModif describing the
 * change. Unlike the fight-object events, it does not implement WithConcernedFightObject, because
 * its subject is a player; the player is read from the same Int1 slot. The modification is
 * converted from ValueModification1 through ValueModif.From. Optional ids and nested triggered
 * events are handled as in the other events.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Events;



namespace Pelnerix.OMG.Games.Data.Events
{
    public class SpawnAreaExpandedEvent : GameEvent
    {
        private int m_concernedPlayer;
        private ValueModif m_modif;
        private readonly int? m_relatedCardInstance;
        private readonly int? m_relatedTradingCard;
        private readonly int? m_triggerer;
        private IList<GameEvent> m_triggeredEvents;

        public SpawnAreaExpandedEvent(GameEventData proto)
        {
            if (!proto.HasInt1) { throw new ArgumentException("concernedPlayer should be set"); }
            m_concernedPlayer = proto.Int1;
            // Int1 is checked before the modification, so a message missing both reports
            // concernedPlayer.
            if (!proto.HasValueModification1) { throw new ArgumentException("modif should be set"); }
            m_modif = ValueModif.From(proto.ValueModification1);
            if (proto.HasRelatedTradingCardId) { m_relatedTradingCard = proto.RelatedTradingCardId; }
            else { m_relatedTradingCard = null; }
            if (proto.HasRelatedCardInstance) { m_relatedCardInstance = proto.RelatedCardInstance; }
            else { m_relatedCardInstance = null; }
            if (proto.HasTriggerer) { m_triggerer = proto.Triggerer; }
            else { m_triggerer = null; }
            // Nested events come back as a list, which is empty when none were sent.
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }

        /// <summary>
        /// On this path triggeredEvents may remain null, and Triggerer is never set.
        /// </summary>
        public SpawnAreaExpandedEvent(int concernedPlayer, ValueModif modif, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
            m_concernedPlayer = concernedPlayer;
            m_modif = modif;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;
        }

        public int ConcernedPlayer
        {
            get { return m_concernedPlayer; }
            set { m_concernedPlayer = value; }
        }

        public ValueModif Modif
        {
            get { return m_modif; }
            set { m_modif = value; }
        }

        public int? RelatedCardInstance
        {
            get { return m_relatedCardInstance; }
        }

        public int? RelatedTradingCard
        {
            get { return m_relatedTradingCard; }
        }

        public int? Triggerer
        {
            get { return m_triggerer; }
        }

        public IList<GameEvent> TriggeredEvents
        {
            get { return m_triggeredEvents; }
            set { m_triggeredEvents = value; }
        }

        public GameEventData.Types.EventType EventType
        {
            get { return GameEventData.Types.EventType.SPAWN_AREA_EXPANDED; }
        }
    }
}
