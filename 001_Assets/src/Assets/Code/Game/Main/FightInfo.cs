/*
 * Holds the fixed facts of one fight: the local fighter, the opponent, the environment name, the
 * game configuration, an optional reconnection event and a spectator flag, plus a turn state that
 * can change. Lookups turn a player index into a FightSide or a Fighter, and the turn order
 * follows from the two fighters' indices. Two CreateFake overloads build a fight without a server
 * from gods or deck presets. They fall back to default gods and Config.Default, and they assign
 * indices 0 and 1 according to isFirst.
 */
using System;
using Assets.Code.Core.Extensions;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using UnityEngine;
using God = com.pelnerix.omg.data.God;
using GameType = Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types.GameType;

namespace Assets.Code.Game.Main
{
    public class FightInfo
    {
        #region nested

        /// <summary>
        /// Game rules chosen for the fight; every value is set once in the constructor, except
        /// FightMode, which stays settable.
        /// </summary>
        public class Config
        {
            public readonly GameType GameType;
            public readonly Vector2 BoardSize;
            public readonly bool SummoningSickness;
            public readonly int MaxActionPoint;
            public readonly int DofusBaseLife;

            public Config(GameType gameType, Vector2 boardSize, bool summoningSickness, int maxActionPoint, int dofusBaseLife)
            {
                GameType = gameType;
                BoardSize = boardSize;
                SummoningSickness = summoningSickness;
                MaxActionPoint = maxActionPoint;
                DofusBaseLife = dofusBaseLife;
            }

            public static Config Default()
            {
                // Defaults to a game against the AI on a 10 by 5 board, with summoning sickness
                // on, 10 maximum action points and a base life of 5.
                return new Config(GameType.VERSUS_IA, new Vector2(10, 5), true, 10, 5);
            }

            /// <summary>
            /// Fight unless the match is set to stop after the mulligan.
            /// </summary>
            public FightConfiguration.Mode FightMode { get; set; }

            /// <summary>
            /// True for each of the three tutorial steps and for no other game type.
            /// </summary>
            public bool IsTuto => GameType == GameType.TUTORIAL_STEP_1 || GameType == GameType.TUTORIAL_STEP_2 || GameType == GameType.TUTORIAL_STEP_3;
        }

        #endregion //nested

        #region fields

        public readonly Fighter Allied;
        public readonly OpponentFighter Opponent;
        public readonly Config FightConfig;
        public readonly string EnvironmentName;
        /// <summary>
        /// Null unless the fight is resumed from a reconnection; the constructor defaults it to
        /// null, and both CreateFake overloads pass null.
        /// </summary>
        public readonly Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent RecoMessage;
        public readonly bool IsSpectator;

        #endregion //fields

        #region properties

        /// <summary>
        /// The fighter with the lower index plays first; with CreateFake and isFirst set to true,
        /// Allied has index 0 and Opponent has 1, so this is true.
        /// </summary>
        public bool PlayerIsFirst => Allied.Index < Opponent.Index;

        public string OpponentNickname
        {
            get
            {
                // AI and unlock games show a localized generic AI name, and tutorials show the
                // localized name of the opponent's god. Every other game type shows the opponent's
                // own nickname.
                switch (FightConfig.GameType)
                {
                    case GameType.VERSUS_IA:
                    case GameType.UNLOCK_CRA:
                    case GameType.UNLOCK_ECAFLIP:
                    case GameType.UNLOCK_ENIRIPSA:
                    case GameType.UNLOCK_SRAM:
                    case GameType.UNLOCK_SADIDA:
                    case GameType.UNLOCK_SACRIER:
                    case GameType.UNLOCK_XELOR:
                        return GameSingleton.GetText(i18nTextKey.FIGHT_IA_NICKNAME);

                    case GameType.TUTORIAL_STEP_1:
                    case GameType.TUTORIAL_STEP_2:
                    case GameType.TUTORIAL_STEP_3:
                        return i18n.DisplayedText(Opponent.God);

                    default:
                        return Opponent.Nickname;
                }
            }
        }

        /// <summary>
        /// Starts as None and is assigned from outside; IsMyTurn is true only in MyTurn, not during
        /// MyMovement.
        /// </summary>
        public FightTurnState TurnState { get; set; } = FightTurnState.None;

        public bool IsMyTurn => TurnState == FightTurnState.MyTurn;

