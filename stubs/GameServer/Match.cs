// Plain stand-in for the game's server, written for this project (not the real server): one match
// between two sides, each a player's session or the stand-in's own opponent (which plays its side
// itself). It sends the events a client's fight waits for, computed from the commands and the
// match's state: game start, mulligan, dofus placement, turns with their timers (AP per turn, the AP
// reserve, a card drawn), a played card (card moved, AP used, the card's summon or damage from the
// card's data), the movement phase at a turn's end (each summon past its first turn walks toward the
// other side up to its movement points, then attacks the object in front of it), the removal of an
// object at 0 life (a summon's card to the graveyard), the end of the game when a side's last dofus
// breaks or when the match can't change any more (a won tutorial game moves the account's tutorial
// step on); and it answers reconnections.
// No other game rules.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Google.ProtocolBuffers;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG;
using Pelnerix.OMG.Games;
using Pelnerix.Spin;
using com.pelnerix.omg.data;
using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;
using GameType = Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType;
using LocationType = Pelnerix.OMG.Games.Common.Location.Types.LocationType;
using PhaseState = Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PhaseState;
using Reason = Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.Reason;
using ResultHandlerType = Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType;

namespace Pelnerix.ServerStandIn
{
    /// <summary>One side of a match to start: a player's session, or null for the stand-in's opponent.</summary>
    public sealed class MatchPlayer
    {
        /// <param name="session">null: the stand-in plays this side</param>
        /// <param name="deck">null (the stand-in, or a deck not found): a preset deck is taken</param>
        /// <param name="nickname">the stand-in's nickname (a player's is its account's)</param>
        public MatchPlayer(ClientSession session, DeckRecord deck, string nickname = null, IEnumerable<GamesCreationPublicProtocol.SelectedCustomisationSlot> custom = null)
        {
            Session = session;
            Deck = deck;
            Nickname = nickname;
            Custom = custom == null ? new List<GamesCreationPublicProtocol.SelectedCustomisationSlot>() : custom.ToList();
        }

        public ClientSession Session { get; private set; }
        public DeckRecord Deck { get; private set; }
        public string Nickname { get; private set; }
        public IList<GamesCreationPublicProtocol.SelectedCustomisationSlot> Custom { get; private set; }
    }

    public sealed partial class Match
    {
        public const int Columns = 10;
        public const int Rows = 5;
        public const int MaxActionPoints = 10;
        /// <summary>Low, as the decks are small (8 cards): a match is won in a few turns.</summary>
        public const int DofusBaseLife = 2;
        public const int InitialHand = 3;
        public const int StartingApReserve = 1;

        // Errors the client knows (its AppErrors).
        private static readonly Guid NotInHand = new Guid("6bf14e7e-7e2e-484c-9169-4ec4f4f36e32");
        private static readonly Guid NotEnoughAp = new Guid("1f8a1a76-4e77-49d0-bbca-7fa7132af901");
        private static readonly Guid NotEnoughReserve = new Guid("7ebc91b1-108e-4926-aaa1-8c00fb15a1c6");
        private static readonly Guid CellRequired = new Guid("ba3ebfab-0632-4eaf-a02a-16b458dcbec0");
        private static readonly Guid EmptyCellRequired = new Guid("3afe4570-d672-4c3a-bd9c-4d5545ca28b8");

        private enum Phase { Searching, Starting, Mulligan, Placement, Turn, Finished }

        private sealed class Side
        {
            public int Index;
            public ClientSession Session;
            public Account Account;
            public string Nickname;
            public int God;
            public List<GamesCreationPublicProtocol.SelectedCustomisationSlot> Custom;
            /// <summary>Card instance id -> trading card id, the whole deck.</summary>
            public readonly Dictionary<int, uint> Cards = new Dictionary<int, uint>();
            public readonly List<int> Pile = new List<int>();
            public readonly List<int> Hand = new List<int>();
            public readonly List<int> Graveyard = new List<int>();
            public int Ap, MaxAp, Reserve, Turns;
            public bool Ready, MulliganDone, ReadyToStart;
            public int MulliganChanged;
            /// <summary>Messages sent since the first turn, with the root event id they carry (-1: none).</summary>
            public readonly List<KeyValuePair<int, IMessageLite>> Log = new List<KeyValuePair<int, IMessageLite>>();
            /// <summary>Sessions watching the match from this side; they get what this side gets.</summary>
            public readonly List<ClientSession> Watchers = new List<ClientSession>();
            public bool IsStandIn { get { return Account == null; } }
        }

        private sealed class BoardObject
        {
            public int Id, Owner, Card, X, Y, Life, Attack, MovementPoint;
            /// <summary>The owner's turn it came in (it acts from the next one: summoning sickness).</summary>
            public int Turn;
            public uint TradingCardId;
            public bool IsDofus;
        }

        private readonly object m_lock = new object();
        private readonly MatchService m_service;
        private readonly GameType m_type;
        private readonly Side[] m_sides = new Side[2];
        private readonly List<BoardObject> m_board = new List<BoardObject>();
        /// <summary>Stand-in only, set by a test: the decks of the matches then started are shuffled from this seed (null: at random).</summary>
        public static int? ShuffleSeed;

