/*
 * Static helpers that place the Dofus of both sides at fight start or on reconnection. The event
 * overload creates one synchronized state per board line and side in
 * OmgMain.BoardSynchronizedState and fills in the player's own types from trading cards. It then
 * hands both arrays to the second overload, which plays the spawn script for each line in turn.
 * Tutorial hooks run before and after the spawning if they are set.
 */
using System.Collections;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Main.FightStates
{
	public class PrepareDofusState
	{
		public PrepareDofusState()
		{
		}

		public static IEnumerator InitializeDofusPosition(DofusPlacementEvent msg)
		{
			BoardSynchronizedState boardSynchronizedState = OmgMain.BoardSynchronizedState;
			int baseLife = OmgMain.FightInfo.FightConfig.DofusBaseLife;
			int playerPos = BoardHelper.GetColumn(FightSide.Allied, 0);
			int opponentPos = BoardHelper.GetColumn(FightSide.Opponent, 0);
			// The line count is 5 minus the world's offset; with an offset of 0 there are 5 lines,
			// rows 0 to 4, and both arrays have that length.
			int lineCount = 5 - IsoWorld.lineCountOffset;
			DofusSynchronizedState[] myDofusesList = new DofusSynchronizedState[lineCount];
			DofusSynchronizedState[] opponentDofusesList = new DofusSynchronizedState[lineCount];
			// A count mismatch ends the coroutine before anything is added to the board state, so
			// nothing is spawned.
			if (msg.MyDofusesIdsCount != lineCount)
			{
				yield break;
			}
			for (int i = 0; i < lineCount; i++)
			{
				// Each side's Dofus share one column, taken from BoardHelper for that side, and
				// take row i, all starting at the configured base life.
				DofusSynchronizedState myDofus = new DofusSynchronizedState(0u, msg.MyDofusesIdsList[i], true, new Coords(playerPos, i), baseLife);
				boardSynchronizedState.AddDofus(myDofus);
				myDofusesList[i] = myDofus;
				DofusSynchronizedState opponentDofus = new DofusSynchronizedState(0u, msg.OpponentDofusesIdsList[i], false, new Coords(opponentPos, i), baseLife);
				boardSynchronizedState.AddDofus(opponentDofus);
				opponentDofusesList[i] = opponentDofus;
			}
			// Only the player's own entries get a trading card and type here, looked up by
			// RowIndex, which must be below lineCount; the opponent's entries keep what the
			// constructor gave them.
			foreach (DofusPlacementEvent.Types.DofusPosition position in msg.MyDofusesList)
			{
				TradingCardAsset dofusTradingCard = GameSingleton.Instance.GetTradingCard((TradingCardId)position.DofusTradingCard);
				DofusSynchronizedState dofus = myDofusesList[position.RowIndex];
				dofus.tradingCardId = position.DofusTradingCard;
				dofus.type = ((DofusCardData)dofusTradingCard.CardData).DofusType;
			}
			if (TutoManager.Instance.OnBeforePrepareDofus != null)
			{
				yield return TutoManager.Instance.OnBeforePrepareDofus();
			}
			yield return PrepareDofusState.InitializeDofusPosition(myDofusesList, opponentDofusesList);
			if (TutoManager.Instance.OnAfterPrepareDofus != null)
			{
				yield return TutoManager.Instance.OnAfterPrepareDofus();
			}
		}

		public static IEnumerator InitializeDofusPosition(DofusSynchronizedState[] myDofusesList, DofusSynchronizedState[] opponentDofusesList)
		{
			int lineCount = 5 - IsoWorld.lineCountOffset;
			// Spawn order depends on who plays first: with 5 lines it is 4, 3, 2, 1, 0 when the
			// player is first, and 0 to 4 otherwise.
			int[] sequence = new int[lineCount];
			if (OmgMain.FightInfo.PlayerIsFirst)
			{
				for (int i = 0; i < lineCount; i++)
				{
					sequence[i] = lineCount - 1 - i;
				}
			}
			else
			{
				for (int i = 0; i < lineCount; i++)
				{
					sequence[i] = i;
				}
			}
			for (int index = 0; index < lineCount; index++)
			{
				int line = sequence[index];
				DofusSynchronizedState myDofus = myDofusesList[line];
				DofusSynchronizedState opponentDofus = opponentDofusesList[line];
				// Both sides of a line start spawning together, and only the opponent's coroutine
				// is kept. Lines are staggered by 0.25 s and the last one waits for its opponent
				// spawn to finish, so with 5 lines the call lasts 1 s plus that spawn.
				PrepareDofusState.StartSpawnDofusScript(myDofus.id, myDofus.type, myDofus.coords, myDofus.isMine, myDofus.life, 0);
				Coroutine dofusSpawn = PrepareDofusState.StartSpawnDofusScript(opponentDofus.id, opponentDofus.type, opponentDofus.coords, opponentDofus.isMine, opponentDofus.life, 0);
				if (index == lineCount - 1)
				{
					yield return dofusSpawn;
				}
				else
				{
					yield return new WaitForSeconds(0.25f);
				}
			}
		}

		private static Coroutine StartSpawnDofusScript(int id, DofusType dofusType, Coords coords, bool mine, int life, int damageBoost)
		{
			// Wraps the spawn values in a script context and starts the DofusSpawn sequence from
			// the fight script dictionary, returning its coroutine so callers can wait on it.
			ScriptContextDofusSpawn executionContext = new ScriptContextDofusSpawn(id, dofusType, coords.ToVector(), mine, life, damageBoost);
			ScriptSequence scriptSequence = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.DofusSpawn);
			return OmgMain.ScriptManager.StartScript(scriptSequence, executionContext);
		}
	}
}
