// Plain stand-in for the game's server, written for this project (not the real server): the
// matchmaking answers (CreateGameCmd with a deck of the account or an unlocked preset, or a
// tutorial game with the tutorial's deck -> GameCreationStatusEvent, CancelGameCreationCmd), the running matches (Match) and the dispatch of
// the match commands to the match of the sending session. A created game is played against the
// stand-in's own opponent; StartMatch starts a match between two players (friendly games).
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Games;
using Pelnerix.Spin;
using CreationStatus = Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus;
using GameType = Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType;

namespace Pelnerix.ServerStandIn
{
    public sealed class MatchService
    {
        public static readonly CommonMessages.ServiceId Service = CommonMessages.CreateServiceId("omg-games");
        /// <summary>The client's "Player data not valid for this type of game".</summary>
        private static readonly Guid InvalidDeck = new Guid("95bb25a3-035c-4f84-9d9d-083f73b5906b");

        private readonly List<Match> m_matches = new List<Match>();

        public MatchService(GameData data)
        {
            Data = data;
        }

        public GameData Data { get; private set; }

        // Timings of the matches (milliseconds).
        public int MatchFoundDelayMs { get; set; } = 1000;
        public int MulliganDurationMs { get; set; } = 30000;
        public int MulliganWarningMs { get; set; } = 10000;
        /// <summary>From the end of both mulligans to the dofus placement.</summary>
        public int PlacementDelayMs { get; set; } = 2000;
        public int TurnDurationMs { get; set; } = 75000;
        public int TurnWarningMs { get; set; } = 15000;
        /// <summary>Between the stand-in opponent's actions.</summary>
        public int OpponentActionDelayMs { get; set; } = 1500;

        public MatchService Register(SpinServer server)
        {
            server.On<GamesCreationPublicProtocol.CreateGameCmd>(OnCreateGame);
            server.On<GamesCreationPublicProtocol.CancelGameCreationCmd>(OnCancelGameCreation);
            server.On<GamesInitPublicProtocol.PlayerReadyCmd>((session, msg, serviceId) => Do(session, m => m.PlayerReady(session)));
            server.On<GamesInitPublicProtocol.MulliganChoiceCmd>((session, msg, serviceId) => Do(session, m => m.MulliganChoice(session, msg.CardIdsList)));
            server.On<GamesPlayingPublicProtocol.PlayCardCmd>((session, msg, serviceId) => Do(session, m => m.PlayCard(session, msg.CardId, msg.HasLocation ? msg.Location : null)));
            server.On<GamesPlayingPublicProtocol.UseAPReserveCmd>((session, msg, serviceId) => Do(session, m => m.UseAPReserve(session)));
            server.On<GamesPlayingPublicProtocol.EndOfTurnCmd>((session, msg, serviceId) => Do(session, m => m.EndOfTurn(session)));
            // A client started again after leaving a match resigns it from its new session (MatchForfeitFrame).
            server.On<GamesPlayingPublicProtocol.ResignCmd>((session, msg, serviceId) =>
            {
                Match match = Of(session) ?? Snapshot().LastOrDefault(m => m.HasAccount(session.Account));
                if (match != null) match.Resign(session);
            });
            server.On<GamesCreationPublicProtocol.RecoInMatchCmd>((session, msg, serviceId) => Reconnect(session, null));
            server.On<GamesCreationPublicProtocol.RecoInMatchSoftCmd>((session, msg, serviceId) => Reconnect(session, msg.LastEventRecieved));
            return this;
        }

        /// <summary>Gives the friendly games, the spectating and the fast chat what they need of the matches.</summary>
        public void Link(MatchLink link)
        {
            link.MatchOf = session => Of(session);
            link.OpponentOf = session => { Match match = Of(session); return match == null ? null : match.OpponentOf(session); };
            link.StartFriendly = (first, second) => StartMatch(GameType.FRIENDLY,
                new MatchPlayer(first.Session, DeckOf(first.Session, first.DeckId), first.Nickname, first.Custom),
                new MatchPlayer(second.Session, DeckOf(second.Session, second.DeckId), second.Nickname, second.Custom));
            link.AddWatcher = (player, watcher) => { Match match = Of(player); return match != null && match.AddWatcher(player, watcher); };
            link.AccountInMatch = account => Snapshot().Any(m => m.HasAccount(account) && !m.IsTutorial);
            link.RemoveWatcher = watcher =>
            {
                foreach (Match match in Snapshot()) match.RemoveWatcher(watcher);
            };
        }

        /// <summary>Whether the session plays a running match.</summary>
        public bool InMatch(ClientSession session)
        {
            return Of(session) != null;
        }