        private readonly Random m_random = ShuffleSeed.HasValue ? new Random(ShuffleSeed.Value) : new Random();
        private Phase m_phase = Phase.Searching;
        private Side m_current;
        private int m_turn;
        private int m_nextRoot;
        private int m_nextObject;
        private bool m_placementSent;
        private Timer m_timer;
        private int m_timerGeneration;

        internal Match(MatchService service, GameType type, MatchPlayer first, MatchPlayer second)
        {
            m_service = service;
            m_type = type;
            var players = new[] { first, second };
            int nextCard = 1;
            for (int i = 0; i < 2; i++)
            {
                MatchPlayer player = players[i];
                var side = new Side
                {
                    Index = i,
                    Session = player.Session,
                    Account = player.Session == null ? null : player.Session.Account,
                    // The stand-in's side takes the other side's customisations (fast chat texts...).
                    Custom = (player.Session == null ? players[1 - i].Custom : player.Custom).ToList()
                };
                side.Nickname = side.Account != null ? side.Account.Nickname : player.Nickname ?? "AI";
                DeckRecord deck = player.Deck ?? StandInDeck(players[1 - i].Deck);
                side.God = deck.God;
                foreach (uint tradingCardId in deck.Cards)
                {
                    side.Cards[nextCard] = tradingCardId;
                    side.Pile.Add(nextCard++);
                }
                Shuffle(side.Pile);
                m_sides[i] = side;
            }
            // Fight objects: the fighters are 0 and 1 (their index), then the dofus, then the summons.
            m_nextObject = 2;
            foreach (Side side in m_sides)
                for (int row = 0; row < Rows; row++)
                    m_board.Add(new BoardObject { Id = m_nextObject++, Owner = side.Index, X = BackColumn(side.Index), Y = row, Life = DofusBaseLife, IsDofus = true });
        }

        internal bool Has(ClientSession session)
        {
            lock (m_lock) return session != null && m_phase != Phase.Finished && m_sides.Any(s => s.Session == session);
        }

        internal bool HasAccount(Account account)
        {
            lock (m_lock) return account != null && m_phase != Phase.Finished && m_sides.Any(s => s.Account == account);
        }

        /// <summary>A tutorial fight (the client takes back only other matches: its reconnection opens a plain fight).</summary>
        internal bool IsTutorial { get { return TutorialService.StepAfter(m_type) >= 0; } }

        /// <summary>The stand-in's deck: a preset of the unlock game's god, else of another god than the player's.</summary>
        private DeckRecord StandInDeck(DeckRecord other)
        {
            int otherGod = other == null ? (int)com.pelnerix.omg.data.God.None : other.God;
            int unlockGod = UnlockedGod(m_type);
            List<GameData.PresetData> presets = m_service.Data.Presets.Where(p => p.Cards.Count > 0).ToList();
            GameData.PresetData preset = presets.FirstOrDefault(p => unlockGod != (int)com.pelnerix.omg.data.God.None && p.God == unlockGod)
                ?? presets.FirstOrDefault(p => p.God != otherGod) ?? presets.FirstOrDefault();
            if (preset != null) return preset.Deck(null);
            return new DeckRecord { God = otherGod, Name = string.Empty, Cards = other == null ? new List<uint>() : other.Cards.ToList() };
        }

        /// <summary>The god an UNLOCK_* game unlocks when won; None for other games.</summary>
        public static int UnlockedGod(GameType type)
        {
            string name = type.ToString();
            com.pelnerix.omg.data.God god;
            if (name.StartsWith("UNLOCK_", StringComparison.Ordinal) && Enum.TryParse(name.Substring("UNLOCK_".Length), true, out god))
                return (int)god;
            return (int)com.pelnerix.omg.data.God.None;
        }

        private static int BackColumn(int index)
        {
            return index == 0 ? 0 : Columns - 1;
        }

        // ----- sending

        private void Send(Side side, IMessageLite message, int root = -1)
        {
            if (side.IsStandIn) return;
            if (m_phase == Phase.Turn) side.Log.Add(new KeyValuePair<int, IMessageLite>(root, message));
            side.Session.Send(message, MatchService.Service);
            foreach (ClientSession watcher in side.Watchers) watcher.Send(message, MatchService.Service);
        }

        private void SendAll(IMessageLite message)
        {
            foreach (Side side in m_sides) Send(side, message);
        }

        /// <summary>Sends one root event (with its triggered events), built for each receiving side.</summary>
        private void SendEvents(int root, Func<Side, GameEventData.Builder> build)
        {
            foreach (Side side in m_sides.Where(s => !s.IsStandIn))
                Send(side, GamesPlayingPublicProtocol.GameEventsEvent.CreateBuilder().AddEvents(build(side).Build()).Build(), root);
        }

        private void Error(Side side, Guid error)
        {
            Send(side, GamesPlayingPublicProtocol.CommandErrorEvent.CreateBuilder().SetError(error.ToUuid()).Build());
        }

        // ----- timers (one pending action at a time)

        private void Schedule(int delayMs, Action action)
        {
            CancelTimer();
            int generation = m_timerGeneration;
            m_timer = new Timer(_ =>
            {
                lock (m_lock)
                {
                    if (generation != m_timerGeneration || m_phase == Phase.Finished) return;
                    try { action(); }
                    catch (Exception e) { SpinServer.Log("match error: " + e); }
                }
            }, null, Math.Max(0, delayMs), Timeout.Infinite);
        }

