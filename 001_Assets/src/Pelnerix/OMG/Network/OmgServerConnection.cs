/*
 * Serves as the game client's network connection component. On Awake it registers itself as
 * OmgMain.Connection, and on Start it builds three message frames (global, challenge, spectator),
 * each bound to this connection. ProtocolClasses gives the inherited connection code the full set
 * of message types this connection works with, grouped by protocol. Terminate runs the inherited
 * shutdown and then disposes each frame that exists, clearing its field. ManualDisconnect is
 * passed on to the global frame, and the base class's simulated lag and bandwidth settings are
 * exposed through IOmgConnection.
 */
using System;
using System.Collections.Generic;
using Pelnerix.OMG.Games;
using static Pelnerix.OMG.Games.AdminPublicProtocol;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using static Pelnerix.OMG.Games.GamesSpectatorPublicProtocol;
using static Pelnerix.OMG.Games.GamesTournamentPublicProtocol;
using static Pelnerix.OMG.Games.ShopPublicProtocol;
using static Pelnerix.OMG.Games.TutorialPublicProtocol;
using static Pelnerix.OMG.Guest.GuestPublicProtocol;
using static Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using static Pelnerix.OMG.Quests.QuestsPublicProtocol;
using static Pelnerix.Spin.AuthProtocol;
using static Pelnerix.Spin.CommonMessages;
using Pelnerix.Spin.Sessions;
using static Pelnerix.Spin.SimpleAuthProtocol;
using Assets.Code.Network;
using Google.ProtocolBuffers;
using static Pelnerix.OMG.OmgPublicProtocol;
using PelnerixAuthProtocol = Pelnerix.Spin.Sessions.PelnerixAuthProtocol;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// A Unity component whose Awake and Start are engine callbacks, so the frames exist only after
    /// Start has run, which follows Awake on the same object.
    /// </summary>
    public class OmgServerConnection : SpinConnectionBehaviour, IConnection, IOmgConnection
    {
        /// <summary>
        /// Service identifiers are built once, at type initialisation, from fixed service names;
        /// being static readonly, every instance shares the same four values.
        /// </summary>
        public static readonly ServiceId FRIEND_GAME_SERVICE_ID = CreateServiceId("omg-friendly-games");
        public static readonly ServiceId GAME_SERVICE_ID = CreateServiceId("omg-games");
        public static readonly ServiceId PLAYER_SERVICE_ID = CreateServiceId("omg-players");
        public static readonly ServiceId ADMIN_SERVICE_ID = CreateServiceId("omg-admin");

        /// <summary>
        /// Frames are created in Start and disposed in Terminate, so each is null before Start and
        /// after Terminate. m_challengeFrame is typed as the MessageFrame base but holds a
        /// ChallengeFrame.
        /// </summary>
        private GlobalFrame m_globalFrame;
        private MessageFrame m_challengeFrame;
        private SpectatorFrame m_spectatorFrame;

        /// <summary>
        /// The base Awake runs before this instance is published as OmgMain.Connection, so base
        /// setup is finished before other code can reach the connection through OmgMain. If more
        /// than one instance wakes, the last one is stored.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            OmgMain.Connection = this;
        }

        /// <summary>
        /// Frames are built here rather than in Awake, so OmgMain.Connection already points at this
        /// instance when their constructors run.
        /// </summary>
        public void Start()
        {
            // The global frame is created first, then the challenge and spectator frames; each
            // receives this connection and keeps it until Terminate disposes the frame.
            m_globalFrame = new GlobalFrame(this);
            m_challengeFrame = new ChallengeFrame(this);
            m_spectatorFrame = new SpectatorFrame(this);
        }

        /// <summary>
        /// Each read builds a new array of message types for the inherited connection code, grouped
        /// under the protocol headings. A message type counts as part of this connection only if
        /// its typeof entry appears here, so a new protocol message needs an entry in the matching
        /// group.
        /// </summary>
        protected override IEnumerable<Type> ProtocolClasses
        {
            get
            {
                return new Type[]
                {
                    // GLOBAL PROTOCOL
                    typeof (FatalError), typeof (ServiceMessage),
                    typeof (SelectScheme), typeof (Start),
                    typeof (Pelnerix.Spin.SimpleAuthProtocol.Credentials),
                    typeof (PelnerixAuthProtocol.Credentials),
                    typeof (PelnerixAuthProtocol.EncryptionDetails),
                    typeof (PelnerixAuthProtocol.EncryptionDetailsRequest),
                    typeof (PelnerixAuthProtocol.Token),
                    typeof (PelnerixAuthProtocol.NicknameRequest),
                    typeof (PelnerixAuthProtocol.NicknameResponse),
                    typeof (PelnerixAuthProtocol.NicknameResult),
                    typeof (PelnerixAuthProtocol.AuthSuccess),
                    typeof (CancelGameCreationCmd),
                    typeof (CreateGameCmd),
                    typeof (GameCreationStatusEvent),
                    typeof (CancelFriendlyGameCreationCmd),
                    typeof (CreateFriendlyGameCmd),
                    typeof (FriendlyGameRequestEvent),
                    typeof (FriendlyAcceptRequestCmd),
                    typeof (FriendlyDeclineRequestCmd),
                    typeof (GetFriendlyDeckEvent),
                    typeof (FriendlyDeckUsedCmd),
                    typeof (FriendlyGameCreationAbortedEvent),
                    typeof (GameStartedEvent),
                    typeof (ReconnectionEvent),
                    // GAME INITIALISATION PROTOCOL
                    typeof (PlayerReadyCmd), typeof (MulliganStartEvent),
                    typeof (MulliganChoiceCmd), typeof (MulliganDoneEvent),
                    typeof (MulliganDoneByOpponentEvent),
                    typeof (MulliganWarnEndEvent),
                    typeof (DofusPlacementEvent),
                    // PLAYER PROTOCOL
                    typeof (RecoInMatchCmd), typeof (RecoInMatchSoftCmd),
                    // QUESTS PROTOCOL
                    typeof (UpdatePlayerQuestEvent),
                    typeof (ClaimRewardForQuestCmd),
                    typeof (ResetQuestCmd),
                    typeof (MarkQuestAsSeenCmd),
                    typeof (GetPlayerInitialDataCmd),
                    typeof (SaveDeckCmd),
                    typeof (SaveDeckEvent),
                    typeof (RemoveDeckCmd),
                    typeof (RemoveDeckEvent), typeof (BuyCardCmd),
                    typeof (SellCardCmd), typeof (EvolutiveCardBuyXpCmd),
                    typeof (SelectCardBackCmd),
                    typeof (SelectCardBackEvent), typeof (AutoRecycleCmd),
                    typeof (ListCollectionCardsCmd),
                    typeof (ListCollectionCardsEvent),
                    typeof (EvolutiveCardsXpEvent),
                    typeof (PlayerAccountLoadedEvent),
                    typeof (PlayerAccountLoadingErrorEvent),
                    typeof (PlayerSeasonalRankUpdateEvent),
                    typeof (CustomisationCollectionEvent),
                    typeof (CustomisationUnlockedEvent),
                    typeof (PlayerGodStatisticsLoadedEvent),
                    typeof (PlayerGodStatisticsUpdateEvent),
                    typeof (PlayerKamasEvent),
                    typeof (WinningStreakUpdateEvent),
                    typeof (WinningUpdateEvent),
                    typeof (PlayerFragmentEvent),
                    typeof (PlayerGodDecksUnlockedOrPlayableEvent),
                    typeof (UpdateClientPrefsCmd),
                    typeof (UpdateClientPrefsEvent),
                    typeof (OfferingsOwnedEvent),
                    typeof (OfferingObtainedEvent),
                    typeof (RevealOfferingCmd),
                    typeof (OfferingsSheetsEvent),
                    typeof (RewardOfferingsSheetCmd),
                    typeof (PlayerWheelTokensEvent),
                    typeof (RunWheelCmd),
                    typeof (RunWheelEvent),
                    typeof (OptionEvent),
                    // TUTORIAL PROTOCOL
                    typeof (TutorialStateEvent),
                    typeof (TutorialUpdateRequest),
                    typeof (TutorialBlockEvent),
                    typeof (TutorialBlockUnlockRequest),
                    // GAME PROTOCOL
                    typeof (PlayCardCmd), typeof (ResignCmd),
                    typeof (GameEventsEvent), typeof (CommandErrorEvent),
                    typeof (PlayCardSuccessEvent),
                    typeof (PlayCardErrorEvent), typeof (UseAPReserveCmd),
                    typeof (EndOfTurnCmd), typeof (EndOfTurnEvent),
                    typeof (WarnEndOfTurnEvent), typeof (StartOfTurnEvent),
                    // SPECTATOR PROTOCOL
                    typeof (WatchGameRequestCmd),
                    typeof (WatchGameAcceptRequestCmd),
                    typeof (WatchGameDeclineRequestCmd),
                    typeof (WatchGameRequestCmd),
                    typeof (WatchGameAbortEvent), typeof (StopWatchingCmd),
                    typeof (KickWatcherCmd), typeof (KickAllWatcherCmd),
                    typeof (KickedFromWatchEvent),
                    typeof (WatchStopedByEvent),
                    typeof (GameFinishedEvent),
                    // CHEAT PROTOCOL
                    typeof (CheatingAddCardToCollectionCmd),
                    typeof (CheatingDrawCardCmd), typeof (CheatingPlayCardCmd),
                    typeof (AdminExecuteCmd), typeof (AdminExecuteEvent),
                    typeof (ListAllCommandsCmd),
                    typeof (ListAllCommandsEvent),
                    // SHOP PROTOCOL
                    typeof (ListShopPurchasesCmd),
                    typeof (ListShopPurchasesEvent), typeof (BalanceEvent),
                    typeof (BoosterContentEvent), typeof (BuyItemCmd),
                    typeof (BuyItemResultEvent), typeof (ItemListEvent),
                    typeof (OpenBoosterCmd), typeof (UpdateBalanceCmd),
                    typeof (ShopApiKeyCmd), typeof (ShopApiKeyEvent),
                    typeof (ShopApiKeyErrorEvent),
                    typeof (GameActionConsumedEvent),
                    typeof (ShopSpecialOffer),
                    // TOURNAMENT PROTOCOL
                    typeof (BuyTournamentSubscriptionCmd),
                    typeof (CancelTournamentCmd),
                    typeof (GetTournamentStateCmd),
                    typeof (RunTournamentWheelCmd),
                    typeof (CancelTournamentCmd),
                    typeof (RunTournamentWheelEvent),
                    typeof (TournamentCancelationEvent),
                    typeof (TournamentStateEvent),
                    typeof (TournamentSubscriptionEvent),
                    // CHAT EMOTES PROTOCOL
                    typeof (FastChatCmd), typeof (FastChatEvent),
                    // GUEST PROTOCOL
                    typeof (ValidateGuestCmd),
                    typeof (ValidateGuestEncryptionEvent),
                    typeof (ValidateGuestInitCmd),
                    // LEADERBOARD PROTOCOL
                    typeof (GetLeaderboardEntriesCmd),
                    typeof (LeaderboardEntriesEvent),
                    typeof (LeaderboardInfoCmd), typeof (LeaderboardInfoEvent),
                    typeof (LeaderboardPersonalEntryEvent),
                    // Seasons
                    typeof (RewardForSeasonErrorEvent),
                    typeof (RewardsForSeasonEvent),
                    typeof (ClaimRewardForSeasonCmd),
                };
            }
        }

        /// <summary>
        /// The base shutdown runs first, then each frame is disposed. The null checks let Terminate
        /// run before Start, when there are no frames yet. Setting each field to null after Dispose
        /// means a second call finds nothing to dispose, so no frame is disposed twice.
        /// </summary>
        protected override void Terminate()
        {
            base.Terminate();
            if (m_globalFrame != null)
            {
                m_globalFrame.Dispose();
                m_globalFrame = null;
            }
            if (m_challengeFrame != null)
            {
                m_challengeFrame.Dispose();
                m_challengeFrame = null;
            }
            if (m_spectatorFrame != null)
            {
                m_spectatorFrame.Dispose();
                m_spectatorFrame = null;
            }
        }

        /// <summary>
        /// Forwards to the global frame. Start must have run and Terminate must not have, because
        /// m_globalFrame is null outside that window and this call would then throw
        /// NullReferenceException.
        /// </summary>
        public void ManualDisconnect()
        {
            m_globalFrame.ManualDisconnect();
        }

        /// <summary>
        /// Explicit interface implementations make the inherited SimulatedLag and
        /// SimulatedBandwidth reachable through an IOmgConnection reference. Reads and writes go
        /// straight to the base members, with no conversion or clamping.
        /// </summary>
        float IOmgConnection.SimulatedLag
        {
            get { return SimulatedLag; }
            set { SimulatedLag = value; }
        }

        float IOmgConnection.SimulatedBandwidth
        {
            get { return SimulatedBandwidth; }
            set { SimulatedBandwidth = value; }
        }
    }
}