        /// <summary>
        /// Starts a match at once (GameCreationStatusEvent CREATED and GameStartedEvent to each
        /// player); the first side plays first. A side without session is played by the stand-in.
        /// </summary>
        public Match StartMatch(GameType type, MatchPlayer first, MatchPlayer second)
        {
            if (first.Session == null && second.Session == null) throw new ArgumentException("A match needs a player");
            var match = new Match(this, type, first, second);
            lock (m_matches) m_matches.Add(match);
            match.Start();
            return match;
        }

        private Match Of(ClientSession session)
        {
            return Snapshot().LastOrDefault(m => m.Has(session));
        }

        private void Do(ClientSession session, Action<Match> action)
        {
            Match match = Of(session);
            if (match != null) action(match);
            else SpinServer.Log("match command without a match");
        }

        /// <summary>A copy of the list, so that no match's lock is taken while the list is locked.</summary>
        private List<Match> Snapshot()
        {
            lock (m_matches) return m_matches.ToList();
        }

        internal void Remove(Match match)
        {
            lock (m_matches) m_matches.Remove(match);
        }

        private static void Status(ClientSession session, CreationStatus status, Guid? error = null)
        {
            var builder = GamesCreationPublicProtocol.GameCreationStatusEvent.CreateBuilder().SetStatus(status);
            if (error.HasValue) builder.SetErrorId(error.Value.ToUuid());
            session.Send(builder.Build(), Service);
        }

        /// <summary>
        /// The deck named by the command (the account's, or a preset of an unlocked god) against
        /// the stand-in, found after MatchFoundDelayMs. A match the account still plays is lost.
        /// </summary>
        private void OnCreateGame(ClientSession session, GamesCreationPublicProtocol.CreateGameCmd msg, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            DeckRecord deck = TutorialService.StepAfter(msg.Type) >= 0 ? TutorialDeck() : DeckOf(session, msg.HasDeckId ? msg.DeckId : null, Match.UnlockedGod(msg.Type));
            if (deck == null || deck.Cards.Count == 0)
            {
                Status(session, CreationStatus.ERROR, InvalidDeck);
                return;
            }
            foreach (Match old in Snapshot().Where(m => m.HasAccount(account))) old.Leave(account);

            Status(session, CreationStatus.SEARCHING_OPPONENT);
            var match = new Match(this, msg.Type, new MatchPlayer(session, deck, null, msg.CustomList), new MatchPlayer(null, null));
            lock (m_matches) m_matches.Add(match);
            match.Search(MatchFoundDelayMs);
        }

        /// <summary>The account's deck of this id, or the preset deck of this id when its god is unlocked (or is the one an
        /// unlock game unlocks); null when none (or no session).</summary>
        public DeckRecord DeckOf(ClientSession session, CommonMessages.Uuid deckId, int unlockGod = (int)com.pelnerix.omg.data.God.None)
        {
            if (session == null || deckId == null) return null;
            Account account = session.Account;
            lock (account)
            {
                Data.FillNewAccount(account);
                DeckRecord deck = account.Decks.FirstOrDefault(d => d.Id != null && d.Id.HighBits == deckId.HighBits && d.Id.LowBits == deckId.LowBits);
                if (deck != null) return deck;
                Guid id = deckId.ToGuid();
                GameData.PresetData preset = Data.Presets.FirstOrDefault(p => p.Id == id && (account.UnlockedGods.Contains(p.God) || p.God == unlockGod));
                return preset == null ? null : preset.Deck(deckId);
            }
        }

        /// <summary>A tutorial game's deck (the client sends none): the preset of the starter deck the tutorial menu unlocks (Cra).</summary>
        private DeckRecord TutorialDeck()
        {
            GameData.PresetData preset = Data.Presets.FirstOrDefault(p => p.God == (int)com.pelnerix.omg.data.God.Cra);
            return preset == null ? null : preset.Deck(preset.Id.ToUuid());
        }

        private void OnCancelGameCreation(ClientSession session, GamesCreationPublicProtocol.CancelGameCreationCmd msg, CommonMessages.ServiceId serviceId)
        {
            Match match = Of(session);
            if (match != null && match.Cancel())
            {
                Remove(match);
                Status(session, CreationStatus.CANCELLED);
            }
        }

        private void Reconnect(ClientSession session, int? lastEvent)
        {
            Match match = Snapshot().LastOrDefault(m => m.HasAccount(session.Account));
            if (match != null) match.Reconnect(session, lastEvent);
            else SpinServer.Log("no match to reconnect to");
        }
    }
}