        private void CancelTimer()
        {
            m_timerGeneration++;
            if (m_timer != null) m_timer.Dispose();
            m_timer = null;
        }

        // ----- creation

        /// <summary>Looks for the opponent (the stand-in) for a while, then starts.</summary>
        internal void Search(int delayMs)
        {
            lock (m_lock) Schedule(delayMs, StartLocked);
        }

        /// <summary>Cancels a match still looking for its opponent; false once it has started.</summary>
        internal bool Cancel()
        {
            lock (m_lock)
            {
                if (m_phase != Phase.Searching) return false;
                CancelTimer();
                m_phase = Phase.Finished;
                return true;
            }
        }

        internal void Start()
        {
            lock (m_lock) StartLocked();
        }

        private void StartLocked()
        {
            m_phase = Phase.Starting;
            foreach (Side side in m_sides)
            {
                side.Ready = side.IsStandIn;
                Send(side, GamesCreationPublicProtocol.GameCreationStatusEvent.CreateBuilder()
                    .SetStatus(GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus.CREATED).Build());
                if (!side.IsStandIn) Send(side, GameStarted(side));
            }
        }

        private GamesPublicProtocol.GameStartedEvent GameStarted(Side viewer)
        {
            var builder = GamesPublicProtocol.GameStartedEvent.CreateBuilder()
                .SetEnvironment("default")
                .SetBoardColumnsCount(Columns)
                .SetBoardRowsCount(Rows)
                .SetSummoningSickness(true)
                .SetMaxActionPoints(MaxActionPoints)
                .SetMyIndex(viewer.Index)
                .SetOpponentCardsCount((uint)Other(viewer).Cards.Count)
                .SetGameType(m_type)
                .SetDofusBaseLife(DofusBaseLife)
                .AddRangeMyCards(viewer.Cards.OrderBy(c => c.Key).Select(c =>
                    GamesPublicProtocol.GameStartedEvent.Types.CardInstance.CreateBuilder().SetId(c.Key).SetTradingCardId(c.Value).Build()));
            foreach (Side side in m_sides)
                builder.AddPlayers(GamesPublicProtocol.GameStartedEvent.Types.Player.CreateBuilder()
                    .SetIndex(side.Index).SetGodId(side.God).SetProfile(Profile(side)).Build());
            return builder.Build();
        }

        private static OmgPublicProtocol.PlayerProfile Profile(Side side)
        {
            Account account = side.Account;
            var profile = OmgPublicProtocol.PlayerProfile.CreateBuilder().SetNickName(side.Nickname ?? string.Empty).SetRanking(0);
            if (account == null) return profile.SetLevel(1).SetCardBack(0).SetVictoryCount(0).SetDefeatCount(0).AddRangeCustom(side.Custom).Build();
            lock (account)
                return profile.SetLevel(account.Level).SetCardBack(account.SelectedCardBack ?? 0)
                    .SetVictoryCount(account.Victories).SetDefeatCount(account.Defeats).AddRangeCustom(side.Custom).Build();
        }

        private Side Other(Side side)
        {
            return m_sides[1 - side.Index];
        }

        private Side Find(ClientSession session)
        {
            return m_sides.FirstOrDefault(s => s.Session == session && !s.IsStandIn);
        }

        // ----- mulligan and dofus placement

        internal void PlayerReady(ClientSession session)
        {
            lock (m_lock)
            {
                Side side = Find(session);
                if (side == null) return;
                switch (m_phase)
                {
                    case Phase.Starting:
                        side.Ready = true;
                        if (m_sides.All(s => s.Ready)) StartMulligan();
                        break;
                    case Phase.Mulligan:
                        // A client back in a match past its own mulligan tells it is ready to start.
                        if (side.MulliganDone) side.ReadyToStart = true;
                        break;
                    case Phase.Placement:
                        side.ReadyToStart = true;
                        StartWhenReady();
                        break;
                }
            }
        }

        private void StartMulligan()
        {
            m_phase = Phase.Mulligan;
            foreach (Side side in m_sides)
            {
                while (side.Hand.Count < InitialHand && side.Pile.Count > 0) side.Hand.Add(Draw(side));
                Send(side, GamesInitPublicProtocol.MulliganStartEvent.CreateBuilder().AddRangeCardId(side.Hand).Build());
            }
            foreach (Side side in m_sides.Where(s => s.IsStandIn)) Mulligan(side, new int[0]);
            if (m_phase == Phase.Mulligan)
                Schedule(m_service.MulliganDurationMs - m_service.MulliganWarningMs, MulliganWarning);
        }

        private int Draw(Side side)
        {
            int card = side.Pile[0];
            side.Pile.RemoveAt(0);
            return card;
        }

        private void MulliganWarning()
        {
            foreach (Side side in m_sides.Where(s => !s.MulliganDone))
                Send(side, GamesInitPublicProtocol.MulliganWarnEndEvent.CreateBuilder().SetTimeRemainingMs(m_service.MulliganWarningMs).Build());
            Schedule(m_service.MulliganWarningMs, () =>
            {
                foreach (Side side in m_sides.Where(s => !s.MulliganDone).ToList()) Mulligan(side, new int[0]);
            });
        }

