using System;
using System.Linq;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Events;
using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;

namespace Pelnerix.OMG.Games.Data.Events
{
    /// <summary>
    /// Fight event applying an admin command to a player, identified by the root fight object that
    /// player owns.
    /// </summary>
    public class AdminCommandEventEvent : GameEvent, WithRootId
    {
        
        // Identifier of the root fight object own by the player
        private int m_rootId;
        
        // Player ID on witch the event is applied
        private int m_concernedPlayer;
        
		// CardInstance from which this event is the consequence (if exists)
		private readonly int? m_relatedCardInstance;
		
		// TradingCardId from which this event is the consequence (if exists)
		private readonly int? m_relatedTradingCard;
		
    	// ID of the source fight object who triggered this event
    	private readonly int? m_triggerer;
    	// List of the events triggered by this event with an ordered priority
    	private IList<GameEvent> m_triggeredEvents;
    	
        /// <summary>
        /// Root id and concerned player are required; a message lacking Int1 or Int2 throws
        /// ArgumentException and no event is produced.
        /// </summary>
        public AdminCommandEventEvent(GameEventData proto)
        {
            //position of rootId
            if (!proto.HasInt1)
            {
            	throw new ArgumentException("rootId should be set");
            }
            // Int1 maps to the root id and Int2 to the concerned player.
            m_rootId = proto.Int1;
            //position of concernedPlayer
            if (!proto.HasInt2)
            {
            	throw new ArgumentException("concernedPlayer should be set");
            }
            m_concernedPlayer = proto.Int2;
            //position of relatedTradingCardId
            if (proto.HasRelatedTradingCardId)
            {
            	m_relatedTradingCard = proto.RelatedTradingCardId;
            }
            else
            {
            	m_relatedTradingCard = null;
            }
            //position of relatedCardInstance
            if (proto.HasRelatedCardInstance)
            {
                m_relatedCardInstance = proto.RelatedCardInstance;
            }
            else
            {
                m_relatedCardInstance = null;
            }
            //position of triggerer
            if (proto.HasTriggerer)
            {
                m_triggerer = proto.Triggerer;
            }
            else
            {
                m_triggerer = null;
            }
            //position of triggeredEvents
            m_triggeredEvents = proto.TriggeredEventsList.Select(GameEventFactory.FromProto).ToList();
        }
        /// <summary>
        /// Triggerer is never set here, so events built this way report null. triggeredEvents stays
        /// null when omitted, unlike the decoded path.
        /// </summary>
        public AdminCommandEventEvent(int rootId, int concernedPlayer, IList<GameEvent> triggeredEvents = null, int? relatedCardInstance = null, int? relatedTradingCard = null)
        {
        	this.m_rootId = rootId;
        	this.m_concernedPlayer = concernedPlayer;
            this.m_triggeredEvents = triggeredEvents;
            this.m_relatedCardInstance = relatedCardInstance;
            this.m_relatedTradingCard = relatedTradingCard;
        }
        public int RootId
        {
            get
            {
                return this.m_rootId;
            }
            set
            {
                this.m_rootId = value;
            }
        }
        public int ConcernedPlayer
        {
            get
            {
                return this.m_concernedPlayer;
            }
            set
            {
                this.m_concernedPlayer = value;
            }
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
            get
            {
                return m_triggeredEvents;
            }
            set
            {
                m_triggeredEvents = value;
            }
        }

        /// <summary>
        /// Fixed kind tag for this class, independent of the stored fields.
        /// </summary>
        public GameEventData.Types.EventType EventType
        {
            get { return GameEventData.Types.EventType.ADMIN_COMMAND_EVENT; }
        }
    }
}
