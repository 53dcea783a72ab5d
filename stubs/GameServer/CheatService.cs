// Plain stand-in for the game's server, written for this project (not the real server): the
// designers' cheating commands, for admin accounts only, as the admin commands (a non-admin account's
// command is refused and logged): CheatingAddCardToCollectionCmd adds a copy of a card to the
// collection and sends the card's new count; CheatingDrawCardCmd and CheatingPlayCardCmd go to the
// session's match (MatchCheats.cs). A trading card the data does not know is ignored.
using System.Collections.Generic;
using Pelnerix.OMG.Games;
using Pelnerix.OMG.Player;
using Pelnerix.Spin;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;

namespace Pelnerix.ServerStandIn
{
    public sealed class CheatService
    {
        private readonly GameData m_data;
        private readonly MatchLink m_matches;

        public CheatService(GameData data, MatchLink matches)
        {
            m_data = data;
            m_matches = matches;
        }

        public void Register(SpinServer server)
        {
            server.On<PlayerPublicProtocol.CheatingAddCardToCollectionCmd>((session, msg, serviceId) =>
            {
                if (!Allowed(session, msg.TradingCardId)) return;
                Account account = session.Account;
                lock (account)
                {
                    int owned;
                    account.Cards.TryGetValue(msg.TradingCardId, out owned);
                    account.Cards[msg.TradingCardId] = owned + 1;
                    session.Send(ProfileService.Cards(new Dictionary<uint, int> { { msg.TradingCardId, owned + 1 } }, true), serviceId);
                }
            });
            server.On<CheatingDrawCardCmd>((session, msg, serviceId) =>
            {
                Match match = Allowed(session, msg.TradingCardId) ? MatchOf(session) : null;
                if (match != null) match.CheatDraw(session, msg.TradingCardId, msg.Opponent);
            });
            server.On<CheatingPlayCardCmd>((session, msg, serviceId) =>
            {
                Match match = Allowed(session, msg.TradingCardId) ? MatchOf(session) : null;
                if (match != null) match.CheatPlay(session, msg.TradingCardId, msg.HasLocation ? msg.Location : null);
            });
        }

        private Match MatchOf(ClientSession session)
        {
            var match = m_matches.MatchOf(session) as Match;
            if (match == null) SpinServer.Log("cheating command without a match");
            return match;
        }

        private bool Allowed(ClientSession session, uint tradingCardId)
        {
            if (!session.Account.Admin)
            {
                // No answer: the client waits for none (the failed answer of the admin commands reaches the game
                // console only once it has been opened, and a message no frame takes holds back all the next ones).
                SpinServer.Log("cheating command refused: " + session.Account.Login + " is not an admin");
                return false;
            }
            if (m_data.Cards.ContainsKey(tradingCardId)) return true;
            SpinServer.Log("cheating command with an unknown card " + tradingCardId);
            return false;
        }
    }
}
