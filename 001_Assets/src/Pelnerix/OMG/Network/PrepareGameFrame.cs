/*
 * Turns the server's game-start data into a FightInfo and hands it to GameCreated listeners. A
 * fresh start and a reconnection share CreateFightInfo. A reconnection passes its embedded initial
 * info together with itself, so the FightInfo can carry the running game's state, while a fresh
 * start passes null. The spectator flag given at construction goes into every FightInfo.
 */
using System;
using System.Collections;
using System.Linq;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using UnityEngine;
using static Pelnerix.OMG.Games.GamesPublicProtocol;

namespace Pelnerix.OMG.Network
{
	/// <summary>
	/// Waits for the server's game start (or, when reconnecting, for the running game's state) and
	/// builds the match's FightInfo from it: both fighters with their gods, profiles and card
	/// backs, the player's deck, the opponent's deck size and the match settings.
	/// </summary>
	public class PrepareGameFrame : MessageFrame
	{
		public event Action<FightInfo> GameCreated;
		private readonly bool m_isSpectator;

		public PrepareGameFrame(IOmgConnection connection, bool isSpectator = false)
			: base(connection)
		{
			m_isSpectator = isSpectator;
			WhenReceiveEnqueue<GameStartedEvent>(OnGameStartedEvent);
			WhenReceiveEnqueue<ReconnectionEvent>(OnReconnectionEvent);
		}

		private IEnumerator OnGameStartedEvent(GameStartedEvent msg)
		{
			RaiseGameCreated(CreateFightInfo(msg, null, m_isSpectator));
			yield break;
		}

		private IEnumerator OnReconnectionEvent(ReconnectionEvent msg)
		{
			RaiseGameCreated(CreateFightInfo(msg.InitialInfo, msg, m_isSpectator));
			yield break;
		}

		private void RaiseGameCreated(FightInfo fightInfo)
		{
			// With no listener, the FightInfo is built and then dropped.
			if (null != GameCreated)
			{
				GameCreated(fightInfo);
			}
		}

		public static FightInfo CreateFightInfo(GameStartedEvent msg, ReconnectionEvent recoMessage, bool isSpectator)
		{
			// The players are split by index: with indices 0 and 1 and MyIndex 1, player 1 is mine
			// and player 0 is the opponent. First throws if no player matches.
			GameStartedEvent.Types.Player me = msg.PlayersList.First(p => p.Index == msg.MyIndex);
			GameStartedEvent.Types.Player other = msg.PlayersList.First(p => p.Index != msg.MyIndex);

			// Only the player's own cards are listed, each id paired with its trading card; the
			// opponent gets just a card count.
			DeckInstance deck = DeckInstance.Create(msg.MyCardsList.Select(c =>
				new CardInstance((CardInstanceId)c.Id, GameSingleton.Instance.GetTradingCard((TradingCardId)c.TradingCardId))));

			God myGod = (God)me.GodId;
			God otherGod = (God)other.GodId;

			var allied = new Fighter(me.Profile.NickName, myGod, StatsOf(me.Profile), me.Index, CustomisationOf(myGod, me.Profile), deck);
			var opponent = new OpponentFighter(other.Profile.NickName, otherGod, StatsOf(other.Profile), other.Index, CustomisationOf(otherGod, other.Profile), (int)msg.OpponentCardsCount);

			// Each missing board dimension falls back to the board default on its own. A message
			// with only 5 columns gives (5, Board.LineCount), with x as columns and y as rows.
			var config = new FightInfo.Config(
				msg.GameType,
				new Vector2(msg.HasBoardColumnsCount ? msg.BoardColumnsCount : Board.ColumnCount, msg.HasBoardRowsCount ? msg.BoardRowsCount : Board.LineCount),
				msg.SummoningSickness,
				msg.MaxActionPoints,
				(int)msg.DofusBaseLife);

			return new FightInfo(allied, opponent, msg.Environment, config, recoMessage, isSpectator);
		}

		private static Fighter.Stats StatsOf(Pelnerix.OMG.OmgPublicProtocol.PlayerProfile profile)
		{
			return new Fighter.Stats(profile.Level, profile.VictoryCount, profile.DefeatCount, profile.Ranking);
		}

		private static Fighter.Customisation CustomisationOf(God god, Pelnerix.OMG.OmgPublicProtocol.PlayerProfile profile)
		{
			// The card back depends only on the god, not on the profile.
			var customisation = new Fighter.Customisation
			{
				cardBack = OmgMain.DeckConfiguration.GetCardBack(god)
			};
			// The player's chosen slots (fast chat dialogs and emotes, pedestal, trophy).
			customisation.Setup(profile.CustomList);
			return customisation;
		}
	}
}