        internal void MulliganChoice(ClientSession session, IEnumerable<int> cards)
        {
            lock (m_lock)
            {
                Side side = Find(session);
                if (side != null && m_phase == Phase.Mulligan && !side.MulliganDone) Mulligan(side, cards);
            }
        }

        /// <summary>The chosen cards of the hand go back to the pile, each replaced by a card drawn from it.</summary>
        private void Mulligan(Side side, IEnumerable<int> chosen)
        {
            var removed = new List<int>();
            var added = new List<int>();
            foreach (int card in chosen.Distinct().Where(c => side.Hand.Contains(c)))
            {
                if (side.Pile.Count == 0) break;
                int drawn = Draw(side);
                side.Hand[side.Hand.IndexOf(card)] = drawn;
                removed.Add(card);
                added.Add(drawn);
            }
            side.Pile.AddRange(removed);
            Shuffle(side.Pile);
            side.MulliganDone = true;
            side.MulliganChanged = removed.Count;
            Send(side, GamesInitPublicProtocol.MulliganDoneEvent.CreateBuilder().AddRangeCardRemovedIds(removed).AddRangeCardAddedIds(added).Build());
            // Each side learns the other's result once its own mulligan is done (its mulligan frame is open till then).
            Side other = Other(side);
            if (other.MulliganDone)
            {
                Send(side, MulliganDoneBy(other));
                Send(other, MulliganDoneBy(side));
            }
            if (m_sides.All(s => s.MulliganDone))
            {
                m_phase = Phase.Placement;
                Schedule(m_service.PlacementDelayMs, SendPlacement);
            }
        }

        private GamesInitPublicProtocol.MulliganDoneByOpponentEvent MulliganDoneBy(Side side)
        {
            return GamesInitPublicProtocol.MulliganDoneByOpponentEvent.CreateBuilder()
                .SetPlayerIndex(side.Index).SetCardsChangedCount(side.MulliganChanged).SetAdditionalCardsCount(0)
                .AddRangeFinalCardsIds(side.Hand).Build();
        }

        private void SendPlacement()
        {
            m_placementSent = true;
            foreach (Side side in m_sides.Where(s => !s.ReadyToStart)) Send(side, Placement(side));
            foreach (Side side in m_sides.Where(s => s.IsStandIn)) side.ReadyToStart = true;
            StartWhenReady();
        }

        private GamesInitPublicProtocol.DofusPlacementEvent Placement(Side viewer)
        {
            // The dofus' ids stay in the placement even once destroyed, so each row keeps its own.
            var all = Enumerable.Range(0, 2).Select(i => Enumerable.Range(0, Rows).Select(row => 2 + i * Rows + row).ToList()).ToArray();
            return GamesInitPublicProtocol.DofusPlacementEvent.CreateBuilder()
                .AddRangeMyDofusesIds(all[viewer.Index]).AddRangeOpponentDofusesIds(all[1 - viewer.Index]).Build();
        }

        private void StartWhenReady()
        {
            if (m_phase == Phase.Placement && m_placementSent && m_sides.All(s => s.ReadyToStart))
                StartTurn(m_sides[0]);
        }

        // ----- turns

        private int NextRoot()
        {
            return ++m_nextRoot;
        }

        private void StartTurn(Side side)
        {
            m_phase = Phase.Turn;
            m_current = side;
            m_turn++;
            side.Turns++;
            int maxBefore = side.MaxAp;
            side.MaxAp = Math.Min(side.Turns + 1, MaxActionPoints);
            side.Ap = side.MaxAp;
            int reserveBefore = side.Reserve;
            if (side.Turns == 1) side.Reserve = StartingApReserve;
            int? drawn = side.Pile.Count > 0 ? Draw(side) : (int?)null;
            if (drawn.HasValue) side.Hand.Add(drawn.Value);

            SendAll(GamesPlayingPublicProtocol.StartOfTurnEvent.CreateBuilder()
                .SetTurn(m_turn).SetPlayerIndex(side.Index).SetRealActionPoints(side.Ap).SetMaxActionPointsForTurn(side.MaxAp).Build());
            int root = NextRoot();
            SendEvents(root, viewer =>
            {
                var started = MatchEvents.TurnStarted(root, side.Index, m_service.TurnDurationMs)
                    .AddTriggeredEvents(MatchEvents.ActionPointsForTurn(side.Index, maxBefore, side.MaxAp));
                if (side.Reserve != reserveBefore) started.AddTriggeredEvents(MatchEvents.APReserveModified(side.Index, reserveBefore, side.Reserve));
                // The drawn card's trading card goes to both: the client builds the opponent's card (shown face down) from it.
                started.AddTriggeredEvents(drawn.HasValue
                    ? MatchEvents.CardMoved(side.Index, drawn.Value, side.Cards[drawn.Value], CardLocation.OwnPile, CardLocation.OwnHand)
                    : MatchEvents.NoMoreCardToDraw(side.Index));
                return started;
            });
            if (side.IsStandIn)
                Schedule(m_service.OpponentActionDelayMs, () => StandInPlays(side));
            else
                Schedule(m_service.TurnDurationMs - m_service.TurnWarningMs, () => TurnWarning(side));
        }

