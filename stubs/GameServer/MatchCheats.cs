// Plain stand-in for the game's server, written for this project (not the real server): the
// designers' cheats in a match (CheatingDrawCardCmd, CheatingPlayCardCmd, for admin accounts:
// CheatService checks). A cheat's card is a new card instance of the given trading card, put on its
// side's pile and drawn by the match's own draw (CARD_MOVED from the pile to the hand, triggered by
// an ADMIN_COMMAND_EVENT); a cheat play then plays it through the match's own play, its cost given
// first (no AP is spent).
using System;
using System.Linq;
using Pelnerix.OMG.Games;
using com.pelnerix.omg.data;
using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;
using EventType = Pelnerix.OMG.Games.Events.GameEventData.Types.EventType;

namespace Pelnerix.ServerStandIn
{
    public sealed partial class Match
    {
        /// <summary>A new card of the trading card into the player's hand, or its opponent's, during the turns.</summary>
        internal void CheatDraw(ClientSession session, uint tradingCardId, bool opponent)
        {
            lock (m_lock)
            {
                Side side = Find(session);
                if (side == null || m_phase != Phase.Turn) { SpinServer.Log("cheating draw out of the turns"); return; }
                CheatCard(side, opponent ? Other(side) : side, tradingCardId);
            }
        }

        /// <summary>A new card of the trading card played at the location during the player's turn, whatever its hand and AP.</summary>
        internal void CheatPlay(ClientSession session, uint tradingCardId, Common.Location location)
        {
            lock (m_lock)
            {
                Side side = Find(session);
                if (!IsTurnOf(side)) { SpinServer.Log("cheating play out of the player's turn"); return; }
                int card = CheatCard(side, side, tradingCardId);
                int cost = m_service.Data.Card(tradingCardId).CostAP;
                side.Ap += cost;
                Guid? error = Play(side, card, location);
                if (!error.HasValue) return;
                // Not played there: the card stays in the hand it was drawn into.
                side.Ap -= cost;
                Error(side, error.Value);
            }
        }

        private int CheatCard(Side by, Side to, uint tradingCardId)
        {
            int card = m_sides.SelectMany(s => s.Cards.Keys).DefaultIfEmpty(0).Max() + 1;
            to.Cards[card] = tradingCardId;
            to.Pile.Insert(0, card);
            to.Hand.Add(Draw(to));
            int root = NextRoot();
            SendEvents(root, viewer => GameEventData.CreateBuilder().SetEventType(EventType.ADMIN_COMMAND_EVENT).SetInt1(root).SetInt2(by.Index)
                .AddTriggeredEvents(MatchEvents.CardMoved(to.Index, card, tradingCardId, CardLocation.OwnPile, CardLocation.OwnHand)));
            return card;
        }
    }
}