        public enum FightTurnState
        {
            None                    = 0,
            MyTurn                  = 1,
            MyMovement              = 2,
            OpponentTurn            = 3,
            OpponentMovement        = 4,
        }

        /// <summary>
        /// Without a config this falls back to true, so summoning sickness applies by default.
        /// </summary>
        public bool UseSummoningSickness => FightConfig == null || FightConfig.SummoningSickness;

        public bool OpponentIsIA => FightConfig.GameType.UseIA();

        #endregion //properties

        #region constructor

        public FightInfo(Fighter allied, OpponentFighter opponent, string environment, Config fightConfig, Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent recoMessage = null, bool isSpectator = false)
        {
            Allied = allied;
            Opponent = opponent;
            EnvironmentName = environment;
            FightConfig = fightConfig;
            RecoMessage = recoMessage;
            IsSpectator = isSpectator;
        }

        #endregion //constructor

        public FightSide GetSide(int index)
        {
            // Checks Allied first. An index matching neither fighter throws
            // ArgumentOutOfRangeException, whereas GetFighter(int) returns null for the same
            // input.
            if (Allied.Index == index)
            {
                return FightSide.Allied;
            }
            else if (Opponent.Index == index)
            {
                return FightSide.Opponent;
            }

            throw new ArgumentOutOfRangeException("index");
        }

        public Fighter GetFighter(int index)
        {
            if (Allied.Index == index)
            {
                return Allied;
            }
            else if (Opponent.Index == index)
            {
                return Opponent;
            }

            return null;
        }

        public Fighter GetFighter(FightSide side)
        {
            if (side == FightSide.Allied)
            {
                return Allied;
            }
            else if (side == FightSide.Opponent)
            {
                return Opponent;
            }

            // Any side other than Allied or Opponent, such as AlliedOrOpponent, is rejected here.
            throw new ArgumentException("Illegal FightSide value", "side");
        }

        public static FightInfo CreateFake(string environement, God alliedGod, God opponentGod, bool isFirst = true, Config config = null)
        {
            // The local fighter gets index 0 when isFirst is true and 1 otherwise, and the
            // opponent gets the other value, so PlayerIsFirst follows isFirst. Both fighters start
            // with default stats and an empty deck.
            var allied = new Fighter("j1", alliedGod, default(Fighter.Stats), isFirst ? 0 : 1, new Fighter.Customisation
            {
                cardBack = OmgMain.DeckConfiguration.GetCardBack(alliedGod)
            }, DeckInstance.Empty);
            var opponent = new OpponentFighter("j2", opponentGod, default(Fighter.Stats), isFirst ? 1 : 0, new Fighter.Customisation
            {
                cardBack = OmgMain.DeckConfiguration.GetCardBack(opponentGod)
            }, DeckInstance.Empty);

            return new FightInfo(allied, opponent, environement, config ?? Config.Default(), null, false);
        }

        public static FightInfo CreateFake(DeckPreset myDeck = null, DeckPreset opponentDeck = null, bool isFirst = true, Config config = null)
        {
            // Presets must load their data before Data.TradingCardIds and God are read below.
            if (myDeck != null)
            {
                myDeck.LoadData();
            }

            if (opponentDeck != null)
            {
                opponentDeck.LoadData();
            }

            // A missing preset yields an empty deck and a default god, Iop for the local side and
            // Sram for the opponent. The environment is fixed, and a null config becomes
            // Config.Default.
            var myDeckData = (myDeck == null) ? DeckInstance.Empty : DeckInstance.Create(myDeck.Data.TradingCardIds);
            var oppDeckData = (opponentDeck == null) ? DeckInstance.Empty : DeckInstance.Create(opponentDeck.Data.TradingCardIds);

            var myGod = (myDeck == null) ? God.Iop : myDeck.God;
            var oppGod = (opponentDeck == null) ? God.Sram : opponentDeck.God;

            var allied = new Fighter("j1", myGod, default(Fighter.Stats), isFirst ? 0 : 1, new Fighter.Customisation
            {
                cardBack = OmgMain.DeckConfiguration.GetCardBack(myGod)
            }, myDeckData);
            var opponent = new OpponentFighter("j2", oppGod, default(Fighter.Stats), isFirst ? 1 : 0, new Fighter.Customisation
            {
                cardBack = OmgMain.DeckConfiguration.GetCardBack(oppGod)
            }, oppDeckData);

            return new FightInfo(allied, opponent, "Amakna", config ?? Config.Default(), null, false);
        }
    }
}