        private void TurnWarning(Side side)
        {
            SendAll(GamesPlayingPublicProtocol.WarnEndOfTurnEvent.CreateBuilder()
                .SetTimeRemainingMs(m_service.TurnWarningMs).SetTurnDurationMs(m_service.TurnDurationMs).Build());
            Schedule(m_service.TurnWarningMs, () =>
            {
                // A player gone for a whole turn loses the match.
                if (side.Session.Closed) Finish(side, Reason.PLAYER_DISCONNECTED);
                else EndTurn(side, true);
            });
        }

        private void EndTurn(Side side, bool outOfTime)
        {
            CancelTimer();
            SendAll(GamesPlayingPublicProtocol.EndOfTurnEvent.CreateBuilder().SetOutOfTime(outOfTime).SetPlayerIndex(side.Index).Build());
            int ended = NextRoot();
            SendEvents(ended, viewer => MatchEvents.TurnEnded(ended, side.Index));
            List<GameEventData.Builder> phase = MovementPhase(side);
            int movement = NextRoot();
            SendEvents(movement, viewer =>
            {
                var started = MatchEvents.MovementPhaseStarted(movement, side.Index);
                foreach (GameEventData.Builder action in phase) started.AddTriggeredEvents(action.Clone());
                return started.AddTriggeredEvents(MatchEvents.MovementPhaseEnded(side.Index));
            });
            if (!FinishIfBeaten()) StartTurn(Other(side));
        }

        private bool IsTurnOf(Side side)
        {
            return side != null && m_phase == Phase.Turn && m_current == side;
        }

        internal void EndOfTurn(ClientSession session)
        {
            lock (m_lock)
            {
                Side side = Find(session);
                if (IsTurnOf(side)) EndTurn(side, false);
                else SpinServer.Log("end of turn out of the player's turn");
            }
        }

        internal void UseAPReserve(ClientSession session)
        {
            lock (m_lock)
            {
                Side side = Find(session);
                if (!IsTurnOf(side)) { SpinServer.Log("AP reserve out of the player's turn"); return; }
                if (side.Reserve <= 0) { Error(side, NotEnoughReserve); return; }
                int apBefore = side.Ap, reserve = side.Reserve;
                side.Ap += reserve;
                side.Reserve = 0;
                int root = NextRoot();
                SendEvents(root, viewer => MatchEvents.APReserveUsed(root, side.Index)
                    .AddTriggeredEvents(MatchEvents.ActionPointsGained(side.Index, apBefore, side.Ap))
                    .AddTriggeredEvents(MatchEvents.APReserveModified(side.Index, reserve, 0)));
            }
        }

        internal void PlayCard(ClientSession session, int card, Common.Location location)
        {
            lock (m_lock)
            {
                Side side = Find(session);
                if (!IsTurnOf(side)) { SpinServer.Log("card played out of the player's turn"); return; }
                Guid? error = Play(side, card, location);
                if (error.HasValue) Error(side, error.Value);
                else if (m_phase != Phase.Finished) Send(side, GamesPlayingPublicProtocol.PlayCardSuccessEvent.DefaultInstance);
            }
        }

        private BoardObject ObjectAt(int x, int y)
        {
            return m_board.FirstOrDefault(o => o.X == x && o.Y == y);
        }

        /// <summary>Plays a card of the hand at the location; the error when it cannot be played there.</summary>
        private Guid? Play(Side side, int card, Common.Location location)
        {
            if (!side.Hand.Contains(card)) return NotInHand;
            uint tradingCardId = side.Cards[card];
            GameData.CardInfo data = m_service.Data.Card(tradingCardId);
            if (data.CostAP > side.Ap) return NotEnoughAp;
            bool onCell = location != null && location.LocType == LocationType.CELL && location.HasCell
                && location.Cell.X >= 0 && location.Cell.X < Columns && location.Cell.Y >= 0 && location.Cell.Y < Rows;
            if (data.IsSummon && !onCell) return CellRequired;
            BoardObject target = onCell ? ObjectAt(location.Cell.X, location.Cell.Y) : null;
            if (data.IsSummon && target != null) return EmptyCellRequired;
            if (!data.IsSummon && data.Damage > 0 && target == null) return CellRequired;

            int apBefore = side.Ap;
            side.Ap -= data.CostAP;
            side.Hand.Remove(card);
            var effects = new List<GameEventData.Builder>();
            if (data.IsSummon)
            {
                var summon = new BoardObject
                {
                    Id = m_nextObject++, Owner = side.Index, Card = card, TradingCardId = tradingCardId,
                    X = location.Cell.X, Y = location.Cell.Y, Life = data.Life, Attack = data.Attack, MovementPoint = data.MovementPoint, Turn = side.Turns
                };
                m_board.Add(summon);
                effects.Add(MatchEvents.NewSummon(summon.Id, side.Index, card, tradingCardId, summon.X, summon.Y, true));
                EvolutiveXpGained(side, summon, effects);
            }
            else
            {
                side.Graveyard.Add(card);
                if (data.Damage > 0) Damage(target, side.Index, data.Damage, effects);
            }
            int root = NextRoot();
            SendEvents(root, viewer =>
            {
                var played = MatchEvents.CardPlayed(side.Index, card);
                foreach (GameEventData.Builder effect in effects) played.AddTriggeredEvents(effect.Clone());
                return MatchEvents.CardToBePlayed(root, side.Index, card, tradingCardId, location)
                    .AddTriggeredEvents(MatchEvents.ActionPointsUsed(side.Index, apBefore, side.Ap))
                    .AddTriggeredEvents(MatchEvents.CardMoved(side.Index, card, tradingCardId, CardLocation.OwnHand, data.IsSummon ? CardLocation.Playground : CardLocation.OwnGraveyard))
                    .AddTriggeredEvents(played);
            });
            FinishIfBeaten();
            return null;
        }

        /// <summary>
        /// A side with no dofus left loses the match; a match that can't change any more (both sides out of
        /// cards, no summon in a row where the other side has a dofus) ends, lost by the side with fewer
        /// dofus left, a draw with as many. True then.
        /// </summary>
        private bool FinishIfBeaten()
        {
            Side beaten = m_sides.FirstOrDefault(s => !m_board.Any(o => o.IsDofus && o.Owner == s.Index));
            if (beaten != null)
            {
                Finish(beaten, Reason.DOFUS_DESTROYED);
                return true;
            }
            if (m_sides.Any(s => s.Pile.Count + s.Hand.Count > 0)
                || m_board.Any(o => !o.IsDofus && m_board.Any(d => d.IsDofus && d.Owner != o.Owner && d.Y == o.Y))) return false;
            int[] dofus = m_sides.Select(s => m_board.Count(o => o.IsDofus && o.Owner == s.Index)).ToArray();
            Finish(dofus[0] == dofus[1] ? null : m_sides[dofus[0] < dofus[1] ? 0 : 1], Reason.NO_MORE_CARD);
            return true;
        }

        private void Damage(BoardObject target, int damager, int damage, List<GameEventData.Builder> events)
        {
            int before = target.Life;
            target.Life = Math.Max(0, before - damage);
            events.Add(MatchEvents.Damage(target.Id, damager, before, target.Life));
            if (target.Life > 0) return;
            m_board.Remove(target);
            var removed = MatchEvents.FightObjectRemoved(target.Id, true);
            events.Add(removed);
            if (!target.IsDofus)
            {
                m_sides[target.Owner].Graveyard.Add(target.Card);
                // Triggered by the removal, as the client's history reads it (a killed summon's card).
                removed.AddTriggeredEvents(MatchEvents.CardMoved(target.Owner, target.Card, target.TradingCardId, CardLocation.Playground, CardLocation.OwnGraveyard));
            }
            // The client's dofus break script looks for it among the removal's triggered events.
            else if (!m_board.Any(o => o.IsDofus && o.Owner == target.Owner))
                removed.AddTriggeredEvents(MatchEvents.LastDofusDestroyed());
        }

        /// <summary>
        /// The side's summons past their first turn act, the foremost first: each walks toward the other
        /// side up to its movement points through empty cells, then attacks the other side's object in
        /// front of it. Stops once a side has no dofus left.
        /// </summary>
        private List<GameEventData.Builder> MovementPhase(Side side)
        {
            int direction = side.Index == 0 ? 1 : -1;
            var events = new List<GameEventData.Builder>();
            foreach (BoardObject summon in m_board.Where(o => !o.IsDofus && o.Owner == side.Index && o.Turn < side.Turns).OrderByDescending(o => o.X * direction).ToList())
            {
                int from = summon.X;
                while (Math.Abs(summon.X - from) < summon.MovementPoint && summon.X + direction >= 0 && summon.X + direction < Columns
                    && ObjectAt(summon.X + direction, summon.Y) == null)
                    summon.X += direction;
                if (summon.X != from) events.Add(MatchEvents.FightObjectMoved(summon.Id, from, summon.X, summon.Y));
                BoardObject defender = ObjectAt(summon.X + direction, summon.Y);
                if (defender == null || defender.Owner == side.Index || summon.Attack <= 0) continue;
                var hits = new List<GameEventData.Builder>();
                Damage(defender, summon.Id, summon.Attack, hits);
                // The attacker's card, by which the client's history finds who struck (and removed) the defender.
                var attack = MatchEvents.FightAttack(summon.Id, defender.Id).SetRelatedCardInstance(summon.Card).SetRelatedTradingCardId((int)summon.TradingCardId);
                foreach (GameEventData.Builder hit in hits) attack.AddTriggeredEvents(hit);
                events.Add(MatchEvents.FightStarted(summon.Id, defender.Id).AddTriggeredEvents(attack));
                if (m_sides.Any(s => !m_board.Any(o => o.IsDofus && o.Owner == s.Index))) break;
            }
            return events;
        }

        // ----- the stand-in's turn: it plays the first card it can, then ends its turn

        private void StandInPlays(Side side)
        {
            if (!IsTurnOf(side)) return;
            foreach (int card in side.Hand.ToList())
            {
                GameData.CardInfo data = m_service.Data.Card(side.Cards[card]);
                if (data.CostAP > side.Ap) continue;
                Common.Location location = data.IsSummon ? FreeCell(side) : SpellTarget(side, data);
                if (location == null || Play(side, card, location).HasValue) continue;
                break;
            }
            if (IsTurnOf(side)) Schedule(m_service.OpponentActionDelayMs, () => EndTurn(side, false));
        }

        /// <summary>
        /// The first empty cell from the column in front of the side's dofus toward the other side, in
        /// the rows where the other side's dofus stands first, those with the fewest summons first (its
        /// summons in one row queue behind each other and break one dofus only).
        /// </summary>
        private Common.Location FreeCell(Side side)
        {
            List<int> rows = Enumerable.Range(0, Rows).OrderBy(y => m_board.Any(o => o.IsDofus && o.Owner != side.Index && o.Y == y) ? 0 : 1)
                .ThenBy(y => m_board.Count(o => !o.IsDofus && o.Y == y)).ToList();
            for (int step = 1; step < Columns - 1; step++)
            {
                int x = side.Index == 0 ? step : Columns - 1 - step;
                foreach (int y in rows)
                    if (ObjectAt(x, y) == null) return CellLocation(x, y);
            }
            return null;
        }

        /// <summary>
        /// A damage spell aims at an opponent's dofus in the row with the fewest of the side's summons (they
        /// break the others); another spell at the opponent's god.
        /// </summary>
        private Common.Location SpellTarget(Side side, GameData.CardInfo data)
        {
            int opponent = Other(side).Index;
            BoardObject target = data.Damage <= 0 ? null
                : m_board.Where(o => o.Owner == opponent && o.IsDofus).OrderBy(d => m_board.Count(o => !o.IsDofus && o.Owner == side.Index && o.Y == d.Y)).FirstOrDefault();
            if (target != null) return CellLocation(target.X, target.Y);
            return Common.Location.CreateBuilder().SetLocType(opponent == 0 ? LocationType.FIRST_PLAYER_GOD : LocationType.SECOND_PLAYER_GOD).Build();
        }

        private static Common.Location CellLocation(int x, int y)
        {
            return Common.Location.CreateBuilder().SetLocType(LocationType.CELL).SetCell(MatchEvents.Cell(x, y)).Build();
        }

        // ----- the end

        internal void Resign(ClientSession session)
        {
            lock (m_lock)
            {
                Side side = Find(session) ?? m_sides.FirstOrDefault(s => s.Account == session.Account);
                if (side == null || m_phase == Phase.Finished) return;
                side.Session = session;
                Finish(side, Reason.PLAYER_RESIGN);
            }
        }

        /// <summary>Ends the match of this account as lost (it left it for another).</summary>
        internal void Leave(Account account)
        {
            lock (m_lock)
            {
                Side side = m_sides.FirstOrDefault(s => s.Account == account);
                if (side != null && m_phase != Phase.Finished) Finish(side, Reason.PLAYER_DISCONNECTED);
            }
        }

        /// <param name="loser">null: a draw</param>
        private void Finish(Side loser, Reason reason)
        {
            CancelTimer();
            bool started = m_phase != Phase.Searching;
            m_phase = Phase.Finished;
            Side winner = loser == null ? null : Other(loser);
            int unlockGod = UnlockedGod(m_type);
            foreach (Side side in m_sides.Where(s => !s.IsStandIn))
            {
                bool won = side == winner;
                var finished = GamesPublicProtocol.GameFinishedEvent.CreateBuilder().SetReason(reason)
                    .SetResult(winner == null ? GamesPublicProtocol.GameFinishedEvent.Types.Result.DRAW : GamesPublicProtocol.GameFinishedEvent.Types.Result.WIN_LOSE);
                if (winner != null) finished.SetWinnerPlayer(winner.Index).SetLooserPlayer(loser.Index);
                if (QuestsWillChange(side.Account, won)) finished.AddResultHandlers(ResultHandlerType.QUEST);
                int step = won ? TutorialService.StepAfter(m_type) : -1;
                lock (side.Account) if (step <= side.Account.TutorialStep) step = -1;
                if (step >= 0) finished.AddResultHandlers(ResultHandlerType.TUTORIAL_STEP);
                if (GainedEvolutiveXp(side)) finished.AddResultHandlers(ResultHandlerType.EVOLUTIVE_CARDS);
                if (!started) continue;
                GamesPublicProtocol.GameFinishedEvent message = finished.Build();
                side.Session.Send(message, MatchService.Service);
                foreach (ClientSession watcher in side.Watchers) watcher.Send(message.ToBuilder().ClearResultHandlers().Build(), MatchService.Service);
                QuestService.RecordMatch(side.Session, m_service.Data, won, side == loser, MatchService.Service);
                SendEvolutiveXp(side);
                if (step >= 0)
                    lock (side.Account)
                    {
                        side.Account.TutorialStep = step;
                        side.Session.Send(TutorialService.State(side.Account), MatchService.Service);
                    }
                if (won && unlockGod != (int)com.pelnerix.omg.data.God.None && side.Account.UnlockedGods != null)
                    ProfileService.UnlockGods(side.Session, new[] { unlockGod }, MatchService.Service);
            }
            SpinServer.Log("match finished: " + (winner == null ? "draw between " + m_sides[0].Nickname + " and " + m_sides[1].Nickname
                : winner.Nickname + " won against " + loser.Nickname) + " (" + reason + ")");
            m_service.Remove(this);
        }

        /// <summary>Whether QuestService.RecordMatch will send the account's quests (the client then waits for them).</summary>
        private bool QuestsWillChange(Account account, bool won)
        {
            lock (account)
            {
                if (account.Quests == null) return false;
                return account.Quests.Any(q =>
                {
                    GameData.QuestData data = m_service.Data.Quest(q.Key);
                    return data != null && q.Value.State == 1
                        && (data.Trigger == "PlayGameQuestTrigger" || won && data.Trigger == "WinGameQuestTrigger");
                });
            }
        }

        // ----- watchers

        /// <summary>The other player's session; null when the stand-in plays the other side.</summary>
        internal ClientSession OpponentOf(ClientSession session)
        {
            lock (m_lock)
            {
                Side side = Find(session);
                return side == null ? null : Other(side).Session;
            }
        }

        /// <summary>The watcher gets the match's state as the player sees it, then what the player gets.</summary>
        internal bool AddWatcher(ClientSession player, ClientSession watcher)
        {
            lock (m_lock)
            {
                Side side = Find(player);
                if (side == null || m_phase == Phase.Searching || m_phase == Phase.Finished) return false;
                watcher.Send(Reconnection(side), MatchService.Service);
                // Before the player's mulligan is done its hand comes with MulliganStartEvent, as to a player back in the match.
                if (m_phase == Phase.Mulligan && !side.MulliganDone)
                    watcher.Send(GamesInitPublicProtocol.MulliganStartEvent.CreateBuilder().AddRangeCardId(side.Hand).Build(), MatchService.Service);
                side.Watchers.Add(watcher);
                return true;
            }
        }

        internal void RemoveWatcher(ClientSession watcher)
        {
            lock (m_lock)
                foreach (Side side in m_sides) side.Watchers.Remove(watcher);
        }

        // ----- reconnection

        /// <summary>
        /// The account's new session takes its side: the whole state (RecoInMatchCmd), or the
        /// messages sent after the last game event it received (RecoInMatchSoftCmd, lastEvent >= -1).
        /// </summary>
        internal void Reconnect(ClientSession session, int? lastEvent)
        {
            lock (m_lock)
            {
                Side side = m_sides.FirstOrDefault(s => s.Account == session.Account);
                if (side == null || m_phase == Phase.Finished) return;
                side.Session = session;
                if (lastEvent.HasValue)
                {
                    int from = side.Log.FindLastIndex(m => m.Key == lastEvent.Value && m.Value is GamesPlayingPublicProtocol.GameEventsEvent) + 1;
                    foreach (var message in side.Log.Skip(from).ToList()) session.Send(message.Value, MatchService.Service);
                    return;
                }
                if (m_phase == Phase.Searching) StartLocked();
                else session.Send(Reconnection(side), MatchService.Service);
                if (m_phase == Phase.Starting)
                {
                    side.Ready = true;
                    if (m_sides.All(s => s.Ready)) StartMulligan();
                }
                else if (m_phase == Phase.Mulligan && !side.MulliganDone)
                    Send(side, GamesInitPublicProtocol.MulliganStartEvent.CreateBuilder().AddRangeCardId(side.Hand).Build());
            }
        }

        private GamesPublicProtocol.ReconnectionEvent Reconnection(Side viewer)
        {
            Side other = Other(viewer);
            // During its own mulligan the hand comes again with MulliganStartEvent, which also takes it from the pile.
            bool handLater = m_phase == Phase.Mulligan && !viewer.MulliganDone;
            Func<Side, int, GamesPublicProtocol.ReconnectionEvent.Types.Card> card = (side, id) =>
                GamesPublicProtocol.ReconnectionEvent.Types.Card.CreateBuilder().SetId(id).SetTradingCardId(side.Cards[id]).Build();
            PhaseState state = m_phase == Phase.Turn ? PhaseState.MY_TURN
                : m_phase == Phase.Starting ? PhaseState.WAITING_FOR_PLAYER_READY_MULLIGAN
                : handLater ? PhaseState.WAITING_FOR_PLAYERS_READY_MULLIGAN
                : PhaseState.MULLIGAN;
            return GamesPublicProtocol.ReconnectionEvent.CreateBuilder()
                .SetInitialInfo(GameStarted(viewer))
                .AddRangeCurrentSummonAndAoe(m_board.Where(o => !o.IsDofus).Select(o =>
                    MatchEvents.NewSummon(o.Id, o.Owner, o.Card, o.TradingCardId, o.X, o.Y, false).Build()))
                .AddRangePiles(m_sides.Select(s => s.Pile.Count + (s == viewer && handLater ? s.Hand.Count : 0)))
                .AddRangeOwnGraveyard(viewer.Graveyard.Select(id => card(viewer, id)))
                .AddRangeOpponentGraveyard(other.Graveyard.Select(id => card(other, id)))
                .AddRangeOwnHand(handLater ? new GamesPublicProtocol.ReconnectionEvent.Types.Card[0] : viewer.Hand.Select(id => card(viewer, id)).ToArray())
                .AddRangeOpponentHand(other.Hand)
                .SetDofusPlacementEvent(m_placementSent ? Placement(viewer) : GamesInitPublicProtocol.DofusPlacementEvent.DefaultInstance)
                .AddRangeActionPoints(m_sides.Select(s => GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints.CreateBuilder().SetCurrent(s.Ap).SetMaxAp(s.MaxAp).Build()))
                .SetPlayerTurnIndex(m_current == null ? 0 : m_current.Index)
                .SetState(state)
                .Build();
        }

        private void Shuffle(List<int> cards)
        {
            for (int i = cards.Count - 1; i > 0; i--)
            {
                int j = m_random.Next(i + 1);
                int swap = cards[i];
                cards[i] = cards[j];
                cards[j] = swap;
            }
        }
    }
}
